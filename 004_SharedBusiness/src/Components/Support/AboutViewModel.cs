/*
 * Backs an About screen. The constructor wires three commands to developer-page navigation,
 * app-store rating and text sharing. It then fills the display properties from localized
 * resources, app info and the session and config stores. Each optional label (sub-header,
 * sub-footer, thanks) is hidden when its resource string is null or whitespace.
 */
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Core;
using Shared.Core.Dependency;
using Shared.Core.Extender;
using Shared.Core.MVVM;
using Syncfusion.DataSource.Extensions;
using System.Collections.ObjectModel;
using Xamarin.Essentials;

namespace Shared.Business.Components.Support
{
	public class AboutViewModel : ViewModel
	{
		public string AppVersion { get; set; }

		public string SloganName { get; set; }

		public string AppName { get; set; }

		public string QrCodeUrl { get; set; }

		public DelegateCommand SendRatingCommand { get; set; }

		public DelegateCommand SendSharingCommand { get; set; }

		public DelegateCommand DeveloperCommand { get; set; }

		public ObservableCollection<string> SharingItemList { get; set; }

		public ObservableCollection<string> AboutTextView { get; set; }

		public LabelViewModel SubHeader { get; set; }

		public LabelViewModel SubFooter { get; set; }

		public LabelViewModel TextThanks { get; set; }

		public AboutViewModel()
		{
			SendRatingCommand = new DelegateCommand(SendRatingExecute);
			SendSharingCommand = new DelegateCommand(SendSharingExecute);
			// All list and text values are read once here, during construction, and are not
			// refreshed later.
			GenerateSharingItemItemInfo();
			DeveloperCommand = new DelegateCommand(DeveloperExecute);
			var subHeader = Strings.AboutSubHeader;
			SubHeader = new LabelViewModel
			{
				Text = subHeader,
				IsVisible = !string.IsNullOrWhiteSpace(subHeader)
			};
			var subFooter = Strings.AboutSubFooter;
			SubFooter = new LabelViewModel
			{
				Text = subFooter,
				IsVisible = !string.IsNullOrWhiteSpace(subFooter)
			};
			var thanks = Strings.AboutThanks;
			TextThanks = new LabelViewModel
			{
				Text = thanks,
				IsVisible = !string.IsNullOrWhiteSpace(thanks)
			};
		}

		private void GenerateSharingItemItemInfo()
		{
			SharingItemList = Strings.AboutContentAll.ToObservableCollection();
			AboutTextView = Strings.AboutTextView.ToObservableCollection();
			// The resource acts as a format pattern: a pattern such as "Version {0}" with
			// AppInfo.Version "1.2.3" gives "Version 1.2.3".
			AppVersion = string.Format(Strings.HelpAboutVersionApp, AppInfo.Version);
			SloganName = Strings.SloganName;
			AppName = CoreStore.Current.AppName;
			QrCodeUrl = ConfigSystem.HomeStore.Formats(SessionStore.Net.Admin);
		}

		private void DeveloperExecute()
		{
			PageMap.ToDeveloper();
		}

		private void SendRatingExecute()
		{
			NativeHelperService.OpenAppStore();
		}

		/// <summary>
		/// The share link is computed again from the current session at share time rather than
		/// reusing QrCodeUrl, so it matches the session when the user taps Share.
		/// </summary>
		private async void SendSharingExecute()
		{
			await Share.RequestAsync(new ShareTextRequest
			{
				Uri = ConfigSystem.HomeStore.Formats(SessionStore.Net.Admin),
				Title = Strings.AboutBtnShare
			});
		}
	}
}
