/*
 * Builds the page and passes the given parameter to the BookForOtherPageViewModel held in its
 * binding context.
 */
using Shared.Core.Extender;
using Shared.Core.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.PartnerComponents.RalreRio.Confirm.BookForOther
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class BookForOtherPageG7 : LfContentPage
	{
		public BookForOtherPageG7(BookForOtherParamG7 param)
		{
			this.InitializeComponent();

			// Read after InitializeComponent so that any binding context set by the markup is
			// already in place.
			var model = BindingContext.CastObject<BookForOtherPageViewModel>();
			model.UpdateParam(param);
		}
	}
}
