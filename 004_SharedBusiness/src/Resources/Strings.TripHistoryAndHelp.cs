using System.Collections.Generic;
using Shared.Core.Resources;

namespace Shared.Business.Resources
{
	/// <summary>
	/// Defines strings that are localized.
	/// </summary>
	public sealed partial class Strings : StringExtended
	{
		/// <summary>
		/// Every property here builds its text on each read, and GetString takes its arguments in
		/// the order name, Vietnamese, English, Chinese. All four are plain strings, so swapping
		/// two of them still compiles and quietly shows the wrong language.
		/// </summary>
		public static string BookInviteDescription
		{
			get { return GetString("BookInviteDescription", "Lái xe thông báo đã đón bạn. Vui lòng xác nhận hoặc đặt lại một chuyến khác", "The driver informs that he / she has picked you up. Please verify or book another one", "司机通知他/她已经接你了。请确认或预订另一个"); }
		}

		/// <summary>
		/// This text goes through Shared.Core GetDefaultString with no name argument, only the
		/// three texts. The order is still Vietnamese, English, Chinese.
		/// </summary>
		public static string BookInviteDescriptionOrderNotBookAgain => Shared.Core.Resources.Strings.GetDefaultString<string>(
			"Lái xe thông báo đã lấy hàng. Bạn vui lòng xác nhận đã gửi đúng xe chưa? Nếu chưa đúng xe, vui lòng liên hệ lại lái xe.",
			"The driver informed that the goods had been picked up. Could you please confirm that you have sent the correct vehicle? If the vehicle is not correct, please contact the driver again.", 
			"司机告知货物已被取走. 您能否确认您发送了正确的车辆? 如果车辆不正确，请再次联系司机.");
		
		/// <summary>
		/// All three texts hold the same single {0}, filled with the car number in "Car no {0}".
		/// string.Format throws FormatException when a format item's index is past the supplied
		/// arguments, so a translation must not use {1} or a second placeholder.
		/// </summary>
		public static string BookCaughtUserDescriptionContract
		{
			get { return GetString("BookCaughtUserDescriptionContract", "Xe số {0} đã đến đón bạn, mời bạn ra xe.", "Car no {0} has arrived at your pickup location.", "第 {0} 辆汽车已到达您的上车地点."); }
		}

		/// <summary>
		/// This is the taxi variant of BookCaughtUserDescriptionContract, and it keeps the same
		/// one-placeholder rule. Both properties should take the same kind of value in {0}.
		/// </summary>
		public static string BookCaughtUserDescription
		{
			get { return GetString("BookCaughtUserDescription", "Taxi số {0} đã đến đón bạn, mời bạn ra xe.", "Taxi {0} has arrived at your pickup location.", "出租车{0}已经到了你的上车地点"); }
		}

		public static string BookMeetCarConfirm
		{
			// {0} sits mid-sentence in every language. A reworded translation may move it, but
			// must keep exactly one {0}.
			get { return GetString("BookMeetCarConfirm", "Lái xe đang ở xa vị trí của bạn. Bạn đã lên đúng xe {0} hay chưa?", "Vehicle is still far from you. Have you got {0} in the right one?", "司机离你的位置很远。你上的是正确的车辆{0}吗？"); }
		}

		public static string BookCancelBtn
		{
			get { return GetString("BookCancelBtn", "Hủy đặt xe", "Cancel", "取消预订"); }
		}

		public static string BookCancelBtnSuccess
		{
			get { return GetString("BookCancelBtnSuccess", "Hoàn thành", "Success", "成功"); }
		}

		public static string BookInviteMeetCarBtn
		{
			get { return GetString("BookInviteMeetCarBtn", "Gặp xe", "Meet car", "见到车了"); }
		}

		public static string BookAlertCaughtUserNotDriverInfo
		{
			// The literal [AppName] token appears in all three texts here and in many properties
			// below. Keep it spelled exactly alike, brackets included, in every language so all
			// translations carry the same token.
			get { return GetString("BookAlertCaughtUserNotDriverInfo", "Lái xe thông báo đã đón bạn. Cảm ơn bạn đã sử dụng dịch vụ [AppName]", "The driver informs that he / she has picked you up. Thank you for using [AppName] service", "司机宣布已接您。感谢您使用[AppName]服务"); }
		}

		/// <summary>
		/// BookDoneSuccessful and the first entry of BookDoneInfoSuccessful hold identical defaults
		/// in each language. Change them together if they should keep matching.
		/// </summary>
		public static string BookDoneSuccessful
		{
			//"Cám ơn bạn đã dùng dịch vụ [AppName], chúc bạn có một chuyến đi an toàn."
			get { return GetString("BookDoneSuccessful", "Cám ơn bạn đã dùng dịch vụ [AppName], chúc bạn có một chuyến đi an toàn.", "Thank you for using [AppName]'s booking service. Have a good trip", "感谢您使用[AppName]的预订服务。祝您旅途愉快"); }
		}

		/// <summary>
		/// This is the only property that returns a list, built with GetStrings from one array per
		/// language. Each default array has a single entry, so code reading this list cannot count
		/// on more than one element.
		/// </summary>
		public static List<string> BookDoneInfoSuccessful
		{
			//default: Cám ơn bạn đã dùng dịch vụ [AppName], chúc bạn có một chuyến đi an toàn.
			get { return GetStrings("BookDoneInfoSuccessful", new[] { "Cám ơn bạn đã dùng dịch vụ [AppName], chúc bạn có một chuyến đi an toàn." },
					new[] { "Thank you for using [AppName]'s booking service. Have a good trip" },
					new[] { "感谢您使用[AppName]的预订服务。祝您旅途愉快" });
			}
		}

