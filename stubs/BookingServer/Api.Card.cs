// Part of the booking-server stand-in: the member card and wallet calls. A customer's card is the
// one associated with them, by registering a new card or by linking the card issued to their phone
// with a code sent to it; gifts, QR payments and PIN changes work on that card.
using System;
using System.Linq;
using Shared.Connect.ApiCore;
using Shared.Connect.Constant;
using Shared.Connect.Controller.Account.Model;
using Shared.Connect.Controller.Card;
using Shared.Connect.Controller.Wallet;

namespace BookingServer
{
    public sealed partial class Api
    {
        /// <summary>Seconds an association code stays valid.</summary>
        const int CardOtpSeconds = 120;

        partial void RegisterCard()
        {
            // Loading the trips prints their QR codes, so they are on the console from the start.
            _ = _data.CardTrips;
            Json<CustGetCardDetailV4Request>("CustGetCardDetailV4", (header, request) => CardDetail(header));
            Json<CustGetCardDetailV5Request>("CustGetCardDetailV5", (header, request) => CardDetail(header));
            Json<MemberCardV2Request>("GetCardDetailV2", (header, request) => WalletCard(header));
            Json<CardBalanceAndListRequest>("CardBalanceAndList", (header, request) => WalletBalance(header));
            Json<GetCardHistoryRequest>("GetCardHistory", CardHistory);
            Json<ValidateCardToGiftRequest>("ValidateCardToGift", ValidateGiftReceiver);
            Json<CustCardGiftMoneyRequest>("CustCardGiftMoney", GiftMoney);
            Json<ChangeCardPinRequest>("ChangeCardPin", ChangePin);
            Json<RegisterMemberCardRequest>("RegisterMemberCard", RegisterMemberCard);
            Json<QrScannerForPaymentRequest>("QrScannerForPayment", CheckTripPayment);
            Json<PayForCustomerTripRequest>("PayForCustomerTrip", PayTrip);
        }

        /// <summary>The customer in the header; a call without one is refused as an expired login.</summary>
        Customer CardCustomer(HttpHeaderRequest header)
        {
            Customer customer = null;
            lock (_data.Customers)
            {
                if (!string.IsNullOrEmpty(header?.Id))
                    _data.Customers.TryGetValue(header.Id, out customer);
            }
            return customer ?? throw new ApiException(ErrorCode.ExpiredToken, "Phiên đăng nhập đã hết hạn");
        }

        /// <summary>A phone as the cards keep it (0 then nine digits), or its digits when it is no mobile number.</summary>
        static string CardPhone(string text) => ServerData.AccountPhone(text) ?? new string((text ?? "").Where(char.IsDigit).ToArray());

        /// <summary>
        /// The customer's card and its state. Without one, the card issued to their phone is offered
        /// for linking, or a new card for registering; CardDetail then carries what is known of the
        /// owner to fill the form.
        /// </summary>
        CustGetCardDetailV4Response CardDetail(HttpHeaderRequest header)
        {
            var customer = CardCustomer(header);
            lock (_data.CardLock)
            {
                var card = _data.CardOf(customer);
                if (card != null)
                {
                    var (status, message) = card.State;
                    return new CustGetCardDetailV4Response { Status = status, Message = message, CardDetail = CardModel(card) };
                }

                var free = _data.FreeCardOfPhone(customer.Phone);
                if (free != null)
                {
                    return new CustGetCardDetailV4Response
                    {
                        Status = CardPaymentStatus.CardNotAssociateWithApp,
                        Message = $"Thẻ {free.Serial} của số điện thoại {free.Mobile} chưa liên kết với ứng dụng",
                        CardDetail = new MemberCardV4Model
                        {
                            PartnerName = free.OwnerName,
                            Mobile = free.Mobile,
                            Email = free.Email,
                            Gender = free.Gender,
                            Birthday = free.Birthday
                        }
                    };
                }

                return new CustGetCardDetailV4Response
                {
                    Status = CardPaymentStatus.CardNotActive,
                    Message = "Bạn chưa có thẻ thành viên",
                    CardDetail = new MemberCardV4Model
                    {
                        PartnerName = customer.Name,
                        Mobile = customer.Phone,
                        Email = customer.Email,
                        Gender = customer.Gender,
                        Birthday = customer.DateOfBirth
                    }
                };
            }
        }

