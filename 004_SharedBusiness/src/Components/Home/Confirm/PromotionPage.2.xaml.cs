using Shared.Connect.Dto;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Home.Confirm
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PromotionPage : Shared.Core.Widget.LfContentPage
	{
		/// <summary>
		/// Layout comes from the partial XAML class, compiled ahead of time.
		/// </summary>
		public PromotionPage()
		{
			// Must run first so XAML-defined elements exist before use.
			InitializeComponent();
		}
	}
}
