using Shared.Core.Widget;
using Xamarin.Forms.Xaml;

namespace Shared.Business.Components.MemberCard.Payment
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class QrScannerPage : LfContentPage
    {
        /// <summary>Reads the QR code of a trip on the driver's app to pay it with the member card.</summary>
        public QrScannerPage()
        {
            InitializeComponent();
        }
    }
}