		/// <summary>
		/// {0} here is a taxi or company name slot, read as "Taxi {0}'s operator". Keep it a single
		/// placeholder in all three texts.
		/// </summary>
		public static string BookOperatorCancelWrong
		{
			//"Taxi {0} đang điều xe đến đón bạn, xin vui lòng chờ trong giây lát",
			get { return GetString("BookOperatorCancelWrong", "Taxi {0} đang điều xe đến đón bạn, xin vui lòng chờ trong giây lát", "Taxi {0}'s operator is dispatching a taxi for you. Please wait a few minutes", "出租车{0}的接线员正在为您安排出租车。请稍等几分钟"); }
		}

		public static string BookDriverCancel
		{
			//"Xin lỗi, xe đang đến gặp sự cố, không thể tới đón bạn được. Hãng đang điều xe khác đến đón bạn",
			get { return GetString("BookDriverCancel", "Xin lỗi, xe đang đến gặp sự cố, không thể tới đón bạn được. Hãng đang điều xe khác đến đón bạn", "Your taxi is having some issues. Sorry for this inconvenience. company is dispatching another taxi for you", "您的出租车出了点问题。很抱歉给您带来不便。公司正在为您派遣另一辆出租车"); }
		}

		public static string BookDriverReLoginFail
		{
			//Xin lỗi, xe đang đến gặp sự cố, không thể tới đón bạn được. Bạn có muốn đặt lại một xe khác không?
			get { return GetString("BookDriverReLoginFail", "Xin lỗi, xe đang đến gặp sự cố, không thể tới đón bạn được. Bạn có muốn đặt lại một xe khác không?", "Your taxi is having some issues. Sorry for this inconvenience. Do you want to book another one?", "您的出租车出了点问题。很抱歉给您带来不便。您想再预订一辆吗？"); }
		}

		public static string ReLoginFailOperatorCancelNotCarInfo
		{
			//"Xin lỗi quý khách, hiện tại hãng không còn xe nào phục vụ quý khách. Vui lòng đặt lại sau",
			get { return GetString("ReLoginFailOperatorCancelNotCarInfo", "Xin lỗi quý khách, hiện tại hãng không còn xe nào phục vụ quý khách. Vui lòng đặt lại sau", "Sorry, we have no available vehicle at the moment. Please try again later!", "抱歉，我们暂时没有可用车辆，请稍后再试!"); }
		}

		public static string NoCarWithFavoriteCompany
		{
			//"Xin lỗi quý khách! Hiện tại hãng xe quý khách chọn tạm thời hết xe phục vụ. Quý khách có thể đặt xe hãng khác trong [AppName]",
			get { return GetString("NoCarWithFavoriteCompany", "Xin lỗi quý khách! Hiện tại hãng xe quý khách chọn tạm thời hết xe phục vụ. Quý khách có thể đặt xe hãng khác trong [AppName]", "Sorry customers, favorite company is no cars to serve you. You can order another carrier in [AppName]", "对不起，客户，您喜欢的公司没有汽车为您服务。您可以在[AppName]中订购其他运营商"); }
		}

		public static string TaxiBackTaxi
		{
			//"Xe"
			get { return GetString("TaxiBackTaxi", "Xe", "Taxi", "出租车"); }
		}

		public static string TaxiBackTimeWaiting
		{
			//"Thời gian"
			get { return GetString("TaxiBackTimeWaiting", "Thời gian", "Time", "时间"); }
		}

		public static string TaxiBackAToB
		{
			//"Ước lượng"
			get { return GetString("TaxiBackAToB", "Ước lượng", "Estimate", "估计"); }
		}

		/// <summary>
		/// This line goes with the TaxiBackAToB "Estimate" label: the shown amount is an estimate,
		/// and the real charge follows the meter or itinerary.
		/// </summary>
		public static string TaxiEstimatesAToB
		{
			get { return GetString("TaxiEstimatesAToB", "tính tiền thực tế sẽ dựa trên đồng hồ", "The fact charge based on itinerary", "实际收费以行程为准"); }
		}

		/// <summary>
		/// This is the contract counterpart of TaxiEstimatesAToB: for contract cars the amount is
		/// labelled as a contract value rather than an estimate.
		/// </summary>
		public static string CarContractAToB
		{
			get { return GetString("CarContractAToB", "Giá trị hợp đồng", "Contract value", "合约价值"); }
		}

		public static string TaxiBackAToBSub
		{
			//"A -&amp;gt; B "
			get { return GetString("TaxiBackAToBSub", "A -&amp;gt; B", "A -&amp;gt; B", "A -&amp;gt; B "); }
		}

		public static string TaxiBackMoney
		{
			//"Tiền đồng hồ"
			get { return GetString("TaxiBackMoney", "Tiền đồng hồ", "Total fee", "总费用"); }
		}

		/// <summary>
		/// {0} is a percentage number. The % sign is literal text after the placeholder, so pass
		/// only the number, e.g. 10 renders as "Discount (-10%)".
		/// </summary>
		public static string TaxiBackSale
		{
			//"Phải trả (-{0}%)"
			get { return GetString("TaxiBackSale", "Phải trả (-{0}%)", "Discount (-{0}%)", "折扣(-{0}%)"); }
		}

		public static string MyDiscount
		{
			//"Ưu đãi của tôi"
			get { return GetString("MyDiscount", "Ưu đãi của tôi", "My discount", "我的折扣"); }
		}

