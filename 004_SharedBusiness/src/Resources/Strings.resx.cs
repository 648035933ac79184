/*
 * Supplies the user-facing messages for registration, profile, promotion, booking, history,
 * feedback, alert and rating screens as static read-only string properties on a sealed class
 * derived from StringExtended. Each property is expression-bodied, so every read calls GetString
 * or GetDefaultString<string> again instead of caching a value, and the text returned is whatever
 * those helpers pick at the moment of the read. GetString receives a key spelled like the property
 * name followed by Vietnamese, English and Chinese texts, while GetDefaultString<string> receives
 * only the three texts. Texts containing {0} or {1} are composite format strings that a caller
 * fills in, and [AppName] is kept here as a literal token.
 */
using Shared.Core.Resources;
using static Shared.Core.Resources.Strings;

namespace Shared.Business.Resources
{
    public sealed partial class Strings : StringExtended
    {
        #region Register
        /// <summary>
        /// Every call in this class passes its texts in one positional order: Vietnamese first,
        /// then English, then Chinese. Keep that order when adding a message, since all three are
        /// plain strings and a swapped pair still compiles.
        /// </summary>
        public static string UserRegisterMessageThreeSub => GetString("UserRegisterMessageThreeSub", "Số điện thoại này đang bị tạm khóa, bạn vui lòng đăng ký lại!", "Your number is temporary locked. Please contact us to unlock this number", "您的号码暂时被锁定，请联系我们解锁此号码");
        /// <summary>
        /// The [AppName] token stays in all three texts exactly as written; this property does not
        /// replace it, so the token reaches the caller unchanged.
        /// </summary>
        public static string UserRegisterMessageFour => GetString("UserRegisterMessageFour", "Số điện thoại mà bạn đăng ký đang bị khóa, bạn vui lòng liên hệ trực tiếp với [AppName] để đăng ký lại", "Your number is temporary locked. Please contact us to unlock this number", "您的号码暂时被锁定，请联系[App Name] 解锁此号码");
        public static string UserRegisterMessageFive => GetString("UserRegisterMessageFive", "Số điện thoại bạn nhập không đúng, xin vui lòng nhập lại", "Your phone number is invalid, please check it again", "您的电话号码无效，请重新检查");
        /// <summary>
        /// The arguments run over several source lines only for length; the call has the same
        /// key-plus-three-texts shape as the single-line properties above.
        /// </summary>
        public static string UserRegisterMessageSix => GetString("UserRegisterMessageSix", "Số điện thoại của bạn đã gửi đăng ký quá nhiều lần trong 24h qua, vui lòng đăng ký lại sau 24h tới", 
                    "You have tried to register too many times today . Please try again in the next 24 hours",
                    "您今天尝试注册的次数过多。请在接下来的 24 小时内重试");
        /// <summary>
        /// The key is a separate string literal, so renaming this property leaves the key
        /// "UserRegisterMessageSevent" as it is unless that literal is edited too.
        /// </summary>
        public static string UserRegisterMessageSevent => GetString("UserRegisterMessageSevent", "Bạn đã đăng ký quá nhiều lần trong 24h qua, vui lòng đăng ký lại sau 24h tới",
                    "Your number is temporary locked. Please try again in the next 24 hours",
                    "您的号码已被临时锁定，请在接下来的 24 小时内重试");
        /// <summary>
        /// {0} is a composite-format placeholder: formatting the English text with a contact value
        /// x yields "Your number is error. Please contact us: x", while reading the property alone
        /// returns the braces untouched.
        /// </summary>
        public static string UserCreateMessageEight => GetString("UserCreateMessageEight", "Lỗi đăng ký tài khoản, bạn vui lòng liên hệ trực tiếp với: {0}",
                    "Your number is error. Please contact us: {0}",
                    "您的号码有误。请联系我们 的: {0}");
        /// <summary>
        /// Same locked-device case as UserCreateMessageNineSub below, but with no placeholder and
        /// with the literal [AppName] token instead of a retry time.
        /// </summary>
        public static string UserCreateMessageNine => GetString("UserCreateMessageNine", "Thiết bị của bạn bị khóa do vi phạm điều khoản sử dụng. Vui lòng liên hệ trực tiếp với [AppName] để đăng ký lại",
                    "Your device is locked due to a violation of the terms of use. Please contact [AppName] for further support",
                    "您的设备因违反条款和条件而被锁定。请联系 [AppName] 以获得进一步支持");
        /// <summary>
        /// {0} takes the time after which the user may retry; it sits at the end of the Vietnamese
        /// and English texts and mid-sentence in the Chinese one, so one argument serves all three
        /// languages.
        /// </summary>
        public static string UserCreateMessageNineSub => GetString("UserCreateMessageNineSub", "Tài khoản của bạn bị khóa do vi phạm điều khoản sử dụng. Vui lòng đăng ký lại sau {0}",
                    "Your account is locked due to violation of terms of use. Please try again after {0}",
                    "由于违反条款和条件，您的帐户被临时锁定。请在 {0} 后重试");
        /// <summary>
        /// Rejects a referral code that was entered, whereas AccountAlreadyHaveRefId below covers a
        /// code that is ignored because the account already holds one.
        /// </summary>
        public static string WrongReferenceCode => GetString("WrongReferenceCode", "Mã giới thiệu bạn đã nhập không chính xác, vui lòng kiểm tra và thử lại!",
                    "Invalid referral code provided, please check and try again!",
                    "引入的代码有误，请检查并重试 !");
        public static string AccountAlreadyHaveRefId => GetString("AccountAlreadyHaveRefId", "Tài khoản đã có mã giới thiệu. Mã giới thiệu mới sẽ không được áp dụng.",
                    "Account already have referral code. New referral code won't be applied",
                    "账户已有参考码. 不会应用新的参考代码");
        /// <summary>
        /// Shown for a phone number that has no account yet, asking the user to register before
        /// continuing.
        /// </summary>
        public static string UserRegisterNotExistPhone => GetString("UserRegisterNotExistPhone", "Số điện thoại chưa được đăng ký. Bạn vui lòng đăng ký để tiếp tục",
                    "Your phone number isn't registered. Please register to continue",
                    "您的电话号码未注册。请注册以继续");

