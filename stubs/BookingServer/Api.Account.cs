// Part of the booking-server stand-in: the accounts. Sign-in by phone and sign-up send a code by
// SMS, the code check signs the customer in; then the profile, the bonus points and whether the
// customer may book for another person, and the customers' feedback.
using System;
using System.Linq;
using Shared.Connect.ApiCore;
using Shared.Connect.Constant;
using Shared.Connect.Controller;
using Shared.Connect.Controller.Account;
using Shared.Connect.Controller.Account.Model;
using Shared.Connect.Controller.Card;
using Shared.Connect.Controller.User;
using Shared.Core.Extender;

namespace BookingServer
{
    public sealed partial class Api
    {
        const string NotRegistered = "Số điện thoại chưa được đăng ký. Bạn vui lòng đăng ký để tiếp tục";

        partial void RegisterAccount()
        {
            Json<CustLoginRequest>("CustLoginV3", (header, request) => CustLogin(request));
            Json<RegisterV5Request>("RegisterV5", (header, request) =>
            {
                if (!Enum.IsDefined(typeof(GenderEnum), request.Gender))
                    throw new ApiException(ErrorCode.InvalidUser, "Giới tính không hợp lệ");
                var (code, message) = SignUp(request.Phone, request.Name, request.Email, request.Address, request.ReferCode, request.DateOfBirth, request.Gender);
                return new RegisterV5Response { Code = code, Message = message };
            });
            Json<RegisterV3Request>("RegisterV3", (header, request) =>
            {
                if (request.Gender != GenderEnum.Male && request.Gender != GenderEnum.Female)
                    throw new ApiException(ErrorCode.InvalidUser, "Giới tính không hợp lệ");
                var (code, message) = SignUp(request.Phone, request.Name, request.Email, request.Address, request.ReferCode, request.DateOfBirth, request.Gender);
                return new RegisterV3Response { Code = code, Message = message };
            });
            Json<RegisterV2Request>("RegisterV2", (header, request) =>
            {
                if (!request.IsAgreeTerms)
                    throw new ApiException(ErrorCode.InvalidUser, "Bạn phải đồng ý với điều khoản sử dụng trước khi đăng ký");
                var (code, message) = SignUp(request.Phone, request.Name, request.Email, request.Address, request.ReferCode, 0, 0);
                return new RegisterV2Response { Code = code, Message = message };
            });
            Json<VerifyByPhoneRequest>("VerifyByPhone", (header, request) => VerifyByPhone(request));
            Json<ResendCodeV2Request>("ResendCodeV2", (header, request) => ResendCode(request));
            Json<UpdateUserInfoRequest>("UpdateUserInfo", UpdateUserInfo);
            Json<BonusPointsRequest>("BonusPoints", BonusPointsOf);
            Json<GetUserBookForOtherRequest>("GetUserBookForOtherConfig", (header, request) => BookForOtherConfig(request));
            Json<SendFeedbackRequest>("SendFeedback", Feedback);
        }

        /// <summary>Keeps the feedback of a known customer, of one of the feedback types, and prints it.</summary>
        SendFeedbackResponse Feedback(HttpHeaderRequest header, SendFeedbackRequest request)
        {
            var customer = BookingCustomer(header, request.PhoneNumber) ?? throw new ApiException(ErrorCode.ExistUser, "Tài khoản không tồn tại");
            var type = _data.FeedbackTypes.FirstOrDefault(t => t.Id == request.FeedbackTypeId) ?? throw new ApiException(ErrorCode.InvalidData, "Danh mục góp ý không tồn tại");
            lock (_data.Feedbacks)
                _data.Feedbacks.Add(request);
            Console.WriteLine($"Góp ý from {customer.Phone} ({type.Name}): {request.Title}: {request.Content}");
            return new SendFeedbackResponse();
        }

        /// <summary>A code for a known phone, unless the one sent before still counts.</summary>
        CustLoginResponse CustLogin(CustLoginRequest request)
        {
            var phone = AccountPhoneOrRefuse(request.Phone);
            lock (_data.Customers)
            {
                if (_data.CustomerByPhone(phone) == null)
                    return new CustLoginResponse { Code = RegisterCode.SignInPhoneNotRegistered, Message = NotRegistered };
                var waiting = _data.WaitingCode(phone);
                if (waiting != null)
                    return new CustLoginResponse { Code = RegisterCode.SignInPhoneVerify, Message = StillCounts(waiting) };
                _data.SendCode(phone);
                return new CustLoginResponse { Code = RegisterCode.SignInSuccess, Message = "Mã đăng nhập đã được gửi tới số điện thoại của bạn, xin vui lòng kiểm tra tin nhắn sms" };
            }
        }

