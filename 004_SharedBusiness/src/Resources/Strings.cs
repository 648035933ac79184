/*
 * Supplies the app's user-facing texts for sign-in and OTP entry, the profile screen and taxi
 * booking. Each text is a read-only static property whose getter passes three literal
 * translations, in the order Vietnamese, English, Chinese. Most getters call the unqualified
 * GetString with a key string spelled exactly like the property name, followed by the three texts.
 * The rest call GetDefaultString on Shared.Core.Resources.Strings with the three texts and no key.
 * The class holds no field, so every read makes the call again instead of returning a stored
 * value.
 */
using Shared.Core.Resources;

namespace Shared.Business.Resources
{
    public sealed partial class Strings : StringExtended
    {
        #region USER - ACCOUNT

        public static string UserSignInTitle
        {
            get
            {
                // The key is a plain string literal that merely matches the property name.
                // Renaming the property leaves the key unchanged, so the two must be edited
                // together to stay matched. Every GetString call in this class takes its arguments
                // as key, Vietnamese, English, Chinese.
                return GetString("UserSignInTitle", "Đăng nhập", "Sign in", "登录");
            }
        }
        public static string UserSignInIntro
        {
            get
            {
                // Inside this class the bare name Strings resolves to this class itself, so the
                // core class has to be fully qualified to reach its GetDefaultString. Only the
                // three literals are passed here, with no key, unlike the GetString calls around
                // it.
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Nhập số điện thoại để trải nghiệm ngay bây giờ !", "Enter your phone number to experience now!", "输入您的电话号码立即体验！");
            }
        }
        public static string UserSignInIntroiOS
        {
            get
            {
                // The iOS suffix exists only in the property name. Nothing in this getter checks
                // the platform, so any caller reading it gets the same keyless call with the same
                // three literals.
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Để xác thực đảm bảo an toàn, vui lòng đăng ký lại chính xác số điện thoại của bạn", "For secure authentication, please re-register your phone number correctly", "为了安全认证，请正确重新注册您的电话号码");
            }
        }


        public static string UserVerifyTitle
        {
            get
            {
                return GetString("UserVerifyTitle", "Nhập mã đăng ký", "Enter verification code", "输入登记有效号码");
            }
        }

        public static string AccountsUserVerifyCode
        {
            get
            {
                // The Vietnamese literal "Mã OTP" is also the Vietnamese text of OTPCode further
                // down. The two properties pass different keys and different English and Chinese
                // texts, so they are separate entries that happen to share one translation.
                return GetString("AccountsUserVerifyCode", "Mã OTP", "Enter OTP code", "输入验证号码");
            }
        }

        public static string AccountsUserPassword
        {
            get
            {
                // The Vietnamese literal here is the same one passed by UserProfileManagerHintPass
                // and PassHint. This property is keyless, while those two call GetString with
                // their own keys, so editing one of them does not touch the others.
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Nhập mật khẩu", "Enter password", "输入密码");
            }
        }

        public static string AccountsUserPasswordStatus
        {
            get
            {
                // Keyless like AccountsUserPassword above; the pair forms the password prompt and
                // its explanatory line, each passed straight to GetDefaultString.
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Nhập mật khẩu đăng nhập cho số điện thoại", "Enter the login password for the phone number", "输入手机号码的登录密码");
            }
        }

        public static string AccountsUserActiveOk
        {
            get
            {
                // The identical three texts "Xác nhận", "Confirm" and "确认" are also passed by
                // BookConfirmTitle and BookConfirmScheduleButton under their own keys. A change to
                // one of these literals leaves the other two properties as they are.
                return GetString("AccountsUserActiveOk", "Xác nhận", "Confirm", "确认");
            }
        }

        public static string AccountsUserActiveTry
        {
            get
            {
                // All three language arguments are the same literal "00:05:00", so whichever one
                // ends up returned, the text is identical.
                return GetString("AccountsUserActiveTry", "00:05:00", "00:05:00", "00:05:00");
            }
        }

        #endregion

        #region Profile


        public static string UserProfileTitle
        {
            get
            {
                return GetString("UserProfileTitle", "Thông tin cá nhân", "Profile", "个人资料讯息");
            }
        }


        public static string UserProfileInfoEmail
        {
            get
            {
                // The Vietnamese and English arguments are both "Email:"; only the Chinese one
                // differs. The labels in this group end with a colon, while the hint properties
                // for the same subjects do not.
                return GetString("UserProfileInfoEmail", "Email:", "Email:", "邮箱:");
            }
        }


        public static string UserProfileInfoPass
        {
            get
            {
                return GetString("UserProfileInfoPass", "Mật khẩu:", "Password:", "密码:");
            }
        }


        public static string UserProfileInfoPhone
        {
            get
            {
                // This is the label form ending in a colon; UserProfileInfoPhoneHint below carries
                // the same subject without the colon and under a different key.
                return GetString("UserProfileInfoPhone", "Điện thoại:", "Phone:", "电话:");
            }
        }