        /// <summary>
        /// The five ...Change messages that follow share one pattern: a single changed field (phone
        /// number, country code, name, address, email) and a request to go through registration
        /// again.
        /// </summary>
        public static string UserRegisterMessagePhoneChange => GetString("UserRegisterMessagePhoneChange", "Số điện thoại đã thay đổi. Bạn vui lòng đăng ký lại",
                    "Your phone number has been changed, please use Register function.",
                    "您的电话号码已更改，请使用注册功能");
        public static string UserRegisterMessageCountryChange => GetString("UserRegisterMessageCountryChange", "Mã quốc gia đã thay đổi. Bạn vui lòng đăng ký lại",
                    "Your country code has been changed, please use Register function.",
                    "您的国家代码已更改，请使用注册功能");
        public static string UserRegisterMessageNameChange => GetString("UserRegisterMessageNameChange", "Tên đã thay đổi. Bạn vui lòng đăng ký lại",
                    "Your name has been changed, please use Register function.",
                    "您的姓名已更改，请使用注册功能");
        public static string UserRegisterMessageAddressChange => GetString("UserRegisterMessageAddressChange", "Địa chỉ đã thay đổi. Bạn vui lòng đăng ký lại",
                    "Your address has been changed, please use Register function.",
                    "您的地址已更改，请使用注册功能");
        public static string UserRegisterMessageEmailChange => GetString("UserRegisterMessageEmailChange", "Email đã thay đổi. Bạn vui lòng đăng ký lại",
                    "Your email has been changed, please use Register function.",
                    "您的邮箱已更改，请使用注册功能");

        
        /// <summary>
        /// Pairs with UserRegisterMessageFullTime: this one covers a wrong verification code, the
        /// next one an expired code; both point the user to requesting a new code.
        /// </summary>
        public static string UserCreateInputError => GetString("UserCreateInputError", "Bạn vừa nhập sai mã đăng ký, xin vui lòng nhập lại hoặc tạo mã đăng ký mới",
                     "Invalid verification code",
                     "无效的验证码, 请重新输入或新建一个验证码");
        public static string UserRegisterMessageFullTime => GetString("UserRegisterMessageFullTime", "Mã đăng ký tài khoản bạn vừa nhập đã hết thời hạn sử dụng, xin vui lòng tạo mã đăng ký mới",
                    "Verification code expried. Please request a new code.",
                    "验证码已过期，请申请新的验证码");
        /// <summary>
        /// Success text for activation; the failure counterpart below is built differently.
        /// </summary>
        public static string UserRegisterFinish => GetString("UserRegisterFinish", "Đăng ký tài khoản thành công",
                    "Your account is successfully activated", "您的账户已成功激活");
        /// <summary>
        /// Uses GetDefaultString&lt;string&gt; with no key, unlike the GetString properties around
        /// it; the type argument is string, matching the property type.
        /// </summary>
        public static string UserRegisterFail => GetDefaultString<string>("Đăng ký tài khoản không thành công",
                    "Account registration failed", "账号注册失败");
        /// <summary>
        /// General connection failure text, not tied to registration despite sitting in this
        /// region.
        /// </summary>
        public static string AlertNotConnectServer => GetString("AlertNotConnectServer", "Không kết nối được đến server! Vui lòng thử lại.",
                    "Could not connect to server. Please try again later.",
                    "无法连接到服务器。请稍后再试");
        /// <summary>
        /// The five-minute figure is fixed in all three literals rather than passed as a
        /// placeholder, so a different interval means editing all three strings.
        /// </summary>
        public static string UserRegisterMessageResend => GetString("UserRegisterMessageResend", "Mã đăng ký tài khoản đã được gửi tới số điện thoại của bạn trong 5 phút trước, xin vui lòng kiểm tra lại tin nhắn sms!",
                    "Account registration code has been sent to your phone in the last 5 minutes, please check the sms message!",
                    "账户激活码5分钟前已经发给您，请查看短信");
        /// <summary>
        /// {0} names what the user is asked to allow to read the message below; like the other
        /// GetDefaultString&lt;string&gt; texts it has no key.
        /// </summary>
        public static string UserRegisterMessageAllow => GetDefaultString<string>("Bạn muốn cho phép {0} đọc tin nhắn bên dưới và nhập mã",
                    "You want to allow {0} to read the message below and enter the code",
                    "您希望允许 {0} 阅读下面的消息并输入代码");
        #endregion

