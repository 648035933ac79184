#pragma warning disable 1591

namespace Shared.Business.Resources {
    using System;
    using Shared.Core.Resources;
    
    
    public sealed partial class Strings : StringExtended {
        
        /// <summary>
        ///   Looks up a localized string similar to Theme.
        /// </summary>
        public static string PrefsThemeKey {
            get {
                return StringExtended.GetString("PrefsThemeKey", "Theme", "Theme", "主题");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thông báo.
        /// </summary>
        public static string AlertDialogTitle {
            get {
                return StringExtended.GetString("AlertDialogTitle", "Thông báo", "Message", "消息");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chi tiết.
        /// </summary>
        public static string AlertDialogTitleDetail {
            get {
                return StringExtended.GetString("AlertDialogTitleDetail", "Chi tiết", "Detail", "细节");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cập nhật.
        /// </summary>
        public static string BtnUpdate {
            get {
                return StringExtended.GetString("BtnUpdate", "Cập nhật", "Update", "更新");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Xóa.
        /// </summary>
        public static string BtnDelete {
            get {
                return StringExtended.GetString("BtnDelete", "Xóa", "Delete", "删除");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bỏ qua.
        /// </summary>
        public static string BtnDismiss {
            get {
                return StringExtended.GetString("BtnDismiss", "Bỏ qua", "Dismiss", "放弃");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thoát.
        /// </summary>
        public static string BtnExit {
            get {
                return StringExtended.GetString("BtnExit", "Thoát", "Exit", "退出");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tiếp tục.
        /// </summary>
        public static string BtnNext {
            get {
                return StringExtended.GetString("BtnNext", "Tiếp tục", "Continue", "继续");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Đăng nhập.
        /// </summary>
        public static string BtnLogin {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Đăng nhập", "Sign in", "登录");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Đăng ký.
        /// </summary>
        public static string BtnRegister {
            get {
                return StringExtended.GetString("BtnRegister", "Đăng ký", "Sign up", "注册");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bạn chưa có tài khoản?.
        /// </summary>
        public static string YouDontHaveAccount {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Bạn chưa có tài khoản?", "Do you have an account?", "你有没有账号?");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Đăng xuất.
        /// </summary>
        public static string BtnLogout {
            get {
                return StringExtended.GetString("BtnLogout", "Đăng xuất", "Logout", "登出");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quay lại.
        /// </summary>
        public static string BtnBack {
            get {
                return StringExtended.GetString("BtnBack", "Quay lại", "Back", "返回");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kết nối lại.
        /// </summary>
        public static string BtnReconnect {
            get {
                return StringExtended.GetString("BtnReconnect", "Kết nối lại", "Reconnect", "重新连接");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gửi.
        /// </summary>
        public static string BtnSent {
            get {
                return StringExtended.GetString("BtnSent", "Gửi", "Sent", "发送");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Xác nhận.
        /// </summary>
        public static string BtnConfirm {
            get {
                return StringExtended.GetString("BtnConfirm", "Xác nhận", "Confirm", "确认");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Khởi động lại.
        /// </summary>
        public static string BtnRestart {
            get {
                return StringExtended.GetString("BtnRestart", "Khởi động lại", "Restart", "重启");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nhận.
        /// </summary>
        public static string BtnAccept {
            get {
                return StringExtended.GetString("BtnAccept", "Nhận", "Accept", "接受");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Gửi lại mã OTP sau:.
        /// </summary>
        public static string UserVerifyTryOtpBtnTime {
            get {
                return StringExtended.GetString("UserVerifyTryOtpBtnTime", "Gửi lại mã OTP sau:", "Resend the following OTP code:", "重新发送以下 OTP 代码：");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cho phép.
        /// </summary>
        public static string BtnAllow {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Cho phép", "Allow", "允许");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Không cho phép.
        /// </summary>
        public static string BtnDeny {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Không cho phép", "Deny", "否定");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Kết thúc.
        /// </summary>
        public static string BtnFinish {
            get {
                return StringExtended.GetString("BtnFinish", "Kết thúc", "Finish", "完成");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Đi ngay.
        /// </summary>
        public static string BtnFastBook {
            get {
                return StringExtended.GetString("BtnFastBook", "Đi ngay", "Now", "现在 马上去");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Đặt taxi.
        /// </summary>
        public static string BtnBookTaxi {
            get {
                return StringExtended.GetString("BtnBookTaxi", "Đặt taxi", "Booking car", "订车");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tôi đã đọc.
        /// </summary>
        public static string BtnReaded {
            get {
                return StringExtended.GetString("BtnReaded", "Tôi đã đọc", "I readed", "我读过");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thông báo.
        /// </summary>
        public static string SBtnAlert {
            get {
                return StringExtended.GetString("BtnReaded", "Thông báo", "Alert", "警报");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thêm đơn.
        /// </summary>
        public static string BtnAddCard {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Thêm đơn", "Add order", "添加订单");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tạo đơn.
        /// </summary>
        public static string BtnCreateOrder {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Tạo đơn", "Create order", "添加订单");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tiếp tục tạo đơn.
        /// </summary>
        public static string BtnAddCardContinue {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Tiếp tục tạo đơn", "Add order", "添加订单");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sửa đơn.
        /// </summary>
        public static string BtnEditCard {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Sửa đơn", "Edit order", "添加到卡片");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Đặt ngay.
        /// </summary>
        public static string BtnBookNow {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Đặt ngay", "Book now", "现在预订");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thiết bị chưa được bật dịch vụ vị trí!.
        /// </summary>
        public static string GpsNetworkNotEnabled {
            get {
                return StringExtended.GetString("GpsNetworkNotEnabled", "Thiết bị chưa được bật dịch vụ vị trí!", "Location Service is disabled", "定位服务还没激活");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Đang xác định vị trí của bạn….
        /// </summary>
        public static string WaitingConnectedGps {
            get {
                return StringExtended.GetString("WaitingConnectedGps", "Đang xác định vị trí của bạn…", "Fetching your current location…", "正在获取您当前的位置");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lỗi khi lấy dữ liệu từ server.
        /// </summary>
        public static string ErrorAlert {
            get {
                return StringExtended.GetString("ErrorAlert", "Lỗi khi lấy dữ liệu từ server", "Error retrieving data from the server", "从服务器检索数据时出错");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lỗi không chuyển được sang giao diện đặt xe.
        /// </summary>
        public static string ErrorAlertSms {
            get {
                return StringExtended.GetString("ErrorAlertSms", "Lỗi không chuyển được sang giao diện đặt xe", "Error can\'t switch to car booking interface", "错误无法切换到订车界面");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Không kết nối được tới máy chủ, bạn hãy thử lại sau..
        /// </summary>
        public static string ServerWaitingRetry {
            get {
                return StringExtended.GetString("ServerWaitingRetry", "Không kết nối được tới máy chủ, bạn hãy thử lại sau.", "Could not connect to server. Please try again later", "无法连接到服务器，请稍后再试");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Không nhận được thông tin từ trung tâm điều hành.
        /// </summary>
        public static string NotServerInfor {
            get {
                return StringExtended.GetString("NotServerInfor", "Không nhận được thông tin từ trung tâm điều hành", "Could not connect to operating center", "无法连接到操作中心");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ứng dụng cần dịch vụ vị trí để lấy địa chỉ hiện tại của bạn để đặt xe..
        /// </summary>
        public static string GpsAlertLoadscreen {
            get {
                return StringExtended.GetString("GpsAlertLoadscreen", "Ứng dụng cần dịch vụ vị trí để lấy địa chỉ hiện tại của bạn để đặt xe.", "The app needs location service to get your current address to book a car", "App 需要定位服务来获取您的位置");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Đang kết nối với server.
        /// </summary>
        public static string ReloginWatingConnect {
            get {
                return StringExtended.GetString("ReloginWatingConnect", "Đang kết nối với server", "Connecting to server", "正在连接到服务器");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thiết bị đã kết nối với server.
        /// </summary>
        public static string ReloginConnectFinish {
            get {
                return StringExtended.GetString("ReloginConnectFinish", "Thiết bị đã kết nối với server", "Connected to server", "已经连接到服务器");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thiết bị không kết nối với server.
        /// </summary>
        public static string ReloginConnectFail {
            get {
                return StringExtended.GetString("ReloginConnectFail", "Thiết bị không kết nối với server", "Not connected to server", "未连接到服务器");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Đang có cuốc đặt.
        /// </summary>
        public static string MenuStateTitle {
            get {
                return StringExtended.GetString("MenuStateTitle", "Đang có cuốc đặt", "Booking proceeding", "正在预约");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Có lịch đặt.
        /// </summary>
        public static string AlarmWasScheduleBooking {
            get {
                return StringExtended.GetString("AlarmWasScheduleBooking", "Có lịch đặt", "Scheduled booking", "预约已安排");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Đang đồng bộ dữ liệu với server.
        /// </summary>
        public static string SyncWaitingTitle {
            get {
                return StringExtended.GetString("SyncWaitingTitle", "Đang đồng bộ dữ liệu với server", "Data is synchronized with server", "数据与服务器同步");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bạn vui lòng bật kết nối mạng trước khi sử dụng chức năng này!.
        /// </summary>
        public static string NotNetwork {
            get {
                return StringExtended.GetString("NotNetwork", "Bạn vui lòng bật kết nối mạng trước khi sử dụng chức năng này!", "Please enable network connection to using this function", "请启用网络连接以使用此功能");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Không đồng bộ được dữ liệu, bạn vui lòng kiểm tra kết nối và thử lại!.
        /// </summary>
        public static string SyncWaitingRetry {
            get {
                return StringExtended.GetString("SyncWaitingRetry", "Không đồng bộ được dữ liệu, bạn vui lòng kiểm tra kết nối và thử lại!", "Not synchronized data, please check the connections and try again", "未同步数据，请检查连接并重试!");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tên lái xe.
        /// </summary>
        public static string DriverInfoNome {
            get {
                return StringExtended.GetString("DriverInfoNome", "Tên lái xe", "Driver name", "司机姓名");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Biển số xe.
        /// </summary>
        public static string DriverInfoPlate {
            get {
                return StringExtended.GetString("DriverInfoPlate", "Biển số xe", "Licence plate", "牌照");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Số xe=.
        /// </summary>
        public static string DriverInfoCarNo {
            get {
                return StringExtended.GetString("DriverInfoCarNo", "Số xe=", "Car no=", "车号");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Màu xe=.
        /// </summary>
        public static string DriverInfoCarColor {
            get {
                return StringExtended.GetString("DriverInfoCarColor", "Màu xe=", "Color=", "车 颜色");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Không xác định.
        /// </summary>
        public static string CarTypeUnknown {
            get {
                return StringExtended.GetString("CarTypeUnknown", "Không xác định", "Unknown", "未知");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mã khuyến mại.
        /// </summary>
        public static string UserPromotion {
            get {
                return StringExtended.GetString("UserPromotion", "Mã khuyến mại", "Promotion", "促销代码");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lái xe cùng [AppName].
        /// </summary>
        public static string JoinDriverApp {
            get {
                return StringExtended.GetString("JoinDriverApp", "Lái xe cùng [AppName]", "Drive with [AppName]", "跟 [AppName] 一起开车");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phiên bản=.
        /// </summary>
        public static string AboutVersionApp {
            get {
                return StringExtended.GetString("AboutVersionApp", "Phiên bản=", "Version=", "版本=");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Có phiên bản mới cần cập nhật, vui lòng chọn đồng ý.
        /// </summary>
        public static string AboutVersionAppAlert {
            get {
                return StringExtended.GetString("AboutVersionAppAlert", "Có phiên bản mới cần cập nhật, vui lòng chọn đồng ý", "A new version updates, please select agree", "新版本更新，请选择同意");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nhập từ khóa để tìm địa chỉ.
        /// </summary>
        public static string SearchGoogleInput {
            get {
                return StringExtended.GetString("SearchGoogleInput", "Nhập từ khóa để tìm địa chỉ", "Enter keywords to find the address", "输入关键字查找地址");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Không tìm thấy kết quả nào phù hợp với từ khóa bạn nhập.
        /// </summary>
        public static string SearchGoogleAlert {
            get {
                return StringExtended.GetString("SearchGoogleAlert", "Không tìm thấy kết quả nào phù hợp với từ khóa bạn nhập", "No addresses matched your key words", "没有地址匹配你的关键词");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Xin lỗi bạn. Hiện tại, Hệ thống chưa hỗ trợ đặt xe tại vùng này.
        /// </summary>
        public static string FooterNotSupportAre {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Xin lỗi bạn. Hiện tại, Hệ thống chưa hỗ trợ đặt xe tại vùng này", "The current system does not support at the your location", "您所在的位置当前系统不支持");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Xin lỗi bạn. Hiện tại hệ thống chưa hỗ trợ đặt xe tại địa chỉ: &quot;{0}&quot;.
        /// </summary>
        public static string FooterNotSupportAreAddress {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Xin lỗi bạn. Hiện tại hệ thống chưa hỗ trợ đặt xe tại địa chỉ: \"{0}\"", "The current system does not support at the your location: \"{0}\"", "您所在的位置当前系统不支持 : \"{0}\"");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Xin lỗi bạn. Hiện tại, [AppName] chưa hỗ trợ đặt xe tại vùng này..
        /// </summary>
        public static string FooterNotSupportConfirm {
            get {
                return StringExtended.GetString("FooterNotSupportConfirm", "Xin lỗi bạn. Hiện tại, [AppName] chưa hỗ trợ đặt xe tại vùng này.", "Not supported area. Sorry for this inconvenience", "不支持的区域。很抱歉给您带来不便");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chọn điểm đi.
        /// </summary>
        public static string SearchAddressFrom {
            get {
                return StringExtended.GetString("SearchAddressFrom", "Chọn điểm đi", "Set start point", "设置起点");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chọn điểm đến.
        /// </summary>
        public static string SearchAddressTo {
            get {
                return StringExtended.GetString("SearchAddressTo", "Chọn điểm đến", "Set end point", "设置终点");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tôi muốn đến....
        /// </summary>
        public static string SearchAddressImGoingTo {
            get {
                return StringExtended.GetString("SearchAddressImGoingTo", "Tôi muốn đến...", "I\'m going to...", "我要去...");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Xác nhận địa chỉ.
        /// </summary>
        public static string SearchAddressToConfirm {
            get {
                return StringExtended.GetString("SearchAddressToConfirm", "Xác nhận địa chỉ", "Address confirmation", "地址确认");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Xác nhận điểm đi.
        /// </summary>
        public static string SearchAddressToConfirmFrom {
            get {
                return StringExtended.GetString("SearchAddressToConfirmFrom", "Xác nhận điểm đi", "Confirmation start point", "确认起点");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Xác nhận điểm đến.
        /// </summary>
        public static string SearchAddressToConfirmTo {
            get {
                return StringExtended.GetString("SearchAddressToConfirmTo", "Xác nhận điểm đến", "Confirmation end point", "确认终点");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lịch sử, địa chỉ gần đây.
        /// </summary>
        public static string ProfileAddressHistoryTitle {
            get {
                return StringExtended.GetString("ProfileAddressHistoryTitle", "Lịch sử, địa chỉ gần đây", "History", "历史");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Địa điểm yêu thích.
        /// </summary>
        public static string ProfileAddressFavoriteTitle {
            get {
                return StringExtended.GetString("ProfileAddressFavoriteTitle", "Địa điểm yêu thích", "Favorite", "收藏夹 的 地点");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Điểm yêu thích.
        /// </summary>
        public static string FavouriteAddress {
            get {
                return StringExtended.GetString("FavouriteAddress", "Điểm yêu thích", "Favorite", "收藏夹 的 地点");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lưu điểm thành công.
        /// </summary>
        public static string SavePointSucceed {
            get {
                return StringExtended.GetString("SavePointSucceed", "Lưu điểm thành công", "Save location succeed", "保存位置成功");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thêm địa điểm yêu thích.
        /// </summary>
        public static string AddFavoritePoint {
            get {
                return StringExtended.GetString("AddFavoritePoint", "Thêm địa điểm yêu thích", "Add favorite location", "添加最喜欢的位置");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lái xe yêu thích.
        /// </summary>
        public static string VehicleOnlineFavoriteTitle {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Lái xe yêu thích", "Favorite driver", "最喜欢的司机");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nhà riêng.
        /// </summary>
        public static string SearchAddressHome {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Nhà riêng", "Home", "家");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chọn trên bản đồ.
        /// </summary>
        public static string SearchSelectOnMap {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Chọn trên bản đồ", "Select on map", "在地图上选择");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thêm địa chỉ nhà riêng.
        /// </summary>
        public static string SearchAddressHomeHint {
            get {
                return StringExtended.GetString("SearchAddressHomeHint", "Thêm địa chỉ nhà riêng", "Add home address", "添加家庭住址");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thêm địa chỉ.
        /// </summary>
        public static string SearchAddAddress {
            get {
                return StringExtended.GetString("SearchAddAddress", "Thêm địa chỉ", "Add address", "添加住址");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hiện tại bạn chưa có địa chỉ nhà riêng!.
        /// </summary>
        public static string SearchAddressHomeNull {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Hiện tại bạn chưa có địa chỉ nhà riêng!", "Please add your home address!", "请添加您的家庭住址！");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cơ quan.
        /// </summary>
        public static string SearchAddressWorking {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Cơ quan", "Work", "公司");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trường học.
        /// </summary>
        public static string SearchAddressSchool {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Trường học", "School", "学校");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Văn phòng.
        /// </summary>
        public static string SearchAddressOffice {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Văn phòng", "Office", "办公室");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thêm địa chỉ cơ quan.
        /// </summary>
        public static string SearchAddressWorkingHint {
            get {
                return StringExtended.GetString("SearchAddressWorkingHint", "Thêm địa chỉ cơ quan", "Add work address", "添加工作地址");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hiện tại bạn chưa có địa chỉ nơi làm việc!.
        /// </summary>
        public static string SearchAddressWorkNull {
            get {
                return StringExtended.GetString("SearchAddressWorkNull", "Hiện tại bạn chưa có địa chỉ nơi làm việc!", "Please add your company address if available!", "如果有，请添加您的公司地址");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tin khuyến mại.
        /// </summary>
        public static string NewsPromotionTitle {
            get {
                return StringExtended.GetString("NewsPromotionTitle", "Tin khuyến mại", "News", "促销 新闻");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hiện tại không có tin khuyến mại nào!.
        /// </summary>
        public static string NewsPromotionEmpty {
            get {
                return StringExtended.GetString("NewsPromotionEmpty", "Hiện tại không có tin khuyến mại nào!", "No available promotion!", "没有可用的促销活动！");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chưa cập nhật được trợ giúp!.
        /// </summary>
        public static string SupportEmpty {
            get {
                return StringExtended.GetString("SupportEmpty", "Chưa cập nhật được trợ giúp!", "Supports no update yet!", "支持还没有更新");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hiện tại bạn không có mã khuyến mại nào!.
        /// </summary>
        public static string SalesPromotionEmpty {
            get {
                return StringExtended.GetString("SalesPromotionEmpty", "Hiện tại bạn không có mã khuyến mại nào!", "You do not have any promo code!", "您没有任何促销代码");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Không lấy được tiền khuyến mãi áp dụng cho từng loại xe.
        /// </summary>
        public static string CanNotGetPromotionMoney {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Không lấy được tiền khuyến mãi áp dụng cho từng loại xe", "Can\'t get promotion money for each vehicle type", "无法获得每种车型的促销资金");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mã khuyến mại.
        /// </summary>
        public static string SalesPromotionTitle {
            get {
                return StringExtended.GetString("SalesPromotionTitle", "Mã khuyến mại", "Promotion", "促销代码");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lưu ý: mã khuyến mại chỉ được sử dụng một lần duy nhất.
        /// </summary>
        public static string SalesPromotionOnly {
            get {
                return StringExtended.GetString("SalesPromotionOnly", "Lưu ý: mã khuyến mại chỉ được sử dụng một lần duy nhất", "Attention: Promotional code is only used once", "注意=促销代码仅使用一次");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bạn cần bổ sung thông tin để sử dụng khuyến mại này.
        /// </summary>
        public static string MoreInfomationRequiredToUseThisPromotion {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Bạn cần bổ sung thông tin để sử dụng khuyến mại này", "You need additional information to use this promotion", "您需要更多信息才能使用此促销活动");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Đã dùng.
        /// </summary>
        public static string SalesItemUsed {
            get {
                return StringExtended.GetString("SalesItemUsed", "Đã dùng", "Consumed", "使用过");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hết hạn.
        /// </summary>
        public static string SalesItemFulltime {
            get {
                return StringExtended.GetString("SalesItemFulltime", "Hết hạn", "Expired", "已过期");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hết hạn.
        /// </summary>
        public static string Expired {
            get {
                return StringExtended.GetString("Expired", "Hết hạn", "Expired", "已过期");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Khả dụng.
        /// </summary>
        public static string SalesItemAvailability {
            get {
                return StringExtended.GetString("SalesItemAvailability", "Khả dụng", "Available", "可用");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Khuyến mại đã được sử dụng.
        /// </summary>
        public static string SalesItemDesAvailability {
            get {
                return StringExtended.GetString("SalesItemDesAvailability", "Khuyến mại đã được sử dụng", "This promotion was applied", "此促销已应用");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Giảm.
        /// </summary>
        public static string SalesItemMoney {
            get {
                return StringExtended.GetString("SalesItemMoney", "Giảm", "Discount", "折扣");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hạn dùng đến=.
        /// </summary>
        public static string SalesItemTimer {
            get {
                return StringExtended.GetString("SalesItemTimer", "Hạn dùng đến=", "Expired Date=", "过期日期=");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chiều về.
        /// </summary>
        public static string BookTypeReturn {
            get {
                return StringExtended.GetString("BookTypeReturn", "Chiều về", "Return", "返回");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Đường dài.
        /// </summary>
        public static string BookTypeLong {
            get {
                return StringExtended.GetString("BookTypeLong", "Đường dài", "Long path", "长路");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hợp đồng.
        /// </summary>
        public static string BookTypeContract {
            get {
                return StringExtended.GetString("BookTypeContract", "Hợp đồng", "Contract", "合同");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thành Công.
        /// </summary>
        public static string BookFinish {
            get {
                return StringExtended.GetString("BookFinish", "Thành Công", "Success", "成功");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thất bại.
        /// </summary>
        public static string BookFail {
            get {
                return StringExtended.GetString("BookFail", "Thất bại", "Cancelled", "取消");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Giá cước.
        /// </summary>
        public static string TaxiPriceTitle {
            get {
                return StringExtended.GetString("TaxiPriceTitle", "Giá cước", "Price", "价格");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sử dụng ngay.
        /// </summary>
        public static string SUsePromotion {
            get {
                return StringExtended.GetString("SUsePromotion", "Sử dụng ngay", "Apply", "立即使用");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Dùng sau.
        /// </summary>
        public static string SUsePromotionAfter {
            get {
                return StringExtended.GetString("SUsePromotionAfter", "Dùng sau", "Next", "稍后使用");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hiện tại chưa có dữ liệu về giá cước!.
        /// </summary>
        public static string TaxiPriceEmpty {
            get {
                return StringExtended.GetString("TaxiPriceEmpty", "Hiện tại chưa có dữ liệu về giá cước!", "There are no data of fee!", "没有费用数据！");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Giá cước đã bao gồm thuế VAT, chưa bao gồm phí cầu phà, bến bãi.
        /// </summary>
        public static string TaxiPriceNote {
            get {
                return StringExtended.GetString("TaxiPriceNote", "Giá cước đã bao gồm thuế VAT, chưa bao gồm phí cầu phà, bến bãi", "Price includes VAT, not including ferry bridge, yard.", "价格包括增值税，不包括渡桥、堆场");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bạn có thể chọn lại loại xe mong muốn để đặt xe!.
        /// </summary>
        public static string TaxiFareSuggest {
            get {
                return StringExtended.GetString("TaxiFareSuggest", "Bạn có thể chọn lại loại xe mong muốn để đặt xe!", "You can reselect car type to booking.", "您可以重新选择车型进行预订.");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Quãng đường=.
        /// </summary>
        public static string HistoryBookKm {
            get {
                return StringExtended.GetString("HistoryBookKm", "Quãng đường=", "Distance=", "距离");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thời gian thực hiện: {0} {1}.
        /// </summary>
        public static string HistoryBookTotalTime {
            get {
                return StringExtended.GetString("HistoryBookTotalTime", "Thời gian thực hiện: {0} {1}", "Total time: {0} {1}", "总时间 {0} {1}");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cước phí=.
        /// </summary>
        public static string PostageTitle {
            get {
                return StringExtended.GetString("PostageTitle", "Cước phí=", "Bills=", "账单");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to km.
        /// </summary>
        public static string Km {
            get {
                return StringExtended.GetString("Km", "km", "km", "公里");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cước phí.
        /// </summary>
        public static string FareTitle {
            get {
                return StringExtended.GetString("FareTitle", "Cước phí", "Bills", "账单");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cước di chuyển.
        /// </summary>
        public static string FareTotalLabel {
            get {
                return StringExtended.GetString("FareTotalLabel", "Cước di chuyển", "Base fee", "基本费用");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cước chờ.
        /// </summary>
        public static string FareWaitLabel {
            get {
                return StringExtended.GetString("FareWaitLabel", "Cước chờ", "Waiting time", "等待时间 费用");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phụ phí.
        /// </summary>
        public static string FareExtendLabel {
            get {
                return StringExtended.GetString("FareExtendLabel", "Phụ phí", "Tolls and others", "通行费及其他");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Khuyến mại.
        /// </summary>
        public static string FareSaleLabel {
            get {
                return StringExtended.GetString("FareSaleLabel", "Khuyến mại", "Promotion", "促销");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Thanh toán.
        /// </summary>
        public static string FarePayLabel {
            get {
                return StringExtended.GetString("FarePayLabel", "Thanh toán", "Total", "合计");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bạn vui lòng chờ cho tới khi kết thúc chuyến đi để có cước phí thanh toán chính xác nhất.
        /// </summary>
        public static string BookCarFinishNotFare {
            get {
                return StringExtended.GetString("BookCarFinishNotFare", "Bạn vui lòng chờ cho tới khi kết thúc chuyến đi để có cước phí thanh toán chính xác nhất", "Please wait until the end of the trip to have the most accurate payment.", "请等到行程结束，以得到最准确的付款");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Chưa ước lượng được cước di chuyển, bạn vui lòng thử lại để tiếp tục đặt xe..
        /// </summary>
        public static string BookCarNotFare {
            get {
                return StringExtended.GetString("BookCarNotFare", "Chưa ước lượng được cước di chuyển, bạn vui lòng thử lại để tiếp tục đặt xe.", "Can not estimate moving charges, please try again to continue booking.", "无法估算搬家费用，请再次尝试继续预订");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Khoảng cách đặt xe quá gần, bạn vui lòng kiểm tra điểm đến để tiếp tục đặt xe!.
        /// </summary>
        public static string BookCarDistanceMin {
            get {
                return StringExtended.GetString("BookCarDistanceMin", "Khoảng cách đặt xe quá gần, bạn vui lòng kiểm tra điểm đến để tiếp tục đặt xe!", "Distance too close, please check the destination to continue car booking!", "距离太近，请查看目的地继续订车");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lựa chọn ngôn ngữ.
        /// </summary>
        public static string SelectLanguage {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Lựa chọn ngôn ngữ", "Select language", "选择语言");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ngôn ngữ.
        /// </summary>
        public static string Language {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Ngôn ngữ", "Language", "语言");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bạn có muốn chọn ngôn ngữ &quot;{0}&quot; này không?.
        /// </summary>
        public static string SelectLanguageAlert {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Bạn có muốn chọn ngôn ngữ \"{0}\" này không?", "Do you want to select this language \"{0}\"?", "您要选择此语言 \"{0}\" 吗?");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tiếng Việt.
        /// </summary>
        public static string LanguageViLabel {
            get {
                return "Tiếng Việt";
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to English.
        /// </summary>
        public static string LanguageEnLabel {
            get {
                return "English";
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to 中国人.
        /// </summary>
        public static string LanguageZhLabel {
            get {
                return "中国人";
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tiếng Việt.
        /// </summary>
        public static string LanguageViLabelBy {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Tiếng Việt", "Vietnamese", "越南语");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tiếng Anh.
        /// </summary>
        public static string LanguageEnLabelBy {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Tiếng Anh", "English", "英语");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tiếng Trung.
        /// </summary>
        public static string LanguageZhLabelBy {
            get {
                return Shared.Core.Resources.Strings.GetDefaultString<string>("Tiếng Trung", "Chinese", "中国人");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Hiện tại không có tin tức mới, bạn vui lòng thử lại sau!.
        /// </summary>
        public static string CustomerNewsEmpty {
            get {
                return StringExtended.GetString("CustomerNewsEmpty", "Hiện tại không có tin tức mới, bạn vui lòng thử lại sau!", "Currently, You have not new news!", "目前，你没有新消息, 请您 再试 ");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tổng đài hỗ trợ.
        /// </summary>
        public static string SupportTitle {
            get {
                return StringExtended.GetString("SupportTitle", "Tổng đài hỗ trợ", "Customer service", "客户服务 中心");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Tổng đài chăm sóc khách hàng 24/7.
        /// </summary>
        public static string SupportAbout {
            get {
                return StringExtended.GetString("SupportAbout", "Tổng đài chăm sóc khách hàng 24/7", "24/7 Customer Service Center", "24/7 客户服务中心");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Giờ.
        /// </summary>
        public static string BookScheduleHour {
            get {
                return StringExtended.GetString("BookScheduleHour", "Giờ", "Hour", "小时");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Phút.
        /// </summary>
        public static string BookScheduleMinute {
            get {
                return StringExtended.GetString("BookScheduleMinute", "Phút", "Minute", "分钟");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bạn chưa nhập số điện thoại.
        /// </summary>
        public static string UserRegisterPhoneEmpty {
            get {
                return StringExtended.GetString("UserRegisterPhoneEmpty", "Bạn chưa nhập số điện thoại", "Phone number is required", "请 输入电话号码");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vui lòng nhập email vào ô trống để tiếp tục đăng ký!.
        /// </summary>
        public static string UserRegisterEmailEmpty {
            get {
                return StringExtended.GetString("UserRegisterEmailEmpty", "Vui lòng nhập email vào ô trống để tiếp tục đăng ký!", "Enter your email into the form to continue register please!", "请在表格中输入您的电子邮件以继续注册");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vui lòng chọn ngày sinh.
        /// </summary>
        public static string DateOfBirthRequired {
            get {
                return StringExtended.GetString("DateOfBirthRequired", "Vui lòng chọn ngày sinh", "Please choose date of birth", "请选择出生日期");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vui lòng chọn ngày sinh sớm hơn.
        /// </summary>
        public static string DateOfBirthMustBeEarlier {
            get {
                return StringExtended.GetString("DateOfBirthMustBeEarlier", "Vui lòng chọn ngày sinh sớm hơn", "Please choose earlier date of birth", "请选择较早的出生日期");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nhập số điện thoại.
        /// </summary>
        public static string RegisterPhoneHolder {
            get {
                return StringExtended.GetString("RegisterPhoneHolder", "Nhập số điện thoại", "Enter your phone number", "请输入您的电话号码");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nhập tên.
        /// </summary>
        public static string RegisterNameHolder {
            get {
                return StringExtended.GetString("RegisterNameHolder", "Nhập tên", "Enter your name", "请输入你的名字");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nhập email.
        /// </summary>
        public static string RegisterEmailHolder {
            get {
                return StringExtended.GetString("RegisterEmailHolder", "Nhập email", "Enter your email", "输入你的邮箱");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nhập địa chỉ.
        /// </summary>
        public static string RegisterAddressHolder {
            get {
                return StringExtended.GetString("RegisterAddressHolder", "Nhập địa chỉ", "Enter your address", "请输入您的地址");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vui lòng nhập tên vào ô trống để tiếp tục đăng ký!.
        /// </summary>
        public static string UserRegisterNameEmpty {
            get {
                return StringExtended.GetString("UserRegisterNameEmpty", "Vui lòng nhập tên vào ô trống để tiếp tục đăng ký!", "Enter your name into the form to continue register please!", "请在表格中输入您的姓名以继续注册");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Vui lòng nhập địa chỉ vào ô trống để tiếp tục đăng ký!.
        /// </summary>
        public static string UserRegisterAddressEmpty {
            get {
                return StringExtended.GetString("UserRegisterAddressEmpty", "Vui lòng nhập địa chỉ vào ô trống để tiếp tục đăng ký!", "Enter your address into the form to continue register please!", "请在表格中输入您的地址以继续注册");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Số điện thoại bạn nhập không đúng, xin vui lòng nhập lại.
        /// </summary>
        public static string AccountsPatternPhone {
            get {
                return StringExtended.GetString("AccountsPatternPhone", "Số điện thoại bạn nhập không đúng, xin vui lòng nhập lại", "Your phone number is invalid, please check it again", "您的电话号码无效，请重新检查");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Email bạn nhập không đúng, xin vui lòng nhập lại.
        /// </summary>
        public static string AccountsPatternEmail {
            get {
                return StringExtended.GetString("AccountsPatternEmail", "Email bạn nhập không đúng, xin vui lòng nhập lại", "Your email is invalid, please check it again.", "您的邮箱无效，请重新检查");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bạn phải đồng ý với điều khoản sử dụng trước khi đăng ký.
        /// </summary>
        public static string AccountsTermOfUsedError {
            get {
                return StringExtended.GetString("AccountsTermOfUsedError", "Bạn phải đồng ý với điều khoản sử dụng trước khi đăng ký", "You must agree to the terms of use before registering", "您必须同意条款和条件");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bằng cách ấn nút đăng kí, bạn xác nhận đã đọc và đồng ý với &lt;a&gt;&lt;b&gt;Điều khoản dịch vụ&lt;/b&gt;&lt;/a&gt; của chúng tôi.
        /// </summary>
        public static string AccountsTermOfUseHintHTML {
            get {
                return StringExtended.GetString("AccountsTermOfUseHintHTML", "Bằng cách ấn nút đăng kí, bạn xác nhận đã đọc và đồng ý với <a><b>Điều khoản dịch vụ</b></a> của chúng tôi", "By clicking the register button, you confirm that you have read and agree to our <a><b>Terms of Service</b></a>", "通过点击注册按钮，您确认您已阅读并同意我们的<a><b>服务条款</b></a>");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mã đăng ký phải là một số có 4 chữ số.
        /// </summary>
        public static string AccountsPatternVerifyCode {
            get {
                return StringExtended.GetString("AccountsPatternVerifyCode", "Mã đăng ký phải là một số có 4 chữ số", "Verification code has 4 digit numbers", "验证码有 4 位数字");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nhập mã với 4 chữ số đã gửi tới.
        /// </summary>
        public static string AccountsUserActiveStatus {
            get {
                return StringExtended.GetString("AccountsUserActiveStatus", "Nhập mã với 4 chữ số đã gửi tới", "A verification code has been sent to", "验证码已发送至输入");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bạn chưa nhận được mã?.
        /// </summary>
        public static string AccountValidateNotReceive {
            get {
                return StringExtended.GetString("AccountValidateNotReceive", "Bạn chưa nhận được mã?", "Have you received the code?", "你收到验证码了吗？");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Lịch sử đặt xe sẽ bị xóa cùng với tài khoản. Bạn có muốn xóa tài khoản này không?.
        /// </summary>
        public static string UserProfileManagerDeleteDetail {
            get {
                return StringExtended.GetString("UserProfileManagerDeleteDetail", "Lịch sử đặt xe sẽ bị xóa cùng với tài khoản. Bạn có muốn xóa tài khoản này không?", "Do you want to delete your account?", "预定记录会和账户一起删除. 您要删除您的帐户吗");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Bạn đang đặt xe, không xóa được tài khoản.
        /// </summary>
        public static string UserNotDeleteAlert {
            get {
                return StringExtended.GetString("UserNotDeleteAlert", "Bạn đang đặt xe, không xóa được tài khoản", "You could delete your account after finished booking taxi.", "您可以在出租车预定结束后删除您的账户");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mã đăng ký tài khoản đã được gửi tới số điện thoại của bạn, xin vui lòng kiểm tra tin nhắn sms.
        /// </summary>
        public static string UserRegisterMessageOne {
            get {
                return StringExtended.GetString("UserRegisterMessageOne", "Mã đăng ký tài khoản đã được gửi tới số điện thoại của bạn, xin vui lòng kiểm tra tin nhắn sms", "A verification code has been sent to your number", "验证码已发送至您的号码, , 请 查SMS 短信");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mã đăng ký tài khoản đã được gửi tới bạn qua tin nhắn SMS.
        /// </summary>
        public static string UserRegisterMessageTwo {
            get {
                return StringExtended.GetString("UserRegisterMessageTwo", "Mã đăng ký tài khoản đã được gửi tới bạn qua tin nhắn SMS", "An activation code has been sent to your number via SMS", "验证码已发送至您的号码, 请 查SMS 短信");
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Số điện thoại mà bạn đăng ký đang bị khóa, bạn vui lòng đăng ký lại sau {0}.
        /// </summary>
        public static string UserRegisterMessageThree {
            get {
                return StringExtended.GetString("UserRegisterMessageThree", "Số điện thoại mà bạn đăng ký đang bị khóa, bạn vui lòng đăng ký lại sau {0}", "Your number is temporary locked. Please try again after {0}", "您的号码被临时锁定。请在 {0} 后重试 ");
            }
        }
    }
}

#pragma warning restore 1591
