/*
 * Supplies the app's user-facing texts as static read-only properties. Each property carries a
 * Vietnamese, an English and a Simplified Chinese version of one message and hands them to a
 * lookup inherited from StringExtended. Most properties call GetString with nameof of the property
 * as the key, many call GetDefaultString with only the three texts, and one calls
 * GetLanguageString. Every property is expression-bodied, so its lookup runs again on each read
 * and this file keeps no result. Some texts hold {0} or {1} placeholders, <br> markers or an
 * [AppName] token, which stay in the text for the caller to handle.
 */
using Shared.Core.Resources;

namespace Shared.Business.Resources
{
    public sealed partial class Strings : StringExtended
    {
        #region [For app]
        /// <summary>
        /// The named arguments vn, en and zhHans label each text. The positional calls further down
        /// list their texts in the same order: Vietnamese, English, then Chinese.
        /// </summary>
        public static string RatingContent5 => GetString(nameof(RatingContent5), vn: "Bạn hài lòng nhất về dịch vụ nào?", en: "Which service are you most satisfied with?", zhHans: "您對哪項服務最滿意？");

        /// <summary>
        /// nameof(RatingYourname) becomes the literal "RatingYourname" at compile time. Renaming
        /// the property therefore also changes the key handed to GetString.
        /// </summary>
        public static string RatingYourname => GetString(nameof(RatingYourname), vn: "Tên của bạn", en: "Full name", zhHans: "用户名");

        public static string RatingType => GetString(nameof(RatingType), vn: "Loại đánh giá", en: "Quality type", zhHans: "质量类型");

        public static string RatingContentNote => GetString(nameof(RatingContentNote), vn: "Thông tin góp ý thêm", en: "Additional information", zhHans: "附加信息");

        /// <summary>
        /// These are captions for the two rating buttons. Because the property is re-evaluated on
        /// every read, a caption read again later goes through the lookup again rather than reusing
        /// an earlier result.
        /// </summary>
        public static string RatingBtnDismiss => GetString(nameof(RatingBtnDismiss), vn: "Bỏ qua", en: "Dismiss", zhHans: "放弃");

        public static string RatingBtnSend => GetString(nameof(RatingBtnSend), vn: "Gửi", en: "Send", zhHans: "发送");

        #endregion

        #region Promotion code

        public static string DiscountFirstInstall => GetString(nameof(DiscountFirstInstall), "Khuyến mại cài App mới", "Khuyến mại cài App mới", "新装APP促销");

        /// <summary>
        /// The call is only wrapped onto a second line. It behaves like the one-line GetString
        /// properties around it.
        /// </summary>
        public static string DiscountEnable =>
            GetString(nameof(DiscountEnable), "Khả dụng", "Enable", "启用");

        public static string DiscountDisable => GetString(nameof(DiscountDisable), "Không khả dụng", "Disable", "禁用");

        /// <summary>
        /// This text states that a code can be used once. DiscountRemainTime below covers codes
        /// that report a remaining usage count instead.
        /// </summary>
        public static string DiscountWarnOnce => GetString(nameof(DiscountWarnOnce), "Lưu ý: mã khuyến mại chỉ được sử dụng một lần duy nhất", "Note: Promotional code is only used one time", "注意: 促销代码仅使用一次");

        /// <summary>
        /// There is no {0} placeholder here; the text ends in ": ". A count placed after it reads,
        /// for example, "Note: The current usage count is: 3".
        /// </summary>
        public static string DiscountRemainTime => GetString(nameof(DiscountRemainTime), "Lưu ý: số lần sử dụng hiện tại còn: ", "Note: The current usage count is: ", "注意: 当前使用次数为: ");

        /// <summary>
        /// Only the Vietnamese and English texts are passed here. The third argument is left to
        /// whatever the GetString overload provides.
        /// </summary>
        public static string DiscountEmptyNews => GetString(nameof(DiscountEmptyNews), "Hiện tại không có tin khuyến mại nào!", "No promotional program at the moment!");

        public static string DiscountEmptyCodes => GetString(nameof(DiscountEmptyCodes), "Hiện tại không có mã khuyến mại nào!", "No promotional code at the moment!", "目前没有促销计划");