        #region User Profile
        /// <summary>
        /// Update texts go through GetString with keys, while the delete and logout texts that
        /// follow pass no key.
        /// </summary>
        public static string UserUpdateProfileSucceed => GetString("UserUpdateProfileSucceed", "Cập nhật thông tin thành công",
                            "Your information has been updated successfully!", "您的信息更新成功");
        public static string UserUpdateProfileFail => GetString("UserUpdateProfileFail", "Cập nhật thông tin thất bại",
                            "Your information has failed to update!", "您的信息更新失败");
        
        /// <summary>
        /// Keyless success message for account deletion; the matching failure text is
        /// UserDeleteProfileFail.
        /// </summary>
        public static string UserDeleteProfileSucceed => GetDefaultString<string>("Xóa tài khoản thành công",
                            "Your account has been deleted successfully", "您的账户已成功删除");
        public static string UserLogoutProfileSucceed => GetDefaultString<string>("Đăng xuất tài khoản thành công",
                            "Your account has been logout successfully", "您的账户已成功退出登录");
        /// <summary>
        /// UserLogoutProfileFail and UserDeleteProfileFail have identical English and Chinese
        /// texts; only the Vietnamese wording tells logout from deletion.
        /// </summary>
        public static string UserLogoutProfileFail => GetDefaultString<string>("Đăng xuất tài khoản không thành công, bạn hãy thử lại",
                            "An error has occurred, please try again", "发生错误，请重试");
        public static string UserDeleteProfileFail => GetDefaultString<string>("Xóa tài khoản không thành công, bạn hãy thử lại",
                            "An error has occurred, please try again", "发生错误，请重试");
        
        /// <summary>
        /// First half of a sentence completed by UserSharePromotion2: the Vietnamese and English
        /// texts end with a space so a code can sit between the halves, e.g. "Enter promotion code
        /// " + "ABC" + " to get endown when using app "; the Chinese halves carry no such spaces.
        /// </summary>
        public static string UserSharePromotion1 => GetString("UserSharePromotion1", "Hãy nhập mã giới thiệu ",
                    "Enter promotion code ",
                    "输入促销代码");
        #endregion

        #region Promotion
        /// <summary>
        /// Label texts ending in a colon expect a value placed after them; PromotionCode and
        /// PromotionCodeTitle share English and Chinese texts and differ only in Vietnamese
        /// wording.
        /// </summary>
        public static string PromotionCode => GetString("PromotionCode", "Mã giảm giá :",
                    "Promotion code :",
                    "促销代码:");
        public static string PromotionNotify => GetString("PromotionNotify", "Thông báo khuyến mãi",
                    "Promotion notification",
                    "促销通知");
        public static string PromotionCodeTitle => GetString("PromotionCodeTitle", "Mã khuyến mại :",
                    "Promotion code :",
                    "促销代码:");
        /// <summary>
        /// Label for an expiry date shown after the colon.
        /// </summary>
        public static string PromotionCodeExpireDate => GetString("PromotionCodeExpireDate", "Hạn dùng đến :",
                    "Exp date :",
                    "失效日期:");
        /// <summary>
        /// Label for the remaining usage count; the Vietnamese text ends with a space after the
        /// colon while the English and Chinese texts end at the colon, so an appended number lands
        /// differently per language.
        /// </summary>
        public static string PromotionCodeRemainTime => GetString("PromotionCodeRemainTime", "Lưu ý: số lần sử dụng hiện tại còn: ",
                    "Note: The current usage count is:",
                    "注：当前使用次数为 :");
        /// <summary>
        /// The Vietnamese and English labels end in a colon, the Chinese one has none.
        /// </summary>
        public static string PromotionCodeSaleItemMoney => GetString("PromotionCodeSaleItemMoney", "Giảm :",
                    "Discount :",
                    "折扣");
        /// <summary>
        /// Second half of the UserSharePromotion1 sentence; the leading space in the Vietnamese and
        /// English texts separates it from the code placed before it.
        /// </summary>
        public static string UserSharePromotion2 => GetString("UserSharePromotion2", " để nhận ưu đãi khi dùng ứng dụng ",
                    " to get endown when using app ",
                    " 在使用应用时得到优惠");
        #endregion

