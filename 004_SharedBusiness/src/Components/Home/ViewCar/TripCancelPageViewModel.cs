/*
 * Drives a trip-cancellation screen. It shows the active booking's driver, route and payment
 * details, loads a list of cancel reasons, and lets the user pick one preset reason or type a
 * free-text one, which is then handed back through a callback. UpdateParam must be called first,
 * because it stores that callback and fills both the driver details and the reason list. Preset
 * reasons and the free-text reason are kept mutually exclusive, so choosing one clears the other.
 * When the reason request fails or returns nothing, the list falls back to the copy cached in the
 * session store.
 */
namespace Shared.Business.Components.Home.ViewCar
{
	using Connect;
	using Connect.Constant;
	using Connect.Controller;
	using Connect.Model;
	using Connect.Tcp.Writer;
	using Core.Constant;
	using Core.Dialog;
	using Core.Extender;
	using Core.MVVM;
	using Core.Utilities;
	using Core.Widget;
	using Home.Main;
	using Models;
	using Popups;
	using Storage;
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Syncfusion.DataSource.Extensions;

	public class TripCancelPageViewModel : WaitListViewViewModel<RadioListItem<String>>
	{
		private TripCancelPageParam _param;

		private ActiveBookedStore ActiveBooked => Storage.SessionStore.ActiveBooked;

		public DriverInfoProperty Property { get; set; }
		public DelegateCommand CancelTripCommand { get; }
		public DelegateCommand<RadioListItem<String>> SelectReasonCommand { get; }
		public DelegateCommand CallDriverCommand { get; set; }

		private String _sourceAddress;
		public String SourceAddress
		{
			get => _sourceAddress;
			set => SetProperty(ref _sourceAddress, value);
		}

		private String _dstAddress;
		public String DstAddress
		{
			get => _dstAddress;
			set => SetProperty(ref _dstAddress, value);
		}
		private String _paymentMethod;
		public String PaymentMethod
		{
			get => _paymentMethod;
			set => SetProperty(ref _paymentMethod, value);
		}


		public CheckBoxViewModel OtherReason { get; set; }

		public TripCancelPageViewModel()
		{
			Property = new DriverInfoProperty();
			CancelTripCommand = new DelegateCommand(CancelTripExecute);
			SelectReasonCommand = new DelegateCommand<RadioListItem<string>>(SelectReasonExecute);
			CallDriverCommand = new DelegateCommand(() => Utils.CallPhone(ActiveBooked?.DriverInfo?.Phone));
			OtherReason = new CheckBoxViewModel(ShowInputEntryDialog);
		}

		/// <summary>
		/// Stores the callback, then fills driver info synchronously. Loading the reason list is
		/// fire-and-forget (async void), so this returns before the reasons arrive.
		/// </summary>
		public void UpdateParam(TripCancelPageParam param)
		{
			_param = param;
			UpdateDriverInfo();
			UpdateReasonCancelList();
		}

		private async void UpdateReasonCancelList()
		{
			WaitState = WaitViewState.Shimmer;
			// An empty model list counts as an error, so the error branch shows the list cached by
			// the last good load. A successful response overwrites that cache before it is shown.
			await new GetCancelReasonController().OnSubscribe(new GetCancelReasonRequest
				{
					CommandSource = CommandSource.App,
					CommandGroupType = CommandGroupType.GetCancelReason,
				})
				.IsError(response => response.Data.Models.Empty())
				.OnError(async (code, response) => UpdateReasonCancelListSucceed(SessionStore.Current.ReasonCancelList))
				.OnFinish(async () => WaitState = WaitViewState.Content)
				.OnComplete(response =>
				{
					SessionStore.Current.ReasonCancelList = response.Models;
					UpdateReasonCancelListSucceed(response.Models);
				});
		}

		private void UpdateDriverInfo()
		{
			// A missing DriverInfo falls back to an empty instance, so the driver fields below
			// become null instead of throwing.
			var driver = ActiveBooked.DriverInfo ?? new DriverInfo();
			Property.DriverName = driver.Name;
			Property.VehiclePlate = ActiveBooked.VehicleInfo?.VehiclePlate;
			Property.VehicleType = driver.VehicleName;
			Property.LinkAvatar = Utils.IsValidImagePath(driver.AvatarLink) ? driver.AvatarLink : Core.Resources.Images.IcUserMenu;
			Property.RatingNumber = BookingUtils.FormatRating(driver.Rating);
			SourceAddress = ActiveBooked.SrcAddress.FormattedAddress;
			DstAddress = ActiveBooked.DstAddress?.FormattedAddress;
			// Non-cash bookings show the trip's payment method name; cash bookings show a fixed
			// string resource.
			PaymentMethod = ActiveBooked.IsPaymentNotCash ? ActiveBooked.OrderTrip.PaymentMethodName : Resources.Strings.BookPaymentTitle;
		}