        static MemberCardV4Model CardModel(CardRecord card) => new MemberCardV4Model
        {
            CardId = card.CardId,
            ContractId = card.ContractId,
            Serial = card.Serial,
            SummaryInfo = $"PRIDEZO-CARD:{card.Serial}",
            PartnerName = card.PartnerName,
            CardOwnerName = card.OwnerName,
            Mobile = card.Mobile,
            Email = card.Email,
            Gender = card.Gender,
            Birthday = card.Birthday,
            CurrentMoney = card.CurrentMoney,
            BonusMoney = card.BonusMoney,
            Money = card.Spendable,
            LimitMoney = card.LimitMoney,
            PaidMethod = card.PaidMethod,
            IsCardTypeShow = true,
            ExpireDate = card.ExpireDate,
            IsUnlimited = card.ExpireDate <= 0,
            IsGiftMoney = card.PaidMethod == PaidMethod.Prepaid && card.State.Status == CardPaymentStatus.Success,
            PaymentPin = card.Pin,
            Note = card.Note
        };

        /// <summary>Whether the wallet has a card: NotAvailable when the customer has none.</summary>
        MemberCardV2Response WalletCard(HttpHeaderRequest header)
        {
            var customer = CardCustomer(header);
            lock (_data.CardLock)
            {
                return new MemberCardV2Response { Status = _data.CardOf(customer)?.State.Status ?? CardPaymentStatus.NotAvailable };
            }
        }

        /// <summary>The balances of the customer's card and its bank cards; a customer without a card has nothing.</summary>
        CardBalanceAndListResponse WalletBalance(HttpHeaderRequest header)
        {
            var customer = CardCustomer(header);
            lock (_data.CardLock)
            {
                var card = _data.CardOf(customer);
                if (card == null)
                    return new CardBalanceAndListResponse { Models = new() };
                var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                return new CardBalanceAndListResponse
                {
                    MainAccountBalance = card.CurrentMoney,
                    PromotionAccountBalance = card.BonusMoney,
                    PromotionExpireTime = card.BonusMoney > 0 && card.PromotionExpireDate > now
                        ? (int)Math.Ceiling((card.PromotionExpireDate - now) / 86400.0)
                        : 0,
                    Models = card.BankCards.Select(bank => new PaymentCardModel
                    {
                        CardCode = bank.CardCode,
                        BankImageUrl = $"{Server.HttpUrl}/files/{bank.BankImageUrl}"
                    }).ToList()
                };
            }
        }

        /// <summary>A page of the customer's card transactions, newest first.</summary>
        GetCardHistoryResponse CardHistory(HttpHeaderRequest header, GetCardHistoryRequest request)
        {
            var customer = CardCustomer(header);
            lock (_data.CardLock)
            {
                var card = _data.CardOf(customer) ?? throw new ApiException(ErrorCode.InvalidData, "Bạn chưa có thẻ thành viên");
                if (!string.IsNullOrEmpty(request.Serial) && request.Serial != card.Serial)
                    throw new ApiException(ErrorCode.InvalidData, $"Thẻ {request.Serial} không thuộc tài khoản của bạn");
                var page = Math.Max(1, request.PageNumber);
                var size = request.PageSize > 0 ? request.PageSize : 10;
                return new GetCardHistoryResponse
                {
                    Models = Enumerable.Reverse(card.History).Skip((page - 1) * size).Take(size).ToList()
                };
            }
        }