		public static string TaxiBackMoneyVn
		{
			//"VNĐ"
			get { return GetString("TaxiBackMoneyVn", "VNĐ", "VND", "VND"); }
		}

		public static string CarNumberSh
		{
			//"Số xe"
			get { return GetString("CarNumberSh", "Số xe", "Taxi identity", "车辆编号"); }
		}

		public static string CarNumberBsx
		{
			//"Biển số"
			get { return GetString("CarNumberBsx", "Biển số", "Plate", "车牌"); }
		}

		public static string DistanceTitle
		{
			//"Khoảng cách"
			get { return GetString("DistanceTitle", "Khoảng cách", "Distance", "距离"); }
		}

		public static string SeatsNumber
		{
			//"chỗ"
			get { return GetString("SeatsNumber", "chỗ", "seats", "座位"); }
		}

		/// <summary>
		/// The text ends with a space in all three languages, and so does Duration below. The value
		/// written after the label relies on that space to avoid running into the colon.
		/// </summary>
		public static string Distance
		{
			//"Khoảng cách: "
			get { return GetString("Distance", "Khoảng cách: ", "Distance: ", "距离: "); }
		}

		/// <summary>
		/// This one also ends with a space in every language; keep it when editing.
		/// </summary>
		public static string Duration
		{
			//"Thời gian: "
			get { return GetString("Duration", "Thời gian: ", "ETA: ", "到达时间: "); }
		}

		public static string TrackingLog
		{
			//"Lộ trình chuyến đi"
			get { return GetString("TrackingLog", "Lộ trình chuyến đi", "Tracking log", "行程路线"); }
		}

		public static string CarType
		{
			//"Loại xe"
			get { return GetString("CarType", "Loại xe", "Vehicle type", "车辆类型"); }
		}

		public static string TaxiTitle
		{
			//"Taxi "
			get { return GetString("TaxiTitle", "Taxi", "Taxi", "Taxi "); }
		}

		public static string CarTypeAll
		{
			//"Tất cả"
			get { return GetString("CarTypeAll", "Tất cả", "All", "全部"); }
		}

		public static string CarType4Seat
		{
			//"4 chỗ"
			get { return GetString("CarType4Seat", "4 chỗ", "4 seats", "4席"); }
		}

		public static string CarType7Seat
		{
			//"7 chỗ"
			get { return GetString("CarType7Seat", "7 chỗ", "7 seats", "7席"); }
		}

		public static string CarType4SeatAirport
		{
			//"4 chỗ sân bay"
			get { return GetString("CarType4SeatAirport", "4 chỗ sân bay", "4 seats airport", "4座 车 去 机场"); }
		}

		public static string CarType7SeatAirport
		{
			//"7 chỗ sân bay"
			get { return GetString("CarType7SeatAirport", "7 chỗ sân bay", "7 seats airport", "7座 车 去 机场"); }
		}

		public static string CarType4SeatLow
		{
			//"4 chỗ nhỏ"
			get { return GetString("CarType4SeatLow", "4 chỗ nhỏ", "4 seats small", "4 座小 的车"); }
		}

		public static string CarType4SeatLarge
		{
			//"4 chỗ rộng"
			get { return GetString("CarType4SeatLarge", "4 chỗ rộng", "4 seats large", "4 座大的车"); }
		}

		public static string CarType7SeatSmall
		{
			//"7 chỗ nhỏ"
			get { return GetString("CarType7SeatSmall", "7 chỗ nhỏ", "7 seats small", "7 座小 的车"); }
		}

		public static string CarTypeAuto
		{
			//"Bất kỳ"
			get { return GetString("CarTypeAuto", "Bất kỳ", "Taxis any", "任何出租车"); }
		}

		public static string CarTypeAirport
		{
			//"Sân bay"
			get { return GetString("CarTypeAirport", "Sân bay", "Airport", "机场"); }
		}

		public static string CarTypeCenter
		{
			//"Nội thành"
			get { return GetString("CarTypeCenter", "Nội thành", "Inner city", "内城"); }
		}

		public static string HistoryTitle
		{
			//"Lịch sử"
			get { return GetString("HistoryTitle", "Lịch sử", "History", "历史"); }
		}

		/// <summary>
		/// This property skips GetString and passes no name, only the three texts, the same as
		/// ReportIssues below.
		/// </summary>
		public static string HistoryTabTitle
		{
			get { return Shared.Core.Resources.Strings.GetDefaultString<string>("Lịch sử chung", "History", "历史"); }
		}

		/// <summary>
		/// The Vietnamese and English texts are both "Limousine". Arguments are still ordered
		/// Vietnamese, English, Chinese.
		/// </summary>
		public static string HistoryTabLimousineTitle
		{
			get { return Shared.Core.Resources.Strings.GetDefaultString<string>("Limousine", "Limousine", "历史"); }
		}

		public static string TransactionHistory
		{
			//"Lịch sử giao dịch"
			get { return GetString("TransactionHistory", "Lịch sử giao dịch", "Transaction history", "交易记录"); }
		}

		public static string HistoryTabBook
		{
			//"Đặt taxi"
			get { return GetString("HistoryTabBook", "Đặt taxi", "Taxi Booking", "预订出租车"); }
		}

		public static string HistoryBookPromotion
		{
			//"Khuyến mại"
			get { return GetString("HistoryBookPromotion", "Khuyến mại", "Promotion", "促销"); }
		}

		public static string HistoryBookAirport
		{
			//"Sân bay"
			get { return GetString("HistoryBookAirport", "Sân bay", "Airport", "机场"); }
		}