        /// <summary>
        /// This is a progress message shown while a promotional code is being checked.
        /// RemovePromotion is the matching message for cancelling a code.
        /// </summary>
        public static string CheckingPromotion =>
            GetString(nameof(CheckingPromotion), "Đang kiểm tra mã khuyến mại", "Checking promotional codes", "检查促销代码");

        /// <summary>
        /// GetDefaultString gets no key name, only the three texts. Renaming this property changes
        /// nothing that reaches the lookup, unlike renaming a GetString property.
        /// </summary>
        public static string CheckingDataValidateBeforeBooking =>
            GetDefaultString("Kiểm tra dữ liệu trước khi đặt xe", "Check data before booking", "预订前检查数据");

        public static string RemovePromotion =>
            GetString(nameof(RemovePromotion), "Đang hủy mã khuyến mãi", "Cancel promotional codes", "取消 促销代码");

        public static string DiscountRequireCode => GetString(nameof(DiscountRequireCode), "Bạn vui lòng nhập mã khuyến mại", "Please, enter code", "请输入代码");
        #endregion

        public static string VsdTitle => GetString(nameof(VsdTitle), "Chọn loại xe", "Car type selection", "车型选择");

        /// <summary>
        /// It uses the same three texts as VsdTitle, but a different key name is passed to
        /// GetString.
        /// </summary>
        public static string SelectVehicleTitle => GetString(nameof(SelectVehicleTitle), "Chọn loại xe", "Car type selection", "车型选择");

        public static string VsdSelectCarDescription => GetString(nameof(VsdSelectCarDescription), "Hãy chọn loại xe và giá cước phù hợp!", "Please select the vehicle with suitable charges!", "请选择收费合适的车辆!");

        public static string SelectCarType => GetString(nameof(SelectCarType), "Làm ơn hãy chọn loại xe!", "Please select the vehicle!", "请选择车辆!");

        /// <summary>
        /// The [AppName] token is kept literally in all three versions. Nothing in this file
        /// replaces it with a real name.
        /// </summary>
        public static string SyncDataFail => GetString(nameof(SyncDataFail), "Hiện tại, việc đặt xe qua app đang tạm thời gián đoạn, quý khách vui lòng gọi điện trực tiếp đến [AppName] để yêu cầu xe", "Currently, the car booking through the app is temporarily interrupted, please call the [AppName] directly to request the car", "目前APP订车暂时中断，请直接致电[AppName]取车");

        /// <summary>
        /// This is a GetDefaultString message about failed updates from a third-party application.
        /// It carries no key, unlike SyncDataFail above.
        /// </summary>
        public static string SyncDataFailByCaro        => GetDefaultString("Có lỗi khi cập nhật dữ liệu từ ứng dụng bên thứ 3", "There was an error updating data from a 3rd party application", "从第 3 方应用程序更新数据时出错");

        /// <summary>
        /// These two error texts cover a failure to create the local data tables and a failure to
        /// read synced data from the database.
        /// </summary>
        public static string CreateTableDbError => GetString(nameof(CreateTableDbError), "Lỗi không tạo được các bảng dữ liệu, bạn có thể khởi động lại ứng dụng", "Error creating data table, you can restart you app.", "创建数据表时出错，您可以重新启动您的应用程序");

        public static string QueryDbError => GetString(nameof(QueryDbError), "Lỗi khi lấy dữ liệu đồng bộ từ database", "Error getting data from database", "从数据库获取数据时出错");

        public static string PopupNewDetail => GetString(nameof(PopupNewDetail), "Chi tiết", "Detail", "细节");


        //Miscellaneous
        public  static string  Sunday => GetString(nameof(Sunday), "Chủ nhật", "Sunday", "星期日");

        public static string Monday => GetString(nameof(Monday), "Thứ hai", "Monday", "星期一");

        public static string Tuesday => GetString(nameof(Tuesday), "Thứ ba", "Tuesday", "星期二");

        public static string Wednesday => GetString(nameof(Wednesday), "Thứ tư", "Wednesday", "星期三");

        public static string Thursday => GetString(nameof(Thursday), "Thứ năm", "Thursday", "星期四");

        public static string Friday => GetString(nameof(Friday), "Thứ sáu", "Friday", "星期五");

