/*
 * Shows a map for confirming a source address. The constructor hands the parameters and map
 * control to the view model, which comes from the XAML binding context. Size-change handlers then
 * feed measured view heights back, one to the view model and one to the map's bottom padding.
 */
using System;
using System.Runtime.CompilerServices;
using Shared.Business.Components.Home.Main.Maps;
using Shared.Core.Extender;
using Shared.Core.Widget;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Shared.Business.PartnerComponents.RalreRio.Booking
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmSourceAddressPage : LfContentPage
    {
        private readonly ConfirmSourceAddressViewModel _viewModel;

        public ConfirmSourceAddressPage(ConfirmAddressParams param)
        {
            InitializeComponent();
            _viewModel = BindingContext.CastObject<ConfirmSourceAddressViewModel>();
            // InitializeComponent must run first, because it creates XMap and sets the binding
            // context read above.
            _viewModel.UpdateParam(param, XMap);
        }

        protected override bool IsUseSafeArea() => false;

        private void VisualElement_OnSizeChanged(object sender, EventArgs e)
        {
            var view = sender.CastObject<View>();
            if (view == null) return;
            _viewModel.ItemHeightRequest = view.Height;
        }

        private void MapPaddingChanged(object sender, EventArgs e)
        {
            var view = sender.CastObject<View>();
            if (view == null) return;
            // A sender 120 units tall gives the map a bottom padding of 120, with zero on the
            // other sides.
            XMap.Padding = new Thickness(0, 0, 0, view.Height);
        }
    }
}
