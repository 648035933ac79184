/*
 * Defines the data passed into the card payment screen and the bindable state that the screen
 * displays. AppCardPageParam carries a CardPaymentModel, the total to charge and the driver QR
 * data. The view model turns these into AppCardProperty values. Every AppCardProperty setter goes
 * through SetProperty, so each change is raised to bound views.
 */
using System;
using Shared.Business.Models;
using Shared.Connect.Constant;
using Shared.Connect.Controller.Card;
using Shared.Core.MVVM;

namespace Shared.Business.Components.MemberCard.Payment
{
    public class AppCardProperty : BindableBase
    {
        private string _serialNumber;
        private string _customerName;
        private string _expireDate;
        private string _paidMethodType;
        private string _phoneNumber;
        /// <summary>
        /// The view model assigns this once in its constructor to trigger the payment send.
        /// </summary>
        private DelegateCommand _confirmButtonCommand;
        private LabelViewModel<double> _totalPayment;
        private string _receiverName;
        private string _notePayment;
        private DateTime _tripTime;
        private string _tripCode;
        private DateTime _paymentTime;
        public string SerialNumber
        {
            get => _serialNumber;
            set => SetProperty(ref _serialNumber, value);
        }

        public string CustomerName
        {
            get => _customerName;
            set => SetProperty(ref _customerName, value);
        }

        public string ExpireDate
        {
            get => _expireDate;
            set => SetProperty(ref _expireDate, value);
        }

        public string PaidMethodType
        {
            get => _paidMethodType;
            set => SetProperty(ref _paidMethodType, value);
        }

        public DelegateCommand ConfirmButtonCommand
        {
            get => _confirmButtonCommand;
            set => SetProperty(ref _confirmButtonCommand, value);
        }

        public string PhoneNumber
        {
            get => _phoneNumber;
            set => SetProperty(ref _phoneNumber, value);
        }

        public LabelViewModel<double> TotalPayment
        {
            get => _totalPayment;
            set => SetProperty(ref _totalPayment, value);
        }

        public string ReceiverName
        {
            get => _receiverName;
            set => SetProperty(ref _receiverName, value);
        }

        /// <summary>
        /// This holds the raw trimmed note that goes into the payment request. It is null until the
        /// note editor accepts text.
        /// </summary>
        public string NotePayment
        {
            get => _notePayment;
            set => SetProperty(ref _notePayment, value);
        }

        public DateTime TripTime
        {
            get => _tripTime;
            set => SetProperty(ref _tripTime, value);
        }

        public string TripCode
        {
            get => _tripCode;
            set => SetProperty(ref _tripCode, value);
        }

        public DateTime PaymentTime
        {
            get => _paymentTime;
            set => SetProperty(ref _paymentTime, value);
        }

        /// <summary>
        /// This is set on each UpdateParam. Its IsVisible and Text together drive the postpaid
        /// limit row.
        /// </summary>
        private LabelViewModel _expireCardLayout;

        public LabelViewModel ExpireCardLayout
        {
            get => _expireCardLayout;
            set => SetProperty(ref _expireCardLayout, value);
        }
    }
    /// <summary>
    /// The screen reads all three members. DriverQrCode must be non-null when paying, because its
    /// QrSource is read for the request.
    /// </summary>
    public class AppCardPageParam
    {
        public CardPaymentModel CardPaymentModel { get; set; }
        public double TotalMoney { get; set; }
        public DriverQrCodeModel DriverQrCode { get; set; }
    }

    /// <summary>
    /// Adds booking and limit data to the member card fields that the payment screen needs.
    /// </summary>
    public class CardPaymentModel : MemberCardV4Model
    {
        public string BookId { get; set; }
        public string CustomerName { get; set; }
        /// <summary>
        /// A value of zero or below, with no LimitName, shows the unlimited text.
        /// </summary>
        public int Limit { get; set; }
        public string LimitName { get; set; }
        /// <summary>
        /// This is converted for display with Second2DateTime.
        /// </summary>
        public long CreatedTripTime { get; set; }
    }
}
