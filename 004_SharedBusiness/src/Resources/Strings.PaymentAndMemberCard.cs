/*
 * Supplies the payment, PIN, pickup, gift-money and member-card texts of the partial Strings class
 * as static read-only properties, each holding a Vietnamese, an English and a Chinese text in that
 * order. Two lookups are used: the inherited GetString, which also receives the property's own
 * name through nameof, and Core.Resources.Strings.GetDefaultString, which receives only the three
 * texts. Every property is expression-bodied, so the lookup runs again on each read and nothing is
 * stored in this class. Texts containing {0} or {1} are composite format strings whose
 * placeholders receive values only when a caller formats them.
 */
using Shared.Core.Resources;
using Xamarin.Essentials;

namespace Shared.Business.Resources
{
	public sealed partial class Strings : StringExtended
	{
		/// <summary>
		/// The collect-now text; Payment (Strings.PromotionSearchAndCard.cs) is the payment title and
		/// Other stands in Strings.PointWalletAndDelivery.cs.
		/// </summary>
		public static string PaymentCollect => GetString(nameof(PaymentCollect), "Thu ngay", "Payment", "收款");

		/// <summary>
		/// GetDefaultString receives only the three texts and no name, so renaming these
		/// IncreseGroup properties changes nothing about what the lookup is given; the texts must
		/// stay in Vietnamese, English, Chinese order, as in every other property here.
		/// </summary>
		public static string IncreseGroupDebit => Core.Resources.Strings.GetDefaultString("Thu hộ", "COD", "收藏");
		public static string IncreseGroupProductType => Core.Resources.Strings.GetDefaultString("Loại hàng hóa", "Goods type", "商品");
		public static string IncreseGroupLandmark => Core.Resources.Strings.GetDefaultString("Theo vùng", "Region", "地区");

		public static string IncreseGroupOther => Core.Resources.Strings.GetDefaultString("Khác", "Other", "其他");

		/// <summary>
		/// The argument position carries the language, so a text may span several lines as long as
		/// the Vietnamese one stays first, the English one second and the Chinese one third.
		/// </summary>
		public static string CanNotGetSurchargeMoney => Core.Resources.Strings.GetDefaultString(
			"Không lấy được thông tin chi tiết phụ phí",
			"Cannot get surcharge money",
			"无法获得更多详细信息");

        /// <summary>
        /// The escaped quotes keep the permission name quoted inside the Vietnamese, English and
        /// Chinese texts; dropping a backslash would end the string literal early.
        /// </summary>
        public static string PermissionCameraDesc => Core.Resources.Strings
          .GetDefaultString("Bạn hãy bật quyền \"Máy ảnh\" để cho phép chụp, chọn ảnh",
            "Please enable \"Camera\" permission to allow taking and selecting photos",
            "请启用\"相机\"权限以允许拍摄和选择照片");

        /// <summary>
        /// This and the next property differ only in the permission they name, Files and media here
        /// and Photos and Videos there; nothing in this class picks between them, so the caller
        /// chooses which one to show.
        /// </summary>
        public static string AccessStoragePermissionSettingTitleR => Core.Resources.Strings.GetDefaultString(
			"Bạn cần cho phép truy cập quyền \"Tệp và nội dung nghe nhìn\" để có thể sử dụng chức năng này."
			, "You need to allow access to the \"Files and media\" permission to use this function."
			, "您需要授予\"文件和媒体\"权限才能使用此功能.");

        public static string AccessStoragePermissionSettingTitleT => Core.Resources.Strings.GetDefaultString(
			"Bạn cần cho phép truy cập quyền \"Ảnh và Video\" để có thể sử dụng chức năng này."
			, "You need to allow \"Photos and Videos\" access to be able to use this function."
			, "您需要允许\"照片和视频\"访问才能使用此功能.");

        /// <summary>
        /// Holds the same three texts as CardWrongOtp; they are separate properties, so a wording
        /// change in one is not carried over to the other.
        /// </summary>
        public static string WrongOTP => Core.Resources.Strings
			.GetDefaultString("Bạn nhập sai mã OTP",
				"You entered the wrong OTP code",
				"您输入了错误的 OTP 代码");

		public static string EstimatedTotalAmountMoney => Core.Resources.Strings
			.GetDefaultString("Mức cước tham khảo",
				"Estimated Price",
				"预估价格");

