using System.Windows.Input;
using Shared.Business.Form;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Utilities;
using Shared.Core.Dependency;
using Shared.Core.MVVM;
using Xamarin.Forms;

namespace Shared.Business.PartnerComponents.RalreRio.Booking
{
    /// <summary>
    /// The G7 V3 booking home's own parts: the header with the logo and the signed-in user, the
    /// favourite places and account tabs, and the paddings that keep it clear of the screen's
    /// edges.
    /// </summary>
    public class BookingConfirmOfG7V3Property : BindableBase
    {
        private Thickness _paddingTop;
        private Thickness _paddingBottom;
        private Thickness _marginFastBook;
        private ImageViewModel _logoViewModel;
        private AvatarViewModel _avatarViewModel;

        public ICommand FavoriteLocationCommand { get; set; }

        public ICommand AccountCommand { get; set; }

        public Thickness PaddingTop
        {
            get => _paddingTop;
            set => SetProperty(ref _paddingTop, value);
        }

        public Thickness PaddingBottom
        {
            get => _paddingBottom;
            set => SetProperty(ref _paddingBottom, value);
        }

        /// <summary>The fast-book button sits over the middle of the tab bar.</summary>
        public Thickness MarginFastBook
        {
            get => _marginFastBook;
            set => SetProperty(ref _marginFastBook, value);
        }

        public ImageViewModel LogoViewModel
        {
            get => _logoViewModel;
            set => SetProperty(ref _logoViewModel, value);
        }

        public AvatarViewModel AvatarViewModel
        {
            get => _avatarViewModel;
            set => SetProperty(ref _avatarViewModel, value);
        }

        /// <summary>The header starts below the status bar and the tab bar ends above the screen's safe area.</summary>
        public BookingConfirmOfG7V3Property InitVerticalPadding()
        {
            var inset = NativeHelperService.Current.GetSafeAreaInset();
            PaddingTop = new Thickness(0, inset.Top, 0, 0);
            PaddingBottom = new Thickness(0, 0, 0, inset.Bottom);
            MarginFastBook = new Thickness(0, 0, 0, -30 - inset.Bottom);
            return this;
        }

        /// <summary>The signed-in user's name and picture.</summary>
        public void UpdateAvatar()
        {
            if (AvatarViewModel == null) return;
            var user = SessionStore.User;
            AvatarViewModel.FullName = user == null ? string.Empty : UiUtils.GetFullName(user);
            RetrieveImageService.RetrieveImageFromBase64(user?.ProfileImageBase64, source => AvatarViewModel.UriPhoto = source, Images.IcUserMenu);
        }
    }
}
