// Part of the booking-server stand-in: the booking endpoints. A fare comes from the haversine
// distance of the trip and the vehicle type's prices at the company (data/prices.json), as a
// range from the straight line to the landmark's road multiplier; promotion codes come from
// data/promotions.json, their uses counted per customer; the wallet is the member card linked to
// the account (ServerData.Card); payment methods, working hours, cancel reasons and help articles
// come from data/booking.json, the news from data/news.json; the cars near a point are the free
// drivers of data/drivers.json within a dispatch's reach, where the trips left them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Shared.Connect.ApiCore;
using Shared.Connect.Constant;
using Shared.Connect.Controller;
using Shared.Connect.Controller.OrderTrip;
using Shared.Connect.Http;
using Shared.Connect.Http.BaWay;
using Shared.Connect.Model;
using Shared.Core.MapUtils;

namespace BookingServer
{
    public sealed partial class Api
    {
        /// <summary>Two points closer than this on both axes (degrees) are one place, as the app judges them.</summary>
        const double SamePointDegrees = 0.0002;

        /// <summary>Vietnam's time, in which the working hours are given.</summary>
        static readonly TimeSpan VietnamOffset = TimeSpan.FromHours(7);

        partial void RegisterBooking()
        {
            Json<CheckPriceAndSaleOffCodeRequestV5>("CheckPriceAndSaleOffCodeV5", PriceAndSaleOffCode);
            Json<CheckBeforeBookOrderRequest>("CheckBeforeBookOrder", CheckBeforeBookOrder);
            Json<GetSaleOffCodeV5Request>("GetSaleOffCodeV5", SaleOffCodes);
            Json<GetPaymentMethodRequest>("GetPaymentMethod", PaymentMethods);
            Json<GetCancelReasonRequest>("GetCancelReason", CancelReasons);
            Json<OnlineHistoryRequest>("OnlineHistoryV3", TripHistory);
            Json<GetNearCarRequest>("GetNearCar", NearCars);
            Legacy<GetCustomerHelperRequest>("GetCustomerHelper", request => HelpArticles());
            Json<GetNewsV3Request>("GetNewsV3", (header, request) => new GetNewsV3Response { Models = _data.News });
        }

        /// <summary>The fares of the trip's vehicle types, with the code's discount when it applies.</summary>
        CheckPriceAndSaleOffCodeResponseV5 PriceAndSaleOffCode(HttpHeaderRequest header, CheckPriceAndSaleOffCodeRequestV5 request)
        {
            var trip = PriceTrip(header, request);
            var check = CheckCode(header, request, trip.Company);
            var prices = trip.Fares.Select(fare => new VehicleWithPriceV3
            {
                CarType = fare.Price.VehicleId,
                DriverPrice = fare.Min,
                DriverMaxPrice = fare.Max,
                Price = fare.Min - Discount(check.Applied, fare.Min),
                MaxPrice = fare.Max - Discount(check.Applied, fare.Max),
                SuggestSaleCode = check.Promotion?.Code
            }).ToList();
            var applied = check.Applied;
            // The amount off is that of the chosen vehicle type's fare; with no fare yet, a fixed amount is its face value.
            var chosen = prices.FirstOrDefault(price => price.CarType == request.CarType) ?? prices.FirstOrDefault();
            var moneySale = applied == null ? 0
                : chosen != null && chosen.DriverPrice > 0 ? chosen.DriverPrice - chosen.Price
                : applied.PromoteType == PromoteType.Money ? applied.Money : 0;
            return new CheckPriceAndSaleOffCodeResponseV5
            {
                SaleCodeStatus = check.Status,
                Message = check.Message,
                Distance = (int)Math.Round(trip.Metres),
                Polyline = trip.Polyline,
                OtherPolyline = trip.OtherPolyline,
                IsOverDistance = trip.IsOverDistance,
                PromoteCompanyIds = check.OtherCompanies == null ? "" : string.Join(",", check.OtherCompanies),
                ChildPrices = prices,
                Code = applied?.Code ?? "",
                MoneySale = moneySale,
                PercentSale = applied?.PromoteType == PromoteType.Percent ? applied.Money : 0,
                PromoteFormat = applied?.PromoteType ?? PromoteType.Money
            };
        }