        public static string UserProfileInfoPhoneHint
        {
            get
            {
                // This is the hint counterpart of UserProfileInfoPhone: it has no trailing colon
                // and its own key, so the two can be changed separately.
                return GetString("UserProfileInfoPhoneHint", "Số điện thoại", "Phone number", "电话号码");
            }
        }

        public static string UserProfileManagerHintPass
        {
            get
            {
                return GetString("UserProfileManagerHintPass", "Nhập mật khẩu", "Password", "密码");
            }
        }

        public static string UserProfileManagerHintEmail
        {
            get
            {
                // This is the email hint paired with UserProfileInfoEmail; it passes its own key
                // and has no colon.
                return GetString("UserProfileManagerHintEmail", "Tài khoản Email", "Email", "邮箱");
            }
        }


        public static string UserProfileManagerLogout
        {
            get
            {
                // Logout, Delete and the two alert texts that follow all go through keyless
                // GetDefaultString calls, unlike the profile labels above, which pass keys to
                // GetString.
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Đăng xuất", "Logout", "登出");
            }
        }


        public static string UserProfileManagerDelete
        {
            get
            {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Xóa tài khoản", "Delete", "删除");
            }
        }


        public static string UserProfileManagerLogoutAlert
        {
            get
            {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Bạn có chắc muốn đăng xuất không?", "Do you want to sign out?", "你想退出吗?");
            }
        }


        public static string UserProfileManagerDeleteAlert
        {
            get
            {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Sau khi xóa tài khoản tất cả các thông tin liên quan đến tài khoản sẽ bị xóa. Bạn có muốn xóa tài khoản không?", "After deleted all account related information will be deleted. Do you want to sign out?", "注销后所有账户相关信息将被删除. 你想退出吗?");
            }
        }


        public static string ManagerSelecterAvatar
        {
            get
            {
                // The three ManagerSelecter... keys repeat the property names' spelling exactly,
                // so searching for that spelling finds both the property and its key.
                return GetString("ManagerSelecterAvatar", "Chọn ảnh đại diện", "Choose your profile picture", "选择您相片");
            }
        }


        public static string ManagerSelecterAlbum
        {
            get
            {
                return GetString("ManagerSelecterAlbum", "Thư viện", "Photo library", "相簿");
            }
        }


        public static string ManagerSelecterCamera
        {
            get
            {
                // The Vietnamese and English arguments are both "Camera"; only the Chinese literal
                // differs.
                return GetString("ManagerSelecterCamera", "Camera", "Camera", "相机");
            }
        }

        #endregion

        public static string UserVerifyTryBtn
        {
            get
            {
                // This is the button caption. UserVerifyTryBtnTime below is the countdown prefix
                // shown with the same purpose.
                return GetString("UserVerifyTryBtn", "Gửi lại mã đăng ký", "Re-send SMS", "再次转送SMS ");
            }
        }
        public static string UserVerifyTryBtnTime
        {
            get
            {
                // The Vietnamese and English literals end with ": " including a trailing space.
                // Concatenating a value directly, for example "00:45", gives "Re-send SMS after:
                // 00:45". The Chinese literal ends with ":" and no space.
                return GetString("UserVerifyTryBtnTime", "Gửi lại SMS sau: ", "Re-send SMS after: ", "稍后再转送SMS :");
            }
        }

        public static string IfNotReceiveOTP
        {
            get
            {
                return GetString("IfNotReceiveOTP", "Nếu bạn không nhận được mã OTP.", "If you don't receive OTP.", "如果您没有收到 OTP.");
            }
        }

        public static string OTPCode
        {
            get
            {
                return GetString("OTPCode", "Mã OTP", "OTP Code", "一次性密码)");
            }
        }

        public static string ResendOTP
        {
            get
            {
                // This is a short caption that sits with IfNotReceiveOTP above; both pass their
                // own keys.
                return GetString("ResendOTP", "Gửi lại", "Resend", "重发");
            }
        }
        public static string AccountsUserActiveHasCode
        {
            get
            {
                return GetString("AccountsUserActiveHasCode", "Đã có mã đăng ký", "Has the activation code", "已经登记使用的编号");
            }
        }

        public static string AccountsUserActiveCancel
        {
            get
            {
                // This is the cancel caption in the same account-activation group as
                // AccountsUserActiveOk and AccountsUserActiveHasCode.
                return GetString("AccountsUserActiveCancel", "Bỏ qua", "Cancel", "取消");
            }
        }

        #region Profile info
        public static string ProfileDriverBlockedBtn
        {
            get
            {
                // It is the only property in the Profile info region.
                return GetString("ProfileDriverBlockedBtn", "Danh sách lái xe bị chặn", "Blocked driver list", "被停止服务的司机名单");
            }
        }
        #endregion
        #region Root Taxi
        public static string EstimateAlertByClockTaxi
        {
            get
            {
                // It is the only property in the Root Taxi region.
                return GetString("EstimateAlertByClockTaxi", "Thanh toán theo đồng hồ trên xe", "Pay by taxi clock", "看表付费");
            }
        }
        #endregion