        /// <summary>Whether the phone in the request has a card the customer can give money to.</summary>
        ValidateCardToGiftResponse ValidateGiftReceiver(HttpHeaderRequest header, ValidateCardToGiftRequest request)
        {
            var customer = CardCustomer(header);
            lock (_data.CardLock)
            {
                var (receiver, refusal) = GiftReceiver(customer, CardPhone(request.Mobile));
                if (refusal != null)
                    return refusal;
                return new ValidateCardToGiftResponse
                {
                    Status = CardPaymentStatus.Ok,
                    CustomerName = receiver.OwnerName,
                    Serial = receiver.Serial,
                    Mobile = receiver.Mobile
                };
            }
        }

        /// <summary>The card that would receive a gift at the phone, or the reason there is none.</summary>
        (CardRecord Receiver, ValidateCardToGiftResponse Refusal) GiftReceiver(Customer customer, string phone)
        {
            static (CardRecord, ValidateCardToGiftResponse) No(CardPaymentStatus status, string message) =>
                (null, new ValidateCardToGiftResponse { Status = status, Message = message });

            var sender = _data.CardOf(customer);
            if (sender == null || sender.State.Status != CardPaymentStatus.Success)
                return No(CardPaymentStatus.NotAvailable, "Bạn chưa có thẻ thành viên dùng được để tặng tiền");
            var receiver = _data.Cards.Where(card => card.Mobile == phone).OrderBy(card => card.CustomerId == null).FirstOrDefault();
            if (receiver == null)
                return No(CardPaymentStatus.CardNotExist, $"Số điện thoại {phone} chưa có thẻ thành viên");
            if (receiver == sender)
                return No(CardPaymentStatus.NotAvailable, "Không thể tặng tiền cho chính thẻ của bạn");
            if (receiver.IsLocked)
                return No(CardPaymentStatus.CardLocked, "Thẻ của người nhận đang bị khóa");
            if (receiver.IsExpired)
                return No(CardPaymentStatus.ExpiredCard, "Thẻ của người nhận đã hết hạn sử dụng");
            return (receiver, null);
        }

        /// <summary>Moves the amount from the main account of the customer's card to the receiver's; both histories list it.</summary>
        CustCardGiftMoneyResponse GiftMoney(HttpHeaderRequest header, CustCardGiftMoneyRequest request)
        {
            var customer = CardCustomer(header);
            static CustCardGiftMoneyResponse No(string message) => new CustCardGiftMoneyResponse { Success = false, Message = message };
            lock (_data.CardLock)
            {
                var (receiver, refusal) = GiftReceiver(customer, CardPhone(request.DestinateMobile));
                if (refusal != null)
                    return No(refusal.Message);
                if (receiver.Serial != request.DestinateSerial)
                    return No("Thông tin người nhận đã thay đổi, vui lòng kiểm tra lại người nhận");
                var sender = _data.CardOf(customer);
                if (sender.PaidMethod != PaidMethod.Prepaid)
                    return No("Thẻ trả sau không thể tặng tiền");
                if (request.Amount <= 0)
                    return No("Vui lòng nhập số tiền muốn tặng");
                if (request.Amount > sender.CurrentMoney)
                    return No($"Số dư tài khoản chính ({CardRecord.Vnd(sender.CurrentMoney)}) không đủ để tặng {CardRecord.Vnd(request.Amount)}");

                sender.CurrentMoney -= request.Amount;
                receiver.CurrentMoney += request.Amount;
                var note = string.IsNullOrWhiteSpace(request.Note) ? null : request.Note.Trim();
                sender.Add(TransactionTypeApp.Gift, request.Amount, note ?? $"Tặng tiền cho {receiver.OwnerName} {receiver.Mobile}");
                receiver.Add(TransactionTypeApp.ReceiveGiftMoney, request.Amount, note ?? $"Nhận tiền từ {sender.OwnerName} {sender.Mobile}");
                return new CustCardGiftMoneyResponse
                {
                    Success = true,
                    Message = $"Đã tặng {CardRecord.Vnd(request.Amount)} cho {receiver.OwnerName}"
                };
            }
        }