        /// <summary>
        /// Refuses a booking outside the company's hours, with a code that does not apply to it, or
        /// paid from a wallet (the linked member card) that is missing, unusable or short of the
        /// highest fare; otherwise counts a use of the code, since the booking goes out with it.
        /// </summary>
        CheckBeforeBookOrderResponse CheckBeforeBookOrder(HttpHeaderRequest header, CheckBeforeBookOrderRequest request)
        {
            var trip = PriceTrip(header, request);
            var workTime = WorkTimeOf(trip.Company);
            var check = CheckCode(header, request, trip.Company);
            var response = new CheckBeforeBookOrderResponse
            {
                SaleCodeStatus = check.Status,
                Message = check.Message,
                WorkTimeData = workTime,
                Prices = trip.Fares.Select(fare => new CheckBeforeBookOrderItem
                {
                    CarType = fare.Price.VehicleId,
                    Price = fare.Min - Discount(check.Applied, fare.Min),
                    MaxPrice = fare.Max - Discount(check.Applied, fare.Max)
                }).ToList()
            };
            if (workTime.IsOffTime)
            {
                response.SaleCodeStatus = PromotionStatus.OutOffWorkTime;
                response.Message = BookingText(header,
                    $"{trip.Company.Name} nhận đặt xe từ {workTime.FromTime} đến {workTime.ToTime}",
                    $"{trip.Company.Name} takes bookings from {workTime.FromTime} to {workTime.ToTime}");
                return response;
            }
            if (check.Status != PromotionStatus.Success)
                return response;
            if (check.OtherCompanies != null)
            {
                response.SaleCodeStatus = PromotionStatus.Invalid;
                response.Message = BookingText(header,
                    $"Mã khuyến mãi {check.Promotion.Code} chỉ áp dụng đặt xe cho hãng {CompanyNames(check.OtherCompanies)}",
                    $"Promotion code {check.Promotion.Code} is only for bookings with {CompanyNames(check.OtherCompanies)}");
                return response;
            }
            if (request.IsWallet)
            {
                var chosen = response.Prices.FirstOrDefault(price => price.CarType == request.CarType);
                var fare = chosen?.MaxPrice ?? (response.Prices.Count == 0 ? 0 : response.Prices.Max(price => price.MaxPrice));
                lock (_data.CardLock)
                {
                    var card = check.Customer == null ? null : _data.CardOf(check.Customer);
                    if (card == null || card.State.Status != CardPaymentStatus.Success)
                    {
                        response.SaleCodeStatus = PromotionStatus.NotAssociateCardWithAccount;
                        response.Message = card == null
                            ? BookingText(header, "Tài khoản chưa liên kết thẻ thành viên", "No member card is linked to this account")
                            : card.State.Message;
                        return response;
                    }
                    if (fare > card.Spendable)
                    {
                        response.SaleCodeStatus = PromotionStatus.NotMoneyToPayOrder;
                        response.Message = BookingText(header,
                            $"Số dư thẻ {CardRecord.Vnd(card.Spendable)} không đủ trả cước tối đa {CardRecord.Vnd(fare)}",
                            $"The card's balance {CardRecord.Vnd(card.Spendable)} does not cover the fare of up to {CardRecord.Vnd(fare)}");
                        return response;
                    }
                }
            }
            if (check.Applied != null)
                _data.AddPromotionUse(check.Customer.Id, check.Applied.Code);
            return response;
        }