        #region Phone old
        /// <summary>
        /// Asks users still on a number under an old prefix to switch to the new one before using
        /// the [AppName] app.
        /// </summary>
        public static string UserRegisterPhoneOld => GetString("UserRegisterPhoneOld", "Bạn vui lòng chuyển sang đầu số mới theo quyết định của Bộ Thông tin và Truyền thông để tiếp tục sử dụng ứng dụng [AppName]!",
                    "Please re-inform your new phone number according to the new decree of Ministry of Informations and Communications to keep using [AppName] app!",
                    "请使用信息通信部规定的新号码来继续使用APP ");
        #endregion

        #region Booking
        /// <summary>
        /// BookedTaxiAirport and BookedTaxiSchedule share the same English text; their Vietnamese
        /// and Chinese texts differ.
        /// </summary>
        public static string BookedTaxiAirport => GetString("BookedTaxiAirport", "Cuốc đặt của bạn đã được gửi lên tổng đài [AppName], vui lòng đợi trong giây lát!", 
                    "Your booking is successfully scheduled. Taxi [AppName] will pick you up at!",
                    "您的预订已成功安排。请等一下!");
        public static string BookedTaxiSchedule => GetString("BookedTaxiSchedule", "Cuốc đặt lịch của bạn đã được gửi lên tổng đài [AppName], vui lòng đợi trong giây lát!",
                    "Your booking is successfully scheduled. Taxi [AppName] will pick you up at!",
                    "您的预订已成功安排。出租车 [AppName] 将在以下地点接您!");
        /// <summary>
        /// Cancellation outcomes: scheduled-booking success here, then immediate-booking success,
        /// an error that sends the user to the operator, and a failure attributed to lost network.
        /// </summary>
        public static string BookedTaxiScheduleCancelSuccess => GetString("BookedTaxiScheduleCancelSuccess", "Bạn đã hủy lịch hẹn thành công",
                    "Your scheduled booking has been cancelled successfully",
                    "您预定的预订已成功取消");
        public static string BookedTaxiCancelSuccess => GetString("BookedTaxiCancelSuccess", "Chúng tôi đã nhận thông tin hủy đặt xe của quý khách, cảm ơn quý khách đã dùng dịch vụ của chúng tôi.",
                    "You have successfully cancelled your booking.",
                    "公司已经成功收到您的取消申请，谢谢您的使用");
        public static string BookedTaxiCancelError => GetString("BookedTaxiCancelError", "Có lỗi xảy ra, bạn vui lòng liên hệ trực tiếp với hãng để huỷ chuyến đi.",
                    "Error, please contact to office to cancel your trip.",
                    "错误，请联系办公室取消您的行程");
        public static string BookedTaxiCancelFail => GetString("BookedTaxiCancelFail", "Bạn đã hủy cuốc không thành công do mất kết nối mạng!",
                    "We could not cancel you booking. Please check your Internet connection!",
                    "我们无法取消您的预订。请检查您的互联网连接");
        /// <summary>
        /// Four keyless texts around the cancel-reason input; EntryReasonCancel and
        /// EntryReasonCancelOrder share English and Chinese texts and differ only in Vietnamese
        /// (trip versus order).
        /// </summary>
        public static string EntryReasonCancel => GetDefaultString<string>("Nhập lý do hủy cuốc", "Enter the reason", "输入原因");
        /// <summary>
        /// Prompt used when the reason field is left empty.
        /// </summary>
        public static string EntryReasonCancelEmpty => GetDefaultString<string>("Yêu cầu bạn nhập lý do hủy", "Request to enter a reason for cancellation", "要求输入取消原因");
        public static string EntryReasonCancelOrder => GetDefaultString<string>("Nhập lý do hủy đơn", "Enter the reason", "输入原因");
        public static string CannotGetReasonCancel => GetDefaultString<string>("Không lấy được danh sách lý do hủy", "Could not get a list of reasons for cancellation", "无法获取取消原因列表");
        /// <summary>
        /// Asks the user to book again after a network-side error.
        /// </summary>
        public static string BookedTaxiReloginFail => GetString("BookedTaxiReloginFail", "Hệ thống mạng bị lỗi, bạn vui lòng đặt lại xe.",
                    "An unexpected error has occurred. Please re-do your booking.",
                    "在网络上发生了意外错误。请重新进行预订");
        /// <summary>
        /// Confirms that the operator received a scheduled booking and will call back to verify it.
        /// </summary>
        public static string BookedTaxiScheduleSuccess => GetString("BookedTaxiScheduleSuccess", "Trung tâm đã nhận thông tin đặt xe của bạn. Trung tâm sẽ gọi điện lại cho bạn để xác nhận",
                    "Operator has received your booking information. Taxi operator will contact you for verification",
                    "运营商已收到您的预订信息。出租车运营商将与您联系以进行验证");
        public static string BookedTaxiScheduleLoginFail => GetString("BookedTaxiScheduleLoginFail", "Thông tin đăng nhập không đúng, bạn vui lòng đăng ký lại",
                    "Your account information is invalid. Please registry again",
                    "您的账户信息无效，请重新注册");
        /// <summary>
        /// Sends the user to phone the operator when the booking service is busy.
        /// </summary>
        public static string BookedTaxiScheduleTimeOut => GetString("BookedTaxiScheduleTimeOut", "Hệ thống đặt xe đang bận, bạn vui lòng gọi trực tiếp đến hãng",
                    "Booking service is currently unavailable, please call Taxi's operator",
                    "暂不提供预订服务，请致电出租车接线员");
        /// <summary>
        /// {0} is inserted right after the word for Taxi in each language, so formatting with a
        /// value v yields "Taxi v could not dispatch a taxi for you, please call Taxi's operator"
        /// in English.
        /// </summary>
        public static string BookedTaxiScheduleCancel => GetString("BookedTaxiScheduleCancel", "Taxi {0} không thể điều xe đến đón bạn, bạn vui lòng gọi trực tiếp đến hãng.",
                    "Taxi {0} could not dispatch a taxi for you, please call Taxi's operator",
                    "出租车{0}无法为您安排出租车，请致电出租车接线员");
        /// <summary>
        /// BookedTaxiScheduleLook and BookedTaxiScheduleLookTime form a pair: this one has no
        /// placeholder and points to [AppName], the next takes the retry time in {0}.
        /// </summary>
        public static string BookedTaxiScheduleLook => GetString("BookedTaxiScheduleLook", "Tài khoản của bạn đã bị khóa do vi phạm quy định, vui lòng liên hệ trực tiếp với [AppName].",
                    "Your device is locked due to a violation of the terms of use. Please contact [AppName] for support.",
                    "由于违反条款和条件，您的帐户被临时锁定。请联系 [AppName] 寻求支持");
        public static string BookedTaxiScheduleLookTime => GetString("BookedTaxiScheduleLookTime", "Tài khoản của bạn đã bị khóa do vi phạm quy định, vui lòng thử lại sau {0}",
                    "Your device is locked due to a violation of the terms of use. Please try again after {0}",
                    "由于违反条款和条件，您的帐户被临时锁定。请在 {0} 后重试");
        /// <summary>
        /// Offline warning; it names only the connection check, not a retry.
        /// </summary>
        public static string BookAlertNetwork => GetString("BookAlertNetwork", "Bạn đang offline, vui lòng kiểm tra lại kết nối!",
                    "Please check your Internet connection!",
                    "离线, 请检查您的互联网连接");
        /// <summary>
        /// Success and failure texts for a car being assigned by the operator; the failure text
        /// apologizes for no nearby car.
        /// </summary>
        public static string BookOperatorSetCarSuccess => GetString("BookOperatorSetCarSuccess", "Đã có xe [AppName] nhận đón quý khách, xin quý khách vui lòng chờ trong một vài phút",
                    "[AppName] is going to pick you up, please wait for minutes!",
                    "[AppName] 会去接你，请稍等！");
        public static string BookOperatorSetCarFail => GetString("BookOperatorSetCarFail", "Rất tiếc, hiện tại không có xe khả dụng gần đây, chúng tôi rất xin lỗi Quý khách vì sự bất tiện này",
                    "Sorry, there is no taxi available nearby right now. We apologize for the inconvenience",
                    "遗憾,无法找到 现在可用的出租车. 非常抱歉给您造成不便");
        /// <summary>
        /// BookedNotSuport covers an unsupported area, BookedNotSupportCarType a failure to load
        /// car data for the area.
        /// </summary>
        public static string BookedNotSuport => GetString("BookedNotSuport", "Hiện tại không hỗ trợ đặt xe vùng này",
                    "Taxi booking is currently not supported in this area",
                    "该地区目前不支持出租车预订");
        public static string BookedNotSupportCarType => GetString("BookedNotSupportCarType", "Không lấy được dữ liệu xe ở vùng này, bạn hãy thử lại",
                    "Could not get available taxies, please try again",
                    "无法找到可用的出租车，请重试");
        /// <summary>
        /// Shown when the driver's phone number has not been fetched yet.
        /// </summary>
        public static string BookDriverPhoneEmpty => GetString("BookDriverPhoneEmpty", "Chưa lấy được số điện thoại của lái xe", "Could not fetch driver's number", "无法获取司机号码");
        /// <summary>
        /// The Alarm texts state scheduling limits as fixed numbers: no time in the past, at most 7
        /// days ahead, at least 15 minutes ahead, and a From-To span between 30 minutes and 8
        /// hours. These properties only return text and hold no check of those limits.
        /// </summary>
        public static string AlarmHistory => GetString("AlarmHistory", "Không chọn được thời gian trong quá khứ để đặt lịch", "You are not allowed to select a time in the past", 
            "你不能选择过去的时间");
        public static string AlarmMaxDate => GetString("AlarmMaxDate", "Lịch hẹn phải dưới 7 ngày", "Schedule booking is not allowed over 7 days",
            "7天之内允许预定");
        public static string AlarmMaxTime => GetString("AlarmMaxTime", "Khoảng thời gian đặt xe tối đa là 8 tiếng", "Maximum duration between From time and To time is 8 hours",
            "预约 的最长持续时间为 8 小时 中");
        public static string AlarmLow => GetString("AlarmLow", "Lịch hẹn phải trên 15 phút", "Schedule booking is not allowed under 15 minutes",
            "15分钟以上允许预定预约");
        public static string AlarmFromAndTo => GetString("AlarmFromAndTo", "Khoảng thời gian đặt xe tối thiểu là 30 phút", "Minimum duration between From time and To time is 30 minutes",
            "最短预定时间为 30 分钟");
        /// <summary>
        /// A yes/no confirmation: one scheduled booking at a time, asking whether to cancel the
        /// existing one.
        /// </summary>
        public static string AlarmWasScheduleBookingConfirm => GetString("AlarmWasScheduleBookingConfirm", "Ứng dụng chỉ hỗ trợ một chuyến đặt lịch trong một thời điểm. Bạn có muốn hủy đặt lịch đã có không?",
            "[AppName] only supports one scheduled booking at a time. Do you want to cancel your current ones ?",
            "一次仅支持一个预定的预订。您要取消当前的预订吗？");
        /// <summary>
        /// BookedChangeLanguageAlert and BookedNotBookTaxi both block an action while a booking is
        /// in progress; the first concerns changing the app language.
        /// </summary>
        public static string BookedChangeLanguageAlert => GetString("BookedChangeLanguageAlert", "Bạn đang đặt taxi, vui lòng đổi ngôn ngữ sau khi hoàn thành",
            "You could change app language after finished booking taxi", "您可以在完成预订出租车后更改应用语言");
        public static string BookedNotBookTaxi => GetString("BookedNotBookTaxi", "Bạn đang đặt taxi, vui lòng sử dụng chức năng này sau",
            "You have to finish your booking before using this function", "您必须先完成预订才能使用此功能");
        /// <summary>
        /// History texts: an empty-history notice, then success and error texts for deleting a trip
        /// and a scheduled booking, and the confirmation question before deletion.
        /// </summary>
        public static string HistoryNotBooking => GetString("HistoryNotBooking", "Bạn chưa có lịch sử chuyến đi", "You have no trip history", "你没有旅行记录");
        public static string HistoryDeleteFinish => GetString("HistoryDeleteFinish", "Thông tin về chuyến đi đã được xóa thành công", "This trip has been removed from your history successfully",
            "此行程已成功从您的历史记录中删除");
        public static string HistoryDeleteError => GetString("HistoryDeleteError", "Có lỗi trong quá trình xóa, bạn vui lòng thử lại lần sau",
            "An unexpected error has occurred. Please try again", "在删除中 发生意外错误，请重试");
        public static string HistoryDeleteScheduleFinish => GetString("HistoryDeleteScheduleFinish", "Lịch hẹn của bạn đã được xóa", "Your booking has been removed successfully", 
            "您的预订已成功删除");
        public static string HistoryDeleteShceduleError =>  GetString("HistoryDeleteShceduleError", "Có lỗi trong quá trình hủy, bạn vui lòng thử lại lần sau",
            "An unexpected error has occurred. Please try again","发生意外错误，请重试");
        /// <summary>
        /// Confirmation question asked before a trip's history is removed.
        /// </summary>
        public static string HistoryDeleteAlert => GetString("HistoryDeleteAlert", "Bạn có muốn xóa thông tin về chuyến đi này không?",
            "Do you want to remove this trip's history?", "您要删除此行程的历史记录吗 ?");
        /// <summary>
        /// Formatting with 500000 gives "(Max 500000)" in English and "(最大:500000)" in Chinese; the
        /// parentheses are part of every variant.
        /// </summary>
        public static string MaxMoneyStr => GetString("MaxMoneyStr", "(Tối đa {0})", "(Max {0})", "(最大:{0})");
        /// <summary>
        /// Arrival notice telling the user the car has reached the pickup point.
        /// </summary>
        public static string MarkerTitleCatcherUser => GetString("MarkerTitleCatcherUser", "Xe đến điểm, mời bạn ra xe", "The car arrived, invite to car", "车到了，请上车");
        #endregion

