using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Notification
{
    /// <summary>The articles and notices page of the menu.</summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotifyPage : LfContentPage
    {
        public NotifyPage()
        {
            InitializeComponent();
        }
    }
}