        #region Book Taxi
        public static string BookTaxiTitle
        {
            get
            {
                return GetString("BookTaxiTitle", "Đặt taxi", "Taxi Booking", "订车");
            }
        }


        public static string BookConfirmTitle
        {
            get
            {
                // This shares all three texts with AccountsUserActiveOk; see that getter.
                return GetString("BookConfirmTitle", "Xác nhận", "Confirm", "确认");
            }
        }


        public static string BookTaxiBtn
        {
            get
            {
                return GetString("BookTaxiBtn", "Đặt xe", "Book", "订");
            }
        }
        public static string BookFastBtn
        {
            get
            {
                // This is keyless through GetDefaultString, unlike BookTaxiBtn just above, which
                // passes its key to GetString.
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Đặt xe nhanh", "Book fast", "快速预订");
            }
        }
        public static string BookTaxiConfirm
        {
            get
            {
                // The Vietnamese literal is the same "Xác nhận" as BookConfirmTitle, but the
                // English and Chinese texts add the booking wording. The two properties therefore
                // read the same only in Vietnamese.
                return GetString("BookTaxiConfirm", "Xác nhận", "Confirm booking", "确认订车");
            }
        }

        public static string BookAddress
        {
            get
            {
                return GetString("BookAddress", "Địa chỉ", "Address", "地址");
            }
        }

        public static string BookAddressNull
        {
            get
            {
                // This is one of two failure messages here: BookAddressNull concerns the address,
                // and BookPolylineNull below concerns route and price.
                return GetString("BookAddressNull", "Không lấy được địa chỉ", "Could not fetch address at this point", "找不到地址");
            }
        }

        public static string BookPolylineNull
        {
            get
            {
                return GetString("BookPolylineNull", "Lỗi không lấy được thông tin lộ trình, giá tiền", "Error not getting route information, price", "未获取路线信息、价格时出错");
            }
        }

        public static string BookAddressFrom
        {
            get
            {
                // The pick-up label; BookAddressTo below is the drop-off label, and the two carry
                // separate keys.
                return GetString("BookAddressFrom", "Điểm đi", "Pick-up point", "上车地点");
            }
        }

        public static string BookAddressTo
        {
            get
            {
                return GetString("BookAddressTo", "Điểm đến", "Drop-off point", "下车地点");
            }
        }

        public static string BookAddressFromEmpty
        {
            get
            {
                return GetString("BookAddressFromEmpty", "Bạn vui lòng chọn địa chỉ trước khi đặt xe!", "Your address is invalid", "请确认正确地址");
            }
        }

        public static string BookAddressToEmpty
        {
            get
            {
                return GetString("BookAddressToEmpty", "Bạn vui lòng chọn địa chỉ đến trước khi đặt xe", "Please select your destination first", "请先选择您的目的地");
            }
        }

        public static string BookNotSupportTop
        {
            get
            {
                return GetString("BookNotSupportTop", "Ngoài vùng", "Not supported area", "这个地区没有服务");
            }
        }

        public static string BookNotSupportBottom
        {
            get
            {
                return GetString("BookNotSupportBottom", "Hỗ trợ", "Support", "协助");
            }
        }

        public static string BookCheckAllowCall
        {
            get
            {
                return GetString("BookCheckAllowCall", "Nhận cuộc gọi từ", "Allow receiving call from Taxi operator", "同意接收总台讯息");
            }
        }

        public static string BookAddressReselectA
        {
            get
            {
                // By their texts, the A/B suffixes line up with pick-up (A) and drop-off (B). This
                // is the same split as BookAddressFrom and BookAddressTo.
                return GetString("BookAddressReselectA", "Chưa có vị trí điểm đón", "Pick-up location’s information is invalid", "没有收到上车地点讯息");
            }
        }

        public static string BookAddressReselectB
        {
            get
            {
                return GetString("BookAddressReselectB", "Chưa có vị trí điểm đến", "Drop-off location’s information is invalid", "没有收到下车地点讯息");
            }
        }

        public static string SavePoint
        {
            get
            {
                return GetString("SavePoint", "Lưu điểm", "Save point", "确认位置");
            }
        }

        public static string EnterLocationName
        {
            get
            {
                // This is the prompt that goes with SavePoint above; each passes its own key.
                return GetString("EnterLocationName", "Nhập tên vị trí", "Enter location name", "输入地点名称");
            }
        }


        public static string BookAddressToAirport
        {
            get
            {
                // The getter returns a fixed airport name in each language; no place is looked up
                // here.
                return GetString("BookAddressToAirport", "Sân bay Nội Bài", "Noi Bai airport", "内排机场");
            }
        }


        public static string BookEstimationInfo
        {
            get
            {
                return GetString("BookEstimationInfo", "Lộ trình chỉ mang tính ước lượng, giá cước có thể thay đổi theo điều kiện thực tế!", "Distance is estimated, and the price is subject to actual condition", "车费会依照实际发生的费用计价!");
            }
        }