        public static string Saturday => GetString(nameof(Saturday), "Thứ bảy", "Saturday", "星期六");

        public static string Switchboard => GetString(nameof(Switchboard), "Tổng đài", "Switchboard", "总机");

        /// <summary>
        /// This is a second switchboard label with its own key and different texts. Switchboard
        /// above stays unchanged.
        /// </summary>
        public static string SwitchboardV2 => GetString(nameof(SwitchboardV2), "Tổng đài CSKH", "Customer service", "客户服务");

        public static string MenuRouteStart => GetString(nameof(MenuRouteStart), "Xuất phát", "Start", "开始");

        public static string MenuRouteReturn => GetString(nameof(MenuRouteReturn), "Quay về", "Return", "返回");

        public static string SelectCountry => GetString(nameof(SelectCountry), "Chọn mã nước", "Choose a Country", "选择一个国家");

        public static string BtnSave => GetString(nameof(BtnSave), "Lưu", "Save", "保存");
        /// <summary>
        /// This message says the time allowed for rating a driver has passed.
        /// </summary>
        public static string RatingLaterMaxtime => GetString(nameof(RatingLaterMaxtime), "Quá thời gian cho phép đánh giá lái xe!", "Beyond the time allowed for driving rating!", "超出驾驶评级允许的时间");

        //Dashboard Menu items
        public static string HomeDashboard => GetString(nameof(HomeDashboard), "Trang chủ", "Home", "主页");

        public static string ActivityDashboard => GetString(nameof(ActivityDashboard), "Hoạt động", "Activity", "活动");

        public static string HistoryDashboard => GetString(nameof(HistoryDashboard), "Lịch sử", "History", "历史");

        public static string WalletDashboard => GetString(nameof(WalletDashboard), "Ví", "Wallet", "钱包");

        /// <summary>
        /// Unlike its neighbours, this dashboard label uses GetDefaultString, so no key is passed.
        /// </summary>
        public static string FavoriteLocationDashboard => GetDefaultString("Điểm yêu thích", "Favorite location", "最喜欢的地点");

        public static string PaymentDashboard => GetString(nameof(PaymentDashboard), "Thanh toán", "Payment", "支付");

        /// <summary>
        /// The English and Chinese labels here are "Me", even though the property is named
        /// AccountDashboard.
        /// </summary>
        public static string AccountDashboard => GetString(nameof(AccountDashboard), "Tôi", "Me", "我");

        public static string NotifyDashboard => GetString(nameof(NotifyDashboard), "Thông báo", "Message", "通知");

        public static string PromotionDashboard => GetString(nameof(PromotionDashboard), "Ưu đãi", "Promote", "促销");

        /// <summary>
        /// The English and Chinese texts match PromotionDashboard, but this property passes no key
        /// because it uses GetDefaultString.
        /// </summary>
        public static string Promotion1Dashboard => GetDefaultString("Khuyễn mãi", "Promote", "促销");

        public static string UserDashboard => GetString(nameof(UserDashboard), "Tài khoản", "User", "账户");

        public static string UserInfo => GetString(nameof(UserInfo), "Thông tin tài khoản", "User", "账户信息");

        /// <summary>
        /// This label is for the account-editing entry. It is built with GetDefaultString, whereas
        /// UserInfo above uses a key.
        /// </summary>
        public static string UserEditInfo => GetDefaultString("Thay đổi tài khoản", "Change Info", "更改信息");

        public static string HighLightNoLocation => GetDefaultString("Chưa cầu hình địa điểm phù hợp để đặt xe", "Not yet a suitable place to place a car", "还不是一个合适的停车地点");

        //Search Page
        public static string SSearchTitle => GetString(nameof(SSearchTitle), "Tìm kiếm", "Search", "搜索");

        public static string SSearchMapTabTitle => GetString(nameof(SSearchMapTabTitle), "Bản đồ", "Map", "地图");

        public static string SSearchFromTitle => GetString(nameof(SSearchFromTitle), "Chọn điểm đi", "Select start address", "选择起始地址");

        public static string SSearchToTitle => GetString(nameof(SSearchToTitle), "Chọn điểm đến", "Select destination address", "选择目的地地址");

