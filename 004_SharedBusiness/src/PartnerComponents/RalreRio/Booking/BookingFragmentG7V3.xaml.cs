/*
 * Loads the compiled XAML booking view, then passes the caller's booking parameters to the view
 * model held as its binding context.
 */
using Shared.Business.Components.Home.Book;
using Shared.Core.Extender;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.PartnerComponents.RalreRio.Booking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BookingFragmentG7V3
    {
        public BookingFragmentG7V3(BookingFragmentParam param)
        {
            InitializeComponent();
            
            // Runs after InitializeComponent, relying on BindingContext already holding a
            // BookingFragmentG7V3ViewModel once the XAML is loaded.
            BindingContext.CastObject<BookingFragmentG7V3ViewModel>().UpdateParam(param);
        }
    }
}