		public static string HistoryAddressDate
		{
			//"Ngày"
			get { return GetString("HistoryAddressDate", "Ngày", "Day", "日期"); }
		}

		public static string HistoryAddressFrom
		{
			//"Từ:"
			get { return GetString("HistoryAddressFrom", "Từ:", "From:", "从:"); }
		}

		public static string HistoryAddressTo
		{
			//"Đến:"
			get { return GetString("HistoryAddressTo", "Đến:", "To:", "到:"); }
		}

		public static string HistoryAddressNotDefine
		{
			//"Không xác định"
			get { return GetString("HistoryAddressNotDefine", "Không xác định", "Not define", "未定义"); }
		}

		public static string HistoryAddressToSmall
		{
			//"đến"
			get { return GetString("HistoryAddressToSmall", "đến", "to", "到"); }
		}

		public static string HistoryBookTaxiShx
		{
			//"Số hiệu xe:"
			get { return GetString("HistoryBookTaxiShx", "Số hiệu xe:", "Taxi identity:", "车辆编号:"); }
		}

		public static string HistoryRetryBookAb
		{
			//"ĐẶT XE A->B"
			get { return GetString("HistoryRetryBookAb", "ĐẶT XE A->B", "Book A -> B", "预订车A->B "); }
		}

		public static string HistoryRetryBookBa
		{
			//"ĐẶT XE B->A"
			get { return GetString("HistoryRetryBookBa", "ĐẶT XE B->A", "Book B -> A", "预订车B->A "); }
		}

		public static string HistoryYesterday
		{
			//"Hôm qua"
			get { return GetString("HistoryYesterday", "Hôm qua", "Yesterday", "昨天"); }
		}

		public static string HistoryDaysAgo
		{
			//"Ngày trước"
			get { return GetString("HistoryDaysAgo", "Ngày trước", "Days ago", "几天前"); }
		}

		public static string HistoryHoursAgo
		{
			//"Giờ trước"
			get { return GetString("HistoryHoursAgo", "Giờ trước", "Hours ago", "小时前"); }
		}

		public static string HistoryRecent
		{
			//"Mới đây"
			get { return GetString("HistoryRecent", "Mới đây", "Recent", "最近"); }
		}

		public static string SFeedback
		{
			//"Góp ý"
			get { return GetString("SFeedback", "Góp ý", "Feedback", "回馈"); }
		}

		/// <summary>
		/// This is expression-bodied, so it calls GetDefaultString on every read and passes no
		/// name.
		/// </summary>
		public static string ReportIssues => Shared.Core.Resources.Strings.GetDefaultString<string>("Báo cáo sự cố", "Report issues", "报告问题");

		public static string SFeedbackButton
		{
			//"Góp ý thêm cho chúng tôi!"
			get { return GetString("SFeedbackButton", "Góp ý thêm cho chúng tôi!", "Give us more comments!", "给我们更多的意见!"); }
		}

		public static string SFeedbackMainTitle
		{
			//"Chúng tôi mong muốn nhận góp ý của bạn để hoàn thiện dịch vụ tốt hơn"
			get { return GetString("SFeedbackMainTitle", "Chúng tôi mong muốn nhận góp ý của bạn để hoàn thiện dịch vụ tốt hơn", "We look forward to receiving your comments to improve the service better", "我们期待收到您的建议，以更好地改善服务"); }
		}

		/// <summary>
		/// The (*) marks a required field. SFeedbackValidateTitle is the message for an empty
		/// title, and SFeedbackContent pairs with SFeedbackValidateContent the same way.
		/// </summary>
		public static string SFeedbackTitle
		{
			//"Tiêu đề(*)"
			get { return GetString("SFeedbackTitle", "Tiêu đề(*)", "Title(*)", "标题(*)"); }
		}

		/// <summary>
		/// The account labels below end with a colon in all languages, and the value follows them.
		/// </summary>
		public static string MainAccount
		{
			//"Tài khoản chính:"
			get { return GetString("MainAccount", "Tài khoản chính:", "Main Account:", "主账户:"); }
		}

		public static string SecondaryAccount
		{
			//"Tài khoản phụ:"
			get { return GetString("SecondaryAccount", "Tài khoản phụ:", "Promotional Account:", "促销帐户:"); }
		}

		/// <summary>
		/// In Vietnamese, MainAccount2 and PromotionAccount2 shorten "Tài khoản" to "TK". The
		/// English texts keep the full words.
		/// </summary>
		public static string MainAccount2
		{
			//"TK chính:"
			get { return GetString("MainAccount2", "TK chính:", "Main Account:", "主账户:)"); }
		}

		public static string MainAccountBalance
		{
			//"Số dư tài khoản chính"
			get { return GetString("MainAccountBalance", "Số dư tài khoản chính", "Main account balance", "主帐户余额)"); }
		}

		public static string PromotionAccount
		{
			//"Tài khoản khuyến mại:"
			get { return GetString("PromotionAccount", "Tài khoản khuyến mại:", "Promotion Account:", "促销账户:"); }
		}

		public static string PromotionAccount2
		{
			//"TK khuyến mại:"
			get { return GetString("PromotionAccount2", "TK khuyến mại:", "Promotion account:", "促销账户:"); }
		}

		public static string PromotionBalanceRemainTime
		{
			//"Hạn sử dụng còn lại:"
			get { return GetString("PromotionBalanceRemainTime", "Hạn sử dụng còn lại:", "Remaining promotion time:", "剩余促销时间:"); }
		}

