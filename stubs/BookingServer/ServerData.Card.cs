// Part of the booking-server stand-in: the member cards (data/cards.json), the trips waiting to be
// paid by a card's QR code (data/cardtrips.json), and the one-time codes that associate a card.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Newtonsoft.Json;
using Shared.Connect.Constant;
using Shared.Connect.Controller.Account.Model;
using Shared.Connect.Controller.Card;
using Shared.Connect.Controller.Wallet;

namespace BookingServer
{
    public sealed partial class ServerData
    {
        List<CardRecord> _cards;
        List<CardTrip> _cardTrips;

        /// <summary>Held by every card call: a gift or a payment changes two records at once.</summary>
        public object CardLock { get; } = new object();

        public List<CardRecord> Cards => _cards ??= JsonConvert.DeserializeObject<List<CardRecord>>(File.ReadAllText(Path.Combine(Folder, "cards.json")));

        /// <summary>The trips to pay, each with its fare from the distance and the vehicle type's prices; loading them prints their QR codes.</summary>
        public List<CardTrip> CardTrips
        {
            get
            {
                if (_cardTrips != null)
                    return _cardTrips;
                _cardTrips = JsonConvert.DeserializeObject<List<CardTrip>>(File.ReadAllText(Path.Combine(Folder, "cardtrips.json")));
                foreach (var trip in _cardTrips)
                {
                    var price = Prices.First(p => p.CompanyKey == trip.CompanyKey && p.VehicleId == trip.VehicleId);
                    var fare = price.OpenPrice + price.PricePerKm * Math.Max(0, trip.DistanceKm - 1);
                    trip.Fare = (int)Math.Ceiling(fare / 1000) * 1000;
                    Console.WriteLine($"QR thanh toán chuyến {trip.BookId} ({CardRecord.Vnd(trip.Fare)}): {trip.QrText}");
                }
                return _cardTrips;
            }
        }

        /// <summary>The code that associates a card, by the id of the customer who asked for it.</summary>
        public Dictionary<string, CardOtp> CardOtps { get; } = new Dictionary<string, CardOtp>();

        /// <summary>The card associated with the customer, or null.</summary>
        public CardRecord CardOf(Customer customer) => Cards.FirstOrDefault(card => card.CustomerId == customer.Id);

        /// <summary>A card issued to the phone and not yet associated with any customer, or null.</summary>
        public CardRecord FreeCardOfPhone(string phone) => Cards.FirstOrDefault(card => card.CustomerId == null && card.Mobile == phone);
    }

    /// <summary>A member card with its owner, balances, PIN and transactions (oldest first).</summary>
    public sealed class CardRecord
    {
        public int CardId { get; set; }
        public int ContractId { get; set; }
        public string Serial { get; set; }
        public string CardClass { get; set; }
        public string CardType { get; set; }
        public string PartnerName { get; set; }
        public string OwnerName { get; set; }
        public string Mobile { get; set; }
        public string Email { get; set; }
        public GenderEnum Gender { get; set; }
        public long Birthday { get; set; }
        public string Pin { get; set; }
        public PaidMethod PaidMethod { get; set; }

        /// <summary>For a postpaid card, the credit left within its limit.</summary>
        public int CurrentMoney { get; set; }

        public int BonusMoney { get; set; }
        public long PromotionExpireDate { get; set; }
        public int LimitMoney { get; set; }
        public string LimitName { get; set; }
        public long ExpireDate { get; set; }
        public bool IsLocked { get; set; }
        public string Note { get; set; }
        public List<PaymentCardModel> BankCards { get; set; } = new List<PaymentCardModel>();
        public List<HistoryPaymentCardV4> History { get; set; } = new List<HistoryPaymentCardV4>();

        /// <summary>The customer the card is associated with; null until a customer registers or links it.</summary>
        public string CustomerId { get; set; }

        public bool IsExpired => ExpireDate > 0 && ExpireDate < DateTimeOffset.UtcNow.ToUnixTimeSeconds();

        /// <summary>What the card can spend: the promotion account first, then the main one.</summary>
        public int Spendable => CurrentMoney + BonusMoney;

        /// <summary>The card's state and its words: Success when it can be used.</summary>
        public (CardPaymentStatus Status, string Message) State =>
            IsLocked ? (CardPaymentStatus.CardLocked, "Thẻ đang bị khóa")
            : IsExpired ? (CardPaymentStatus.ExpiredCard, "Thẻ đã hết hạn sử dụng")
            : (CardPaymentStatus.Success, "Thẻ đang hoạt động");

        public void Add(TransactionTypeApp type, int money, string note, int discount = 0, CardTrip trip = null) => History.Add(new HistoryPaymentCardV4
        {
            Status = type,
            Money = money,
            Discount = discount,
            NewMoney = CurrentMoney,
            PromotionAccount = BonusMoney,
            CreatedDate = DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
            Note = note,
            DriverName = trip?.DriverName,
            VehiclePlate = trip?.VehiclePlate,
            PrivateCode = trip?.PrivateCode
        });

        /// <summary>An amount as the messages write it: 91.000đ.</summary>
        public static string Vnd(double money) => money.ToString("#,0", CultureInfo.InvariantCulture).Replace(',', '.') + "đ";
    }

    /// <summary>A finished trip that waits to be paid by scanning its QR code.</summary>
    public sealed class CardTrip
    {
        public string BookId { get; set; }
        public int CompanyKey { get; set; }
        public int VehicleId { get; set; }
        public double DistanceKm { get; set; }
        public long TripTime { get; set; }
        public string DriverName { get; set; }
        public string VehiclePlate { get; set; }
        public string PrivateCode { get; set; }

        /// <summary>The opening price and the price of each further kilometre, rounded up to 1.000đ.</summary>
        [JsonIgnore]
        public int Fare { get; set; }

        /// <summary>The card that paid the trip; null while it waits.</summary>
        [JsonIgnore]
        public string PaidBySerial { get; set; }

        /// <summary>What the driver's app shows: the query the app's QR scanner reads.</summary>
        [JsonIgnore]
        public string QrText => $"pridezo://pay?BookId={BookId}&TotalMoney={Fare}&TripTime={TripTime}&IsStaxi=true&QrSource={(int)QrcodeSourceGenerator.DriverApp}";
    }

    /// <summary>A code sent to a card's phone; the card is associated when it comes back in time.</summary>
    public sealed class CardOtp
    {
        public string Serial { get; set; }
        public string Code { get; set; }
        public DateTimeOffset Expires { get; set; }
    }
}
