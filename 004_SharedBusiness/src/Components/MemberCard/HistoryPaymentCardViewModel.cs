/*
 * Adds a bindable colour to the payment history row, used for its status chip and kept in one
 * field.
 */
using Xamarin.Forms;

namespace Shared.Business.Components.MemberCard
{
    public partial class HistoryPaymentCardViewModel
    {
        private Color _colorStatus;

        /// <summary>The background of the row's status chip.</summary>
        public Color ColorStatus
        {
            get => _colorStatus;
            set => SetProperty(ref _colorStatus, value);
        }
    }
}