        public static string BookTaxiReturn
        {
            get
            {
                return GetString("BookTaxiReturn", "Taxi chiều về", "Taxi return", "回头车");
            }
        }


        public static string CartypeInnerCityTab
        {
            get
            {
                // This is one of two car-type tab captions, with CartypeCarTab below.
                return GetString("CartypeInnerCityTab", "Taxi", "Taxi", "出租车");
            }
        }

        public static string CartypeCarTab
        {
            get
            {
                // The Vietnamese and English arguments are both "Car"; only the Chinese literal
                // differs.
                return GetString("CartypeCarTab", "Car", "Car", "车");
            }
        }


        public static string BookCompanyTitle
        {
            get
            {
                return GetString("BookCompanyTitle", "Chọn hãng", "Favorite Company", "选择服务公司");
            }
        }


        public static string BookCompanyFavorites
        {
            get
            {
                // The four BookCompany...Favorites properties from here on are keyless
                // GetDefaultString calls, unlike the keyed BookCompanyTitle above.
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Chọn hãng yêu thích", "Choose favourite companies", "选择喜欢的服务公司");
            }
        }

        public static string BookCompanyTaxiFavorites
        {
            get
            {
                // The Chinese literal is identical to BookCompanyFavorites' Chinese text, so in
                // Chinese these two properties read the same.
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Chọn hãng taxi yêu thích", "Choose favourite taxi companies", "选择喜欢的服务公司");
            }
        }

        public static string BookCompanyTaxiSelectAllFavorites
        {
            get
            {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Tất cả các hãng", "Choose all companies", "选择所有喜欢的公司");
            }
        }

        public static string BookCompanyTaxiSelectOneFavorites
        {
            get
            {
                // Each literal carries a composite-format placeholder {0}. Formatting the English
                // text with "ABC" gives "Choose only ABC", and the Vietnamese gives "Chỉ chọn hãng
                // ABC".
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Chỉ chọn hãng {0}", "Choose only {0}", "仅选择{0}");
            }
        }



        public static string BookCompanyPromotionState
        {
            get
            {
                // This shares the Vietnamese and Chinese literals with BookConfirmPromotion, but
                // the English differs: "Promote" here, "Promotion" there.
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Ưu đãi", "Promote", "促销");
            }
        }


        public static string BookCompanyTitleLike
        {
            get
            {
                return GetString("BookCompanyTitleLike", "Hãng yêu thích", "Your favourite companies", "喜欢的服务公司");
            }
        }


        public static string BookCompanyTitleNormal
        {
            get
            {
                return GetString("BookCompanyTitleNormal", "Hãng thường", "Normal companies", "一般服务公司");
            }
        }


        public static string BookCompanyFoundOptionTitle
        {
            get
            {
                return GetString("BookCompanyFoundOptionTitle", "Tùy chọn tìm kiếm", "Search optionals", "寻找选择");
            }
        }


        public static string BookCompanyFoundOption1
        {
            get
            {
                // Option1 and Option2 are the two texts listed under BookCompanyFoundOptionTitle.
                // Nothing in these getters ties the numbers to any stored value.
                return GetString("BookCompanyFoundOption1", "Ưu tiên tìm xe gần nhất", "Search car which is the nearest", "优先选择最近的计程车");
            }
        }


        public static string BookCompanyFoundOption2
        {
            get
            {
                return GetString("BookCompanyFoundOption2", "Chỉ tìm các hãng yêu thích", "Search car in favourite companies", "只选择您喜好的服务公司");
            }
        }


        public static string BookCompanyFoundAlert
        {
            get
            {
                return GetString("BookCompanyFoundAlert", "Bạn chưa có hãng yêu thích, vui lòng chọn hãng yêu thích để sử dụng dịch vụ này!", "You have not favourite company, please choose favourite company to use this services!", "请你选择喜欢的服务公司");
            }
        }


        public static string BookCompanyLike
        {
            get
            {
                return GetString("BookCompanyLike", "Yêu thích", "Favourites", "喜欢");
            }
        }


        public static string BookCompanyBlock
        {
            get
            {
                return GetString("BookCompanyBlock", "Chặn hãng", "Dislike companies", "被拒绝的服务公司");
            }
        }


        public static string TaxiProceedingMenuTitle
        {
            get
            {
                return GetString("TaxiProceedingMenuTitle", "Đang có cuốc đặt", "Booking proceeding", "已经被订了");
            }
        }


        public static string BookReceiveTaxiCompany
        {
            get
            {
                return GetString("BookReceiveTaxiCompany", "Yêu cầu của bạn đã được gửi tới Taxi", "Your request is being processed. Please wait", "你的要求被接受了");
            }
        }


        public static string BookCancelDes
        {
            get
            {
                // BookCancelDes and BookCancelDes2 pass the same English and Chinese literals
                // under different keys. They differ only in Vietnamese wording.
                return GetString("BookCancelDes", "Bạn có muốn hủy chuyến đi này không?", "Do you want to cancel this booking?", "你要取消这次的订车服务吗");
            }
        }


