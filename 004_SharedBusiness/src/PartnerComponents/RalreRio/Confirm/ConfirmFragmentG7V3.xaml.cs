namespace Shared.Business.PartnerComponents.RalreRio.Confirm
{
    using Connect;
    using Data;
    using Newtonsoft.Json;
    using Realms;
    using Shared.Business.Components.Home.Main;
    using Xamarin.Forms;

    public partial class ConfirmFragmentG7V3
    {
        /// <summary>
        /// Loads the XAML layout at runtime, then binds the named element; the two steps must run
        /// in this order.
        /// </summary>
        private void __InitComponentRuntime()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(ConfirmFragmentG7V3));
            // FindByName only finds elements after LoadFromXaml has built the tree; a missing or
            // mismatched name fails here.
            MainGrid = this.FindByName<MainGrid>("MainGrid");
        }
    }
}
