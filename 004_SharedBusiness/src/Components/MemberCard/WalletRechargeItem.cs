using Shared.Core.Utilities;
using Shared.Core.MVVM;

namespace Shared.Business.Components.MemberCard
{
    /// <summary>A preset amount of a money list; Index is its place in the list.</summary>
    public class WalletRechargeItem : BindableBase
    {
        public WalletRechargeItem(int money, int index)
        {
            Money = money;
            Index = index;
        }

        public int Money { get; }

        public int Index { get; }

        public string Text => Money.FormatNumber();
    }
}
