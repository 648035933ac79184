/*
 * Supplies the user-facing texts for common trip screens, loyalty points, the wallet, profile,
 * trip extras, permission prompts and delivery orders, each as a static read-only property on
 * Strings. Most localized properties pass their Vietnamese, English and Chinese wording, in that
 * order, to Core.Resources.Strings.GetDefaultString. The rest pass the same three texts to the
 * unqualified GetString, which also takes a key. The properties are expression-bodied, so the
 * lookup call runs again on every read instead of being stored once. A few properties return fixed
 * literals with no lookup, and many texts hold placeholders such as {0} that must be filled before
 * display.
 */
using Shared.Core.Resources;
using System;

namespace Shared.Business.Resources
{
    public sealed partial class Strings : StringExtended
    {
        #region Common

        /// <summary>
        /// Properties that call GetDefaultString pass only the three texts: Vietnamese first,
        /// English second, Chinese third. The call carries no language labels, only positions, so
        /// keep that order when adding entries.
        /// </summary>
        public static string CopyToClipboard => Core.Resources.Strings.GetDefaultString("Sao chép thành công", "Copy Success", "复制成功");

        public static string BillVatTitle => Core.Resources.Strings.GetDefaultString("Hóa đơn VAT", "VAT Bill", "增值税发票");

        public static string BillVatNotExit => Core.Resources.Strings.GetDefaultString("Thông tin hóa đơn không tồn tại", "Invoice information does not exist", "发票信息不存在");

        /// <summary>
        /// {0} takes the distance. For example, formatting with 3.5 gives the English text
        /// "Distance: 3.5 km". DistanceAb below is the bare form, with the same text in all three
        /// languages.
        /// </summary>
        public static string DistanceEstimate => Core.Resources.Strings.GetDefaultString("Khoảng cách: {0} km", "Distance: {0} km", "距离：{0} 公里");

        public static string DistanceAb => Core.Resources.Strings.GetDefaultString("{0} km", "{0} km", "{0} km");

        public static string RouteTripDetailInfo => Core.Resources.Strings.GetDefaultString("Không có thông tin lộ trình cho chuyến đi này.", "Don't have route infomation available for this trip.", "此行程没有可用的路线信息");

        public static string RouteTripNoVehiclePlate => Core.Resources.Strings.GetDefaultString("Địa điểm này chưa cấu hình loại xe nào để sử dụng.", "This location has not configured any vehicles to use.", "此位置尚未配置任何要使用的车辆");

        public static string RouteTripNoAddressAndRegion => Core.Resources.Strings.GetDefaultString("Không lấy được thông tin tuyến, vùng và địa chỉ.", "Unable to get route, area and address information.", "无法获取路线、区域和地址信息");

        public static string RouteNotifyContent => Core.Resources.Strings.GetDefaultString("Xe taxi thanh toán theo tiền đồng hồ", "Taxis pay according to the meter", "出租车按计价器收费");

        /// <summary>
        /// ErrorSameRoute is the message for a pickup that matches the destination.
        /// FirstDestinationIsTheSameAsStartPoint is for a first stop that matches the start, and
        /// ErrorSameRoute2 is for destinations that match each other. Pick the one for the pair of
        /// addresses that collided.
        /// </summary>
        public static string ErrorSameRoute => Core.Resources.Strings.GetDefaultString("Địa chỉ đón và địa chỉ đến đang trùng nhau, quý khách vui lòng kiểm tra lại.", "Your departure address and destination address are the same. Please check again.", "您的出发地址和目的地地址相同，请再次检查");

        public static string FirstDestinationIsTheSameAsStartPoint => Core.Resources.Strings.GetDefaultString("Điểm đến thứ nhất trùng điểm đi", "The first destination is the same as the start point", "第一个目的地是同一个点");

        public static string ErrorSameRoute2 => Core.Resources.Strings.GetDefaultString("Địa chỉ đến đang trùng nhau, quý khách vui lòng kiểm tra lại.", "Your destination address are the same. Please check again.", "你的目的地地址是一样的，请再次检查");

        public static string NotificationDetailNotBooking => Core.Resources.Strings.GetDefaultString("Không lấy được thông tin chi tiết cuốc khách", "Can't get customer details", "无法获取行程详细信息");

