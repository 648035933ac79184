using Shared.Core.Utilities;

namespace Shared.Core.MVVM
{
    /// <summary>
    /// Base of the page view models; the view calls the On* hooks as it is created, shown, hidden
    /// and sent back.
    /// </summary>
    public class ViewModel : BindableBase, IOnCreateView, IOnAppearView, IOnDisappearView
    {
        private string _title;

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public virtual void OnCreateView()
        {
        }

        public virtual void OnAppearView()
        {
        }

        public virtual void OnDisappearView()
        {
        }

        /// <summary>
        /// True when the back press was handled here; the default leaves it to the page.
        /// </summary>
        public virtual bool OnBackButtonPressed()
        {
            return false;
        }

        protected bool IsNetConnected()
        {
            return Utils.IsNetConnected();
        }
    }
}
