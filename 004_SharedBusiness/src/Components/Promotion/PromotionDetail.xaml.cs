using System;
using Shared.Business.Storage;
using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.Promotion
{
    /// <summary>
    /// One voucher in full; its button uses the voucher, or stops using it when it is the one the
    /// booking holds, as the list row's label says.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PromotionDetail : LfContentPage
    {
        private readonly PromotionDetailParam _param;

        public PromotionDetail(PromotionDetailParam param)
        {
            InitializeComponent();
            _param = param;
            BindingContext = param.Item;
        }

        private void OnUseClicked(object sender, EventArgs e)
        {
            if (SessionStore.ActiveBooked.PromotionStore?.Code == _param.Item.Code)
                _param.Cancel?.Invoke();
            else
                _param.Confirm?.Invoke();
        }
    }
}