        /// <summary>The customer's trips that were driven to the end, newest first.</summary>
        OnlineHistoryResponse TripHistory(HttpHeaderRequest header, OnlineHistoryRequest request)
        {
            var customer = BookingCustomer(header, request.PhoneNumber);
            return new OnlineHistoryResponse
            {
                Models = _data.Trips.Where(trip => customer != null && trip.Booking.CustomerId == customer.Id && trip.State == TripState.Done)
                    .Reverse().Select(trip => new OnlineHistoryItem
                    {
                        BookedTime = new DateTimeOffset(trip.BookedAt).ToUnixTimeSeconds(),
                        SrcAddress = trip.Booking.SrcAddress,
                        SrcLat = trip.Booking.SrcLat,
                        SrcLng = trip.Booking.SrcLng,
                        DstAddress = trip.Booking.DstAddress,
                        DstLat = trip.Booking.DstLat,
                        DstLng = trip.Booking.DstLng,
                        Money = trip.Fare,
                        VehiclePlate = trip.Driver?.Plate
                    }).ToList()
            };
        }

        /// <summary>The cars a booking here could be sent, where they are now; a car on a trip is not free.</summary>
        GetNearCarResponse NearCars(HttpHeaderRequest header, GetNearCarRequest request)
        {
            lock (_data.TripLock)
                return new GetNearCarResponse
                {
                    Cars = _data.Fleet.Drivers
                        .Where(driver => driver.TripId == null
                            && SphericalUtil.ComputeDistanceBetween(driver.Lat, driver.Lng, request.Lat, request.Lng) <= Trips.SearchMetres)
                        .Select(driver => new NearCarItem { Lat = driver.Lat, Lng = driver.Lng, VehiclePlate = driver.Plate }).ToList()
                };
        }

        /// <summary>The promotions shown to the customer: not hidden, running, with uses left, for the company asked.</summary>
        GetSaleOffCodeV5Response SaleOffCodes(HttpHeaderRequest header, GetSaleOffCodeV5Request request)
        {
            var customer = BookingCustomer(header, request.PhoneNumber);
            var now = DateTimeOffset.UtcNow;
            var listed = _data.Promotions.Where(promotion => promotion.IsDisplay
                && IsRunning(promotion, now)
                && (request.CompanyId <= 0 || ServesCompany(promotion.CompanyKeys, request.CompanyId))
                && (customer == null || !IsUsedUp(promotion, customer)));
            if (request.SortType == 1)
                listed = listed.OrderBy(promotion => promotion.End ?? DateTimeOffset.MaxValue);
            return new GetSaleOffCodeV5Response
            {
                PromotionList = listed.Select(promotion =>
                {
                    var used = customer == null ? 0 : _data.PromotionUses(customer.Id, promotion.Code);
                    var companies = promotion.CompanyKeys ?? new List<int>();
                    return new PromotionCodeV5
                    {
                        Name = BookingText(header, promotion.NameVi, promotion.NameEn),
                        PromotionModel = new PromotionCodeModel { Code = promotion.Code, PromoteType = promotion.PromoteType, Banner = promotion.Banner },
                        Money = promotion.Money,
                        MaxMoney = promotion.MaxMoney,
                        TimeEnd = promotion.End?.ToUnixTimeSeconds() ?? 0,
                        IsUsed = used > 0,
                        LinmitTimeUse = promotion.UsesPerCustomer,
                        TimeUsed = used,
                        PromoteForCompanyIds = string.Join(",", companies),
                        BrandList = companies.Select(key => _data.Companies.FirstOrDefault(company => company.CompanyKey == key)?.Name)
                            .Where(name => name != null).ToList(),
                        Image = promotion.Image,
                        Highlight = promotion.Highlight,
                        LinkWebView = promotion.LinkWebView,
                        IsDisplay = promotion.IsDisplay,
                        IsGratitudePromotion = promotion.IsGratitudePromotion
                    };
                }).ToList()
            };
        }