		public static string WhereToGo => Core.Resources.Strings
			.GetDefaultString("Quý khách muốn tới đâu?",
				"Where do you want to go?",
				"你想去哪里?");

		public static string BookSearchMapsAddress => Core.Resources.Strings.GetDefaultString(
			"Bản đồ",
			"Maps",
			"地图");

        /// <summary>
        /// Each pickup label here is looked up on its own, so changing the wording of one leaves
        /// FromAddressTitle, ChoosePickupPoint, SrcAddressConfirm and PickupPoint otherwise
        /// unchanged.
        /// </summary>
        public static string FromAddressTitle => Core.Resources.Strings.GetDefaultString(
            "Điểm đón",
            "Pick up"
            , "捡起");

        public static string ChoosePickupPoint => Core.Resources.Strings.GetDefaultString(
            "Chọn điểm đón"
            , "Choose pick up point"
            , "确认接载点");

        public static string SrcAddressConfirm => Core.Resources.Strings.GetDefaultString(
            "Xác nhận điểm đón"
            , "Confirm pick up point"
            , "确认接载点");

        public static string PickupPoint => Core.Resources.Strings.GetDefaultString(
            "Địa chỉ đặt xe"
            , "Pick up point"
            , "接送点");

        public static string PickupAt => Core.Resources.Strings.GetDefaultString(
            "Đón tại"
            , "Pick up at"
            , "接载时间为");

        public static string PickingYouUp => Core.Resources.Strings.GetDefaultString(
            "Đang đón bạn"
            , "Picking you up"
            , "来接你");

        public static string WellComeTitle => Core.Resources.Strings.GetDefaultString(
            "Kính chào quý khách"
            , "Welcome"
            , "惠康");

        public static string UpdateFailed => Core.Resources.Strings.GetDefaultString(
            "Cập nhật thất bại"
            , "Update failed"
            , "更新失败");

        public static string UpdateSucceed => Core.Resources.Strings.GetDefaultString(
            "Cập nhật thành công",
            "Update succeeded",
            "更新成功");

        /// <summary>
        /// CardLimit and the shorter CardLimit2 differ only in whether the word card appears in the
        /// text.
        /// </summary>
        public static string CardLimit => Core.Resources.Strings.GetDefaultString(
            "Hạn mức thẻ",
            "Card limit",
            "卡限额");

        public static string CardLimit2 => Core.Resources.Strings.GetDefaultString(
            "Hạn mức",
            "Limit",
            "限额");

        public static string Serial => Core.Resources.Strings.GetDefaultString(
            "Số thẻ",
            "Serial",
            "卡号");

        public static string ReceiverName => Core.Resources.Strings.GetDefaultString(
            "Tên người nhận"
            , "Receiver name"
            , "收件者姓名");

        public static string CheckReceiverPhone => Core.Resources.Strings.GetDefaultString(
            "Kiểm tra",
            "Check",
            "查看");

		public static string ReceiverPhone => Core.Resources.Strings.GetDefaultString(
			"Số điện thoại người nhận"
			, "Receiver phone"
			, "接收电话");

		public static string PleaseEnterReceiverPhoneNumber => Core.Resources.Strings.GetDefaultString(
			"Vui lòng nhập số điện thoại người nhận"
			, "Please enter receiver phone"
			, "请输入接收电话");

		public static string PleaseEnterMoneyAmount => Core.Resources.Strings.GetDefaultString(
			"Vui lòng nhập số tiền"
			, "Please enter money amount"
			, "请输入金额");

		/// <summary>
		/// A two-placeholder format string: {0} sits directly before the đ sign, so it takes a bare
		/// amount, and {1} takes the account. Formatting with 50,000 and A1 gives the English text
		/// Are you sure you want to gift 50,000đ to account A1? Both placeholders must remain in
		/// all three languages, since string.Format simply leaves out an argument that a text does
		/// not reference.
		/// </summary>
		public static string GiftMoneyConfirmNotify => Core.Resources.Strings.GetDefaultString(
			"Bạn chắc chắn muốn tặng {0}đ cho tài khoản {1}?"
			, "Are you sure you want to gift {0}đ to account {1}?"
			, "您确定要将 {0}đ 捐赠给帐户 {1} 吗？");

		public static string ReceiverAccount => Core.Resources.Strings.GetDefaultString(
			"Tài khoản người nhận"
			, "Receiver account"
			, "收款人账户");

