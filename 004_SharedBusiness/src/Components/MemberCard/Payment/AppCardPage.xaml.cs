using Shared.Core.Extender;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.MemberCard.Payment
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AppCardPage : LfContentPage
    {
        /// <summary>Pays the scanned trip with the member card the server found able to pay it.</summary>
        public AppCardPage(AppCardPageParam param)
        {
            InitializeComponent();
            BindingContext.CastObject<AppCardMainGridViewModel>().UpdateParam(param);
        }
    }
}