        /// <summary>The methods of the list the key names that the company offers; an unknown key has none.</summary>
        GetPaymentMethodResponse PaymentMethods(HttpHeaderRequest header, GetPaymentMethodRequest request)
        {
            var methods = request.KeyConfig != null && _data.Booking.PaymentMethods.TryGetValue(request.KeyConfig, out var list)
                ? list
                : new List<PaymentMethodRecord>();
            return new GetPaymentMethodResponse
            {
                PaymentTypes = methods
                    .Where(method => request.CompanyId <= 0 || ServesCompany(method.CompanyKeys, request.CompanyId))
                    .Select(method => new PaymentTypesItem { PaymentType = method.PaymentType, PaymentName = BookingText(header, method.NameVi, method.NameEn) })
                    .ToList()
            };
        }

        GetCancelReasonResponse CancelReasons(HttpHeaderRequest header, GetCancelReasonRequest request)
        {
            if (request.CommandSource != CommandSource.App || request.CommandGroupType != CommandGroupType.GetCancelReason)
                throw new ApiException(ErrorCode.InvalidData, BookingText(header, "Yêu cầu không hợp lệ", "Invalid request"));
            return new GetCancelReasonResponse
            {
                Models = _data.Booking.CancelReasons
                    .Select(reason => new CancelReason { ReasonId = reason.ReasonId, ReasonDes = BookingText(header, reason.Vi, reason.En) })
                    .ToList()
            };
        }

        /// <summary>Each article in both languages, its pages served by this server.</summary>
        GetCustomerHelperResponse HelpArticles() => new GetCustomerHelperResponse
        {
            Helpers = _data.Booking.HelpArticles.Select(article => new HelperNewResponse
            {
                TitleVi = article.TitleVi,
                TitleEn = article.TitleEn,
                IconVi = article.Icon,
                IconEn = article.Icon,
                LinkVi = Server.HttpUrl + "/files/" + article.FileVi,
                LinkEn = Server.HttpUrl + "/files/" + article.FileEn
            }).ToList()
        };

        /// <summary>A trip priced: its company, length, drawn legs and the fare range of each vehicle type.</summary>
        internal sealed class BookingTrip
        {
            public CompanyRecord Company { get; set; }
            public double Metres { get; set; }
            public string Polyline { get; set; }
            public string OtherPolyline { get; set; }
            public bool IsOverDistance { get; set; }
            public List<(SyncPrice Price, int Min, int Max)> Fares { get; set; }
        }

        /// <summary>
        /// The straight-line length over the legs prices the low end of each fare, that length
        /// times the landmark's road multiplier the high end. Without a destination the fares are 0.
        /// </summary>
        internal BookingTrip PriceTrip(HttpHeaderRequest header, CheckPriceAndSaleOffCodeRequestV5 request)
        {
            double fromLat = request.CoordinateLat, fromLng = request.CoordinateLong;
            double toLat = request.ToCoordinateLat, toLng = request.ToCoordinateLong;
            double to2Lat = request.ToCoordinateLat2, to2Lng = request.ToCoordinateLong2;
            if (IsNoPoint(fromLat, fromLng))
                throw new ApiException(ErrorCode.InvalidData, BookingText(header, "Chưa có địa chỉ đón", "The pickup address is missing"));
            var hasTo = !IsNoPoint(toLat, toLng);
            var hasTo2 = hasTo && !IsNoPoint(to2Lat, to2Lng);
            if (hasTo && IsSamePoint(fromLat, fromLng, toLat, toLng))
                throw new ApiException(ErrorCode.InvalidData, BookingText(header,
                    "Địa chỉ đón và địa chỉ đến đang trùng nhau, quý khách vui lòng kiểm tra lại.",
                    "Your departure address and destination address are the same. Please check again."));
            if (hasTo2 && IsSamePoint(toLat, toLng, to2Lat, to2Lng))
                throw new ApiException(ErrorCode.InvalidData, BookingText(header,
                    "Địa chỉ đến đang trùng nhau, quý khách vui lòng kiểm tra lại.",
                    "Your destination address are the same. Please check again."));

            var company = BookingCompany(header, request.CompanyId, fromLat, fromLng);
            var landmark = _data.Landmarks.FirstOrDefault(l => l.CompanyKey == company.CompanyKey && IsInside(l.Polygone, fromLat, fromLng))
                ?? _data.Landmarks.FirstOrDefault(l => l.CompanyKey == company.CompanyKey);
            var multiplier = landmark != null && landmark.DistanceMultiplier > 0 ? landmark.DistanceMultiplier : 1;
            var metres = !hasTo ? 0 : SphericalUtil.ComputeDistanceBetween(fromLat, fromLng, toLat, toLng)
                + (hasTo2 ? SphericalUtil.ComputeDistanceBetween(toLat, toLng, to2Lat, to2Lng) : 0);
            var isOver = metres > _data.Booking.MaxRouteKm * 1000;

            var route = request.RouteId > 0 ? _data.Routes.FirstOrDefault(r => r.RouteId == request.RouteId) : null;
            var prices = _data.Prices.Where(price => price.CompanyKey == company.CompanyKey
                && (route == null || route.Vehicles.Any(vehicle => vehicle.VehicleId == price.VehicleId)));
            return new BookingTrip
            {
                Company = company,
                Metres = metres,
                IsOverDistance = isOver,
                Polyline = hasTo && !isOver ? EncodePolyline(fromLat, fromLng, toLat, toLng) : "",
                OtherPolyline = hasTo2 && !isOver ? EncodePolyline(toLat, toLng, to2Lat, to2Lng) : "",
                Fares = prices.Select(price => (price, hasTo ? Fare(price, metres) : 0, hasTo ? Fare(price, metres * multiplier) : 0)).ToList()
            };
        }