        /// <summary>Sets the new PIN of the customer's card once the current one matches.</summary>
        ChangeCardPinResponse ChangePin(HttpHeaderRequest header, ChangeCardPinRequest request)
        {
            var customer = CardCustomer(header);
            lock (_data.CardLock)
            {
                var card = _data.CardOf(customer) ?? throw new ApiException(ErrorCode.InvalidData, "Bạn chưa có thẻ thành viên");
                if (request.Serial != card.Serial)
                    throw new ApiException(ErrorCode.InvalidData, $"Thẻ {request.Serial} không thuộc tài khoản của bạn");
                if (request.CurrentPin != card.Pin)
                    throw new ApiException(ErrorCode.InvalidData, "Mã PIN hiện tại không đúng");
                var pin = request.NewPin ?? "";
                if (pin.Length < 4 || pin.Length > 8 || !pin.All(char.IsDigit))
                    throw new ApiException(ErrorCode.InvalidData, "Mã PIN mới phải gồm từ 4 đến 8 chữ số");
                if (pin == card.Pin)
                    throw new ApiException(ErrorCode.InvalidData, "Mã PIN mới phải khác mã PIN hiện tại");
                card.Pin = pin;
                return new ChangeCardPinResponse { Status = CardPaymentStatus.Ok, Message = "Đã đổi mã PIN" };
            }
        }

        /// <summary>
        /// A new card for the customer, or, when a card was issued to the phone, a code sent to that
        /// phone; the card is associated when the code comes back (CallApi = ValidateOtp).
        /// </summary>
        RegisterMemberCardResponse RegisterMemberCard(HttpHeaderRequest header, RegisterMemberCardRequest request)
        {
            var customer = CardCustomer(header);
            lock (_data.CardLock)
            {
                var own = _data.CardOf(customer);
                if (own != null)
                    throw new ApiException(ErrorCode.InvalidData, $"Tài khoản đã có thẻ thành viên {own.Serial}");
                if (request.CallApi == StatusCallApi.ValidateOtp)
                    return ValidateCardOtp(customer, request);
                if (string.IsNullOrWhiteSpace(request.MemberName))
                    throw new ApiException(ErrorCode.InvalidData, "Vui lòng nhập tên chủ thẻ");
                var phone = ServerData.AccountPhone(request.PhoneNumber)
                    ?? throw new ApiException(ErrorCode.InvalidData, "Số điện thoại không hợp lệ");
                if (_data.Cards.Any(card => card.Mobile == phone && card.CustomerId != null))
                    throw new ApiException(ErrorCode.InvalidData, $"Số điện thoại {phone} đã có thẻ thành viên của một tài khoản khác");

                var issued = _data.FreeCardOfPhone(phone);
                if (issued != null)
                {
                    var code = Random.Shared.Next(0, 1000000).ToString("D6");
                    _data.CardOtps[customer.Id] = new CardOtp { Serial = issued.Serial, Code = code, Expires = DateTimeOffset.UtcNow.AddSeconds(CardOtpSeconds) };
                    Console.WriteLine($"SMS to {issued.Mobile}: PrideZo: Ma lien ket the {issued.Serial} cua ban la {code}. Ma co hieu luc trong {CardOtpSeconds} giay.");
                    return new RegisterMemberCardResponse
                    {
                        AuthenType = OtpVerification.OTP,
                        CardClass = issued.CardClass,
                        CardType = issued.CardType,
                        ConfirmMethod = "SMS",
                        CustomerName = issued.OwnerName,
                        OtpTimeOut = CardOtpSeconds
                    };
                }

                var now = DateTimeOffset.UtcNow;
                var id = _data.Cards.Max(card => card.CardId) + 1;
                var created = new CardRecord
                {
                    CardId = id,
                    ContractId = _data.Cards.Max(card => card.ContractId) + 1,
                    Serial = $"PZ{now:yyMM}{id:D6}",
                    CardClass = "Thẻ Thành viên",
                    CardType = "Thẻ trả trước",
                    PartnerName = request.MemberName.Trim(),
                    OwnerName = request.MemberName.Trim(),
                    Mobile = phone,
                    Email = request.Email?.Trim(),
                    Gender = request.Gender,
                    Birthday = request.DateOfBirth ?? 0,
                    Pin = Random.Shared.Next(0, 10000).ToString("D4"),
                    PaidMethod = PaidMethod.Prepaid,
                    ExpireDate = now.AddYears(5).ToUnixTimeSeconds(),
                    Note = "Thẻ thành viên trả trước",
                    CustomerId = customer.Id
                };
                _data.Cards.Add(created);
                return new RegisterMemberCardResponse
                {
                    AuthenType = OtpVerification.NONE,
                    CardClass = created.CardClass,
                    CardType = created.CardType,
                    CustomerName = created.OwnerName
                };
            }
        }