        #region Promotion
        /// <summary>
        /// A second region named Promotion; region names only group code in the editor, and these
        /// keys differ from those in the first Promotion region.
        /// </summary>
        public static string PromotionSuccessAlert => GetString("PromotionSuccessAlert", "Mã khuyến mại hợp lệ", "Promo code is valid", "促销代码有效");
        /// <summary>
        /// Ends with "=" so the discount amount can be appended directly after it.
        /// </summary>
        public static string PromotionSeccessDetail => GetString("PromotionSeccessDetail", "Bạn được khuyến mại=", "Your discount=", "您收到一个 证促销代码了=");
        public static string PromotionFailAlert => GetString("PromotionFailAlert", "Chương trình khuyến mại không hợp lệ", "Invalid promotion", 
            "无效促销");
        /// <summary>
        /// Expired-code text, separate from the general invalid-promotion text above and from
        /// PromotionFailCheck for a check that could not run.
        /// </summary>
        public static string PromotionFailTimeAlert => GetString("PromotionFailTimeAlert", "Mã khuyến mại đã quá hạn", "Promo code is expired", "促销代码已过期");
        public static string PromotionFailCheck => GetString("PromotionFailCheck", "Không kiểm tra được mã khuyến mại", "Could not validate promo code", "无法验证促销代码");