		public static string SFeedbackContent
		{
			//"Nội dung góp ý(*)"
			get { return GetString("SFeedbackContent", "Nội dung góp ý(*)", "Content of comments (*)", "评论内容(*)"); }
		}

		public static string SFeedbackHotline
		{
			//"Hotline"
			get { return GetString("SFeedbackHotline", "Hotline", "Hotline", "热线"); }
		}

		public static string SFeedbackSend
		{
			//"Gửi góp ý"
			get { return GetString("SFeedbackSend", "Gửi góp ý", "Send Feedback", "发送反馈"); }
		}

		public static string SFeedbackNoHotline
		{
			//"Chưa có số Hotline"
			get { return GetString("SFeedbackNoHotline", "Chưa có số Hotline", "No Hotline", "热线"); }
		}

		/// <summary>
		/// All three texts promise exactly one photo. Keep the number in every language in step
		/// with how many images the feedback form accepts.
		/// </summary>
		public static string SFeedbackAddImage
		{
			//"Thêm ảnh (Hiện tại hỗ trợ 1 ảnh)"
			get { return GetString("SFeedbackAddImage", "Thêm ảnh (Hiện tại hỗ trợ 1 ảnh)", "Add a photo (Currently 1 photo is supported)", "添加照片(目前支持1张图片)"); }
		}

		public static string SFeedbackSelectMode
		{
			//"Lựa chọn"
			get { return GetString("SFeedbackSelectMode", "Lựa chọn", "Select", "选择"); }
		}

		public static string SFeedbackCameraImage
		{
			//"Chụp ảnh"
			get { return GetString("SFeedbackCameraImage", "Chụp ảnh", "Take a photo", "拍个照"); }
		}

		public static string SFeedbackAlbumImage
		{
			//"Chọn từ album"
			get { return GetString("SFeedbackAlbumImage", "Chọn từ album", "Choose from albums", "从相册中选择"); }
		}

		public static string SSupport
		{
			//"Trợ giúp"
			get { return GetString("SSupport", "Trợ giúp", "Help", "帮助"); }
		}

		public static string SSupportUse
		{
			//"Hướng dẫn sử dụng"
			get { return GetString("SSupportUse", "Hướng dẫn sử dụng", "Guide", "用户手册"); }
		}

		public static string SSupportUseNotNetwork
		{
			//"Hiện tại chưa có trợ giúp. Bấm vào đây để tải lại"
			get { return GetString("SSupportUseNotNetwork", "Hiện tại chưa có trợ giúp. Bấm vào đây để tải lại", "Currently no help. Click here to reload", "目前没有帮助。点击这里重新加载"); }
		}

		public static string SFeedbackSendFail
		{
			//"Lỗi khi gửi thông tin góp ý lên server"
			get { return GetString("SFeedbackSendFail", "Lỗi khi gửi thông tin góp ý lên server", "Error sending comments to the server", "向服务器发送评论时出错"); }
		}

		public static string SRemoveAccSendFail
		{
			//"Lỗi xóa thông tin khách hàng"
			get { return GetString("SRemoveAccSendFail", "Lỗi xóa thông tin khách hàng", "Error deleting customer information", "删除客户信息时出错"); }
		}

		public static string SFeedbackSendSuccess
		{
			//"Cảm ơn bạn đã gửi góp ý cho chúng tôi"
			get { return GetString("SFeedbackSendSuccess", "Cảm ơn bạn đã gửi góp ý cho chúng tôi", "Thank you for your feedback.", "感谢您的反馈意见"); }
		}

		/// <summary>
		/// This message and SFeedbackValidateContent are the messages for the two (*) fields,
		/// SFeedbackTitle and SFeedbackContent.
		/// </summary>
		public static string SFeedbackValidateTitle
		{
			//"Vui lòng nhập tiêu đề góp ý"
			get { return GetString("SFeedbackValidateTitle", "Vui lòng nhập tiêu đề góp ý", "Please enter a comment title", "请输入评论标题"); }
		}

		public static string SFeedbackValidateContent
		{
			//"Vui lòng nhập nội dung góp ý"
			get { return GetString("SFeedbackValidateContent", "Vui lòng nhập nội dung góp ý", "Please enter comments", "请输入评论"); }
		}

		public static string FeedbackTitle
		{
			//[AppName] mong muốn nhận được góp ý của bạn để ngày càng tốt hơn
			get { return GetString("FeedbackTitle", "[AppName] mong muốn nhận được góp ý của bạn để ngày càng tốt hơn", "[AppName] is looking forward to your feedback", "期待收到您的建议，让我们变得越来越好"); }
		}

		public static string FeedbackContentTitleHint
		{
			//"Tiêu đề"
			get { return GetString("FeedbackContentTitleHint", "Tiêu đề", "Title", "标题"); }
		}

		public static string FeedbackContentHint
		{
			//"Nội dung góp ý(*)"
			get { return GetString("FeedbackContentHint", "Nội dung góp ý(*)", "Content(*)", "内容"); }
		}

		public static string FeedbackHotlineAlert
		{
			//"Chăm sóc khách hàng="
			get { return GetString("FeedbackHotlineAlert", "Chăm sóc khách hàng=", "Customer service=", "客户服务部分"); }
		}

		public static string FeedbackHotlineAlertB
		{
			//"Fanpage"
			get { return GetString("FeedbackHotlineAlertB", "Fanpage", "Fanpage", "热线"); }
		}

		public static string FeedbackHotlineAlertC
		{
			//"Website"
			get { return GetString("FeedbackHotlineAlertC", "Website", "Website", "Website "); }
		}

