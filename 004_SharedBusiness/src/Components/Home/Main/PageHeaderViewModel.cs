using Shared.Core.MVVM;

namespace Shared.Business.Components.Home.Main
{
    /// <summary>
    /// The icon at the top left of the home page: hidden, or a back arrow while a step can be
    /// left with it.
    /// </summary>
    public class PageHeaderViewModel : BindableBase
    {
        private const string BackIcon = "\uf060";
        private const string CloseIcon = "\uf00d";

        private readonly System.Action _back;
        private bool _isVisibleIcon;
        private string _iconNameMenu;

        public PageHeaderViewModel(System.Action back)
        {
            _back = back;
            MenuCommand = new DelegateCommand(() => _back(), 500);
        }

        public bool IsVisibleIcon
        {
            get => _isVisibleIcon;
            set => SetProperty(ref _isVisibleIcon, value);
        }

        public string IconNameMenu
        {
            get => _iconNameMenu;
            set => SetProperty(ref _iconNameMenu, value);
        }

        public DelegateCommand MenuCommand { get; }

        public void SetHideHeader()
        {
            IsVisibleIcon = false;
        }

        public void SetBackHeader()
        {
            IconNameMenu = BackIcon;
            IsVisibleIcon = true;
        }

        /// <summary>A close icon: the step clears what was chosen, e.g. the destination.</summary>
        public void SetCloseHeader()
        {
            IconNameMenu = CloseIcon;
            IsVisibleIcon = true;
        }
    }
}
