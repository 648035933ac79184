using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Notification
{
    /// <summary>The news page of the menu: the server's news, each shown in the news popup on a tap.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotifyPage : LfContentPage
    {
        public NotifyPage()
        {
            InitializeComponent();
        }
    }
}