        public static string BookCancelDes2
        {
            get
            {
                return GetString("BookCancelDes2", "Bạn có chắc muốn hủy cuốc?", "Do you want to cancel this booking?", "你要取消这次的订车服务吗");
            }
        }


        public static string BookDatepickerAlert
        {
            get
            {
                // The 15-minute and 7-day limits exist here only as words inside the three
                // literals. This getter checks no time, so if the limits change, all three texts
                // need the new numbers.
                return GetString("BookDatepickerAlert", "Lịch hẹn phải dưới 7 ngày và trên 15 phút so với thời gian hiện tại", "Pickup time should be at least 15 minutes from now to the next 7 days", "订车条件要提前订15份和不能提前多于7天");
            }
        }


        public static string BookCreateUserAlert
        {
            get
            {
                return GetString("BookCreateUserAlert", "Bạn cần đăng ký tài khoản trước khi đặt xe", "You have to register before book a taxi", "所以前要登记预约订车");
            }
        }


        public static string BookConfirmNetworkError
        {
            get
            {
                return GetString("BookConfirmNetworkError", "Bạn cần kết nối internet trước khi đặt xe", "Please check your network connection", "先确认你网路连接");
            }
        }


        public static string BookTimeTitle
        {
            get
            {
                return GetString("BookTimeTitle", "Đặt giờ", "Set time", "设置时间");
            }
        }


        public static string BookDateTitle
        {
            get
            {
                return GetString("BookDateTitle", "Đặt ngày", "Set date", "设置日期");
            }
        }


        public static string BookNotesTitle
        {
            get
            {
                return GetString("BookNotesTitle", "Ghi chú", "Note", "注意");
            }
        }

        public static string NoteIsRequired
        {
            get
            {
                // This message has its own key, separate from the notes title and hints around it.
                return GetString("NoteIsRequired", "Ghi chú là bắt buộc", "Note is required", "备注为必填项");
            }
        }


        public static string BookNotesHint
        {
            get
            {
                // BookNotesHint and BookNoteInput are both keyless and share the English "Add
                // note" and the Chinese text. Only their Vietnamese literals differ.
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Thêm ghi chú", "Add note", "注意");
            }
        }

        public static string BookNoteInput
        {
            get
            {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Nhập ghi chú", "Add note", "注意");
            }
        }

        public static string BookNoteExample
        {
            get
            {
                // The parentheses are part of each literal, so the text is returned already
                // wrapped in them.
                return Shared.Core.Resources.Strings.GetDefaultString<string>("(VD: Tên tòa nhà, tầng, căn hộ...)", "(Example: Name of building, floor, apartment...)", "(例如：建筑物、楼层、公寓的名称...)");
            }
        }

        public static string ConfirmSrcAddressLabel
        {
            get
            {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Vui lòng xác nhận điểm đón để tài xế đón Quý khách được nhanh nhất!", "Please confirm the pick up point so the driver can pick you up as quickly as possible!", "请确认接送地点，以便司机尽快接您！");
            }
        }


        public static string BookNotesHintInput
        {
            get
            {
                // The Vietnamese and English literals end in a single ellipsis character "…", not
                // three dots.
                return GetString("BookNotesHintInput", "Ví dụ: Mang theo nhiều hành lý, xe đến chờ ở đầu ngõ 123 …", "Example: I'm going to the airport and bring a lot of luggage, etc…", "例如：我要去机场，带了很多行李等. 计程车在123条路等你......");
            }
        }


        public static string BookNotesDescription
        {
            get
            {
                return GetString("BookNotesDescription", "Thêm ghi chú giúp lái xe đón bạn nhanh và dễ dàng hơn", "Additional information for the driver", "添加备注，让司机更快、更方便地接你");
            }
        }


        public static string BookScheduleTitle
        {
            get
            {
                return GetString("BookScheduleTitle", "Đặt lịch", "Pickup time", "接送时间");
            }
        }


        public static string BookAlarmWaitingTitle
        {
            get
            {
                return GetString("BookAlarmWaitingTitle", "Đặt lịch", "Schedule", "接送 日程");
            }
        }


        public static string BookAlarmCancelTitle
        {
            get
            {
                // BookAlarmCancelTitle and Canceled below pass identical texts in all three
                // languages under different keys.
                return GetString("BookAlarmCancelTitle", "Đã hủy", "Cancelled", "已取消");
            }
        }

        public static string Canceled
        {
            get
            {
                return GetString("Canceled", "Đã hủy", "Cancelled", "已取消");
            }
        }


        public static string BookConfirmScheduleAlert
        {
            get
            {
                // The literal token [AppName] appears in all three texts. This getter passes it
                // through unchanged.
                return GetString("BookConfirmScheduleAlert", "[AppName] chỉ hỗ trợ một chuyến đặt lịch trong một thời điểm.Bạn có muốn hủy đặt lịch đã có không?", "[AppName] only supports one scheduled booking at a time. Do you want to cancel your current ones?", "[AppName]系统协助你在同一个时间只能订一趟车。你要不要取消你已经订过了吗？");
            }
        }


