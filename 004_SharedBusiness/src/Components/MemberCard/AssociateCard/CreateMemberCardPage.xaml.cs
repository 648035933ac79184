/*
 * Builds the member-card page from XAML, then hands the caller's parameters and the page's date
 * picker to its view model.
 */
using Shared.Core.Extender;
using Shared.Core.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.MemberCard.AssociateCard
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CreateMemberCardPage : LfContentPage
    {
        public CreateMemberCardPage(CreateMemberCardParam param)
        {
            InitializeComponent();
           
            // Runs after InitializeComponent, which creates the XAML-named DatePicker.
            this.BindingContext.CastObject<CreateMemberCardViewModel>().UpdateParam(param,DatePicker);

          
        }
    }
}