        /// <summary>
        /// {0} takes the promotion code; the text states it will not apply to the current trip.
        /// </summary>
        public static string PromotionCodeNotApplyTrip => GetString("PromotionCodeNotApplyTrip", "Mã khuyến mãi {0} sẽ không được áp dụng trong chuyến đi này", 
            "Promotion code {0} will not be applied on this trip", "促销代码{0}不会应用于此行程");
        /// <summary>
        /// Two placeholders: {0} is the promotion code and {1} the companies, so formatting the
        /// English text with ("SALE", "two") gives "Promotion code SALE will applied for two
        /// companies".
        /// </summary>
        public static string PromotionCodeApplyTrip => GetString("PromotionCodeApplyTrip", "Mã khuyến mãi {0} chỉ áp dụng đặt xe cho hãng {1}",
            "Promotion code {0} will applied for {1} companies", "促销代码 {0} 将应用于 {1} 家公司");
        #endregion

        #region Feedback - Share
        /// <summary>
        /// Feedback requires an account; this text is shown to a user without one.
        /// </summary>
        public static string FeedbackCreateUser => GetString("FeedbackCreateUser", "Bạn cần đăng ký tài khoản trước khi gửi góp ý!",
            "You must have an account  in order to send feedback", "你必须有一个帐户才能发送反馈");
        public static string FeedbackSentFinish => GetString("FeedbackSentFinish", "Cảm ơn bạn đã góp ý với chúng tôi! [AppName] đã ghi nhận và sẽ hồi đáp bạn sớm nhất có thể", 
            "Thank you for your feedback. [AppName] will respond as soon as we can", "感谢您的反馈。[AppName] 会尽快回复");
        /// <summary>
        /// The Chinese text carries the token as "[App Name]" with a space, a different spelling
        /// from "[AppName]" used elsewhere in this class.
        /// </summary>
        public static string FeedbackSentNotFinish => GetString("FeedbackSentNotFinish", "Có lỗi trong quá trình gửi. Bạn vui lòng gửi lại hoặc gọi trực tiếp cho cho [AppName]", 
            "An error has occurred. Please try again or call us directly", "发生错误，请重试或直接致电[App Name]");
        /// <summary>
        /// Shown when the feedback text is empty.
        /// </summary>
        public static string FeedbackRequiredField => GetString("FeedbackRequiredField", "Bạn chưa nhập nội dung góp ý!", "Your feedback is empty!", "您的反馈是空的");
        public static string ShareFacebookSuccess => GetString("ShareFacebookSuccess", "Cảm ơn bạn đã chia sẻ thông tin cho [AppName]", 
            "Thank your for sharing information about [AppName]","感谢您分享有关 [AppName] 的信息");
        #endregion

