/*
 * Shows the applied promotion on the confirm screen as a coloured label. It uses placeholder text
 * when no code is stored, and otherwise the code or a formatted sale amount, an icon glyph and a
 * badge.
 */
using System;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Storage.Constant;
using Shared.Core.MVVM;
using Xamarin.Forms;

namespace Shared.Business.Components.Home.Confirm
{
    public class PromotionViewModel : LabelViewModel<string, PromotionStore>
    {
        private string _iconGift;
        private int _badgeNumber;

        public string IconGift
        {
            get => _iconGift;
            set => SetProperty(ref _iconGift, value);
        }

        public int BadgeNumber
        {
            get => _badgeNumber;
            set => SetProperty(ref _badgeNumber, value);
        }

        public PromotionViewModel(Action action = null) : base(action)
        {
        }

        public void Update(PromotionStore store, bool isShowCode = false)
        {
            Model = store;
            // A null store counts as empty, so the placeholder branch runs instead of the code
            // branch.
            var isEmpty = string.IsNullOrWhiteSpace(store?.Code);

            if (isEmpty)
            {
                Text = Strings.BookConfirmPromotion;
                IconGift = "";
                BadgeNumber = 0;
            }
            else
            {
                // With isShowCode true the raw code is shown; otherwise UiUtils formats the amount
                // from MoneySale, PromoteFormat and PercentSale.
                Text = isShowCode ? Model.Code : Utilities.UiUtils.FormatMoneyByType(store.MoneySale, store.PromoteFormat, store.PercentSale);
                // IsApplicable selects one of two icon glyphs.
                IconGift = store.IsApplicable ? "\uF06B" : "\uF057";
                BadgeNumber = 1;
            }

            // Red marks a stored code; without one the configured promotion text colour is used.
            ActiveColor(!isEmpty);
        }

        /// <summary>
        /// Overrides the badge set by Update until the next Update resets it to 0 or 1.
        /// </summary>
        public void UpdateBadgeNumber(int count)
        {
            BadgeNumber = count;
        }

        public void ActiveColor(bool b)
        {
            TextColor = b ? Color.Red : Colors.ConfirmPromotionTextColor;
        }
    }
}