		public static string FeedbackHotLineAlertD
		{
			//"Hotline"
			get { return GetString("FeedbackHotLineAlertD", "Hotline", "Hotline", "热线"); }
		}

		public static string FeedbackSent
		{
			//"Gửi góp ý"
			get { return GetString("FeedbackSent", "Gửi góp ý", "Sent", "已发送评论"); }
		}

		public static string FeedbackTypeSelectName
		{
			//"Danh mục đánh giá"
			get { return GetString("FeedbackTypeSelectName", "Danh mục đánh giá", "Feedback list", "评论列表"); }
		}

		/// <summary>
		/// HelpBookTaxi titles the booking guide, whose steps are the HelpBookTaxiOne…Five header
		/// and body properties below. HelpCancelBook titles the cancel guide,
		/// HelpCancelBookOne…Three.
		/// </summary>
		public static string HelpBookTaxi
		{
			//"Hướng dẫn đặt xe"
			get { return GetString("HelpBookTaxi", "Hướng dẫn đặt xe", "Taxi booking instruction", "出租车订车说明"); }
		}

		public static string HelpCancelBook
		{
			//"Hướng dẫn hủy chuyến đặt lịch"
			get { return GetString("HelpCancelBook", "Hướng dẫn hủy chuyến đặt lịch", "Cancel your schedule booking", "取消订车说明"); }
		}

		public static string HelpBookTaxiOneHeader
		{
			//"CHỌN LOẠI XE"
			get { return GetString("HelpBookTaxiOneHeader", "CHỌN LOẠI XE", "CAR TYPE SELECTION", "选择汽车类型"); }
		}

		public static string HelpBookTaxiOne
		{
			//"\n\n- Bạn có thể chọn loại xe bằng cách chạm vào biểu tượng của loại xe tương ứng.Loại xe được chọn sẽ được hiển thị nổi bật hơn.\n\n- Chuyển đổi loại xe \"Nội thành\" và xe \"Sân bay\" bằng bấm trực tiếp hoặc vuốt sang trái hoặc sang phải."
			get
			{
				// The help bodies begin with "\n\n", which puts a blank line before the first
				// item, and they use "\n\n- " between items. Keep the same breaks in all three
				// languages so they lay out alike. The quoted Vietnamese names "Nội thành" and
				// "Sân bay" are the same as the Vietnamese texts of CarTypeCenter and
				// CarTypeAirport; renaming those labels leaves this text out of step.
				return GetString("HelpBookTaxiOne", "\n\n- Bạn có thể chọn loại xe bằng cách chạm vào biểu tượng của loại xe tương ứng.Loại xe được chọn sẽ được hiển thị nổi bật hơn.\n\n- Chuyển đổi loại xe \"Nội thành\" và xe \"Sân bay\" bằng bấm trực tiếp hoặc vuốt sang trái hoặc sang phải.", 
					"\n\n- You can change to another car type by touch on its icon.Selected car type will be highlighted.\n\n- In order to switch between \"City\" and \"Air port\" cartype, simply touch on it or swipe left or right.", 
					"\n\n-您可以通过触摸其图标更改为另一种汽车类型。选定的汽车类型将突出显示\n\n-要在\"城市\"和\"机场\"车型之间切换，只需触摸它或向左或向右滑动即可.");
			}
		}

		public static string HelpBookTaxiTwoHeader
		{
			//"Chọn điểm đón, điểm đến"
			get { return GetString("HelpBookTaxiTwoHeader", "Chọn điểm đón, điểm đến", "Choose pick-up, drop-off point", "选择接送点"); }
		}

		public static string HelpBookTaxiTwo
		{
			//"- Cách 1 : Di chuyển bản đồ tới vị trí mà bạn mong muốn.Sau đó, bấm vào \"Chọn điểm đón\" để xác nhận .Bạn cũng có thể đổi vị trí điểm bằng cách bấm lại vào điểm này.-Cách 2 : Chọn điểm đã đi trước đây hoặc tìm kiếm địa chỉ thông qua việc bấm vào khung địa chỉ."
			get
			{
				// The + joins the two literals at compile time into one argument. Whatever
				// separator the sentences need must be inside the literals themselves.
				return GetString("HelpBookTaxiTwo", "- Cách 1 : Di chuyển bản đồ tới vị trí mà bạn mong muốn.Sau đó, bấm vào \"Chọn điểm đón\" để xác nhận .Bạn cũng có thể đổi vị trí điểm bằng cách bấm lại vào điểm này.-Cách 2 : Chọn điểm đã đi trước đây hoặc tìm kiếm địa chỉ thông qua việc bấm vào khung địa chỉ.", 
					"- Move the center point to your desired pick-up point.Then, touch on it to confirm.You can also change it by touch on its marker on the map." +
					"- Or you can use the search function by touch on the address frame.", 
					"- 将中心点移动到您想要的上车点。然后，点击它进行确认。您也可以通过点击地图上的标记来更改它。" + "- 或者您可以通过点击地址框使用搜索功能.");
			}
		}

		public static string HelpBookTaxiThreeHeader
		{
			//"Xác nhận thông tin"
			get { return GetString("HelpBookTaxiThreeHeader", "Xác nhận thông tin", "Booking Confirmation", "预订确认"); }
		}