        #region Alert
        /// <summary>
        /// Tells the user that one more back press exits; ExitAppConfirm is the question form of
        /// the same exit.
        /// </summary>
        public static string ExitAppAlert => GetString("ExitAppAlert", "Back thêm lần nữa để thoát ứng dụng", "Please back again to exit", "请再次返回退出");
        public static string ExitAppConfirm => GetString("ExitAppConfirm", "Bạn có muốn thoát ứng dụng?", "Are you sure to close app?", 
            "你确定关闭应用程序吗");
        /// <summary>
        /// Asks the user to enable the app's permissions to keep using it.
        /// </summary>
        public static string PermissionSettingsAlert => GetString("PermissionSettingsAlert", "Bạn vui lòng bật quyền chức năng cho ứng dụng để tiếp tục sử dụng!", 
            "Please turn on the app function right for continually using.",
            "请打开app功能继续使用");
        /// <summary>
        /// Asks the user to pause data-saving mode so booking works better.
        /// </summary>
        public static string PermissionDataWarning => GetString("PermissionDataWarning", "Bạn vui lòng tạm dừng chế độ tiết kiệm dữ liệu để quá trình đặt xe hoạt động tốt nhất!",
            "Please temporarily cancel the economical data mode for booking process operating better!", 
            "请暂时取消经济数据模式，以便更好地进行预订流程");
        #endregion