		public static string CheckReceiverInfoFailed => Core.Resources.Strings.GetDefaultString(
			"Kiểm tra thông tin người nhận thất bại"
			, "Check receiver info failed"
			, "检查接收者信息失败");

		public static string GiftMoneyFailed => Core.Resources.Strings.GetDefaultString(
			"Tặng tiền thất bại"
			, "Gift money failed"
			, "礼金失败");

		public static string GiftMoneySucceeded => Core.Resources.Strings.GetDefaultString(
			"Tặng tiền thành công"
			, "Gift money succeeded"
			, "礼金成功");

		public static string GiftLimit => Core.Resources.Strings.GetDefaultString(
			"Hạn mức tặng tiền"
			, "Gift limit"
			, "捐款限额");

		public static string ReceiveGiftMoney => Core.Resources.Strings.GetDefaultString(
			"Được tặng"
			, "Gift receive"
			, "礼物领取");

		/// <summary>
		/// SetupNewPin, ReEnterNewPin and ReEnterNewPin2 cover entering and then repeating a new
		/// PIN; SetupNewPin2 further down carries the same Vietnamese text as ReEnterNewPin.
		/// </summary>
		public static string SetupNewPin => Core.Resources.Strings.GetDefaultString(
			"Cài đặt mã PIN mới",
			"Setup new PIN"
			, "设置新 PIN 图");

		public static string ReEnterNewPin => Core.Resources.Strings.GetDefaultString(
			"Nhập mã PIN thanh toán mới",
			"Enter a new payment PIN"
			, "输入新的 PIN 码");

		public static string ReEnterNewPin2 => Core.Resources.Strings.GetDefaultString(
			"Nhập lại mã PIN thanh toán mới",
			"Re-enter the new payment PIN"
			, "确认新的 PIN 码");

		/// <summary>
		/// {0} takes the required PIN length; passing 8 gives PIN code must contain 8 characters.
		/// Unlike ChangePinDescription and PleaseEnter8Numbers, which write the 8 into the text,
		/// this one follows whatever length the caller passes.
		/// </summary>
		public static string PinLengthError => Core.Resources.Strings.GetDefaultString(
			"Mã PIN mới phải bao gồm {0} kí tự"
			, "PIN code must contain {0} characters"
			, "PIN 码必须包含 {0} 个字符");

		/// <summary>
		/// Takes the same length argument as PinLengthError, worded for the confirmation entry.
		/// </summary>
		public static string ConfirmPinLengthError => Core.Resources.Strings.GetDefaultString(
			"Xác nhận mã PIN mới phải bao gồm {0} kí tự"
			, "Confirm new PIN code must contain {0} characters"
			, "PIN 码必须包含 {0} 个字符");

		public static string ChangePinTitle => Core.Resources.Strings.GetDefaultString(
			"Đổi mã PIN thanh toán"
			, "Change payment PIN"
			, "更改付款密码");

		/// <summary>
		/// The embedded \n splits the text onto two lines wherever the display honours line breaks;
		/// the digit count 8 is literal here, so a different PIN length needs this text,
		/// ChangePinDescription2 and PleaseEnter8Numbers edited by hand.
		/// </summary>
		public static string ChangePinDescription => Core.Resources.Strings.GetDefaultString(
			"Mời bạn đặt lại mã PIN mới cho thẻ.\nMã PIN chỉ gồm 8 ký tự số"
			, "Please reset the card's new PIN code.\nPIN code only contains 8 characters"
			, "请重置卡的新 PIN 码。\nPIN 码仅包含 8 个字符");

		public static string ChangePinDescription2 => Core.Resources.Strings.GetDefaultString(
			"Mời bạn đặt lại mã PIN thanh toán mới cho thẻ.\nMã PIN thanh toán chỉ gồm 8 ký tự số"
			, "Please reset the card's new payment PIN code.\nPayment PIN code only contains 8 number characters"
			, "请重置卡的新 支付密码。\n支付密码 仅包含 8 个字符");

		public static string ResetPin => Core.Resources.Strings.GetDefaultString(
			"Đặt lại mã PIN"
			, "Reset PIN"
			, "复位引脚");

