using Shared.Business.Base;
using Shared.Business.Resources;
using Shared.Core.MVVM;
using Xamarin.Essentials;

namespace Shared.Business.Components.Register
{
    /// <summary>The version line at the foot of the sign-in screens; a tap on it opens the developer page.</summary>
    public class CopyRightViewModel : BaseViewModel
    {
        private bool _isVisibleVersion = true;

        public bool IsVisibleVersion
        {
            get => _isVisibleVersion;
            set => SetProperty(ref _isVisibleVersion, value);
        }

        public string TextVersion { get; } = string.Format(Strings.HelpAboutVersionApp, AppInfo.VersionString);

        public DelegateCommand DeveloperCommand { get; } = new DelegateCommand(PageMap.ToDeveloper, 500);
    }
}
