/*
 * Adds a favourite location. The XAML creates the view model, and the constructor hands it the
 * param, the map and the search field. After that, each keystroke in the search field is sent to
 * the view model's autocomplete as the new text.
 */
using Shared.Core.Extender;
using Shared.Core.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.HighlightLocation
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AddFavouriteLocationModal : LfContentPage
    {
        private readonly AddFavouriteLocationModalViewModel _viewModel;

        public AddFavouriteLocationModal(AddFavouriteLocationParams param)
        {
            InitializeComponent();
            // UpdateParam takes the map's MapManager and the search field, which the view model
            // uses from OnCreateView on.
            _viewModel = BindingContext.CastObject<AddFavouriteLocationModalViewModel>();
            _viewModel.UpdateParam(param, XMap, SearchEntry);
        }

        /// <summary>
        /// This turns off the base page's safe-area handling for the modal.
        /// </summary>
        protected override bool IsUseSafeArea() => false;

        private void SearchEntry_OnTextChanged(object sender, TextChangedEventArgs e)
        {
            _viewModel.AutoCompleteVm.TextChangeCommand.Execute(e.NewTextValue);
        }
    }
}