        /// <summary>The opening price covers the first kilometre, each further one costs PricePerKm; rounded up to 1,000 VND.</summary>
        internal static int Fare(SyncPrice price, double metres)
        {
            var fare = price.OpenPrice + price.PricePerKm * Math.Max(0, metres / 1000 - 1);
            return (int)Math.Ceiling(fare / 1000) * 1000;
        }

        /// <summary>The company asked for; else the one whose landmark holds the pickup; else the app's.</summary>
        CompanyRecord BookingCompany(HttpHeaderRequest header, int companyKey, double lat, double lng)
        {
            if (companyKey > 0)
                return _data.Companies.FirstOrDefault(company => company.CompanyKey == companyKey)
                    ?? throw new ApiException(ErrorCode.ExistCompany,
                        BookingText(header, "Công ty không tồn tại", "The company does not exist"));
            var landmark = _data.Landmarks.FirstOrDefault(l => IsInside(l.Polygone, lat, lng));
            var key = landmark?.CompanyKey ?? header?.CompanyId ?? 0;
            return _data.Companies.FirstOrDefault(company => company.CompanyKey == key)
                ?? throw new ApiException(ErrorCode.ExistCompany,
                    BookingText(header, "Chưa có dịch vụ đặt xe tại khu vực này", "Booking is not available in this area"));
        }

        /// <summary>The code's verdict for the trip, and who asked.</summary>
        sealed class BookingCodeCheck
        {
            public PromotionStatus Status { get; set; }
            public string Message { get; set; } = "";
            public Customer Customer { get; set; }

            /// <summary>The promotion the code names, when it is known.</summary>
            public PromotionRecord Promotion { get; set; }

            /// <summary>The promotion whose discount the fares get: a valid one for this company.</summary>
            public PromotionRecord Applied { get; set; }

            /// <summary>The companies a valid code is for, when this trip's is not one of them.</summary>
            public List<int> OtherCompanies { get; set; }
        }