        /// <summary>
        /// The three-day limit is written into each language's literal text rather than supplied
        /// through a placeholder. Changing the limit means editing all three strings.
        /// </summary>
        public static string NotificationDetailOldBooking => Core.Resources.Strings.GetDefaultString("Cuốc khách này được thực hiện hơn 3 ngày, làm ơn hãy vào lịch sử cuốc khách để kiểm tra lại", "This trip has been done for more than 3 days, please go to the history of the passenger to check again", "此行程已完成3天以上，请到旅客历史记录再查");

        public static string NotificationDetailTitle => Core.Resources.Strings.GetDefaultString("Chi tiết cuốc khách", "Customer details", "客户详情");

        public static string BookScheduleHeader => Core.Resources.Strings.GetDefaultString("Chọn thời gian đón", "Select time", "选择时间");

        public static string BookingSchedule => Core.Resources.Strings.GetDefaultString("Có lịch đặt", "Scheduled", "预约已安排");

        /// <summary>
        /// {0} receives the reservation text. With the English value "Reserve - {0}" and an
        /// argument of 08:30, the result is "Reserve - 08:30".
        /// </summary>
        public static string BookingScheduleReserve => Core.Resources.Strings.GetDefaultString("Đặt trước - {0}", "Reserve - {0}", "保留 - {0}");

        public static string AcceptBtn => Core.Resources.Strings.GetDefaultString("Đồng ý", "OK", "同意");

        /// <summary>
        /// This entry goes through GetString with a key, unlike most of its neighbours. Every key
        /// handed to GetString in this file repeats the property's own name exactly, so keep the
        /// two identical when adding or renaming an entry.
        /// </summary>
        public static string BookScheduleCancelSuccess => GetString("BookScheduleCancelSuccess", "Lịch hẹn đã được hủy thành công", "Your scheduled was successfully canceled", "您的预定已成功取消");

        /// <summary>
        /// Needs two format arguments, {0} then {1}, placed as "Driver: {0} - {1}". The next
        /// property holds the alternative wording with no placeholders.
        /// </summary>
        public static string DriverInfoBookSchedule => Core.Resources.Strings.GetDefaultString("Lái xe: {0} - {1}", "Driver: {0} - {1}", "司机: {0} – {1}");

        public static string DriverInfoBookScheduleNotExist => Core.Resources.Strings.GetDefaultString("Đang tìm lái xe", "Finding driver", "找司机");

        public static string NoteSchedule => Core.Resources.Strings.GetDefaultString("Ghi chú: {0}", "Note: {0}", "备注: {0}");

        /// <summary>
        /// The English text ends in a space, so a value appended right after it stays separated.
        /// The Vietnamese and Chinese texts have no trailing space.
        /// </summary>
        public static string BookScheduleTimeAt => Core.Resources.Strings.GetDefaultString("Bạn có chuyến đi lúc", "You have trip at ", "你有行程");

        /// <summary>
        /// Phrased as a yes/no question about cancelling. Its key argument again equals the
        /// property name.
        /// </summary>
        public static string BookedScheduleCancel => GetString("BookedScheduleCancel", "Bạn có muốn hủy lịch hẹn đã đặt không?", "Do you want to cancel your trip?", "你想取消你的行程吗？");

        #endregion

        #region Point

        /// <summary>
        /// This is the first of three variants of the same label. BonusPoints ends with a colon and
        /// a space for direct concatenation with a value, and BonusPoints2 is the bare heading.
        /// BonusPoint embeds the value through {0}, so 120 gives "Bonus points: 120".
        /// </summary>
        public static string BonusPoints => GetString("BonusPoints", "Điểm tích lũy: ", "Bonus points: ", "奖励积分: ");

        public static string BonusPoints2 => GetString("BonusPoints2", "Điểm tích lũy", "Bonus points", "奖励积分");

        public static string BonusPoint => GetString("BonusPoint", "Điểm tích lũy: {0}", "Bonus points: {0}", "奖励积分: {0}");

        /// <summary>
        /// {0} is the total. Formatting with 350 yields "Total points: 350" in English.
        /// </summary>
        public static string TotalPoint => GetString("TotalPoint", "Tổng điểm: {0}", "Total points: {0}", "总分: {0}");

        public static string BonusPointDetail => GetString("BonusPointDetail", "Chi tiết điểm tích lũy", "Bonus points detail", "奖励积分细节");

        public static string ExchangePointTitle => GetString("ExchangePointTitle", "Đổi điểm", "Exchange", "交换点");

        public static string HistoryPointTitle => GetString("HistoryPointTitle", "Lịch sử", "History", "点历史");