        /// <summary>Associates the card the code was sent for, with the details the form confirmed.</summary>
        RegisterMemberCardResponse ValidateCardOtp(Customer customer, RegisterMemberCardRequest request)
        {
            if (!_data.CardOtps.TryGetValue(customer.Id, out var otp))
                throw new ApiException(ErrorCode.InvalidData, "Chưa có mã xác nhận, vui lòng gửi lại yêu cầu liên kết thẻ");
            if (otp.Expires < DateTimeOffset.UtcNow)
                throw new ApiException(ErrorCode.InvalidData, "Mã xác nhận đã hết hạn, vui lòng gửi lại yêu cầu liên kết thẻ");
            if (otp.Code != request.Otp?.Trim())
                throw new ApiException(ErrorCode.InvalidData, "Mã xác nhận không đúng");
            var card = _data.Cards.First(c => c.Serial == otp.Serial);
            if (card.CustomerId != null)
                throw new ApiException(ErrorCode.InvalidData, $"Thẻ {card.Serial} đã liên kết với một tài khoản khác");
            _data.CardOtps.Remove(customer.Id);
            card.CustomerId = customer.Id;
            if (!string.IsNullOrWhiteSpace(request.Email))
                card.Email = request.Email.Trim();
            if (request.Gender != 0)
                card.Gender = request.Gender;
            if (request.DateOfBirth > 0)
                card.Birthday = request.DateOfBirth.Value;
            return new RegisterMemberCardResponse
            {
                AuthenType = OtpVerification.NONE,
                CardClass = card.CardClass,
                CardType = card.CardType,
                CustomerName = card.OwnerName
            };
        }