		/// <summary>
		/// Shown when the repeated PIN differs from the first entry; the comparison itself is not
		/// made in this class.
		/// </summary>
		public static string PinDoesNotMatch => Core.Resources.Strings.GetDefaultString(
			"Mã PIN nhập lại không khớp với mã PIN nhập mới, quý khách vui lòng nhập lại"
			, "The re-entered PIN code does not match the newly entered PIN code, please re-enter it"
			, "重新输入的 PIN 码与新输入的 PIN 码不匹配，请重新输入");

		public static string PinCode => Core.Resources.Strings.GetDefaultString(
			"Mã PIN"
			, "PIN code"
			, "PIN码");

		public static string PleaseEnter8Numbers => Core.Resources.Strings.GetDefaultString(
			"Vui lòng nhập đủ 8 chữ số"
			, "Please enter 8 numbers"
			, "请输入8个数字");

		/// <summary>
		/// ChangePinFailed2 and ChangePinSucceed2 are the payment PIN counterparts of
		/// ChangePinFailed and ChangePinSucceed.
		/// </summary>
		public static string ChangePinFailed => Core.Resources.Strings.GetDefaultString(
			"Đổi mã PIN thất bại"
			, "Changing PIN code failed"
			, "更改 PIN 码失败");

		public static string ChangePinSucceed => Core.Resources.Strings.GetDefaultString(
			"Đổi mã PIN thành công"
			, "Changing PIN code successfully"
			, "PIN码更改成功");

		public static string ChangePinFailed2 => Core.Resources.Strings.GetDefaultString(
			"Đổi mã PIN thanh toán thất bại"
			, "Changing payment PIN code failed"
			, "更改支付PIN码失败");

		public static string ChangePinSucceed2 => Core.Resources.Strings.GetDefaultString(
			"Quý khách đổi mã PIN thanh toán thành công!"
			, "Changing payment PIN code successfully"
			, "修改支付PIN码成功");

		public static string PinCode2 => Core.Resources.Strings.GetDefaultString(
			"Mã PIN thanh toán"
			, "Payment PIN code"
			, "支付密码");

		public static string CurrentPinCode => Core.Resources.Strings.GetDefaultString(
			"Mã PIN thanh toán hiện tại"
			, "Current payment PIN code"
			, "当前付款 PIN 码");

		public static string PaymentPinInfo => Core.Resources.Strings.GetDefaultString(
			"Thông tin mã PIN thanh toán"
			, "Payment PIN info"
			, "支付密码信息");

		public static string SetupNewPin2 => Core.Resources.Strings.GetDefaultString(
			"Nhập mã PIN thanh toán mới"
			, "Enter new payment PIN"
			, "设置新的支付密码");

		/// <summary>
		/// A longer confirmation after a PIN change, separate from the shorter ChangePinSucceed and
		/// ChangePinSucceed2 notices.
		/// </summary>
		public static string ChangePinSucceedDialog => Core.Resources.Strings.GetDefaultString(
			"Bạn đã đổi mã PIN thành công. Vui lòng dùng mã PIN mới để thanh toán cuốc khách!"
			, "You have successfully changed your PIN. Please use the new PIN to pay for your order!"
			, "您已成功更改 PIN 码。请使用新的 PIN 码支付订单!");

		public static string PaymentMethod => Core.Resources.Strings.GetDefaultString(
			"Phương thức thanh toán"
			, "Payment Method"
			, "付款方式");

        /// <summary>
        /// Cash is the fallback offered by UnavailablePaymentMethod and ChangeToCashPaymentHint
        /// below.
        /// </summary>
        public static string CashPaymentMethod => Core.Resources.Strings.GetDefaultString(
			"Tiền mặt"
			, "Cash"
			, "现金");

		public static string PaymentInternalCard => Core.Resources.Strings.GetDefaultString(
			"Thanh toán thẻ",
			"Card payment",
			"信用卡支付");

		public static string PaymentByAppKh => Core.Resources.Strings.GetDefaultString(
			"Thanh toán qua thẻ",
			"Card Soft",
			"卡片应用程序");

		/// <summary>
		/// TaxiClock, PayAccordingTo and PayAccordingToApp name the two ways a fare can be set, by
		/// meter or by app; NoDestinationBookNotify states that a booking without a destination is
		/// charged by the meter.
		/// </summary>
		public static string TaxiClock => Core.Resources.Strings.GetDefaultString(
			"Đồng hồ Taxi"
			, "Taxi clock"
			, "出租车时钟");

		public static string PayAccordingTo => Core.Resources.Strings.GetDefaultString(
			"Trả tiền theo",
			"Pay according to"
			, "相应支付");