        /// <summary>
        /// PointToMoneyTitle shares its Vietnamese and English wording with ExchangePointTitle, but
        /// it is a separate entry with its own key. Editing one leaves the other unchanged.
        /// </summary>
        public static string PointToMoneyTitle => GetString("PointToMoneyTitle", "Đổi điểm", "Exchange", "换点");

        public static string GainPoint => GetString("GainPoint", "Tăng điểm", "Gain points", "获得积分");

        public static string ExchangePointToMoneyTitle => Core.Resources.Strings.GetDefaultString("Đổi điểm ra cước", "Exchange points for charges", "以积分换收费");

        /// <summary>
        /// Lowercase and without a number, so it reads as a unit word written after a point count,
        /// as in "200 point".
        /// </summary>
        public static string ExchangePoint => Core.Resources.Strings.GetDefaultString("điểm", "point", "点");

        public static string ExchangePointHistory => Core.Resources.Strings.GetDefaultString("Lịch sử đổi điểm", "Exchange point history", "兑换点历史");

        public static string ExchangePointSelect => Core.Resources.Strings.GetDefaultString("Tùy chọn số điểm", "Optional score", "可选择的积分");

        /// <summary>
        /// Describes choosing points with a slider or by typing an amount. The limits behind the
        /// two error messages below are not encoded here; only their wording is.
        /// </summary>
        public static string ExchangePointHelp => Core.Resources.Strings.GetDefaultString("Sử dụng thanh trượt để chọn điểm đổi hoặc nhập số lượng ưu đãi muốn quy đổi", "Use the slider bar to select your redemption points or enter the number of offers you want to redeem", "使用滑动条选择您的兑换积分或输入您想要兑换的优惠数量");

        public static string PointNumber => Core.Resources.Strings.GetDefaultString("Số điểm", "Points", "点数");

        public static string MoneyNumber => Core.Resources.Strings.GetDefaultString("Số tiền", "Moneys", "金钱");

        /// <summary>
        /// ExchangePointError reports a balance below the requested points, ExchangePointMinError a
        /// request below the minimum, and ExchangePointSuccess a completed conversion. None of them
        /// carries a placeholder, so no amounts appear in these messages.
        /// </summary>
        public static string ExchangePointError => Core.Resources.Strings.GetDefaultString("Số điểm của bạn nhỏ hơn số điểm cần quy đổi.", "Your points is less than the number of points to be converted.", "您的积分数少于要转换的积分数");

        public static string ExchangePointMinError => Core.Resources.Strings.GetDefaultString("Chưa đạt số điểm tối thiểu.", "Not yet reached the minimum score.", "尚未达到最低分数");

        public static string ExchangePointSuccess => Core.Resources.Strings.GetDefaultString("Quy đổi điểm ra cước thành công.", "Points are converted successfully.", "积分转换成功");

        #endregion

        #region Wallet

        /// <summary>
        /// The amount-selection and amount-entry titles state VND inside their own text. The
        /// currency is therefore fixed in each language's wording rather than passed in.
        /// </summary>
        public static string WalletRechargeChooseMoneyTitle => Core.Resources.Strings.GetDefaultString("Chọn số tiền muốn nạp (VNĐ)", "Select the amount you want to deposit (VND)", "选择您要存入的金额（VND）");

        public static string WalletRechargeChooseBankTitle => Core.Resources.Strings.GetDefaultString("Nạp tiền qua ngân hàng", "Recharge via bank", "通过银行充值");

        public static string WalletRechargeInstruction => Core.Resources.Strings.GetDefaultString("Hướng dẫn nạp tiền", "Wallet recharge instruction", "钱包充值说明");

        public static string WalletRechargeChooseBankDescription => Core.Resources.Strings.GetDefaultString("Chọn vào đây để xem chi tiết", "Click here for details", "点击此处了解详情");

        public static string WalletRechargeInputMoneyTitle => Core.Resources.Strings.GetDefaultString("Nhập số tiền muốn nạp (VNĐ)", "Enter the amount you want to deposit (VND)", "选择您要存入的金额（VND）");

        public static string TransferMoneyChooseMoneyTitle => Core.Resources.Strings.GetDefaultString("Chọn số tiền muốn chuyển (VNĐ)", "Select the amount you want to transfer (VND)", "输入您要转账的金额（VND）");

        public static string TransferMoneyInputMoneyTitle => Core.Resources.Strings.GetDefaultString("Nhập số tiền muốn chuyển (VNĐ)", "Enter the amount you want to transfer (VND)", "选择您要存入的金额（VND）");

