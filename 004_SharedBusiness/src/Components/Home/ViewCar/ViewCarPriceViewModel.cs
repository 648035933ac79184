/*
 * Holds the booked trip's fare texts for the car view. Every property is a string backed by its
 * own field and set through BindableBase.SetProperty. The class does no arithmetic, so TotalPrice
 * is whatever its caller computed and formatted.
 */
using Shared.Core.MVVM;

namespace Shared.Business.Components.Home.ViewCar
{
    /// <summary>The booked trip's fare as the car view shows it: distance, fare, promotion and the total.</summary>
    public class ViewCarPriceViewModel : BindableBase
    {
        /// <summary>
        /// All the fields are null until a caller sets them.
        /// </summary>
        private string _distance;
        private string _price;
        private string _totalPrice;
        private string _promotionPrice;
        private string _titlePrice;
        private string _titlePromotion;

        public string Distance
        {
            get => _distance;
            set => SetProperty(ref _distance, value);
        }

        public string Price
        {
            get => _price;
            set => SetProperty(ref _price, value);
        }

        public string TotalPrice
        {
            get => _totalPrice;
            set => SetProperty(ref _totalPrice, value);
        }

        public string PromotionPrice
        {
            get => _promotionPrice;
            set => SetProperty(ref _promotionPrice, value);
        }

        public string TitlePrice
        {
            get => _titlePrice;
            set => SetProperty(ref _titlePrice, value);
        }

        public string TitlePromotion
        {
            get => _titlePromotion;
            set => SetProperty(ref _titlePromotion, value);
        }
    }
}