		public static string PayAccordingToApp => Core.Resources.Strings.GetDefaultString(
			"Trả tiền theo APP",
			"Pay according to APP"
			, "通过应用程序支付");

		public static string NoDestinationBookNotify => Core.Resources.Strings.GetDefaultString(
			"Cuốc không chọn điểm đến sẽ tính tiền theo đông hồ taxi",
			"If you do not choose a destination, you will be charged according to the taxi meter"
			, "如果您未选择目的地，将按照出租车计价器收费");

		public static string UpdateNewReceiver => Core.Resources.Strings.GetDefaultString(
			"Cập nhật người nhận mới",
			"Update new receiver",
			"更新新接收器");

        /// <summary>
        /// {0} takes the version text; formatting with a value X gives Version: X.
        /// </summary>
        public static string AboutVersion => Core.Resources.Strings.GetDefaultString(
            "Phiên bản: {0}"
            , "Version: {0}"
            , "版本: {0}");

        /// <summary>
        /// Contains the same second sentence as ChangeToCashPaymentHint, joined by \n to the
        /// unavailability notice; the two are kept as separate texts.
        /// </summary>
        public static string UnavailablePaymentMethod => Core.Resources.Strings.GetDefaultString(
            "Phương thức thanh toán không khả dụng.\nTiếp tục đặt với phương thức thanh toán tiền mặt?"
            , "Payment method not available.\nContinue booking with cash payment method?"
            , "付款方式不可用。\n继续使用现金付款方式预订吗？");

		/// <summary>
		/// The leading \n makes this question start on a new line when it is appended after another
		/// message.
		/// </summary>
		public static string ChangeToCashPaymentHint => Core.Resources.Strings.GetDefaultString(
			"\nTiếp tục đặt với phương thức thanh toán tiền mặt?"
			, "\nContinue booking with cash payment method?"
			, "\n继续使用现金付款方式预订吗？");

		public static string PleaseSelectPickupPoint => Core.Resources.Strings.GetDefaultString(
			  "Yêu cầu chọn địa chỉ đón"
			  , "Please choose pick up address"
			  , "请选择接送地址");

		public static string TotalSurcharge => Core.Resources.Strings.GetDefaultString(
			"Tổng phụ phí"
			, "Total surcharge"
			, "附加费总额");

		public static string PrivacyPolicy => Core.Resources.Strings.GetDefaultString(
			"Chính sách bảo mật dữ liệu cá nhân"
			, "Privacy policy"
			, "个人资料隐私政策");

		/// <summary>
		/// The spaces around the Vietnamese and English words let it be joined between two phrases
		/// without extra padding, and OfApplication likewise starts with a space; the Chinese texts
		/// carry none, since Chinese is written without spaces between words.
		/// </summary>
		public static string And => Core.Resources.Strings.GetDefaultString(
			" và "
			, " and "
			, "和");

		public static string OfApplication => Core.Resources.Strings.GetDefaultString(
			" của ứng dụng"
			, " of application"
			, "应用程序");

		/// <summary>
		/// The Chinese text uses full-width quotation marks, so it needs no escaping, while the
		/// other two escape plain double quotes.
		/// </summary>
		public static string PermissionCameraDisableDesc => Core.Resources.Strings
			.GetDefaultString("Bạn không bật quyền \"Máy ảnh\" để cho phép chụp, chọn hình ảnh",
				"You did not enable \"Camera\" permission to allow taking and selecting images",
				"您没有启用“相机”权限来允许拍摄和选择图像");

		public static string FlashLight => Core.Resources.Strings.GetDefaultString(
			"Đèn flash",
			"Flashlight",
			"手电筒");

		/// <summary>
		/// GetString receives nameof of the property as well as the three texts, so its first
		/// argument always equals the property name; renaming a GetString property changes that
		/// argument too.
		/// </summary>
		public static string CardDetailStr =>
			GetString(nameof(CardDetailStr), "Thông tin thẻ khách hàng", "Customer card information", "客户卡信息");

		public static string SerialStr => GetString(nameof(SerialStr), "Mã thẻ", "ID Card", "身份证");

		public static string ExpireDateStr =>
			GetString(nameof(ExpireDateStr), "Ngày hết hạn", "Expiration date", "截止日期");