        public static string WalletRechargeSelectedMoneySubtitle => Core.Resources.Strings.GetDefaultString("Số tiền muốn nạp (VNĐ)", "The amount you want to top up (VND)", "您要充值的金额 (VND)");

        /// <summary>
        /// A plain literal with no lookup, so it is identical in every language. It needs two
        /// format arguments; for example, 50000 and 1 give ViTien_50000_1.png.
        /// </summary>
        public static string WalletRechargeImageFilename => "ViTien_{0}_{1}.png";

        /// <summary>
        /// {0} is the minimum amount. Formatting with 10000 gives "Please enter a minimum amount of
        /// 10000 VND or more" in English.
        /// </summary>
        public static string WalletRechargeDialogConfirmRequired => Core.Resources.Strings.GetDefaultString("Vui lòng nhập số tiền tối thiểu là {0} VND trở lên", "Please enter a minimum amount of {0} VND or more", "请输入至少 {0} VND 或更多的金额");

        public static string WalletNotMoney => Core.Resources.Strings.GetDefaultString("Yêu cầu nhập đúng định dạng tiền thanh toán", "Required to enter the correct payment format", "需要输入正确的付款格式");

        public static string QrpayTitle => Core.Resources.Strings.GetDefaultString("Thanh toán QRPay", "Payment QRPay", "支付 二维码");

        public static string TapToZoom => Core.Resources.Strings.GetDefaultString("Chạm để phóng to", "TapToZoom", "点击缩放");

        public static string SWalletTypeNotSupport => Core.Resources.Strings.GetDefaultString("Hệ thống chưa hỗ trợ QrCode", "The system does not support QrCode", "系统不支持二维码");

        public static string SNoConnectedServer => Core.Resources.Strings.GetDefaultString("Thiết bị mất kết nối với server", "Device lost connection to server", "设备与服务器的连接丢失");

        /// <summary>
        /// Only states the rounding; this property performs none. The 1000 figure sits inside all
        /// three literals, so changing it means editing each text.
        /// </summary>
        public static string WalletMultiples1000VndConvert => Core.Resources.Strings.GetDefaultString("Số tiền được làm tròn theo bội số 1000 VND", "Amount rounded to multiples of 1000 VND", "金额四舍五入为 1000 越南盾的倍数");

        public static string OperatorFeeDetailSaveImage => Core.Resources.Strings.GetDefaultString("Lưu ảnh", "Save Image", "保存图片");

        /// <summary>
        /// {0} receives the saved location. OperatorFeeDetailSaveImageFail below has no
        /// placeholder, so its message carries no location or reason.
        /// </summary>
        public static string OperatorFeeDetailSaveImageSuccess => Core.Resources.Strings.GetDefaultString("Lưu tại: {0}", "Saved at: {0}", "保存于：{0}");

        public static string OperatorFeeDetailSaveImageFail => Core.Resources.Strings.GetDefaultString("Lưu ảnh không thành công", "Image saving failed", "图片保存失败");

        #endregion

        #region Profile

        public static string HistoryBonusPointEmpty => GetString("HistoryBonusPointEmpty", "Bạn chưa có điểm tích lũy.", "You do not have any bonus point.", "你没有任何奖励积分");

        /// <summary>
        /// All three texts passed are the same five asterisks, and there is no placeholder for a
        /// value.
        /// </summary>
        public static string Password => GetString("Password", "*****", "*****", "*****");

        public static string QuickBooking => GetString("QuickBooking", "Gọi xe nhanh", "Quick Booking", "快速预订");

        public static string ExtraBookingDetail => GetString("ExtraBookingDetail", "Chi tiết đặt xe", "Booking detail", "预订详情");

        #endregion

        #region Extra

        /// <summary>
        /// KgFormat and Kg are fixed literals, not localized, so the unit stays Kg in every
        /// language. KgFormat needs one argument; for example, 2.5 gives "2.5 Kg".
        /// </summary>
        public static string KgFormat => "{0} Kg";

        public static string Kg => "Kg";

        public static string CompanySpecificPromoCodes => Core.Resources.Strings.GetDefaultString("Mã khuyến mãi riêng theo công ty", "Company-specific promo codes", "公司特定促销代码");

        public static string RequestReEstimateTravelFee => Core.Resources.Strings.GetDefaultString("Yêu cầu ước lượng lại cước di chuyển", "Request a re-estimate of the travel fee", "请求重新估算旅行费用");