        /// <summary>
        /// No code, or one dropped (UnUse, Cancel), is a success without a discount. A code needs a
        /// registered customer (Error otherwise); an unknown, not yet started, ended or used-up
        /// code is Invalid with its reason.
        /// </summary>
        BookingCodeCheck CheckCode(HttpHeaderRequest header, CheckPriceAndSaleOffCodeRequestV5 request, CompanyRecord company)
        {
            var code = request.SaleCode?.Trim();
            var check = new BookingCodeCheck { Customer = BookingCustomer(header, request.PhoneNumber) };
            if (string.IsNullOrEmpty(code) || request.PromotionActionType == PromotionActionType.UnUse || request.PromotionActionType == PromotionActionType.Cancel)
                return check;

            var promotion = _data.Promotions.FirstOrDefault(p => string.Equals(p.Code, code, StringComparison.OrdinalIgnoreCase));
            var now = DateTimeOffset.UtcNow;
            if (check.Customer == null)
            {
                check.Status = PromotionStatus.Error;
                check.Message = BookingText(header, "Bạn vui lòng đăng ký tài khoản để dùng mã khuyến mại", "Please sign up to use a promotion code");
            }
            else if (promotion == null)
            {
                check.Status = PromotionStatus.Invalid;
                check.Message = BookingText(header, $"Mã khuyến mại {code} không hợp lệ", $"Promotion code {code} is not valid");
            }
            else if (promotion.Start > now)
            {
                check.Status = PromotionStatus.Invalid;
                check.Message = BookingText(header,
                    $"Mã khuyến mại {promotion.Code} áp dụng từ ngày {promotion.Start.Value.ToOffset(VietnamOffset):dd/MM/yyyy}",
                    $"Promotion code {promotion.Code} starts on {promotion.Start.Value.ToOffset(VietnamOffset):dd/MM/yyyy}");
            }
            else if (promotion.End < now)
            {
                check.Status = PromotionStatus.Invalid;
                check.Message = BookingText(header, $"Mã khuyến mại {promotion.Code} đã quá hạn", $"Promotion code {promotion.Code} has expired");
            }
            else if (IsUsedUp(promotion, check.Customer))
            {
                check.Status = PromotionStatus.Invalid;
                check.Message = BookingText(header,
                    $"Bạn đã dùng hết {promotion.UsesPerCustomer} lượt của mã khuyến mại {promotion.Code}",
                    $"You have used promotion code {promotion.Code} {promotion.UsesPerCustomer} times, all it allows");
            }
            else if (!ServesCompany(promotion.CompanyKeys, company.CompanyKey))
            {
                check.OtherCompanies = promotion.CompanyKeys;
            }
            else
            {
                check.Applied = promotion;
            }
            check.Promotion = promotion;
            return check;
        }

        /// <summary>
        /// The customer the header names; without one, the one with the phone. Null when neither
        /// is known, or the account was never activated by its code.
        /// </summary>
        Customer BookingCustomer(HttpHeaderRequest header, string phone)
        {
            Customer customer;
            lock (_data.Customers)
            {
                if (!string.IsNullOrEmpty(header?.Id))
                    _data.Customers.TryGetValue(header.Id, out customer);
                else
                    customer = string.IsNullOrWhiteSpace(phone) ? null : _data.CustomerByPhone(phone);
            }
            return customer != null && customer.IsActive ? customer : null;
        }

        /// <summary>An amount off the fare; a percent is capped by MaxMoney when above 0. Never more than the fare.</summary>
        static int Discount(PromotionRecord promotion, int fare)
        {
            if (promotion == null || fare <= 0)
                return 0;
            var discount = promotion.PromoteType == PromoteType.Percent ? fare * promotion.Money / 100 : promotion.Money;
            if (promotion.PromoteType == PromoteType.Percent && promotion.MaxMoney > 0)
                discount = Math.Min(discount, promotion.MaxMoney);
            return Math.Min(discount, fare);
        }

        static bool IsRunning(PromotionRecord promotion, DateTimeOffset now) =>
            (promotion.Start == null || promotion.Start <= now) && (promotion.End == null || promotion.End >= now);

        /// <summary>Whether a promotion or a payment method listing these companies is for this one; an empty list is for all.</summary>
        static bool ServesCompany(List<int> companyKeys, int companyKey) =>
            companyKeys == null || companyKeys.Count == 0 || companyKeys.Contains(companyKey);