        public static string CardType => Core.Resources.Strings.GetDefaultString(
            "Loại thẻ"
            , "Card Type"
            , "卡的种类");

        /// <summary>
        /// Shares its Vietnamese text with CardLimit2 while the English text differs.
        /// </summary>
        public static string ExpireCardType => Core.Resources.Strings.GetDefaultString(
            "Hạn mức"
            , "Expire Card Type"
            , "等级");

        public static string CustomerPartner => Core.Resources.Strings.GetDefaultString(
            "Khách hàng"
            , "Customer"
            , "客户");

        public static string TripInfo => Core.Resources.Strings.GetDefaultString(
            "Thông tin chuyến"
            , "Trip Info"
            , "行程信息");

        public static string TripTime => Core.Resources.Strings.GetDefaultString(
            "Thời gian đặt cuốc"
            , "Trip Time"
            , "锄头放置时间");

        public static string TripPayment => Core.Resources.Strings.GetDefaultString(
            "Thời gian thanh toán"
            , "Payment time"
            , "卡的种类");

        public static string TripCode => Core.Resources.Strings.GetDefaultString(
            "Mã"
            , "Code"
            , "代码");

        public static string NotesTitle => Core.Resources.Strings.GetDefaultString(
            "Ghi chú"
            , "Note"
            , "笔记");

        public static string InternalCardTotalMoney => Core.Resources.Strings.GetDefaultString(
            "Tổng tiền"
            , "Total Money"
            , "总金额");

        public static string SNoteFragmentInputLabel => Core.Resources.Strings.GetDefaultString(
            "Thêm ghi chú"
            , "Add notes"
            , "添加注释");

		/// <summary>
		/// PostpaidCard and PrepaidCard name the two card kinds; the two postpaid texts below state
		/// either a maximum amount or no limit.
		/// </summary>
		public static string PostpaidCard => Core.Resources.Strings.GetDefaultString(
			"Thẻ trả sau"
			, "Postpaid card"
			, "后付费卡");
		public static string PrepaidCard => Core.Resources.Strings.GetDefaultString(
			"Thẻ trả trước"
			, "Prepaid card"
			, "预付卡");

		/// <summary>
		/// {0} takes the maximum amount, already formatted by the caller; PostpaidCardUnLimit is
		/// the text for a card without such a maximum.
		/// </summary>
		public static string PostpaidCardMaxMoney => Core.Resources.Strings.GetDefaultString(
			"Thanh toán tối đa {0}",
			"Postpaid Card Max Money{0}"
			, "后付费卡最大金额{0}");

		public static string PostpaidCardUnLimit => Core.Resources.Strings.GetDefaultString(
			"Thanh toán không giới hạn",
			"Postpaid Card UnLimited"
			, "后付费卡无限");

		/// <summary>
		/// The closing parenthesis on its own line is only layout; the call still takes exactly
		/// three texts.
		/// </summary>
		public static string PaymentInternalCardPayFail => Core.Resources.Strings.GetDefaultString(
			"Bạn đã thanh toán không thành công"
			, "Your payment has been unsuccessful"
			, "您的付款未成功"
		);

		public static string PaymentInternalCardPaySuccess => Core.Resources.Strings.GetDefaultString(
			"Bạn đã thanh toán thành công"
			, "You have successfully paid"
			, "您已支付成功"
		);

		public static string CannotScanQrCode => Core.Resources.Strings.GetDefaultString(
			"Không thể quét mã Qr"
			, "Cannot scan Qr code"
			, "无法扫描二维码");

		/// <summary>
		/// LabelScanQrCode and ScanQrCodeDescription are a heading and an instruction for QR
		/// scanning, and CannotScanQrCode is the failure text.
		/// </summary>
		public static string LabelScanQrCode => Core.Resources.Strings.GetDefaultString(
			"Quét mã Qr để thanh toán"
			, "Scan Qr code to pay"
			, "扫描二维码支付"
		);

	public static string ScanQrCodeDescription => Core.Resources.Strings.GetDefaultString(
			"Di chuyển camera vào mã Qr trên ứng dụng lái xe"
			, "Move the camera to the Qr code on the driving app"
			, "扫描二维码"
		);