        public static string VehicleNotExist => Core.Resources.Strings.GetDefaultString("Danh sách xe không tồn tại", "Vehicles not exist", "车辆列表不存在");

        /// <summary>
        /// Covers a different case from VehicleNotExist: the vehicle list comes up empty when
        /// checked against the wallet amount, rather than not existing at all.
        /// </summary>
        public static string VehicleNotExistNotWallet => Core.Resources.Strings.GetDefaultString("Không có xe nào khi kiểm tra số tiền trong ví", "No car when checking the amount in the wallet", "查钱包金额时没有车");

        /// <summary>
        /// FriendlyApp through OtherIssue form two groups of short labels: three praise reasons
        /// plus Other, then three problem reasons plus OtherIssue. None of them takes arguments.
        /// </summary>
        public static string FriendlyApp => Core.Resources.Strings.GetDefaultString("App thân thiện", "Friendly App", "友好的應用程序");

        public static string AttentiveServiceDriver => Core.Resources.Strings.GetDefaultString("Lái xe phục vụ chu đáo", "Attentive service driver", "細心的服務司機");

        public static string GoodUtilityOnCar => Core.Resources.Strings.GetDefaultString("Tiện ích trên xe tốt", "Good utility on the car", "在車上很好用");

        public static string Other => Core.Resources.Strings.GetDefaultString("Khác", "Other", "其他");

        public static string IssueWithApp => Core.Resources.Strings.GetDefaultString("Vấn đề về app", "Issue with app", "應用程序問題");

        public static string IssueWithDriver => Core.Resources.Strings.GetDefaultString("Vấn đề về hành vi của lái xe", "Issue with driver behaviors", "驅動程序問題");

        public static string IssueWithCar => Core.Resources.Strings.GetDefaultString("Vấn đề về xe", "Issue with car", "汽車的問題");

        public static string OtherIssue => Core.Resources.Strings.GetDefaultString("Vấn đề khác", "Other issue", "其他問題");

        /// <summary>
        /// Five rating words ordered from best to worst, Perfect, Good, Fine, NotGood and Bad. Any
        /// mapping from a score onto them depends on keeping that order in mind.
        /// </summary>
        public static string Perfect => Core.Resources.Strings.GetDefaultString("Hoàn hảo", "Perfect", "完美的");

        public static string Good => Core.Resources.Strings.GetDefaultString("Tốt", "Good", "好的");

        public static string Fine => Core.Resources.Strings.GetDefaultString("Ổn", "Fine", "美好的");

        public static string NotGood => Core.Resources.Strings.GetDefaultString("Chưa tốt", "Not good", "不好");

        public static string Bad => Core.Resources.Strings.GetDefaultString("Tệ", "Bad", "壞的");

        public static string HistoryFilterTitle => Core.Resources.Strings.GetDefaultString("Lọc lịch sử đặt cuốc", "History Filter", "历史过滤器");

        public static string FilterList => Core.Resources.Strings.GetDefaultString("Lọc danh sách", "Filter list", "过滤器列表");

        public static string ShowAll => Core.Resources.Strings.GetDefaultString("Tất cả", "All", "全部");

        /// <summary>
        /// TripInProgress, CanceledTrip, CompletedTrip and FinishedTrip are display labels under
        /// the TripStatus heading. They are texts only and hold no status values.
        /// </summary>
        public static string TripStatus => Core.Resources.Strings.GetDefaultString("Trạng thái chuyến", "Trip status", "行程状态");

        public static string TripInProgress => Core.Resources.Strings.GetDefaultString("Đang diễn ra", "In progress", "進行中");

        public static string CanceledTrip => Core.Resources.Strings.GetDefaultString("Bị hủy", "Canceled", "取消");

        public static string CompletedTrip => Core.Resources.Strings.GetDefaultString("Đã hoàn thành", "Completed", "完成");

        public static string FinishedTrip => Core.Resources.Strings.GetDefaultString("Đã kết thúc", "Finished", "完成");

        public static string FromDate => Core.Resources.Strings.GetDefaultString("Từ ngày", "From date", "从日期");

        public static string ToDate => Core.Resources.Strings.GetDefaultString("Đến ngày", "To date", "迄今为止");