        /// <summary>
        /// A new phone gets an account waiting for its code, and the code. A phone still waiting
        /// takes the new details, and a new code when the last one no longer counts. An active
        /// account is left alone: its phone signs in.
        /// </summary>
        (RegisterCode, string) SignUp(string phoneText, string name, string email, string address, string referCode, long dateOfBirth, GenderEnum gender)
        {
            var phone = AccountPhoneOrRefuse(phoneText);
            if (!string.IsNullOrWhiteSpace(email) && !email.IsEmail())
                throw new ApiException(ErrorCode.InvalidUser, "Email bạn nhập không đúng, xin vui lòng nhập lại");
            RefuseFutureBirth(dateOfBirth);
            lock (_data.Customers)
            {
                var customer = _data.CustomerByPhone(phone);
                if (customer is { IsActive: true })
                    return (RegisterCode.Phone_Verify_Expired_Code, "Tài khoản của bạn đã tồn tại trên hệ thống, bạn hãy đăng nhập để tiếp tục sử dụng.");
                var referrer = string.IsNullOrWhiteSpace(referCode) ? null : ReferrerOrRefuse(referCode, phone);
                var isNew = customer == null;
                if (isNew)
                {
                    customer = new Customer { Id = Guid.NewGuid().ToString("N"), Phone = phone, Password = Guid.NewGuid().ToString("N").Substring(0, 12) };
                    _data.Customers[customer.Id] = customer;
                }
                customer.Name = name?.Trim();
                customer.Email = email?.Trim();
                customer.Address = address?.Trim();
                customer.ReferCode = referrer?.Phone;
                customer.DateOfBirth = dateOfBirth;
                customer.Gender = gender;
                if (isNew)
                {
                    _data.SendCode(phone);
                    return (RegisterCode.Success, "Mã đăng ký tài khoản đã được gửi tới số điện thoại của bạn, xin vui lòng kiểm tra tin nhắn sms");
                }
                var waiting = _data.WaitingCode(phone);
                if (waiting != null)
                    return (RegisterCode.UserExited, "Số điện thoại này đã đăng ký và đang chờ xác thực. " + StillCounts(waiting));
                _data.SendCode(phone);
                return (RegisterCode.UserExitedWhenResend, "Số điện thoại này đã đăng ký và đang chờ xác thực. Mã đăng ký mới đã được gửi tới số điện thoại của bạn, xin vui lòng kiểm tra tin nhắn sms");
            }
        }

        /// <summary>The phone's newest code, once: it activates an account still waiting, then signs in.</summary>
        VerifyByPhoneResponse VerifyByPhone(VerifyByPhoneRequest request)
        {
            var phone = AccountPhoneOrRefuse(request.Phone);
            lock (_data.Customers)
            {
                var customer = _data.CustomerByPhone(phone);
                if (customer == null)
                    return new VerifyByPhoneResponse { Code = RegisterCode.SignInPhoneNotRegistered, Message = NotRegistered };
                var waiting = _data.WaitingCode(phone);
                if (waiting == null)
                    return new VerifyByPhoneResponse { Code = RegisterCode.ExpiredCode, Message = "Mã đăng ký tài khoản bạn vừa nhập đã hết thời hạn sử dụng, xin vui lòng tạo mã đăng ký mới" };
                if (request.VerifyCode?.Trim() != waiting.Code)
                    return new VerifyByPhoneResponse { Code = RegisterCode.WrongCode, Message = "Bạn nhập sai mã OTP" };
                waiting.IsUsed = true;
                if (customer.IsActive)
                    return new VerifyByPhoneResponse { Code = RegisterCode.Success, Message = "Đăng nhập thành công", Customer = CustomerModelOf(customer) };
                customer.IsActive = true;
                customer.BonusPoints += _data.Account.SignUpPoints;
                if (customer.ReferCode != null)
                    _data.CustomerByPhone(customer.ReferCode).BonusPoints += _data.Account.ReferralPoints;
                return new VerifyByPhoneResponse { Code = RegisterCode.SignUpSuccess, Message = "Đăng ký tài khoản thành công", Customer = CustomerModelOf(customer) };
            }
        }

        ResendCodeV2Response ResendCode(ResendCodeV2Request request)
        {
            var phone = AccountPhoneOrRefuse(request.Phone);
            lock (_data.Customers)
            {
                if (_data.CustomerByPhone(phone) == null)
                    return new ResendCodeV2Response { Code = RegisterCode.SignInPhoneNotRegistered, Message = NotRegistered };
                _data.SendCode(phone);
                return new ResendCodeV2Response { Code = RegisterCode.Success, Message = "Mã xác thực mới đã được gửi tới số điện thoại của bạn, xin vui lòng kiểm tra tin nhắn sms" };
            }
        }