        bool IsUsedUp(PromotionRecord promotion, Customer customer) =>
            promotion.UsesPerCustomer > 0 && _data.PromotionUses(customer.Id, promotion.Code) >= promotion.UsesPerCustomer;

        string CompanyNames(IEnumerable<int> keys) =>
            string.Join(", ", keys.Select(key => _data.Companies.FirstOrDefault(company => company.CompanyKey == key)?.Name).Where(name => name != null));

        /// <summary>The company's hours and whether Vietnam's time now is outside them (an overnight span wraps past midnight).</summary>
        WorkTimeData WorkTimeOf(CompanyRecord company)
        {
            var hours = _data.Booking.WorkTimes.FirstOrDefault(w => w.CompanyKey == company.CompanyKey)
                ?? new WorkTimeRecord { From = "00:00", To = "24:00" };
            var now = DateTimeOffset.UtcNow.ToOffset(VietnamOffset).TimeOfDay.TotalMinutes;
            double from = Minutes(hours.From), to = Minutes(hours.To);
            var isOpen = from <= to ? now >= from && now < to : now >= from || now < to;
            return new WorkTimeData { IsOffTime = !isOpen, FromTime = hours.From, ToTime = hours.To };
        }

        static double Minutes(string hhmm)
        {
            var parts = hhmm.Split(':');
            return int.Parse(parts[0], CultureInfo.InvariantCulture) * 60 + int.Parse(parts[1], CultureInfo.InvariantCulture);
        }

        static bool IsNoPoint(double lat, double lng) => lat == 0 || lng == 0;

        static bool IsSamePoint(double lat1, double lng1, double lat2, double lng2) =>
            Math.Abs(lat1 - lat2) < SamePointDegrees && Math.Abs(lng1 - lng2) < SamePointDegrees;

        /// <summary>Whether the point lies in the outline, "lat lng" points joined by "," (ray casting).</summary>
        static bool IsInside(string polygon, double lat, double lng)
        {
            var points = (polygon ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries)
                .Select(point => point.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries))
                .Select(xy => (Lat: double.Parse(xy[0], CultureInfo.InvariantCulture), Lng: double.Parse(xy[1], CultureInfo.InvariantCulture)))
                .ToList();
            var inside = false;
            for (int i = 0, j = points.Count - 1; i < points.Count; j = i++)
            {
                if ((points[i].Lat > lat) != (points[j].Lat > lat)
                    && lng < (points[j].Lng - points[i].Lng) * (lat - points[i].Lat) / (points[j].Lat - points[i].Lat) + points[i].Lng)
                    inside = !inside;
            }
            return inside;
        }

        /// <summary>The straight leg in Google's encoded polyline form, the form of a directions route.</summary>
        static string EncodePolyline(params double[] latLngs)
        {
            var text = new StringBuilder();
            long lastLat = 0, lastLng = 0;
            for (var i = 0; i + 1 < latLngs.Length; i += 2)
            {
                long lat = (long)Math.Round(latLngs[i] * 1e5), lng = (long)Math.Round(latLngs[i + 1] * 1e5);
                EncodeValue(text, lat - lastLat);
                EncodeValue(text, lng - lastLng);
                lastLat = lat;
                lastLng = lng;
            }
            return text.ToString();
        }

        static void EncodeValue(StringBuilder text, long value)
        {
            value = value < 0 ? ~(value << 1) : value << 1;
            while (value >= 0x20)
            {
                text.Append((char)((0x20 | (value & 0x1f)) + 63));
                value >>= 5;
            }
            text.Append((char)(value + 63));
        }

        /// <summary>The text in the language the header asks for: English for "en", else Vietnamese.</summary>
        static string BookingText(HttpHeaderRequest header, string vi, string en) =>
            string.Equals(header?.Language, "en", StringComparison.OrdinalIgnoreCase) && !string.IsNullOrEmpty(en) ? en : vi;
    }
}