        public static string BookConfirmCancelScheduleBook
        {
            get
            {
                return GetString("BookConfirmCancelScheduleBook", "Bạn có muốn hủy cuốc đặt lịch không?", "Do you want to cancel your scheduled?", "你想取消你的预定吗?");
            }
        }


        public static string BookConfirmScheduleCancel
        {
            get
            {
                return GetString("BookConfirmScheduleCancel", "Hủy lịch", "Cancel schedule", "取消日程");
            }
        }


        public static string BookScheduleCancelBtn
        {
            get
            {
                return GetString("BookScheduleCancelBtn", "Hủy đặt lịch", "Cancel booking", "取消 预定");
            }
        }


        public static string BookScheduleShowBtn
        {
            get
            {
                return GetString("BookScheduleShowBtn", "Xem chi tiết", "View details", "请查看详情");
            }
        }


        public static string BookConfirmPromotion
        {
            get
            {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Ưu đãi", "Promotion", "促销");
            }
        }


        public static string BookTaxiPromotionDescription
        {
            get
            {
                // This also contains the literal [AppName] token in each language, passed as-is.
                return GetString("BookTaxiPromotionDescription", "Quý khách vui lòng nhập mã khuyến mại để được giảm giá từ [AppName]", "Enter promocode to get discount from [AppName]", "请输入促销代码以获取[AppName]的折扣");
            }
        }


        public static string BookTaxiCompaniesBookItem
        {
            get
            {
                return GetString("BookTaxiCompaniesBookItem", "xe", "car", "车");
            }
        }


        public static string BookConfirmScheduleButton
        {
            get
            {
                return GetString("BookConfirmScheduleButton", "Xác nhận", "Confirm", "确认");
            }
        }


        public static string BookConfirmScheduleCancelButton
        {
            get
            {
                return GetString("BookConfirmScheduleCancelButton", "Đi ngay", "Now", "马上去");
            }
        }


        public static string BookConfirmScheduleCurrentDay
        {
            get
            {
                return GetString("BookConfirmScheduleCurrentDay", "Hôm nay", "Today", "今天");
            }
        }


        public static string BookConfirmCartypeNotDetermine
        {
            get
            {
                return GetString("BookConfirmCartypeNotDetermine", "Loại xe chưa xác định giá", "Cartype's fare not determined", "车型票价未定");
            }
        }


        public static string BookCarinfoPriceOpen
        {
            get
            {
                // The placeholder {0} sits directly before "km". Formatting the English text with
                // 2 gives "Open price 2km". The Chinese literal ends with a trailing space.
                return GetString("BookCarinfoPriceOpen", "Giá mở cửa {0}km", "Open price {0}km", "起步价 {0}km ");
            }
        }


        public static string BookCarinfoPriceOpenBike
        {
            get
            {
                return GetString("BookCarinfoPriceOpenBike", "Giá đón khách {0}", "Commencement rate up to {0}", "接客费用{0}");
            }
        }


        public static string BookCarinfoPriceOpenDetail
        {
            get
            {
                // Formatting with 11000 gives "11000 VND/Km" in English. The Vietnamese unit is
                // spelled "VNĐ", and the Chinese literal ends with a space.
                return GetString("BookCarinfoPriceOpenDetail", "{0} VNĐ/Km", "{0} VND/Km", "{0} VND/Km ");
            }
        }


        public static string BookCarinfoPriceStepTwo
        {
            get
            {
                // This is a bare connective word with no placeholder. BookCarinfoPriceStepNextFrom
                // below already contains its own "to" inside a two-placeholder text.
                return GetString("BookCarinfoPriceStepTwo", "đến", "to", "到");
            }
        }


        public static string BookCarinfoPriceStepNextFrom
        {
            get
            {
                // Formatting with 2 and 10 gives "From 2 To 10km" in English and "Từ 2 đến 10km"
                // in Vietnamese. The first argument fills {0} and the second fills {1}.
                return GetString("BookCarinfoPriceStepNextFrom", "Từ {0} đến {1}km", "From {0} To {1}km", "从 {0} 到 {1}km ");
            }
        }


        public static string BookCarinfoPriceStepNextTo
        {
            get
            {
                // Formatting with 31 gives "From 31km upwards" in English and "Từ 31km trở đi" in
                // Vietnamese.
                return GetString("BookCarinfoPriceStepNextTo", "Từ {0}km trở đi", "From {0}km upwards", "从 {0} 公里起");
            }
        }


        public static string BookCarinfoPricePercent
        {
            get
            {
                // The leading minus and the percent sign are part of the literal. Formatting with
                // 10 gives "-10%", and a value that already carries a minus would print two.
                return GetString("BookCarinfoPricePercent", "-{0}%", "-{0}%", "-{0}%");
            }
        }


        public static string BookCarinfoPriceDistance
        {
            get
            {
                // Formatting with 30 gives "fare of return trip with distance > 30km" in English.
                // The unit "km" is fixed in the literal.
                return GetString("BookCarinfoPriceDistance", "cước chiều về với cuốc chiều đi trên {0}km", "fare of return trip with distance > {0}km", "距离 > {0}km 的回程票价");
            }
        }


