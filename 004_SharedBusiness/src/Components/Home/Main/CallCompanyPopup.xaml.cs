using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Home.Main
{
    /// <summary>The companies to call; its view model is CallCompanyPopupViewModel.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CallCompanyPopup : Rg.Plugins.Popup.Pages.PopupPage
    {
        public CallCompanyPopup(CallCompanyPopupViewModel viewModel)
        {
            InitializeComponent();
            BindingContext = viewModel;
        }
    }
}