        /// <summary>
        /// This is the prompt for the address search input. SSearchGoogleAlert and
        /// SSearchGoogleGetDetailError cover empty results and failed detail requests.
        /// </summary>
        public static string SSearchGoogleInput => GetString(nameof(SSearchGoogleInput), "Nhập từ khóa để tìm địa chỉ", "Enter keywords to find the address", "输入关键字查找地址");

        public static string SSearchLittle3Char => GetString(nameof(SSearchGoogleInput), "Nhập ít nhất 3 ký tự để tìm kiếm", "Enter at least 3 characters to search", "输入至少 3 个字符进行搜索");

        public static string SSearchGoogleAlert => GetString(nameof(SSearchGoogleAlert), "Không tìm thấy kết quả nào phù hợp với từ khóa bạn nhập", "No results were found matching your keyword", "没有找到与您的关键字匹配的结果");

        public static string SSearchGoogleAlertSupportCskh => GetString(nameof(SSearchGoogleAlertSupportCskh), "Bạn liên hệ chăm sóc khách hàng để được hỗ trợ", "You contact customer care for support", "您联系客户服务以获得支持");

        public static string SSearchGoogleGetDetailError => GetString(nameof(SSearchGoogleGetDetailError), "Không lấy được thông tin chi tiết của địa chỉ này", "No details of this address could not be obtained", "无法获得此地址的详细信息");

        public static string SNoSearchResult => GetString(nameof(SNoSearchResult), "Không có kết quả nào được tìm thấy!", "No results found!", "无法获得此地址的详细信息");

        /// <summary>
        /// This message is shown when a route is not displayed because its polyline is too long.
        /// </summary>
        public static string SOverLong => GetString(nameof(SOverLong), "Không hiển thị lộ trình do quá dài", "No route displayed because polyline is over long", "没有显示路线，因为折线太长");

        //Boarding
        public static string BoardingTitle5 => GetString(nameof(BoardingTitle5), vn: "DỊCH VỤ ĐẶT XE <br> CÔNG NGHỆ HOÀN TOÀN MỚI", en: "CAR BOOKING SERVICE <br> ALL NEW TECHNOLOGY", zhHans: "订车服务 <br> 全新科技");

        public static string BoardingTitle4 => GetString(nameof(BoardingTitle4), vn: "ĐẶT XE DỄ DÀNG,<br> NHẸ NHÀNG DI CHUYỂN", en: "EASY BOOKING,<br> SMOOTH MOVING", zhHans: "轻松预订，<br> 小动作");

        public static string BoardingTitle3 => GetString(nameof(BoardingTitle3), vn: "TỐI ƯU HÓA CẢM XÚC<br> TRÊN TỪNG CHUYẾN XE", en: "EMOTIONAL OPTIMIZATION<br> ON EVERY TRIP", zhHans: "优化每辆车的情绪");

        public static string BoardingTitle2 => GetString(nameof(BoardingTitle2), vn: "THANH TOÁN NHANH GỌN<br> VỚI PHƯƠNG THỨC \"NO CASH\"", en: "QUICK PAYMENT<br> WITH \"NO CASH\" METHOD", zhHans: "使用“无现金”模式快速付款");

        /// <summary>
        /// In English this title has two &lt;br&gt; markers, so it splits into three parts: "SUNNY
        /// OR RAINY,", " DAY OR NIGHT," and " WE ALWAYS WITH YOU".
        /// </summary>
        public static string BoardingTitle1 => GetString(nameof(BoardingTitle1), vn: "DÙ NẮNG HAY MƯA,<br> DÙ TRƯA HAY TỐI,<br> CHÚNG TÔI LUÔN BÊN BẠN", en: "SUNNY OR RAINY,<br> DAY OR NIGHT,<br> WE ALWAYS WITH YOU", zhHans: "晴天或雨天，<br>白天或黑夜，<br>我们始终与您同在");


        //Date
        public static string DateMinutesAgo => GetString(nameof(DateMinutesAgo), "{0} phút trước", "{0} minute ago", "{0} 分钟前");

        public static string DateHoursAgo => GetString(nameof(DateHoursAgo), "{0} giờ trước", "{0} hour ago", "{0} 小时前");

        public static string DateDaysAgo => GetString(nameof(DateDaysAgo), "{0} ngày trước", "{0} day ago", "{0} 天前");