        public static string BookCarinfoPriceWait
        {
            get
            {
                // The literal adds no unit after {0}. Formatting with 5 gives just "Waiting time
                // 5", so any unit has to come with the value.
                return GetString("BookCarinfoPriceWait", "Thời gian chờ {0}", "Waiting time {0}", "等待时间{0}");
            }
        }


        public static string BookNotSupportAre
        {
            get
            {
                return GetString("BookNotSupportAre", "Hiện tại không hỗ trợ đặt xe tại vùng này", "Taxi booking is currently not supported in this area", "该地区暂不支持出租车预订");
            }
        }


        public static string BookReceiveTaxi
        {
            get
            {
                // All three language arguments are the same AppName value, so only the key is a
                // literal in this call.
                return GetString("BookReceiveTaxi", AppName, AppName, AppName);
            }
        }


        public static string BookReceiveTaxiNote2
        {
            get
            {
                // The [AppName] token is literal text in each language and is not replaced by this
                // getter.
                return GetString("BookReceiveTaxiNote2", "[AppName] đang tìm kiếm lái xe. Bạn vui lòng đợi trong giây lát…", "[AppName] has successfully received your request. Please wait", "[AppName] 已成功收到您的请求。请稍候");
            }
        }


        public static string BookReceiveTaxiNote3
        {
            get
            {
                return GetString("BookReceiveTaxiNote3", "Đang lấy thông tin lái xe…", "Fetching driver's information…", "正在获取司机信息...");
            }
        }


        public static string BookReceiveTaxiTimeout
        {
            get
            {
                return GetString("BookReceiveTaxiTimeout", "Hệ thống đặt xe đang bận, bạn vui lòng gọi trực tiếp đến hãng", "Our server is currently busy, please call Taxi's operator", "我们的服务器目前正忙，请致电出租车接线员");
            }
        }


        public static string BookReceiveTaxiNotRelogin
        {
            get
            {
                return GetString("BookReceiveTaxiNotRelogin", "Không thể kết nối với server vì thiết bị mất kết nối quá lâu", "Cannot connect to server due to lost connection", "无法连接到服务器，因为设备失去连接的时间太长");
            }
        }



        public static string PassHint
        {
            get
            {
                return GetString("PassHint", "Nhập mật khẩu", "Enter Password", "输入密码");
            }
        }

        public static string BookNotEnableNetwork
        {
            get
            {
                // BookNotEnableNetwork, BookConnectToServerInstability and BookEnableNetwork are
                // three network-state messages, each under its own key. The last one ends in "…".
                return GetString("BookNotEnableNetwork", "Bạn đang offline, vui lòng kiểm tra lại kết nối", "Please check your Internet connection", "您离线，请检查您的网络连接");
            }
        }


        public static string BookConnectToServerInstability
        {
            get
            {
                return GetString("BookConnectToServerInstability", "Kết nối mạng tới máy chủ không ổn định", "Internet connection is unstable", "与服务器的网络连接不稳定");
            }
        }


        public static string BookEnableNetwork
        {
            get
            {
                return GetString("BookEnableNetwork", "Đang kết nối lại với máy chủ…", "Connecting server…", "重新连接服务器…");
            }
        }


        public static string BookReloginTaxiTimeout
        {
            get
            {
                return GetString("BookReloginTaxiTimeout", "Không kết nối được với hệ thống. Vui lòng liên lạc với lái xe hoặc thử lại sau", "Could not connect to WeltaTo Taxi system. Please call driver or try again later.", "无法连接到系统。请联系驱动程序或稍后再试.");
            }
        }


        public static string BookTaxiNotNetwork
        {
            get
            {
                return GetString("BookTaxiNotNetwork", "Thiết bị không có kết nối mạng, bạn vui lòng bật kết nối hoặc gọi điện đến tổng đài để tiếp tục đặt xe!", "No connection, please check inthernet or call the office for retaining to reserve!", "设备无网络连接，请打开连接或拨打总机继续预订");
            }
        }


        public static string BookSearchBaAddress
        {
            get
            {
                // The three literals read "Google", with a trailing space only in the Chinese
                // argument.
                return GetString("BookSearchBaAddress", "Google", "Google", "Google ");
            }
        }


        public static string BookSearchRecentAddress
        {
            get
            {
                return GetString("BookSearchRecentAddress", "Hay đi", "Recent", "最近 的 行程");
            }
        }


        public static string BookSearchGoogleInput
        {
            get
            {
                // The \" sequences put real quote marks into the text. The sample street inputs
                // inside them are the same in all three languages.
                return GetString("BookSearchGoogleInput", "Để tìm theo số nhà, bạn nhập theo mẫu: \"10 giai phong\", \"96 dinh cong\",...(không có dấu phẩy và các từ \"số\", \"số nhà\")", "To search with house no, use this format=\"10 giai phong\", \"96 dinh cong\",...(without punctuation marks and \"so\" or \"no.\")", "要找路号，请你打如下：\"10 giai phong\",\"96 dinh cong\" ,...（没有点符号和字 \"路号\", \"号码\")");
            }
        }


