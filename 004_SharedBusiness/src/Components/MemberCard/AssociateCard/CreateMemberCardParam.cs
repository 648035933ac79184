/*
 * Carries the input that opens the form: prefill values for the customer, a birthday in seconds,
 * and a status that selects link or create wording.
 */
using Shared.Connect.Constant;
using Shared.Connect.Controller.Account.Model;
using Shared.Core.MVVM;

namespace Shared.Business.Components.MemberCard.AssociateCard
{
    public class CreateMemberCardParam : BindableBase
    {
        public string CustomerName { get; set; }

        public string PhoneNumber { get; set; }

        public GenderEnum Gender { get; set; }

        public string Email { get; set; }

        public long Birthday { get; set; }

        public CardPaymentStatus Status { get; set; }
    }
}