        public static string DateMonthsAgo => GetString(nameof(DateMonthsAgo), "{0} tháng trước", "{0} month ago", "{0} 个月前");

        /// <summary>
        /// This is the year form of the same pattern. Formatting the English text with 2 gives "2
        /// year ago".
        /// </summary>
        public static string DateYearsAgo => GetString(nameof(DateYearsAgo), "{0} năm trước", "{0} year ago", "{0} 年前");


        //Save Address
        public static string SSearchAddressHome => GetString(nameof(SSearchAddressHome), "Chọn địa chỉ nhà riêng", "Select home address", "选择家庭住址");

        public static string SSearchAddressWork => GetDefaultString("Chọn địa chỉ cơ quan", "Select work address", "选择工作地址");

        public static string SSearchAddressSchool => GetDefaultString("Chọn địa chỉ trường học", "Select school address", "选择学校地址");

        public static string SSearchAddressOffice => GetDefaultString("Chọn địa chỉ văn phòng", "Select office address", "选择办公室地址");


        public static string AddressHomeEmpty => GetString(nameof(SSearchAddressHome), "Chưa thêm địa chỉ nhà riêng", "Home address does not exist", "家庭住址不存在");

        public static string AddressWorkEmpty => GetString(nameof(SSearchAddressWork), "Chưa thêm địa chỉ cơ quan", "Work address does not exist", "工作地址不存在");

        /// <summary>
        /// This is the empty-state text for a missing school address. It uses GetDefaultString, so
        /// no key is passed.
        /// </summary>
        public static string AddressSchoolEmpty => GetDefaultString("Chưa thêm địa chỉ trường học", "School address does not exist", "学校地址不存在");

        /// <summary>
        /// This message covers the case where the user's current location cannot be obtained.
        /// </summary>
        public static string AddressNotLocation => GetString(nameof(AddressNotLocation), "Không lấy được vị trí của bạn", "Location does not exist", "位置不存在");

        //Plugin share
        public static string SelectToolToProcess => GetString(nameof(SelectToolToProcess), "Chọn ứng dụng để thực hiện", "Select application to continue", "选择 应用继续");

        public static string AccessLibraryError => GetString(nameof(AccessLibraryError), "Không truy cập được album ảnh", "Can't access photo albums", "无法访问相册");

        //Promotion
        public static string PlacePriorityTitle => GetString(nameof(PlacePriorityTitle), "Địa điểm nổi bật", "Favorite Place", "最喜欢的地方");

        /// <summary>
        /// These are the promotion screen headings. PromoteTab's texts match PromotionDashboard's,
        /// but each property passes its own key.
        /// </summary>
        public static string PromoteCampaignTitle => GetString(nameof(PromoteCampaignTitle), "Chương trình ưu đãi", "Promote campaigns", "促销活动");

        public static string PromoteTab => GetString(nameof(PromoteTab), "Ưu đãi", "Promote", "促销");

        public static string BonusTitle => GetString(nameof(BonusTitle), "Ưu đãi nổi bật", "Highlight promotion", "重点促销");

        //Dashboard header
        public static string HelloTitle => GetString(nameof(HelloTitle), "Chào buổi sáng", "Good morning", "早上好");

        public static string GoodMorningTitle => GetString(nameof(GoodMorningTitle), "Chào buổi sáng", "Good morning", "早上好");

        public static string GoodAfternoonTitle => GetString(nameof(GoodAfternoonTitle), "Chào buổi chiều", "Good afternoon", "下午好");

        /// <summary>
        /// This is the third greeting. The dashboard header has morning, afternoon and night texts,
        /// and none of them reads the clock.
        /// </summary>
        public static string GoodNightTitle => GetString(nameof(GoodNightTitle), "Chào buổi tối", "Good night", "晚安");

        //Wallet
        public static string MemberCardInfo => GetString(nameof(MemberCardInfo), "Thông tin thẻ", "Card information", "卡片信息");

        public static string MemberCardStatus => GetString(nameof(MemberCardStatus), "Trạng thái thẻ: ", "Card status: ", "卡状态");

        public static string ExpireDate => GetString(nameof(ExpireDate), "Hết hạn: ", "Expired date: ", "过期日期");