        public static string BookSearchRecentAlert
        {
            get
            {
                // The literal [AppName] token appears in each language and is passed through
                // as-is.
                return GetString("BookSearchRecentAlert", "Bạn chưa thực hiện chuyến đi nào qua [AppName]", "You have not done any trip via [AppName]", "您没有通过 [AppName] 进行任何旅行");
            }
        }


        public static string BookSearchGoogleAlert
        {
            get
            {
                return GetString("BookSearchGoogleAlert", "Không tìm thấy kết quả nào phù hợp với từ khóa bạn nhập", "No addresses matched your key words", "未找到与您的关键字匹配的结果");
            }
        }


        public static string BookSearchGoogleError
        {
            get
            {
                return GetString("BookSearchGoogleError", "Hệ thống tìm kiếm gặp sự cố, vui lòng thử lại sau", "An error has occurred, please try again later", "搜索系统出现问题，请稍后再试");
            }
        }


        public static string BookSearchGoogleAuto
        {
            get
            {
                return GetString("BookSearchGoogleAuto", "Đang tìm kiếm các điểm xung quanh…", "Searching for nearby place…", "正在搜索附近地点");
            }
        }


        public static string BookSearchGoogleGpsNotEnable
        {
            get
            {
                return GetString("BookSearchGoogleGpsNotEnable", "Dịch vụ vị trí chưa được đăng ký", "Location services have not been activated", "未激活定位服务");
            }
        }


        public static string BookSelectedAddressBtn
        {
            get
            {
                return GetString("BookSelectedAddressBtn", "Đặt xe tại đây", "Set start point", "设置起点");
            }
        }


        public static string BookSelectedAddressToBtn
        {
            get
            {
                return GetString("BookSelectedAddressToBtn", "Chọn điểm đến", "Set end point", "设置终点");
            }
        }


        public static string BookSearchLatLngPoint
        {
            get
            {
                // This labels a dropped map pin. The Vietnamese means a pinned spot, while the
                // English and Chinese say current point.
                return GetString("BookSearchLatLngPoint", "Vị trí ghim", "Current point", "当前位置");
            }
        }


        public static string SearchBarHit
        {
            get
            {
                return GetString("SearchBarHit", "Tìm kiếm", "Search", "搜索");
            }
        }


        public static string BookComfirmDistance
        {
            get
            {
                // Each literal ends with "=" and no space. Appending 5 gives "Estimate information
                // for closest taxi=5".
                return GetString("BookComfirmDistance", "Ước lượng xe gần nhất=", "Estimate information for closest taxi=", "估计最近的车辆=");
            }
        }


        public static string BookComfirmMinuteLable
        {
            get
            {
                // This is a bare unit word with no placeholder, so the caller has to join any
                // number to it, as in "5 " + "minute".
                return GetString("BookComfirmMinuteLable", "phút", "minute", "分钟");
            }
        }


        public static string BookStepOptionBtn
        {
            get
            {
                return GetString("BookStepOptionBtn", "Tùy chọn", "Options", "选项");
            }
        }


        public static string BookInviteSubtitle
        {
            get
            {
                return GetString("BookInviteSubtitle", "Xe đã đến", "Checked-in", "车辆到达");
            }
        }


        public static string BookCarinfoSubtitle
        {
            get
            {
                return GetString("BookCarinfoSubtitle", "Thông báo", "Message", "通知");
            }
        }


        public static string DriverCancelBooking
        {
            get
            {
                return GetString("DriverCancelBooking", "Lái xe hủy chuyến", "Driver cancel trip", "司机取消行程");
            }
        }


        public static string BookInviteUserCancel
        {
            get
            {
                return GetString("BookInviteUserCancel", "Xe đã đến đón bạn. Nếu bạn muốn hủy chuyến đi, vui lòng gọi điện cho lái xe để hủy cuốc", "Your taxi has arrived. If you want to cancel this booking, please call the driver to cancel", "您的出租车到了，如果您想取消本次预订，请致电司机");
            }
        }


        public static string BookCarInfoDescription
        {
            get
            {
                // Formatting the English text with "A1" gives "Taxi A1 is on the way". The
                // Vietnamese literal places {0} right after "Xe".
                return GetString("BookCarInfoDescription", "Xe {0} đang trên đường đến đón bạn", "Taxi {0} is on the way", "第 {0} 辆汽车正在来接您的路上");
            }
        }


        public static string BookCarInfoDescriptionContract
        {
            get
            {
                // The Vietnamese literal is identical to BookCarInfoDescription's, while the
                // English reads "Car no {0}" instead of "Taxi {0}". The two properties pass
                // separate keys.
                return GetString("BookCarInfoDescriptionContract", "Xe {0} đang trên đường đến đón bạn", "Car no {0} is on the way", "车辆{0}正在来接您的路上");
            }
        }

        #endregion
    }
}
