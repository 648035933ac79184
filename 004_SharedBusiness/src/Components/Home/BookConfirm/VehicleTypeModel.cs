using System.Windows.Input;
using Shared.Business.Resources;
using Shared.Business.Storage;
using Shared.Business.Storage.Bo;
using Shared.Connect.Controller.OrderTrip;
using Shared.Core.MVVM;
using Xamarin.Forms;

namespace Shared.Business.Components.Home.BookConfirm
{
    /// <summary>
    /// A vehicle type of the route as a card of the confirm step: its name, seats and picture, its
    /// fare (PriceEstimate.Text) and, when a promotion lowers it, the fare before (OriginPrice).
    /// The info icon shows the fare's detail.
    /// </summary>
    public class VehicleTypeModel : ViewViewModel<VehicleType>
    {
        private LabelLabelViewModel<string, string, double> _priceEstimate = new LabelLabelViewModel<string, string, double>();
        private string _originPrice;
        private bool _showOriginPrice;
        private string _vehicleImage;
        private Color _tintColor = Color.Default;

        public VehicleTypeModel(VehicleType vehicleType)
        {
            Model = vehicleType;
            _vehicleImage = vehicleType?.Image;
            IconViewModel = new IconViewModel
            {
                CommandExecute = () => PageMap.ShowPaymentPriceModal(this, SessionStore.ActiveBooked, false)
            };
            ErrorCommand = new DelegateCommand(() => VehicleImage = null);
        }

        public string VehicleName => Model?.Name;

        public string Description => Model?.SeatNumber > 0 ? $"{Model.SeatNumber} {Strings.SeatsNumber}" : string.Empty;

        public LabelLabelViewModel<string, string, double> PriceEstimate
        {
            get => _priceEstimate;
            set => SetProperty(ref _priceEstimate, value);
        }

        /// <summary>The fare before the promotion, struck through; empty when there is none.</summary>
        public string OriginPrice
        {
            get => _originPrice;
            set
            {
                if (SetProperty(ref _originPrice, value))
                {
                    ShowOriginPrice = !string.IsNullOrWhiteSpace(value);
                }
            }
        }

        public bool ShowOriginPrice
        {
            get => _showOriginPrice;
            private set => SetProperty(ref _showOriginPrice, value);
        }

        public VehicleWithPriceV3 WithPriceV3 { get; set; }

        public string VehicleImage
        {
            get => _vehicleImage;
            set => SetProperty(ref _vehicleImage, value);
        }

        public Color TintColor
        {
            get => _tintColor;
            set => SetProperty(ref _tintColor, value);
        }

        public IconViewModel IconViewModel { get; }

        /// <summary>The picture failed to load: the card goes on without it.</summary>
        public ICommand ErrorCommand { get; }
    }
}
