using Shared.Business.DataSource;
using Shared.Core.View;
using Shared.Core.Widget;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.PartnerComponents.GalteTix.History
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HistoryTabViewGalteTix : Grid
    {
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        private WaitLayout WaitLayout;
        /// <summary>
        /// Loads the markup layout first, so the named WaitLayout exists before the lookup below.
        /// </summary>
        private void __InitComponentRuntime ()
				{
					global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml (this, typeof(HistoryTabViewGalteTix));
					// FindByName returns null if the markup has no element named "WaitLayout".
					WaitLayout = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Shared.Core.Widget.WaitLayout> (this, "WaitLayout");
				}
    }
}