        /// <summary>
        /// Ends with a colon in Vietnamese and English so a date range can follow. FromDate and
        /// ToDate label the two ends of that range.
        /// </summary>
        public static string FilterByDate => Core.Resources.Strings.GetDefaultString("Lọc theo ngày:", "Filter by date:", "按日期筛选");

        public static string PassengerPhoneNumber => Core.Resources.Strings.GetDefaultString("SĐT người đi", "Passenger phone number", "乘客电话号码");

        public static string PayWithCard => Core.Resources.Strings.GetDefaultString("Thanh toán qua thẻ", "Pay with card", "刷卡支付");

        /// <summary>
        /// This and the next entry name a specific card brand inside the literal texts. The brand
        /// word is fixed in each language, so renaming it means editing every text.
        /// </summary>
        public static string PayWithCardG7 => Core.Resources.Strings.GetDefaultString("Thanh toán bằng thẻ DORMEVO taxi", "Pay with DORMEVO card", "使用G7卡支付");

        public static string PaymentMethodCardG7 => Core.Resources.Strings.GetDefaultString("Thẻ thanh toán DORMEVO Taxi", "DORMEVO Taxi payment card", "G7出租车支付卡");

        public static string BookForOther => Core.Resources.Strings.GetDefaultString("Đặt hộ", "Book other", "预订其他");

        /// <summary>
        /// PayWithCardLabel and CustomerPay start lowercase and end with a question mark, so they
        /// read as the tail of a question placed after other text.
        /// </summary>
        public static string PayWithCardLabel => Core.Resources.Strings.GetDefaultString("thanh toán qua thẻ?", "pay with card?", "刷卡付款？");

        public static string CustomerPay => Core.Resources.Strings.GetDefaultString("khách tự thanh toán?", "customer pay?", "客户付款？");

        #endregion

        #region Permissions

        /// <summary>
        /// The title states why location access matters, and PermissionSettings gives the full
        /// explanation. AllowBtn and PermissionCancelBtn are the two answers; by its wording, the
        /// cancel answer leads to typing a location by hand.
        /// </summary>
        public static string PermissionSettingTitle => Core.Resources.Strings.GetDefaultString("Việc cho phép truy cập vị trí rất quan trọng", "Permission to access location is very important", "访问位置的权限非常重要");

        public static string AccessPhotoPermissionSettingTitle => Core.Resources.Strings.GetDefaultString("Bạn cần cho phép truy cập ảnh để dùng chức năng này", "You need permission to access photos to use this function", "您需要访问照片的权限才能使用此功能");

        /// <summary>
        /// The backslash-quote escapes put literal double quotes around the storage permission name
        /// in each language.
        /// </summary>
        public static string AccessStoragePermissionSettingTitle => Core.Resources.Strings.GetDefaultString("Bạn cần cho phép truy cập quyền \"Bộ nhớ\" để có thể sử dụng chức năng này", "You need to allow \"Storage\" access to be able to use this function", "您需要允许\"存储\"访问才能使用此功能");

        /// <summary>
        /// Uses \n line breaks and leading dashes so the three purposes appear on separate lines.
        /// The layout is repeated in each language, so edits must keep the breaks in all three.
        /// </summary>
        public static string PermissionSettings => Core.Resources.Strings.GetDefaultString("Ứng dụng của chúng tôi lấy vị trí để thực hiện một số chức năng sau:\n - Tìm tài xe nhanh chóng và chính xác.\n - Tính toán lộ trình và dự kiến giá cước chuyến đi.\n - Lưu lại lịch sử để phản hồi hoặc tìm đồ thất lạc.\n\nBạn cho phép sử dụng vị trí của bạn cho việc đặt xe không?. Nếu không cho phép làm ơn hãy nhập vị trí đặt xe.", "Our application takes location to perform some of the following functions:\n - Find drivers quickly and accurately.\n - Calculate route and estimated trip fare.\n - Save history for feedback or find lost items.\n\nDo you allow your location to be used for car bookings?. If not, please enter the booking location.", "我们的应用程序需要执行以下一些功能:\n - 快速准确地找到司机.\n - 计算路线和估计行程费用.\n - 保存历史反馈或查找丢失的物品.\n\n您是否允许将您的位置用于汽车预订?. 如果没有，请输入预订地点.");

        public static string AllowBtn => Core.Resources.Strings.GetDefaultString("Cho phép", "Allow", "允许");

        public static string PermissionCancelBtn => Core.Resources.Strings.GetDefaultString("Nhập vị trí", "Enter location", "输入位置");

