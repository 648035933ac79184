using Shared.Core.Extender;
using Shared.Core.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchAddressPage : LfContentPage
    {
        private readonly SearchAddressPageViewModel _viewModel;

        public SearchAddressPage(SearchAddressPageParams param)
        {
            InitializeComponent();
            // The view model is created by the XAML BindingContext; UpdateParam must run before
            // the page appears, as the view model's OnCreateView needs it.
            _viewModel = BindingContext.CastObject<SearchAddressPageViewModel>();
            _viewModel.UpdateParam(param);
        }

        private void SearchEntry_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            _viewModel.AutoCompleteVm?.TextChangeCommand.Execute(e.NewTextValue);
        }
    }
}