		/// <summary>
		/// An empty list leaves DataSet untouched, so a failed load with an empty cache keeps
		/// whatever is already displayed.
		/// </summary>
		public void UpdateReasonCancelListSucceed(List<CancelReason> list)
		{
			if (list.Empty())
				return;

			DataSet = list
			   .Select(item => new RadioListItem<String>()
			   {
				   Key = item.ReasonId,
				   Value = item.ReasonDes,
			   }).ToObservableCollection();
		}

		/// <summary>
		/// Tapping a checked reason just unchecks it. Tapping an unchecked one clears the free-text
		/// reason and checks only the item with the same key; for example, tapping key "3" leaves
		/// only "3" checked.
		/// </summary>
		public void SelectReasonExecute(RadioListItem<string> t)
		{
			if (t.Checked)
				t.Checked = false;
			else
			{
				OtherReason.IsChecked = false;
				OtherReason.Text = String.Empty;

				foreach (var radioListItem in DataSet)
				{
					radioListItem.Checked = radioListItem.Key == t.Key;
				}
			}
		}

		/// <summary>
		/// The popup is prefilled with the current free text, so reopening it edits the earlier
		/// entry. The title comes from the booking's resource when present, otherwise from a string
		/// resource.
		/// </summary>
		async void ShowInputEntryDialog()
		{
			await LfPopupPage.Show(
				new EditorPopupPage(
					new EditorPopupParam(
						Storage.SessionStore.ActiveBooked?.Resource?.EntryReasonCancel ?? Resources.Strings.EntryReasonCancel,
						ReasonInputCallback)
					{
						CurrentText = OtherReason.Text,
						PlaceHolder = Resources.Strings.PleaseSpecifyReason2
					}));
		}

		/// <summary>
		/// Blank or whitespace input unchecks the free-text option. Any real text checks it and
		/// unchecks every preset reason. The text is stored in both cases.
		/// </summary>
		private void ReasonInputCallback(string reasonText)
		{
			if (String.IsNullOrWhiteSpace(reasonText))
				OtherReason.IsChecked = false;
			else
			{
				OtherReason.IsChecked = true;
				foreach (var radioListItem in DataSet)
				{
					radioListItem.Checked = false;
				}
			}

			OtherReason.Text = reasonText;
		}

		/// <summary>
		/// A checked free-text reason takes priority and is sent with ReasonId 0; otherwise the
		/// first checked preset is sent. After the callback the page navigates back. With nothing
		/// selected, a toast asks for a reason and the page stays open.
		/// </summary>
		private void CancelTripExecute()
		{
			if (OtherReason.IsChecked)
			{
				var reason = new ClientCancelPropertyExtension
				{
					ReasonId = 0,
					ReasonDes = OtherReason.Text,
				};
				_param?.CallBack?.Invoke(reason);
				PageMap.Back();
			}
			else
			{
				var current = DataSet.FirstOrDefault(item => item.Checked);
				if (current != null)
				{
					var reason = new ClientCancelPropertyExtension
					{
						ReasonId = current.Key,
						ReasonDes = current.Value,
					};
					_param?.CallBack?.Invoke(reason);
					PageMap.Back();
				}
				else
					Toast.Show(Resources.Strings.PleaseSpecifyReason2);
			}
		}
	}

	public class TripCancelPageParam
	{
		/// <summary>
		/// Receives the chosen cancel reason; it may be null, in which case confirming only
		/// navigates back.
		/// </summary>
		public Action<ClientCancelPropertyExtension> CallBack;
	}

	/// <summary>
	/// Bindable driver and vehicle fields shown on the cancel page; each setter raises change
	/// notification through SetProperty.
	/// </summary>
	public class DriverInfoProperty : BindableBase
	{
		private String _driverName;
		private String _vehiclePlate;
		private String _linkAvatar;
		private String _ratingNumber;
		private String _vehicleType;

		public String DriverName
		{
			get => _driverName;
			set => SetProperty(ref _driverName, value);
		}

		public String VehiclePlate
		{
			get => _vehiclePlate;
			set => SetProperty(ref _vehiclePlate, value);
		}

		public String VehicleType
		{
			get => _vehicleType;
			set => SetProperty(ref _vehicleType, value);
		}

		public String LinkAvatar
		{
			get => _linkAvatar;
			set => SetProperty(ref _linkAvatar, value);
		}

		public String RatingNumber
		{
			get => _ratingNumber;
			set => SetProperty(ref _ratingNumber, value);
		}
	}
}