        public static string MemberCardTotalMoney => GetString(nameof(MemberCardTotalMoney), "Số tiền: ", "Total money: ", "总金额");

        /// <summary>
        /// The balance texts use {0}. Formatting the English MemberCardRemainMoney with "150" gives
        /// "Balance: 150".
        /// </summary>
        public static string MemberCardRemainMoney => GetString(nameof(MemberCardRemainMoney), "Số dư: {0}", "Balance: {0}", "余额: {0}");

        /// <summary>
        /// This is the same {0} pattern for the promotional account. Formatting with "20" gives
        /// "Promotional account: 20".
        /// </summary>
        public static string PromotionalAccountBalance => GetString(nameof(PromotionalAccountBalance), "TK khuyến mại: {0}", "Promotional account: {0}", "促销帐户: {0}");

        public static string TopUpToCard => GetString(nameof(TopUpToCard), "Nạp tiền vào thẻ", "Topup to card", "为卡片充值");

        /// <summary>
        /// This is the label for scanning a QR code on the card screen. It uses GetDefaultString,
        /// so no key is passed.
        /// </summary>
        public static string CardScanQrCode => GetDefaultString("Quét mã QrCode", "Scan QrCode", "扫描 QrCode");

        public static string TopUpPromotion => GetString(nameof(TopUpPromotion), "Thêm tiền khuyến mại", "Topup promotion", "充值促销");

        public static string GiftMoney => GetString(nameof(GiftMoney), "Tặng tiền", "Gift money", "划款");

        public static string AccountBalance => GetString(nameof(AccountBalance), "Số dư tài khoản", "Account balance", "账户余额");

        public static string MemberCardHistory => GetString(nameof(MemberCardHistory), "Lịch sử thẻ", "Card History", "卡片历史");

        /// <summary>
        /// These are labels for the card history entries: payment time, note, driver and vehicle
        /// plate. Each ends in a colon so a value can follow.
        /// </summary>
        public static string TimePaymentCard => GetString(nameof(TimePaymentCard), "Thời gian thanh toán: ", "Payment Time: ", "付款时间");

        public static string NotePaymentCard => GetString(nameof(NotePaymentCard), "Ghi chú: ", "Note: ", "备注");

        public static string DriverPaymentCard => GetString(nameof(DriverPaymentCard), "Lái xe: ", "Driver: ", "驱动程序");

        public static string Payment => GetString(nameof(Payment), "Thanh toán", "Payment", "支付");

        public static string RechargeWallet => GetString(nameof(Payment), "Nạp tiền", "Recharge", "充电");

        /// <summary>
        /// This has the same texts as Payment above, but it uses GetDefaultString, so it passes no
        /// key name.
        /// </summary>
        public static string PaymentHistoryPayment => GetDefaultString("Thanh toán", "Payment", "支付");

        public static string PaymentHistoryRechargeWallet => GetDefaultString("Nạp tiền", "Recharge", "充电");

        /// <summary>
        /// These are the payment history type labels, which cover payment, recharge and point
        /// exchange.
        /// </summary>
        public static string PaymentHistoryExchangePoint => GetDefaultString("Đổi điểm", "Exchange", "换点");

        public static string VehiclePaymentCard => GetDefaultString("Biển số xe: ", "Vehicle plate: ", "车牌");


        /// <summary>
        /// These are the member card state messages: no card, locked, not linked to the app,
        /// expired, and failed card lookup.
        /// </summary>
        public static string MemberCardNotExist => GetDefaultString("Bạn chưa có thẻ thành viên. Vui lòng bấm đăng ký để kích hoạt.", "You haven't member card. Please click register to activate.", "您还没有会员卡，请点击注册激活.");

        public static string MemberCardLock => GetDefaultString("Thẻ của bạn đã bị khóa. Vui lòng liên hệ quản trị để được trợ giúp.", "Your card has been locked. Please contact with admin for help.", "您的卡已锁定，请联系管理员获得支持");

        public static string CardNotAssociateWithAppNotify => GetDefaultString("Thẻ chưa được liên kết với app. Vui lòng bấm liên kết hoặc liên hệ với quản trị.", "The card is not yet associated with the app. Contact the administrator to use the card.", "您的卡已锁定，请联系管理员获得支持");

