using Shared.Core.MVVM;
using Xamarin.Forms;

namespace Shared.Business.Components.Home.Main
{
    /// <summary>The notice bar at the top of the home page; hidden until a message is set.</summary>
    public class HomeTopAlertViewModel : ViewViewModel
    {
        private string _msg;
        private Color _bgColor;
        private Color _textColor = Color.White;

        public HomeTopAlertViewModel()
        {
            IsVisible = false;
        }

        public string Msg
        {
            get => _msg;
            set => SetProperty(ref _msg, value);
        }

        public Color BgColor
        {
            get => _bgColor;
            set => SetProperty(ref _bgColor, value);
        }

        public Color TextColor
        {
            get => _textColor;
            set => SetProperty(ref _textColor, value);
        }
    }
}
