using Shared.Core.Extender;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.MemberCard.AssociateCard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class GenderView : StackLayout
    {
        /// <summary>The genders of the member card form, shown in a bottom modal.</summary>
        public GenderView(GenderParam param)
        {
            InitializeComponent();
            BindingContext.CastObject<GenderViewModel>().UpdateParam(param);
        }
    }
}
