using Shared.Core.Widget;
using Shared.Connect.Gql;
using Shared.Business.ApiServices;
using Shared.Business.Models;
using Shared.Business.Declares;
using Shared.Connect.Database;
using Shared.Core.Widget.Easy;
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