        /// <summary>Whether the customer's card can pay the scanned trip: its fare must match and the card must cover it.</summary>
        QrScannerForPaymentResponse CheckTripPayment(HttpHeaderRequest header, QrScannerForPaymentRequest request)
        {
            var customer = CardCustomer(header);
            static QrScannerForPaymentResponse No(CardPaymentStatus status, string message) => new QrScannerForPaymentResponse { Status = status, Message = message };
            lock (_data.CardLock)
            {
                var trip = _data.CardTrips.FirstOrDefault(t => t.BookId == request.BookId);
                if (trip == null)
                    return No(CardPaymentStatus.NotAvailable, $"Không tìm thấy chuyến đi {request.BookId}");
                if (trip.PaidBySerial != null)
                    return No(CardPaymentStatus.NotAvailable, $"Chuyến đi {trip.BookId} đã được thanh toán");
                if (Math.Abs(request.TotalMoney - trip.Fare) >= 1)
                    return No(CardPaymentStatus.NotAvailable, $"Số tiền không khớp với cước chuyến đi ({CardRecord.Vnd(trip.Fare)})");
                var card = _data.CardOf(customer);
                if (card == null)
                {
                    return _data.FreeCardOfPhone(customer.Phone) != null
                        ? No(CardPaymentStatus.CardNotAssociateWithApp, "Thẻ của bạn chưa liên kết với ứng dụng")
                        : No(CardPaymentStatus.CardNotActive, "Bạn chưa có thẻ thành viên");
                }
                var (status, message) = card.State;
                if (status != CardPaymentStatus.Success)
                    return No(status, message);
                if (card.Spendable < trip.Fare)
                    return No(CardPaymentStatus.NotAvailable, $"Số dư thẻ ({CardRecord.Vnd(card.Spendable)}) không đủ để thanh toán {CardRecord.Vnd(trip.Fare)}");
                return new QrScannerForPaymentResponse
                {
                    Status = CardPaymentStatus.CardPaymentSuccessfully,
                    Message = "Thẻ có thể thanh toán chuyến đi",
                    CardId = card.CardId,
                    ContractId = card.ContractId,
                    PartnerName = card.PartnerName,
                    Serial = card.Serial,
                    ExpireDate = card.ExpireDate,
                    Money = card.Spendable,
                    CurrentMoney = card.CurrentMoney,
                    Note = card.Note,
                    Mobile = card.Mobile,
                    PaidMethod = card.PaidMethod,
                    Limit = card.LimitMoney,
                    LimitName = card.LimitName,
                    IsCardTypeShow = true
                };
            }
        }

        /// <summary>Pays the trip with the customer's card, the promotion account first; the trip is paid once.</summary>
        PayForCustomerTripResponse PayTrip(HttpHeaderRequest header, PayForCustomerTripRequest request)
        {
            var customer = CardCustomer(header);
            lock (_data.CardLock)
            {
                if (request.PaymentAppId != PaymentAppId.InternalCard)
                    throw new ApiException(ErrorCode.InvalidData, "Phương thức thanh toán không hợp lệ");
                var card = _data.CardOf(customer);
                if (card == null || card.Serial != request.Serial)
                    throw new ApiException(ErrorCode.InvalidData, $"Thẻ {request.Serial} không thuộc tài khoản của bạn");
                var (status, message) = card.State;
                if (status != CardPaymentStatus.Success)
                    throw new ApiException(ErrorCode.InvalidData, message);
                var trip = _data.CardTrips.FirstOrDefault(t => t.BookId == request.BookId)
                    ?? throw new ApiException(ErrorCode.InvalidData, $"Không tìm thấy chuyến đi {request.BookId}");
                if (trip.PaidBySerial != null)
                    throw new ApiException(ErrorCode.InvalidData, $"Chuyến đi {trip.BookId} đã được thanh toán");
                if (Math.Abs(request.TotalMoney - trip.Fare) >= 1)
                    throw new ApiException(ErrorCode.InvalidData, $"Số tiền không khớp với cước chuyến đi ({CardRecord.Vnd(trip.Fare)})");
                if (card.Spendable < trip.Fare)
                    throw new ApiException(ErrorCode.InvalidData, $"Số dư thẻ ({CardRecord.Vnd(card.Spendable)}) không đủ để thanh toán {CardRecord.Vnd(trip.Fare)}");

                var fromPromotion = Math.Min(card.BonusMoney, trip.Fare);
                card.BonusMoney -= fromPromotion;
                card.CurrentMoney -= trip.Fare - fromPromotion;
                trip.PaidBySerial = card.Serial;
                var note = string.IsNullOrWhiteSpace(request.Note) ? $"Thanh toán chuyến {trip.BookId}" : request.Note.Trim();
                card.Add(TransactionTypeApp.Minus, trip.Fare, note, fromPromotion, trip);
                return new PayForCustomerTripResponse
                {
                    Status = PaidByCardStatus.Success,
                    Msg = $"Đã thanh toán {CardRecord.Vnd(trip.Fare)} cho chuyến {trip.BookId}"
                };
            }
        }
    }
}