		/// <summary>
		/// From here on every property except CardWrongOtp uses the inherited GetString and passes
		/// its own name, as noted at CardDetailStr, with the texts in the same three-language
		/// order.
		/// </summary>
		public static string SignUpMemberCardButton => GetString(nameof(SignUpMemberCardButton), "Đăng ký", "Sign up", "注册");
		public static string LinkMemberCardButton => GetString(nameof(LinkMemberCardButton), "Liên kết", "Link", "关联");
		public static string ChooseTime => GetString(nameof(ChooseTime), "Chọn thời gian", "Choose time", "选择时间");

		/// <summary>
		/// The (*) suffix marks the field as required in the label itself; the matching empty-field
		/// messages are ValidateMemberName and ValidatePhoneNumber.
		/// </summary>
		public static string MemberNameRequired =>
			GetString( nameof(MemberNameRequired), "Tên khách hàng (*)", "Member name (*)", "顾客姓名 (*)");

		public static string MemberCardPhoneRequired =>
			GetString(nameof(MemberCardPhoneRequired), "Số điện thoại (*)", "Phone (*)", "电话 (*)");

		public static string Customer => GetString(nameof(Customer), "Khách hàng", "Customer", "顾客");
		public static string Gender => GetString(nameof(Gender), "Giới tính", "Gender", "性别");
		public static string Male => GetString(nameof(Male), "Nam", "Male", "男性");
		public static string Female => GetString(nameof(Female), "Nữ", "Female", "麦酒");
		public static string Birthday => GetString(nameof(Birthday), "Ngày sinh của khách hàng", "Birthday of customer", "生日");
		public static string Email => GetString(nameof(Email), "Email của khách hàng", "Email of customer", "电子邮件");
		public static string BookForYou => GetString(nameof(BookForYou), "Đặt hộ", "Book for you", "为我预订");
		public static string OpenDate => GetString(nameof(OpenDate), "Ngày mở", "Open date", "开放日期");
		public static string DueDate => GetString(nameof(DueDate), "Hạn dùng", "Due date", "到期日");
		public static string ContractCode => GetString(nameof(ContractCode), "Mã hợp đồng", "Due date", "合同代码");
		public static string Note => GetString(nameof(Note), "Ghi chú", "Note", "注意");
		public static string CardClass => GetString(nameof(CardClass), "Hạng thẻ", "Card class", "卡类");

		/// <summary>
		/// GetOtpFail, EnterCardOtpCode, OtpCodeIncorrect and CardRequireOtp cover the OTP step of
		/// registering or linking a member card.
		/// </summary>
		public static string GetOtpFail =>
			GetString(nameof(GetOtpFail), "Lấy mã OTP không thành công", "Get OTP code failed", "检索 OTP 代码失败");

		public static string EnterCardOtpCode =>
			GetString(nameof(EnterCardOtpCode), "Nhập mã OTP", "Enter OTP code", "输入一次性密码");

		public static string OtpCodeIncorrect =>
			GetString(nameof(OtpCodeIncorrect), "Mã OTP không chính xác", "OTP code is incorrect", "OTP 代码不正确");

		/// <summary>
		/// ConfirmRegister and ConfirmLink are the two confirmation titles, matching the
		/// SignUpMemberCardButton and LinkMemberCardButton actions.
		/// </summary>
		public static string ConfirmMethod =>
			GetString(nameof(ConfirmMethod), "Phương thức xác thực", "Confirm method", "确认方法");

		public static string ConfirmRegister =>
			GetString(nameof(ConfirmRegister), "Xác thực đăng ký", "Register confirm ", "确认注册");

		public static string ConfirmLink =>
			GetString(nameof(ConfirmLink), "Xác thực liên kết", "Link confirm", "链接认证");

		public static string CardRequireOtp => GetString(nameof(CardRequireOtp),
			"Yêu cầu nhập mã OTP",
			"Required to enter OTP code",
			"需要输入 OTP 代码");

		public static string LinkMemberCard =>
			GetString(nameof(LinkMemberCard), "Liên kết thẻ có sẵn", "Link member card", "链接会员卡");

		public static string AcceptRegisterMemberCard =>
			GetString(nameof(AcceptRegisterMemberCard), "Đăng ký", "Register", "登记");

		public static string CreateCardFail =>
			GetString(nameof(CreateCardFail),
				"Tạo mới thẻ không thành công",
				"Creating a new card failed",
				"创建新卡失败");

