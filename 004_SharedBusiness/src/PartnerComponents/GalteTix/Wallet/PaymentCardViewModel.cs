/*
 * Wraps a wallet payment card for display, keeping the bank image URL and the raw card code, and
 * deriving a masked card number once in the constructor.
 */
using System.Text;
using Shared.Connect.Controller.Wallet;
using Shared.Core.MVVM;

namespace Shared.Business.PartnerComponents.GalteTix.Wallet
{
    public class PaymentCardViewModel : BindableBase
    {
        private string _cardNumberDisplay;
        private string _bankImage;

        public PaymentCardViewModel(PaymentCardModel model)
        {
            this.BankImage = model.BankImageUrl;
            this.CardNumber = model.CardCode;
            string numberStr = "";
            try
            {
                // A code of three characters or fewer leaves the display empty, and so does a null
                // code, because its Length throws into the empty catch.
                if (model.CardCode.Length > 3)
                {
                    numberStr = this.CardNumber.Substring(model.CardCode.Length - 4);
                    var builder = new StringBuilder();
                    // One X is written for each character before the last four, so a 16-character
                    // code gives 12 X's followed by its last four digits, while a 4-character code
                    // is shown unchanged.
                    for (int i = model.CardCode.Length - 4; i > 0; i--)
                    {
                        builder.Append("X");
                    }

                    builder.Append(numberStr);
                    numberStr = builder.ToString();
                }
            }
            catch
            {
            }

            this.CardNumberDisplay = numberStr;
        }

        public string BankImage
        {
            get => _bankImage;
            set => SetProperty(ref _bankImage, value);
        }

        public string CardNumberDisplay
        {
            get => _cardNumberDisplay;
            set => SetProperty(ref _cardNumberDisplay, value);
        }

        public string CardNumber { get; set; }
    }
}
