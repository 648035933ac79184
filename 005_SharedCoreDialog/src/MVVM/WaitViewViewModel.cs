namespace Shared.Core.MVVM
{
    /// <summary>
    /// View model of a wait view: WaitState says whether it shows loading, content, an error,
    /// no result or no network.
    /// </summary>
    public class WaitViewViewModel : ViewModel
    {
        private WaitViewState _waitState;
        private string _errorAlert;

        public WaitViewViewModel()
        {
            RetryErrorCommand = new DelegateCommand(RetryError);
        }

        public WaitViewState WaitState
        {
            get => _waitState;
            set => SetProperty(ref _waitState, value);
        }

        /// <summary>
        /// The message shown in the error and no-result states.
        /// </summary>
        public string ErrorAlert
        {
            get => _errorAlert;
            set => SetProperty(ref _errorAlert, value);
        }

        public DelegateCommand RetryErrorCommand { get; }

        public void SetError(string message)
        {
            ErrorAlert = message;
            WaitState = WaitViewState.Error;
        }

        public void SetNotNetwork()
        {
            WaitState = WaitViewState.NotNetwork;
        }

        /// <summary>
        /// Loads again the way the view's creation did.
        /// </summary>
        private void RetryError()
        {
            WaitState = WaitViewState.Rerun;
            OnCreateView();
        }
    }
}