        /// <summary>
        /// The message for refused location access, asking for manual entry.
        /// PermissionEnterLocationTitle below titles the place that was chosen.
        /// </summary>
        public static string EnterLocationAlert => Core.Resources.Strings.GetDefaultString("Bạn không cho phép sử dụng quyền vị trí, yêu cầu nhập vị trí để tiếp tục sử dụng.", "You do not allow the use of location permissions, require location input to continue using", "您不允许使用位置权限，需要输入位置才能继续使用");

        public static string PermissionEnterLocationTitle => Core.Resources.Strings.GetDefaultString("Địa chị bạn đã chọn", "The place you have chosen", "你选择的地方");

        public static string ContactListReadRequest => Core.Resources.Strings.GetDefaultString("Vui lòng cấp quyền truy cập danh bạ", "Please grant permission to access contacts", "请授予访问联系人的权限");

        public static string Settings => Core.Resources.Strings.GetDefaultString("Cài đặt", "Settings", "设置");
        #endregion

        #region Delivery

        /// <summary>
        /// Delivery entries mostly use keyed GetString, with some GetDefaultString calls mixed in.
        /// Check which call an entry uses before changing its text.
        /// </summary>
        public static string DeliveryButton => GetString("DeliveryButton", "Giao hàng", "Delivery", "交货");

        public static string NoServiceTypeToOrder => GetString("NoServiceTypeToOrder", "Không tồn tại loại dịch vụ để tạo đơn hàng", "There is no service type to create an order", "没有创建订单的服务类型");

        public static string ConfirmOrderTitle => GetString("ConfirmOrderTitle", "Thông tin đơn hàng", "Information Order", "订单信息");

        public static string ConfirmOrderRecvTitle => GetString("ConfirmOrderRecvTitle", "Thông tin người nhận", "Information Order", "收货人 信息");

        public static string ConfirmOrderRecvFullNameHolder => GetString("ConfirmOrderRecvFullNameHolder", "Họ tên", "Full Name", "名字");

        public static string ConfirmOrderRecvPhoneHolder => GetString("ConfirmOrderRecvPhoneHolder", "Số điện thoại", "Phone", "电话");

        public static string ConfirmOrderRecvApartmentNumberHolder => GetString("ConfirmOrderRecvApartmentNumberHolder", "Thêm số tầng hoặc số căn hộ", "Add number of floors or number", "添加楼层数或者门牌号");

        public static string ConfirmOrderRecvDriverNoteHolder => GetString("ConfirmOrderRecvDriverNoteHolder", "Ghi chú cho tài xế", "Notes to the driver", "备注给司机");

        public static string ConfirmOrderRecvGoodsTypeHolder => GetString("ConfirmOrderRecvGoodsTypeHolder", "Loại hàng hóa", "Commodities", "商品");

        /// <summary>
        /// Unlike the surrounding keyed entries, this one calls GetDefaultString and so has no key.
        /// </summary>
        public static string ConfirmOrderRecvWeightHolder => Core.Resources.Strings.GetDefaultString("Nhập trọng lượng", "Input Weight", "输入权重");

        /// <summary>
        /// {0} is the limit and {1} its unit. With 1 and Kg, the English text gives "Do not enter a
        /// value less than 1Kg". NumberMaxAlert below takes the same two arguments.
        /// </summary>
        public static string NumberMinAlert => Core.Resources.Strings.GetDefaultString("Không được nhập giá trị nhỏ hơn {0} {1}", "Do not enter a value less than {0}{1}", "请勿输入小于 {0}{1} 的值");

        public static string NumberMaxAlert => Core.Resources.Strings.GetDefaultString("Không được nhập giá trị lớn hơn {0} {1}", "Do not enter a value greater than {0}{1}", "请勿输入大于 {0}{1} 的值");

        /// <summary>
        /// Needs four arguments in two pairs: the lower value and its unit, then the upper value
        /// and its unit. For example, 1, Kg, 50, Kg gives "Input value must be greater than 1Kg and
        /// less than 50Kg".
        /// </summary>
        public static string NumberMinMaxAlert => Core.Resources.Strings.GetDefaultString("Giá trị nhập phải lớn hơn {0}{1} và nhỏ hơn {2}{3}", "Input value must be greater than {0}{1} and less than {2}{3}", "输入值必须大于 {0}{1} 且小于 {2}{3}");

        public static string AlertNote => Core.Resources.Strings.GetDefaultString("Chú ý", "Attention", "注意");