        #region Confirm booking
        /// <summary>
        /// Shown when no destination has been chosen before booking.
        /// </summary>
        public static string AddressConfirmEmpty => GetString("AddressConfirmEmpty", "Vui lòng chọn địa chỉ đến trước khi đặt xe!", "Please select location before booking!", 
            "请在预订前选择位置");
        /// <summary>
        /// Section titles; the leading comma on the next lines for the Truck and Car titles is only
        /// source layout of the argument list.
        /// </summary>
        public static string FixedRouteTitle => GetString("FixedRouteTitle", "Giờ xe xuất bến", "Departure Time", "出发时间");
        public static string FixedTruckTitle => GetString("FixedTruckTitle", "Danh sách xe tải", "Trucks"
            , "卡车列表");
        public static string FixedCarTitle => GetString("FixedCarTitle", "Danh sách xe hợp đồng", "Cars"
            , "车辆列表");
        #endregion

        #region Rating App
        /// <summary>
        /// RatingTitle heads the rating screen; the five labels from RatingLow to RatingExcellent
        /// run in ascending order of quality.
        /// </summary>
        public static string RatingTitle => GetString("RatingTitle", "Đánh giá lái xe", "Rate", "驾驶评级");
        public static string Rating => GetString("Rating", "Đánh giá", "Rate", "评估");
        public static string RatingLow => GetString("RatingLow", "Kém", "Low", "低");
        public static string RatingModerate => GetString("RatingModerate", "Trung bình", "Moderate", "中等");
        public static string RatingGood => GetString("RatingGood", "Khá", "Good", "好");
        public static string RatingGreat => GetString("RatingGreat", "Tốt", "Great", "伟大的");
        public static string RatingExcellent => GetString("RatingExcellent", "Rất tốt", "Excellent", "优秀");
        /// <summary>
        /// Prompt asking the user to rate the driving on the trip.
        /// </summary>
        public static string RatingContent => GetString("RatingContent", "Vui lòng đánh giá chất lượng lái xe trong chuyến đi của bạn", "Please rate the quality drive for your trip", "请为您的旅行评价优质的驱动器");
        /// <summary>
        /// Keyless question; HowWasYourTrip below has the same English and Chinese texts but goes
        /// through GetString with a key and a different Vietnamese wording.
        /// </summary>
        public static string RatingContentV2 => GetDefaultString<string>("Chuyến đi của bạn thế nào?",
            "How was your trip?",
            "你的旅途怎么样?");
        #endregion

        public static string HowWasYourTrip => GetString("HowWasYourTrip", "Bạn thấy chuyến đi của mình thế nào?",
            "How was your trip?",
            "你的旅途怎么样?");
        /// <summary>
        /// Notice that the trip has ended.
        /// </summary>
        public static string TripComplete => GetString("TripComplete", "Chuyến đi đã hoàn thành", "The trip has been completed", "行程已经结束");

        /// <summary>
        /// RatingTitle1 to RatingTitle5 run from an apology to praise, each key carrying its digit;
        /// the Chinese texts in this group use traditional characters.
        /// </summary>
        public static string RatingTitle1 => GetString("RatingTitle1", "Chúng tôi chân thành xin lỗi vì điều bạn đã trải qua trong chuyến đi", "We sincerely apologize for what you experienced during your trip", "對於您在旅途中所經歷的事情，我們深表歉意");
        public static string RatingTitle2 => GetString("RatingTitle2", "Chúng tôi rất tiếc vì bạn đã có một trải nghiệm không tốt trên chuyến đi", "We're sorry you had a bad experience on your trip", "我們很抱歉給您帶來了不好的旅行體驗");
        public static string RatingTitle3 => GetString("RatingTitle3", "Có lẽ chúng tôi cần phải cải thiện thêm nhiều", "Perhaps we need to improve more", "也許我們需要改進更多");
        public static string RatingTitle4 => GetString("RatingTitle4", "Chúng tôi còn một vài sự thiếu sót, chúng tôi sẽ khắc phục ngay!", "We still have a few shortcomings, we will fix it right away!", "我們還有一些不足，我們會馬上解決！");
        public static string RatingTitle5 => GetString("RatingTitle5", "Wow! Tôi đã có một trải nghiệm tuyệt vời", "Wow! I had a great experience", "哇！我有一個很棒的經歷");

        /// <summary>
        /// RatingContent1 to RatingContent4 are follow-up questions; RatingContent3 and
        /// RatingContent4 hold identical texts in all three languages under different keys.
        /// </summary>
        public static string RatingContent1 => GetString("RatingContent1", "Điều gì khiến bạn cảm nhận xấu về chuyến đi này?", "What made you feel bad about this trip?", "是什麼讓您對這次旅行感到難過？");
        public static string RatingContent2 => GetString("RatingContent2", "Bạn gặp vấn đề gì?", "What problem do you have?", "你有什麼問題？");
        public static string RatingContent3 => GetString("RatingContent3", "Điều gì chúng tôi cần phải thay đổi?", "What do we need to change?", "我們需要改變什麼？");
        public static string RatingContent4 => GetString("RatingContent4", "Điều gì chúng tôi cần phải thay đổi?", "What do we need to change?", "我們需要改變什麼？");
    }
}