		/// <summary>
		/// RegisterCardFalse and CreateCardFail are separate failure texts; ValidateCardError and
		/// ReSendOtpCodeError below give an error wording for validation and for resending the OTP.
		/// </summary>
		public static string RegisterCardFalse =>
			GetString(nameof(RegisterCardFalse), "Đăng ký thất bại", "Registration failed", "注册失败");

		public static string ValidateCardError =>
			GetString(nameof(ValidateCardError),
				"Có lỗi xảy ra khi xác thực đăng ký thẻ",
				"An error occurred while validating card registration",
				"验证卡注册时发生错误");

		public static string ReSendOtpCodeError =>
			GetString(nameof(ReSendOtpCodeError),
				"Có lỗi xảy ra khi gửi lại mã OTP",
				"An error occurred while resend OTP code",
				"重新发送 OTP 代码时发生错误");

		public static string CreateCardSuccess =>
			GetString(nameof(CreateCardSuccess),
				"Bạn đã tạo mới thẻ thành công",
				"Creating a new card success",
				"创造新卡成功");

		/// <summary>
		/// Phrased as a question, so it reads as a prompt offering to resend the OTP.
		/// </summary>
		public static string UserVerifyTryOtpCodeBtn =>
			GetString(nameof(UserVerifyTryOtpCodeBtn),
				"Yêu cầu gửi lại mã OTP?",
				"Request to resend OTP code?",
				"请求重新发送 OTP 代码？");

		public static string ValidateCardAlert =>
			GetString(nameof(ValidateCardAlert),
				"Vui lòng kiểm tra kỹ thông tin trước khi xác nhận",
				"Please check the information carefully before confirming",
				"注意");

		public static string CreateMemberCardTitle =>
			GetString(nameof(CreateMemberCardTitle),
				"Đăng ký Thẻ thanh toán",
				"Register Payment Card",
				"注册支付卡");

		public static string LinkMemberCardTitle =>
			GetString(nameof(LinkMemberCardTitle), "Liên kết Thẻ thanh toán", "Link Payment Card", "链接支付卡");

		/// <summary>
		/// Names a check that the chosen time lies after the current time; the comparison is made
		/// by the caller.
		/// </summary>
		public static string WorkLeaveDateTimeLtCurrentDate =>
			GetString(nameof(WorkLeaveDateTimeLtCurrentDate),
				"Thời gian lựa chọn phải lớn hơn thời gian hiện tại", "The selected time must be greater than the current time",
				"选择的时间必须大于当前时间");

		public static string ValidateMemberName =>
			GetString(nameof(ValidateMemberName),
				"Tên khách hàng không được bỏ trống", "Customer name cannot be left blank",
				"客户姓名不能为空");

		public static string ValidatePhoneNumber =>
			GetString(nameof(ValidatePhoneNumber),
				"Số điện thoại không được bỏ trống", "Phone number cannot be left blank",
				"电话号码不能为空");

		/// <summary>
		/// ValidatePhoneNumber covers an empty field, while this and ValidateCorrectEmail cover a
		/// filled field whose value is not accepted.
		/// </summary>
		public static string ValidateCorrectPhoneNumber =>
			GetString(nameof(ValidateCorrectPhoneNumber),
				"Vui lòng điền đúng thông tin số điện thoại",
				"Please fill in the correct phone number information",
				"请填写正确的电话号码信息");

		public static string ValidateCorrectEmail =>
			GetString(nameof(ValidateCorrectEmail),
				"Vui lòng điền đúng thông tin email",
				"Please fill in correct email information",
				"请填写正确的邮箱信息");

		/// <summary>
		/// {0} sits inside square brackets in every language, so the caller passes the number
		/// alone; formatting with X gives sent to number [X].
		/// </summary>
		public static string AlertValidateOtp =>
			GetString(nameof(AlertValidateOtp),
				"Vui lòng nhập mã xác nhận đăng ký thẻ bằng hình thức OTP của quý khách được gửi đến số [{0}]",
				"Please enter the card registration confirmation code in the form of your OTP sent to number [{0}]",
				"请以发送至号码 [{0}] 的 OTP 形式输入卡注册确认码");

		/// <summary>
		/// Uses GetDefaultString, so unlike the GetString properties around it no name is passed;
		/// its texts match WrongOTP.
		/// </summary>
		public static string CardWrongOtp => Core.Resources.Strings
			.GetDefaultString("Bạn nhập sai mã OTP",
				"You entered the wrong OTP code",
				"您输入了错误的 OTP 代码");

	}
}
