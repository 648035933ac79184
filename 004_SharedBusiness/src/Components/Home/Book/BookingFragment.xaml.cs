/*
 * Builds the booking grid from compiled XAML, then passes its parameter to the binding context's
 * view model.
 */
using Shared.Business.Components.Home.Main;
using Shared.Core.Extender;

using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Home.Book 
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BookingFragment : MainGrid 
	{
		public BookingFragment (BookingFragmentParam param) 
		{
			InitializeComponent ();
			// Runs after InitializeComponent, once the markup has loaded.
			BindingContext.CastObject<BookingFragmentViewModel> ()
				.UpdateParam (param);
		}
	}
}