        /// <summary>The header's customer takes the edited profile; a referral code only while it has none.</summary>
        UpdateUserInfoResponse UpdateUserInfo(HttpHeaderRequest header, UpdateUserInfoRequest request)
        {
            if (!string.IsNullOrWhiteSpace(request.Email) && !request.Email.IsEmail())
                throw new ApiException(ErrorCode.InvalidUser, "Email bạn nhập không đúng, xin vui lòng nhập lại");
            RefuseFutureBirth(request.DateOfBirth);
            lock (_data.Customers)
            {
                var customer = SignedInOrRefuse(header);
                var message = "Cập nhật thông tin thành công";
                if (!string.IsNullOrWhiteSpace(request.ReferCode))
                {
                    if (customer.ReferCode == null)
                    {
                        var referrer = ReferrerOrRefuse(request.ReferCode, customer.Phone);
                        customer.ReferCode = referrer.Phone;
                        referrer.BonusPoints += _data.Account.ReferralPoints;
                    }
                    else if (ServerData.AccountPhone(request.ReferCode) != customer.ReferCode)
                    {
                        message += ". Tài khoản đã có mã giới thiệu. Mã giới thiệu mới sẽ không được áp dụng.";
                    }
                }
                customer.Name = request.Name?.Trim();
                customer.Email = request.Email?.Trim();
                customer.Address = request.Address?.Trim();
                customer.DateOfBirth = request.DateOfBirth;
                if (request.ProfileImageBase64 != null)
                    customer.ProfileImageBase64 = request.ProfileImageBase64;
                return new UpdateUserInfoResponse { Message = message, Customer = CustomerModelOf(customer) };
            }
        }

        /// <summary>Only the customer's own points: a header of another customer is refused.</summary>
        BonusPointsResponse BonusPointsOf(HttpHeaderRequest header, BonusPointsRequest request)
        {
            lock (_data.Customers)
            {
                var customer = _data.CustomerByPhone(request.Username);
                if (customer is not { IsActive: true })
                    throw new ApiException(ErrorCode.ExistUser, "Tài khoản không tồn tại");
                if (!string.IsNullOrEmpty(header?.Id) && header.Id != customer.Id)
                    throw new ApiException(ErrorCode.InvalidUser, "Bạn chỉ xem được điểm tích lũy của tài khoản mình");
                return new BonusPointsResponse { CurrentPoints = customer.BonusPoints };
            }
        }

        /// <summary>The rule of data/account.json for the phone: its own line, else the default.</summary>
        GetUserBookForOtherResponse BookForOtherConfig(GetUserBookForOtherRequest request)
        {
            var customer = _data.CustomerByPhone(request.Phonenumber);
            if (customer is not { IsActive: true })
                throw new ApiException(ErrorCode.ExistUser, "Tài khoản không tồn tại");
            var rule = _data.Account.BookForOther;
            var own = rule.Phones?.FirstOrDefault(line => line.Phone == customer.Phone);
            return new GetUserBookForOtherResponse
            {
                IsBookForOtherEnable = own?.Enable ?? rule.Enable,
                IsBookForOtherEditable = own?.Editable ?? rule.Editable
            };
        }

        static string AccountPhoneOrRefuse(string text) =>
            ServerData.AccountPhone(text) ?? throw new ApiException(ErrorCode.InvalidUser, "Số điện thoại bạn nhập không đúng, xin vui lòng nhập lại");

        static void RefuseFutureBirth(long dateOfBirth)
        {
            if (dateOfBirth > DateTimeOffset.UtcNow.ToUnixTimeSeconds())
                throw new ApiException(ErrorCode.InvalidUser, "Ngày sinh không hợp lệ");
        }

        /// <summary>A referral code is the phone of another active customer.</summary>
        Customer ReferrerOrRefuse(string referCode, string ownPhone)
        {
            var referrer = _data.CustomerByPhone(referCode);
            if (referrer is not { IsActive: true } || referrer.Phone == ownPhone)
                throw new ApiException(ErrorCode.InvalidUser, "Mã giới thiệu bạn đã nhập không chính xác, vui lòng kiểm tra và thử lại!");
            return referrer;
        }

        Customer SignedInOrRefuse(HttpHeaderRequest header)
        {
            if (string.IsNullOrEmpty(header?.Id) || !_data.Customers.TryGetValue(header.Id, out var customer) || !customer.IsActive)
                throw new ApiException(ErrorCode.ExpiredToken, "Phiên đăng nhập đã hết hạn");
            return customer;
        }

        static string StillCounts(Sms waiting) =>
            $"Mã đã được gửi tới số điện thoại của bạn lúc {waiting.SentAt.ToLocalTime():HH:mm} và còn hiệu lực đến {waiting.ExpiresAt.ToLocalTime():HH:mm}, xin vui lòng kiểm tra lại tin nhắn sms!";

        static CustomerModel CustomerModelOf(Customer customer) => new CustomerModel
        {
            Id = customer.Id,
            Phone = customer.Phone,
            Password = customer.Password,
            Name = customer.Name,
            Email = customer.Email,
            Address = customer.Address,
            DateOfBirth = customer.DateOfBirth,
            Gender = customer.Gender,
            ReferCode = customer.ReferCode,
            ProfileImageBase64 = customer.ProfileImageBase64
        };
    }
}