		public static string HelpBookTaxiThree
		{
			//" \n\n- Thông tin đặt xe của bạn sẽ được hiển thị trên màn hình.Tại đây, bạn có thể: \n\n\t+ Thay đổi thời gian đón xe.\n\n\t+ Nhập mã khuyến mại, nếu có.\n\n\t+ Thêm thông tin cho tài xế.\n\n- Bấm \"Đặt xe\" để gửi thông tin đặt xe lên hệ thống[AppName].Quá trình đặt xe đã hoàn thành, bạn vui lòng chờ xe đến đón."
			get
			{
				// Sub-items use "\n\n\t+ ", so they are tab-indented under the "- " items. The
				// quoted "Đặt xe" names the button the user presses.
				return GetString("HelpBookTaxiThree", " \n\n- Thông tin đặt xe của bạn sẽ được hiển thị trên màn hình.Tại đây, bạn có thể: \n\n\t+ Thay đổi thời gian đón xe.\n\n\t+ Nhập mã khuyến mại, nếu có.\n\n\t+ Thêm thông tin cho tài xế.\n\n- Bấm \"Đặt xe\" để gửi thông tin đặt xe lên hệ thống[AppName].Quá trình đặt xe đã hoàn thành, bạn vui lòng chờ xe đến đón.", 
					"\n\n- Your booking confirmation will be presented on the screen.You can also=\n\n\t+ Change your booking time.\n\n\t+ Add promo code, if available.\n\n\t+ Send a addition note to your driver.\n\n- Finally, press \"Book\" to send your books to[AppName]’s system.", 
					"\n\n- 您的预订确认信息将显示在屏幕上。您也可以=\n\n\t+ 更改您的预订时间 \n\n\t + 添加促销代码，如果有的话 向您的司机发送补充说明.\n\n\t+按\"订车\" 是寄送讯息到[AppName]系统的目的，这样你已经完成“订车“操作，现在只要等车来接你.");
			}
		}

		public static string HelpBookTaxiFourHeader
		{
			//"Thông tin lái xe"
			get { return GetString("HelpBookTaxiFourHeader", "Thông tin lái xe", "Driver’s information", "司机信息"); }
		}

		public static string HelpBookTaxiFour
		{
			//"\n\n-[AppName] sẽ tiến hành tìm kiếm lái xe gần nhất thỏa mãn yêu cầu của bạn.\n\n- Thông tin lái xe đến đón sẽ được hiển thị trên màn hình.Bạn có thể gọi trực tiếp cho lái xe.\n\n- Vị trí của xe sẽ liên tục được cập nhật trên màn hình.Bạn có thể chủ động trong việc đón taxi hơn."
			get
			{
				// The \n\n- layout here is the same as in the other help bodies.
				return GetString("HelpBookTaxiFour", "\n\n-[AppName] sẽ tiến hành tìm kiếm lái xe gần nhất thỏa mãn yêu cầu của bạn.\n\n- Thông tin lái xe đến đón sẽ được hiển thị trên màn hình.Bạn có thể gọi trực tiếp cho lái xe.\n\n- Vị trí của xe sẽ liên tục được cập nhật trên màn hình.Bạn có thể chủ động trong việc đón taxi hơn.", 
					"\n\n- [AppName] will dispatch a driver that satisfy your request.\n\n- Your driver’s information will be visible on screen.You can call him / her directly.\n\n- Your driver’s location will be updated continuously.You can catch your taxi proactively.", 
					"\n\n-[AppName]系统有功能帮你找最靠近你的计程车，满意你的需求\n\n- 您的司机信息将显示在屏幕上。您可以直接给他/她打电话\n\n-您的司机位置会持续更新，您可以主动搭车");
			}
		}

		public static string HelpBookTaxiFiveHeader
		{
			//"Hoàn thành chuyến đi"
			get { return GetString("HelpBookTaxiFiveHeader", "Hoàn thành chuyến đi", "Finish booking", "完成行程"); }
		}

		public static string HelpCancelBookOneHeader
		{
			//"Nhắc nhở"
			get { return GetString("HelpCancelBookOneHeader", "Nhắc nhở", "Reminder", "提醒"); }
		}

		public static string HelpCancelBookOne
		{
			//"\n\n- Sau khi đặt lịch thành công, ứng dụng sẽ luôn hiển thị \"Có lịch đặt\" trên menu cho đến khi hết hạn hoặc bị hủy\n\n- Để hủy chuyến đi, bạn cần chuyển sang chức năng \"Lịch sử\"."
			get
			{
				// The quoted "Lịch sử" is the same as the Vietnamese text of HistoryTitle, and the
				// English "History" is the same as its English text. Rename both together.
				return GetString("HelpCancelBookOne", "\n\n- Sau khi đặt lịch thành công, ứng dụng sẽ luôn hiển thị \"Có lịch đặt\" trên menu cho đến khi hết hạn hoặc bị hủy\n\n- Để hủy chuyến đi, bạn cần chuyển sang chức năng \"Lịch sử\".", 
					"\n\n- In case you have a schedule booking, app will display \"Schedule booking\" on the menu until it’s expired or cancelled.\n\n- To cancel your booking, go to \"History\" function.", 
					"\n\n-如果您有日程预订，应用程序将在菜单上显示\"日程预订\"，直到它过期或取消.\n\n-要取消您的预订，请转到\"历史\"功能.");
			}
		}

		public static string HelpCancelBookTwoHeader
		{
			//"Chuyến đặt lịch"
			get { return GetString("HelpCancelBookTwoHeader", "Chuyến đặt lịch", "Your schedule booking", "您的日程预订"); }
		}

