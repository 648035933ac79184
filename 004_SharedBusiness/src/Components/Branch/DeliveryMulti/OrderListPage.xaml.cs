using Shared.Core.Widget;
using Shared.Business.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.ListView.XForms;

namespace Shared.Business.Components.Branch.DeliveryMulti
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderListPage : LfContentPage
    {
    }
}