        public static string CardNotAssociateWithAppWarning => GetDefaultString("Thẻ chưa được liên kết với app", "The card is not yet associated with the app", "您的卡已锁定");

        public static string MemberCardTimeNotValid => GetDefaultString("Thẻ của bạn đã hết hạn sử dụng. Vui lòng liên hệ quản trị để được trợ giúp.", "Your card has expired. Please contact with admin for help.", "该标签尚未与该应用相关联。 联系管理员使用该卡。");

        /// <summary>
        /// This message reports that the wallet information obtained is not suitable.
        /// </summary>
        public static string MemberCardNotSuitable => GetDefaultString("Lấy thông tin ví tiền không phù hợp.", "Obtaining inappropriate wallet information.", "获取不适当的钱包信息");

        public static string CustGetCardDetailFail => GetDefaultString("Không lấy được thông tin thẻ.", "Can't get card information.", "无法获取卡片信息");

        //template
        public static string FixedTructTitleDisplay => GetString(nameof(FixedTructTitleDisplay), "{0} - {1}", "{0} - {1}", "{0} - {1}");

        //Promote
        public static string ExpirePromotion => GetString(nameof(ExpirePromotion), "Đến ngày {0}", "Expire date {0}", "失效日期 {0}");

        /// <summary>
        /// This is the only property in this file that calls GetLanguageString. It still passes
        /// nameof as the key, together with named language arguments.
        /// </summary>
        public static string PromotionExpire => GetLanguageString(nameof(PromotionExpire), vn: "Hết hạn sau: {0}", en: "Valid: {0}", zhHans: "还有效{0}");

        /// <summary>
        /// This label has no placeholder and ends in ": ", while PromotionExpire above carries {0}.
        /// </summary>
        public static string ExpirePromotionTitle => GetString(nameof(ExpirePromotionTitle), "Hiệu lực: ", "Valid: ", "有效:");

        public static string ExpiredDate => GetString(nameof(ExpiredDate), "Ngày hết hạn: ", "Expired date: ", "有效:");

        //Track Driver
        public static string ShareTheTrip => GetDefaultString("Chia sẻ chuyến đi", "Share the trip", "分享旅程");

        public static string ShareDetailTheTrip => GetDefaultString("Chia sẻ chi tiết chuyến đi", "Share the trip detail", "分享旅程");

        public static string FollowTheJourney => GetDefaultString("Theo dõi hành trình của", "Follow the journey", "跟随旅程");

        public static string AlertSentReport => GetDefaultString("Bạn bắt đầu gửi báo cáo", "You start sending reports", "你开始发送报告");

        public static string EmergencyAssistance => GetDefaultString("Hỗ trợ khẩn cấp", "Emergency assistance", "紧急援助");

        public static string ReportSafetyIncidents => GetDefaultString("Báo cáo sự cố an toàn", "Report safety incidents", "报告安全事故");

        /// <summary>
        /// These vehicle labels end in ": " so the name or code can be appended after them.
        /// </summary>
        public static string VehicleInfoName => GetDefaultString("Tên xe: ", "Car Name: ", "车名: ");

        public static string VehicleNo => GetDefaultString("Số hiệu xe: ", "Vehicle Code: ", "车辆代码");

        public static string DriverRatingAlert => GetDefaultString("Đánh giá: ", "Rating: ", "评级");

        /// <summary>
        /// The expression body sits on a second line. Evaluation is the same as for the one-line
        /// properties.
        /// </summary>
        public static string DriverInformation
            => GetDefaultString("Thông tin lái xe", "Driver’s information", "司机信息");

        /// <summary>
        /// The show and hide toggles append "&gt;&gt;&gt;" to the text. ShowDriverInformationV2 has
        /// the same wording without it.
        /// </summary>
        public static string ShowDriverInformation => GetDefaultString("Xem chi tiết >>>", "Show Detail >>>", "显示详情 >>>");

        public static string HideDriverInformation => GetDefaultString("Ẩn chi tiết >>>", "Hide Detail >>>", "隐藏细节 >>>");

        public static string ShowDriverInformationV2 => GetDefaultString("Xem chi tiết", "Show Detail", "显示详情");