		public static string HelpCancelBookTwo
		{
			//"\n\n- Chuyến đặt lịch khả dụng sẽ được đặt trên đầu danh sách cùng với trạng thái \"Đặt lịch\" màu xanh.\n\n- Chọn chuyến để xem chi tiết."
			get
			{
				// The quoted "Đặt lịch" status and the blue colour are described to the user, so
				// the text should change with the history list's status label and colour.
				return GetString("HelpCancelBookTwo", "\n\n- Chuyến đặt lịch khả dụng sẽ được đặt trên đầu danh sách cùng với trạng thái \"Đặt lịch\" màu xanh.\n\n- Chọn chuyến để xem chi tiết.", 
					"\n\n- A valid schedule booking will be placed on top on the list, with a blue \"Schedule\" status.\n\n -Select it to view details.", 
					"\n\n-有效的日程预订将放置在列表的顶部，并带有蓝色的\"日程\"状态.\n\n-选择它以查看详细信息.");
			}
		}

		public static string HelpCancelBookThreeHeader
		{
			//"Hủy chuyến đi"
			get { return GetString("HelpCancelBookThreeHeader", "Hủy chuyến đi", "Cancel schedule booking", "取消日程预订"); }
		}

		public static string CancelBookTitle
		{
			//"Hủy chuyến"
			get { return GetString("CancelBookTitle", "Hủy chuyến", "Cancel trip", "取消行程"); }
		}

		public static string HelpCancelBookThree
		{
			//"\n\n- Thông tin chi tiết của chuyến đặt lịch sẽ được hiển thị.\n\n- Bạn có thể hủy chuyến bằng cách bấm nút \"Hủy lịch\"."
			get
			{
				// The quoted "Hủy lịch" / "Cancel" names the button on the booking details screen.
				// Keep it matching that button's text in each language.
				return GetString("HelpCancelBookThree", "\n\n- Thông tin chi tiết của chuyến đặt lịch sẽ được hiển thị.\n\n- Bạn có thể hủy chuyến bằng cách bấm nút \"Hủy lịch\".", 
					"\n\n- Your booking information will be displayed.\n\n- You can cancel your booking by touch on \"Cancel\" button.", 
					"\n\n-将显示您的预订信息.\n\n-您可以通过点击\"取消\"按钮取消您的预订.");
			}
		}

		public static string HelpManagerTitle
		{
			//"Trợ giúp"
			get { return GetString("HelpManagerTitle", "Trợ giúp", "Help", "帮助"); }
		}

		public static string HelpManagerWarrning
		{
			//"Hiện tại không có thông tin hướng dẫn trợ giúp, vui lòng thử lại sau!"
			get { return GetString("HelpManagerWarrning", "Hiện tại không có thông tin hướng dẫn trợ giúp, vui lòng thử lại sau!", "No supporting information at the moment, please try again!", "暂时没有支持信息，请重试"); }
		}

		public static string AboutManagerTitle
		{
			//"Giới thiệu"
			get { return GetString("AboutManagerTitle", "Giới thiệu", "About us", "关于我们"); }
		}

		public static string AboutManagerSologan
		{
			//"Luôn vươn tới sự hoàn thiện"
			get { return GetString("AboutManagerSologan", "Luôn vươn tới sự hoàn thiện", "Always reach to the perfection.", "永远追求完美"); }
		}

		public static string ContactValnefenHotlineTxt
		{
			//"Hotline="
			get { return GetString("ContactValnefenHotlineTxt", "Hotline=", "Hotline=", "热线  "); }
		}

		/// <summary>
		/// {0} takes the version text. It is the only placeholder, and it is the same in all three
		/// languages.
		/// </summary>
		public static string HelpAboutVersionApp
		{
			//"Phiên bản: {0}"
			get { return GetString("HelpAboutVersionApp", "Phiên bản: {0}", "Version: {0}", "版本: {0}"); }
		}

		/// <summary>
		/// The company description is given as a single string per language, and the [AppName]
		/// token appears in all three.
		/// </summary>
		public static string AboutDetailDefault
		{
			//"[AppName] là một trong những doanh nghiệp đi đầu trong lĩnh vực vận chuyển khách bằng taxi tại Hà Nội. Với số lượng trên 1.000 xe, đội ngũ lái xe chuyên nghiệp, giàu kinh nghiệm. [AppName] luôn mong muốn là bạn đồng hành tin cậy và luôn sẵn sàng phục vụ Quí khách."
			get { return GetString("AboutDetailDefault", "[AppName] là một trong những doanh nghiệp đi đầu trong lĩnh vực vận chuyển khách bằng taxi tại Hà Nội. Với số lượng trên 1.000 xe, đội ngũ lái xe chuyên nghiệp, giàu kinh nghiệm. [AppName] luôn mong muốn là bạn đồng hành tin cậy và luôn sẵn sàng phục vụ Quí khách.", "[AppName] is one of the leading company in field transport in Hanoi. 1000 available vehicles, senior driver, experienced ones. [AppName] always hope to be your reliable partner and ready for serving you.", "[AppName] 是河内现场运输的领先公司之一。1000 辆可用车辆，高级司机，经验丰富的人"); }
		}

		public static string AboutShareApp
		{
			//"Chia sẻ"
			get { return GetString("AboutShareApp", "Chia sẻ", "Share", "分享"); }
		}

		public static string AboutRateApp
		{
			//"Đánh giá"
			get { return GetString("AboutRateApp", "Đánh giá", "Rate app", "给App打分"); }
		}

		public static string VersionRequired
		{
			//"Bạn cần cập nhật phiên bản mới để tiếp tục sử dụng"
			get { return GetString("VersionRequired", "Bạn cần cập nhật phiên bản mới để tiếp tục sử dụng", "A new version must be updated to continue", "必须更新新版本才能继续使用"); }
		}
	}
}
