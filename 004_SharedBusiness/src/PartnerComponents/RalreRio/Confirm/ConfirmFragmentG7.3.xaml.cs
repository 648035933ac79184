using Shared.Business.Cells;
using Shared.Business.Components.Home.Main;
using Shared.Data.Enum;
using Shared.Data.Model;
using Shared.Utils.Converter;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.PartnerComponents.RalreRio.Confirm
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmFragmentG7 : MainGrid
    {
		/// <summary>
		/// Builds the view from the compiled markup, whose root grid is named MainGrid;
		/// construction has no other setup.
		/// </summary>
		public ConfirmFragmentG7 ()
		{
			// Must run first, as it builds the child elements and named fields from the markup.
			InitializeComponent ();
		}
    }
}
