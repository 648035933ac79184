using Shared.Core.MVVM;
using Xamarin.Forms;

namespace Shared.Business.Components.Promotion
{
    /// <summary>A voucher row of the promotion list: bindable, with the colour of its "use" label.</summary>
    public partial class PromotionItemViewModel : BindableBase
    {
        private Color _textColorPromotion;

        public Color TextColorPromotion
        {
            get => _textColorPromotion;
            set => SetProperty(ref _textColorPromotion, value);
        }
    }
}