        public static string ConfirmOrderRecvGoodsNoteHolder => GetString("ConfirmOrderRecvGoodsNoteHolder", "Ghi chú hàng hoá", "Goods Note", "货物说明");

        /// <summary>
        /// ConfirmOrderRecvTempMoney names the collected amount, ConfirmOrderRecvTempMoneyFee the
        /// fee for collecting it, and ConfirmOrderRecvTempMoneyFeeInput the field for entering that
        /// fee. Each has its own key.
        /// </summary>
        public static string ConfirmOrderRecvTempMoney => GetString("ConfirmOrderRecvTempMoney", "Tiền thu hộ (COD)", "Collected money", "到达后支付");

        public static string ConfirmOrderRecvTempMoneyFeeInput => GetString("ConfirmOrderRecvTempMoneyFeeInput", "Nhập phí thu hộ", "Input collected fee", "到达后支付费用");

        public static string ConfirmOrderRecvTempMoneyFee => GetString("ConfirmOrderRecvTempMoneyFee", "Phí thu hộ (COD)", "Collected Fee", "到达后支付费用");

        /// <summary>
        /// The sample amount is written into all three literals with dot grouping and no
        /// placeholder, so it stays the same whatever is entered.
        /// </summary>
        public static string ConfirmOrderRecvTempMoneyHolder => GetString("ConfirmOrderRecvTempMoneyHolder", "Số tiền 1.000.000đ", "Amount 1.000.000đ", "金额 1.000.000đ");

        public static string ConfirmOrderRecvServiceType => GetString("ConfirmOrderRecvServiceType", "Loại dịch vụ", "Service Type", "服务类型");

        public static string ConfirmOrderRecvGoodsMoney => GetString("ConfirmOrderRecvGoodsMoney", "Giá trị đơn hàng", "Price", "价格");

        public static string ConfirmOrderRecvGoodsMoneyInput => GetString("ConfirmOrderRecvGoodsMoneyInput", "Nhập giá trị đơn hàng", "Input goods value", "输入商品价值");

        public static string ConfirmOrderRecvPaymentMethod => GetString("ConfirmOrderRecvPaymentMethod", "Phương thức thanh toán", "Payment Method", "付款方式");

        public static string ConfirmOrderPromotion => Core.Resources.Strings.GetDefaultString("Khuyến mãi", "Promotion", "优惠");

        public static string PromotionInfo => GetString("PromotionInfo", "Thông tin khuyến mãi", "Promotion info", "促销信息");

        /// <summary>
        /// Takes two arguments: {0} is the percentage and {1} the value shown in parentheses. For
        /// example, 10 and 20000 give "10%(20000)".
        /// </summary>
        public static string ConfirmOrderPromotionValue => Core.Resources.Strings.GetDefaultString("{0}%({1})", "{0}%({1})", "{0}%({1})");

        /// <summary>
        /// Takes one argument; for example, 15 gives "15%". The text is identical in every
        /// language.
        /// </summary>
        public static string Percent => Core.Resources.Strings.GetDefaultString("{0}%", "{0}%", "{0}%");


        public static string ConfirmOrderRecvTotalMoney => GetString("ConfirmOrderRecvTotalMoney", "Tổng cộng", "Total Price", "总价");


        /// <summary>
        /// DeliveryFromAddressHolder is the prompt for the pickup point, and
        /// DeliveryToAddressHolder the prompt for the delivery point.
        /// </summary>
        public static string DeliveryFromAddressHolder => GetString("DeliveryFromAddressHolder", "Chọn vị trí nhận hàng", "Choose a recieved location", "选择接收位置");

        public static string DeliveryToAddressHolder => GetString("DeliveryToAddressHolder", "Chọn vị trí giao hàng", "Choose a delivery location", "选择送货地点");

        /// <summary>
        /// DeliveryValidFullName and DeliveryValidPhone are messages only. They hold no rule for
        /// what counts as a correct name or phone number.
        /// </summary>
        public static string DeliveryValidFullName => Core.Resources.Strings.GetDefaultString("Yêu cầu nhập tên đầy đủ của người nhận hàng", "Please enter the correct full name of the consignee", "请输入正确的收货人全名");

        public static string DeliveryValidPhone => Core.Resources.Strings.GetDefaultString("Yêu cầu nhập đúng số điện thoại người nhận hàng", "Please enter the correct phone number of the consignee", "请输入正确的收货人电话");
        #endregion
    }
}
