using Shared.Business.Components.Account;

namespace Shared.Business.PartnerComponents.CalviRio.Account
{
    /// <summary>The G7 edition's account detail: the user's details, with the way to edit them.</summary>
    public class AccountDetailOfG7Page : AccountDetailPage
    {
    }
}