        /// <summary>
        /// This progress text is shown while the centre is notified of a wrong vehicle.
        /// </summary>
        public static string MissDriver => GetDefaultString("Đang thông báo nhầm xe cho trung tâm", "Send Miss Driver", "通知错误车辆到中心");


        //View car
        public static string ViewCarPrice => GetDefaultString("Giá cước{0}: ", "Price{0}: ", "价格 {0}");

        public static string ViewCarEstimatePrice => GetDefaultString("Giá tham khảo{0}: ", "Estimated Price{0}: ", "预估价格 {0}");

        public static string ViewCarPromotion => GetDefaultString("Khuyến mãi{0}: ", "Sale Off{0}: ","");

        /// <summary>
        /// This suffix text can stand alone or be passed into the {0} slot of the price labels
        /// above.
        /// </summary>
        public static string SalesHasText => GetDefaultString("(Khuyến mãi)", "(Sale Off)", "(促销)");

        /// <summary>
        /// These are the distance and charge captions in the vehicle view. Neither carries a
        /// placeholder.
        /// </summary>
        public static string ViewCarDistanceTitle => GetDefaultString("Khoảng cách:", "Distance:", "距离:");

        public static string ViewCarChargesTitle => GetDefaultString("Cước phí: ", "Charges:", "费用:");

        public static string EstimateTimeTitle => GetDefaultString("Thời gian dự kiến: {0} - {1} km", "Estimate Time: {0} - {1} km","");

        /// <summary>
        /// The first slot takes the distance and the second the duration. Formatting the English
        /// text with 3.5 and 12 gives "3.5 km - 12 minutes".
        /// </summary>
        public static string EstimateTimeAlert => GetDefaultString("{0} km - {1} phút", "{0} km - {1} minutes", "估计时间: {0} - {1} km ");

        /// <summary>
        /// This is the success and failure pair for sending an emergency notification to the
        /// operator.
        /// </summary>
        public static string AlertEmergencyRequestSucceed => GetDefaultString("Đã gửi thông báo khẩn cấp lên tổng đài", "Urgent notification sent to the operator", "紧急通知已经发送给运营商");

        public static string AlertEmergencyRequestFail => GetDefaultString("Không gửi được thông báo khẩn cấp lên tổng đài", "Urgent notification can't sent to the operator", "紧急通知无法发送给运营商");

        /// <summary>
        /// This message is shown while a trip cancellation is still being processed.
        /// </summary>
        public static string ViewCarWaitingCancel => GetDefaultString("Hệ thống đang xử lý hủy cuốc...", "The system is processing the cancellation...", "系统正在处理取消行程…");

        // Ping point
        public static string PinPoint => GetDefaultString("Vị trí ghim", "Pin point", "确定一个位置");

        // Area not support
        public static string TitleNotSupport => GetString(nameof(TitleNotSupport), "[AppName] chưa hỗ trợ đặt xe ở khu vực này.", "The Application is not support in this area.", "该[AppName]不支持在当前区域订车");

        /// <summary>
        /// These are follow-up texts for unsupported areas and unfinished features. Both use
        /// GetDefaultString.
        /// </summary>
        public static string ContentNotSupport => GetDefaultString("Chúng tôi sẽ triển khai trong thời gian sớm nhất.", "We will implement soon.", "我们将很快实施");

        public static string FeatureIsUnderDevelopment => GetDefaultString("Tính năng đang phát triển", "The feature is developing", "功能正在开发中");

        //Passenger Detail
        public static string PassengerElectronicContact => GetDefaultString("Hợp đồng điện tử", "Electronic contract", "电子合同");

        public static string DeliveryPaymentReceipt
            => GetDefaultString("Biên lai thanh toán cước", "Electronic contract", "账单");

        /// <summary>
        /// Formatting the English text with "INV-1" gives "VAT bill: INV-1".
        /// </summary>
        public static string PassengerBillVat => GetDefaultString("Hóa đơn VAT: {0}", "VAT bill: {0}", "增值税发票: {0}");

        /// <summary>
        /// This is a generic "none" word. It is built with GetDefaultString, so no key name is
        /// passed.
        /// </summary>
        public static string Empty => GetDefaultString("Không", "None", "无");
    }
}
