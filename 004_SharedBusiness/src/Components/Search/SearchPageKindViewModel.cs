/*
 * Holds the state of the search page's current mode: its title and placeholder, which favorite is
 * being edited, and the AddressHistoryType and ServerId that picks are stored under.
 */
using Shared.Core.MVVM;
using Shared.Data.RealmEntity;

namespace Shared.Business.Components.Search 
{
    public class SearchPageKindViewModel : BindableBase
    {
        private string _title;
        private string _placeHolder;
        private bool _isVisibleFavorite;

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }
        public string PlaceHolder
        {
            get => _placeHolder;
            set => SetProperty(ref _placeHolder, value);
        }

        public FavoriteSearch FavoriteSearch { get; set; }
        public bool IsVisibleFavorite
        {
            get => _isVisibleFavorite;
            set => SetProperty(ref _isVisibleFavorite, value);
        }

        public AddressHistoryType AddressHistoryType { get; set; }
        public string ServerId { get; set; }

        public SearchPageKindViewModel(FavoriteSearch favoriteSearch)
        {
            this.FavoriteSearch = favoriteSearch;
            // The favorite slots start visible only in the default None mode;
            // SearchAddressPageViewModel changes this later as search results appear.
            this.IsVisibleFavorite = favoriteSearch == FavoriteSearch.None;
        }
    }
}
