using System;
using System.Collections.Generic;
using Shared.Core.Resources;

namespace Shared.Business.Resources
{
    public sealed partial class Strings : StringExtended
    {
        /// <summary>
        /// Taxi chính hãng
        /// </summary>
        public static string SloganName => GetString("SloganName", "Taxi chính hãng", "Genuine Taxi", "真正的出租车");

        /// <summary>
        /// Phiên bản: {0}
        /// </summary>
        public static string VersionName => Shared.Core.Resources.Strings.GetDefaultString("Phiên bản: {0}", "Version: {0}", "版本: {0}");

        /// <summary>
        /// Expression-bodied like every property here, so each read calls the lookup again rather
        /// than caching a value. The text always reflects whatever language and overrides are
        /// current at the time of the read.
        /// </summary>
        public static string CompanyName => GetString("CompanyName", "Hoa Sen Tech", "Hoa Sen Tech", "莲花科技");

        /// <summary>
        /// Tìm hiểu thêm
        /// </summary>
        public static string CompanyExtraInfo => GetString("CompanyExtraInfo", "Tìm hiểu thêm", "Details", "明细");

        /// <summary>
        /// Không xác định
        /// </summary>
        public static string RegisterCodeUnknown => GetString("RegisterCodeUnknown", "Không xác định", "Unknown", "不明");

        /// <summary>
        /// Đặt taxi
        /// </summary>
        public static string HomeScreenTitle => GetString("HomeScreenTitle", "Đặt taxi", "Booking taxi", "订车");

        /// <summary>
        /// Lịch sử đặt xe
        /// </summary>
        public static string HomeHistoryTitle => GetString("HomeHistoryTitle", "Lịch sử đặt xe", "History", "订车记录");

        /// <summary>
        /// The key is given as a string literal, separate from the property name. Renaming the
        /// property does not change the override key, and changing the literal orphans any override
        /// already stored under the old key.
        /// </summary>
        public static string TitleDetailHistory => GetString("TitleDetailHistory", "Chi tiết chuyến đi", "Trip Detail", "行程记录");

        /// <summary>
        /// Khuyến mại
        /// </summary>
        public static string HomePromotionTitle => GetString("HomePromotionTitle", "Khuyến mại", "Promotion", "打折");

        /// <summary>
        /// Thẻ thành viên
        /// </summary>
        public static string HomeCardTitle => GetString("HomeCardTitle", "Thẻ thành viên", "Member card", "成员卡");

        /// <summary>
        /// Quyền lợi hạng thẻ
        /// </summary>
        public static string MembershipPerk => GetString("MembershipPerk", "Quyền lợi hạng thẻ", "Membership perk", "会员津贴");

        /// <summary>
        /// Quyền lợi thẻ
        /// </summary>
        public static string MembershipPerkTitle => GetString("MembershipPerkTitle", "Quyền lợi thẻ", "Membership perk", "会员津贴");

        /// <summary>
        /// Tuyến cố định
        /// </summary>
        public static string HomeFixedRoute => GetString("HomeFixedRoute", "Tuyến cố định", "Fixed Route", "固定行车路线");

        /// <summary>
        /// Xe hợp đồng
        /// </summary>
        public static string HomeFixedContract => GetString("HomeFixedContract", "Xe hợp đồng", "Contract car", "租车合同");

        /// <summary>
        /// Xe tải
        /// </summary>
        public static string HomeFixedTruck => GetString("HomeFixedTruck", "Xe tải", "Truck", "货车");

        /// <summary>
        /// Thông báo
        /// </summary>
        public static string HomeAlertTitle => GetString("HomeAlertTitle", "Thông báo", "Article", "通知");

        /// <summary>
        /// Góp ý
        /// </summary>
        public static string HomeFeedbackTitle => GetString("HomeFeedbackTitle", "Góp ý", "Feedback", "客户意见");

        /// <summary>
        /// Giới thiệu / Chia sẻ
        /// </summary>
        public static string HomeAboutTitle => GetString("HomeAboutTitle", "Giới thiệu / Chia sẻ", "About / Share", "介绍/分享");

        /// <summary>
        /// Trợ giúp
        /// </summary>
        public static string HomeHelpTitle => GetString("HomeHelpTitle", "Trợ giúp", "Help", "协助");

        /// <summary>
        /// Ngôn ngữ
        /// </summary>
        public static string HomeLanguageTitle => GetString("HomeLanguageTitle", "Ngôn ngữ", "Language", "语言");

        /// <summary>
        /// Developer
        /// </summary>
        public static string ForDeveloperTitle => GetString("ForDeveloperTitle", "Developer", "Developer", "开发商");

        /// <summary>
        /// Có lỗi xảy ra, vui lòng thử lại
        /// </summary>
        public static string FeedbackFail => GetString("FeedbackFail", "Có lỗi xảy ra, vui lòng thử lại", "Error, please try again!", "有错误，请重新操作");

        /// <summary>
        /// Tìm kiếm
        /// </summary>
        public static string SearchAddressTitle => GetString("SearchAddressTitle", "Tìm kiếm", "Search", "寻找");

        /// <summary>
        /// Số
        /// </summary>
        public static string SearchAddressNumber => GetString("SearchAddressNumber", "Số", "No", "编号");

        /// <summary>
        /// Argument order for GetString is key, then Vietnamese, English and Chinese defaults.
        /// Swapping two of the last three silently shows the wrong language, because all four are
        /// plain strings.
        /// </summary>
        public static string StatusSuccessful => GetString("StatusSuccessful", "Thành công", "Successful", "成功");

        /// <summary>
        /// The key and property name say cancelled, but the Vietnamese and Chinese defaults mean
        /// failure. Callers that show this label get different wording per language unless an
        /// override supplies it.
        /// </summary>
        public static string StatusCancelled => GetString("StatusCancelled", "Thất bại", "Cancelled", "失败");

        /// <summary>
        /// Khuyến mại
        /// </summary>
        public static string StatusPromotion => GetString("StatusPromotion", "Khuyến mại", "Promotion", "优惠");

        /// <summary>
        /// Bỏ qua
        /// </summary>
        public static string Skip => GetString("Skip", "Bỏ qua", "Skip", "跳过");

        /// <summary>
        /// All three defaults are null, so any text here can come only from an override stored
        /// under "AboutSubHeader". Consumers of this property should expect to receive no default
        /// wording.
        /// </summary>
        public static string AboutSubHeader => GetString("AboutSubHeader", null, null, null);

        /// <summary>
        /// Like AboutSubHeader, this has null defaults in every language. Only an override keyed
        /// "AboutSubFooter" supplies text.
        /// </summary>
        public static string AboutSubFooter => GetString("AboutSubFooter", null, null, null);

        /// <summary>
        /// Each language array holds five entries, and entries at the same index are translations
        /// of one another. Adding, removing or reordering a line in one array must be mirrored in
        /// the other two, or a list shown by index will pair mismatched items across languages.
        /// </summary>
        public static List<string> AboutContentAll => GetStrings("AboutContentAll",
            new string[]
            {
                "Xe chất lượng cao - giá cước rẻ - phục vụ chuyên nghiệp.",
                "Theo dõi Xe đến đón, lộ trình và dự kiến giá cước chuyến đi.",
                "Dễ dàng tương tác với tổng đài để được hỗ trợ tốt nhất.",
                "Đặt lịch trước với chúng tôi cho chuyến đi của bạn hoàn hảo hơn.",
                "Lưu lại lịch sử để phản hồi hoặc tìm đồ thất lạc."
            },
            new string[]
            {
                "High Quality Vehicle - Low Charge - Professional Service.",
                "Follow your vehicle, itinerary and estimating charge.",
                "Easily converse to the office for the best support.",
                "Reservation for the perfect trip.",
                "Store your trip history for your feedback or seeking lost stuff."
            },
            new string[]
            {
                "品质好-价钱便宜，合理-专业服务",
                "追踪路程和预估路费",
                "总台服务好效率快",
                "提前预约订车节省客户时间",
                "容易保留查询客户使用记录"
            });

        /// <summary>
        /// Every default is an empty array, so without an override keyed "AboutTextView" the list
        /// has no items. Code that binds or indexes this list must handle zero elements.
        /// </summary>
        public static List<string> AboutTextView => GetStrings("AboutTextView", Array.Empty<string>(), Array.Empty<string>(), Array.Empty<string>());

        /// <summary>
        /// Null defaults in all three languages leave the thank-you text to an override keyed
        /// "AboutThanks".
        /// </summary>
        public static string AboutThanks => GetString("AboutThanks", null, null, null);

        /// <summary>
        /// Chia sẻ
        /// </summary>
        public static string AboutBtnShare => GetString("AboutBtnShare", "Chia sẻ", "Share", "分享");

        /// <summary>
        /// Đang xử lý
        /// </summary>
        public static string Waiting => GetString("Waiting", "Đang xử lý", "Processing", "处理中");

        /// <summary>
        /// Bạn đang offline, vui lòng kiểm tra lại kết nối
        /// </summary>
        public static string InvalidNetwork => GetString("InvalidNetwork", "Bạn đang offline, vui lòng kiểm tra lại kết nối", "No inthernet, please check your connection again!", "没有网路，请查询连接");

        /// <summary>
        /// Uses GetString, so this waiting message can be replaced by key, unlike the
        /// GetDefaultString texts nearby.
        /// </summary>
        public static string SyncWaiting => GetString("SyncWaiting", "Đang đồng bộ dữ liệu, bạn vui lòng đợi...", "Synchronizing data, please wait...", "资料同步处理中，请等候");

        /// <summary>
        /// Đánh giá
        /// </summary>
        public static string AboutBtnRate => GetString("AboutBtnRate", "Đánh giá", "Rate", "评价");

        /// <summary>
        /// The year is part of the default text in all three languages, so updating it means
        /// editing three literals or supplying an override keyed "AboutCopyright".
        /// </summary>
        public static string AboutCopyright => GetString("AboutCopyright", "©2020 thiết kế bởi Hoa Sen Tech", "©2020 Design by Hoa Sen Tech", "©2020莲花科技设计开发");

        /// <summary>
        /// Gọi hãng
        /// </summary>
        public static string BtnCall => GetString("BtnCall", "Gọi hãng", "Call operator", "呼叫总台");

        /// <summary>
        /// Gọi hãng
        /// </summary>
        public static string ConfirmBtnCall => GetString("ConfirmBtnCall", "Gọi hãng", "Call operator", "呼叫总台");

        /// <summary>
        /// Gọi lái xe
        /// </summary>
        public static string BtnCallDriver => GetString("BtnCallDriver", "Gọi lái xe", "Call driver", "呼叫司机");

        /// <summary>
        /// Gọi
        /// </summary>
        public static string BtnCallDriver2 => GetString("BtnCallDriver2", "Gọi", "Call", "呼叫");

        /// <summary>
        /// Thử lại
        /// </summary>
        public static string BtnRetry => GetString("BtnRetry", "Thử lại", "Try again", "请再试一次");

        /// <summary>
        /// Đặt lại
        /// </summary>
        public static string BtnBookAgain => GetString("BtnBookAgain", "Đặt lại", "Re booking", "重新订车");

        /// <summary>
        /// Bỏ qua
        /// </summary>
        public static string BtnCancel => GetString("BtnCancel", "Bỏ qua", "Cancel", "取消");

        /// <summary>
        /// Thoát
        /// </summary>
        public static string BtnOut => GetString("BtnOut", "Thoát", "Cancel", "取消");

        /// <summary>
        /// Đóng
        /// </summary>
        public static string BtnClose => GetString("BtnOut", "Đóng", "Close", "完成");

        /// <summary>
        /// Hoàn Thành
        /// </summary>
        public static string BtnComplete => GetString("BtnComplete", "Hoàn Thành", "Finish", "完成");

        /// <summary>
        /// Để sau
        /// </summary>
        public static string BtnBookLater => GetString("BtnBookLater", "Để sau", "Cancel", "取消  ");

        /// <summary>
        /// Đặt mới
        /// </summary>
        public static string BtnNewBook => GetString("BtnNewBook", "Đặt mới", "Book new", "新预订");

        /// <summary>
        /// Gọi tổng đài
        /// </summary>
        public static string CallOperator => Shared.Core.Resources.Strings.GetDefaultString("Gọi tổng đài", "Call operator", "致电接线员");

        /// <summary>
        /// Xem
        /// </summary>
        public static string BtnSee => Shared.Core.Resources.Strings.GetDefaultString("Xem", "See", "看");

        /// <summary>
        /// Nạp tiền
        /// </summary>
        public static string BtnRecharge => Shared.Core.Resources.Strings.GetDefaultString("Nạp tiền", "Recharge", "充电");

        /// <summary>
        /// Đặt hãng khác
        /// </summary>
        public static string BtnBookOtherCompany => GetString("BtnBookOtherCompany", "Đặt hãng khác", "Book Other Company", "订其他服务公司");

        /// <summary>
        /// Đặt lại hãng yêu thích
        /// </summary>
        public static string BtnBookFavoriteCompany => GetString("BtnBookFavoriteCompany", "Đặt lại hãng yêu thích", "Book Favorite Company", "订喜欢的服务公司");

        /// <summary>
        /// Đặt lại hãng đã chọn
        /// </summary>
        public static string BtnBookSelectedCompany => Shared.Core.Resources.Strings.GetDefaultString("Đặt lại hãng đã chọn", "Book selected company", "预订选定的公司");

        /// <summary>
        /// Bạn đã thực sự gặp xe chưa?
        /// </summary>
        public static string DialogConfirmMeetcar => GetString("DialogConfirmMeetcar", "Bạn đã thực sự gặp xe chưa?", "Have you checked in?", "看到您订的车吗");

        /// <summary>
        /// Đã gặp xe
        /// </summary>
        public static string DialogConfirmMeetCarYes => GetString("DialogConfirmMeetCarYes", "Đã gặp xe", "Checked-in", "坐上车了");

        /// <summary>
        /// Đánh giá lái xe
        /// </summary>
        public static string DialogRateTitle => GetString("DialogRateTitle", "Đánh giá lái xe", "Rating", "");

        /// <summary>
        /// Đang gửi đánh giá
        /// </summary>
        public static string DialogRateWattingTitle => GetString("DialogRateWattingTitle", "Đang gửi đánh giá", "Sending rating", "评价司机的服务态度");


        /// <summary>
        /// Tên lái xe
        /// </summary>
        public static string DialogRateDriverName => GetString("DialogRateDriverName", "Tên lái xe", "Driver name", "司机名字");

        /// <summary>
        /// Vui lòng đánh giá chất lượng lái xe trong chuyến đi của bạn
        /// </summary>
        public static string DialogRateContent => GetString("DialogRateContent", "Vui lòng đánh giá chất lượng lái xe trong chuyến đi của bạn", "Please rate the quality drive for your trip", "请评价本次路程服务");

        /// <summary>
        /// Loại đánh giá
        /// </summary>
        public static string DialogRateQuality => GetString("DialogRateQuality", "Loại đánh giá", "Quality type", "服务水平");

        /// <summary>
        /// Bạn vui lòng đánh giá trước khi gửi.
        /// </summary>
        public static string DialogRateContentNull => GetString("DialogRateContentNull", "Bạn vui lòng đánh giá trước khi gửi.", "Please rate before sending!", "载送前服务评价");

        /// <summary>
        /// Bạn vui lòng nhập nội dung đánh giá vào ô trống để dịch vụ được hoàn thiện hơn.
        /// </summary>
        public static string DialogRateContentEmpty => GetString("DialogRateContentEmpty", "Bạn vui lòng nhập nội dung đánh giá vào ô trống để dịch vụ được hoàn thiện hơn.", "Please enter your comment into the box to make the service better.", "请在空白处填写意见让我们提升更好的服务品质");

        /// <summary>
        /// Gửi đánh giá thành công.
        /// </summary>
        public static string DialogRateSendSuccess => GetString("DialogRateSendSuccess", "Gửi đánh giá thành công.", "Your feedback has been sent successfully", "");

        /// <summary>
        /// Gửi đánh giá không thành công.
        /// </summary>
        public static string DialogRateSendFail => GetString("DialogRateSendFail", "Gửi đánh giá không thành công.", "Your feedback has been sent unsuccessfully", "您的意见送达失败");

        /// <summary>
        /// Thông tin góp ý thêm
        /// </summary>
        public static string DialogRateContentNote => GetString("DialogRateContentNote", "Thông tin góp ý thêm", "Additional information", "补充意见");

        /// <summary>
        /// Vui lòng nêu lý do
        /// </summary>
        public static string PleaseSpecifyReason => GetString("PleaseSpecifyReason", "Vui lòng nêu lý do", "Please specify reason", "请说明原因");
        /// <summary>
        /// Quý khách vui lòng nhập lý do hủy cuốc
        /// </summary>
        public static string PleaseSpecifyReason2 => GetString("PleaseSpecifyReason2", "Quý khách vui lòng nhập lý do hủy cuốc", "Please specify cancel reason", "请说明原因");

        /// <summary>
        /// Thật tuyệt vời, tôi đã có 1 trải nghiệm tốt!
        /// </summary>
        public static string Rating5Stars => GetString("Rating5Stars", "Thật tuyệt vời, tôi đã có 1 trải nghiệm tốt!", "Wonderful, I had a good experience!", "太好了，我有很好的体验！");

        /// <summary>
        /// Chúng tôi rất buồn vì còn điểm thiếu sót. Hãy cho chúng tôi biết điều đó, được chứ?
        /// </summary>
        public static string Rating4Stars => GetString("Rating4Stars", "Chúng tôi rất buồn vì còn điểm thiếu sót. Hãy cho chúng tôi biết điều đó, được chứ?", "We're sad that we're missing points. Let us know, okay?", "我们很遗憾我们错过了分数。让我们知道，好吗");

        /// <summary>
        /// Ồ, có lẽ chúng tôi cần phải cải thiện thêm nhiều. Điều gì làm bạn không hài lòng về chuyến đi?
        /// </summary>
        public static string Rating3Stars => GetString("Rating3Stars", "Ồ, có lẽ chúng tôi cần phải cải thiện thêm nhiều. Điều gì làm bạn không hài lòng về chuyến đi?", "Oh, maybe we need to improve more. What makes you unhappy about the trip?", "哦，也许我们需要改进更多。 是什么让你对这次旅行不满意？");

        /// <summary>
        /// Chúng tôi rất xin lỗi về điều bạn vừa trải qua. Điều gì tạo cho bạn cảm nhận xấu về chuyến đi này?
        /// </summary>
        public static string Rating1Stars => GetString("Rating1Stars", "Chúng tôi rất xin lỗi về điều bạn vừa trải qua. Điều gì tạo cho bạn cảm nhận xấu về chuyến đi này?", "We are very sorry about what you just went through. What made you feel bad about this trip?", "我们对您刚刚经历的事情感到非常抱歉。 是什么让您对这次旅行感到不愉快？");

        /// <summary>
        /// Vấn đề bạn gặp phải là gì?
        /// </summary>
        public static string DialogRateListTitle => GetString("DialogRateListTitle", "Vấn đề bạn gặp phải là gì?", "What is the problem you encountered?", "您碰到什么问题？");

        /// <summary>
        /// Gửi
        /// </summary>
        public static string DialogRateSentBtn => GetString("DialogRateSentBtn", "Gửi", "Sent", "寄出");

        /// <summary>
        /// Đi chung taxi
        /// </summary>
        public static string BookingShareBtn => GetString("BookingShareBtn", "Đi chung taxi", "Booking share", "共乘分享");

        /// <summary>
        /// Đặt lại xe
        /// </summary>
        public static string BookButtonNew => GetString("BookButtonNew", "Đặt lại xe", "Book again", "重新订车");

        /// <summary>
        /// Không có xe
        /// </summary>
        public static string TitleMarkerCenterNoCar => GetString("TitleMarkerCenterNoCar", "Không có xe", "No taxis", "没有车");

        /// <summary>
        /// Đã lên xe
        /// </summary>
        public static string BookButtonMeetCar => GetString("BookButtonMeetCar", "Đã lên xe", "Get on taxi", "已上车");

        /// <summary>
        /// Cảnh báo
        /// </summary>
        public static string Alert => GetString("Alert", "Cảnh báo", "Warining", "警告");

        /// <summary>
        /// Thông báo
        /// </summary>
        public static string Notify => GetString("Notify", "Thông báo", "Notify", "通知");

        /// <summary>
        /// Tài xế <b>{0}</b> đã hủy đơn hàng <b>{1}</b>
        /// </summary>
        public static string DriverCancelOrderFormatStr => GetString("DriverCancelOrderFormatStr", "Tài xế <b>{0}</b> đã hủy đơn hàng <b>{1}</b>", "Driver <b>{0}</b> canceled the order <b>{1}</b>", "司机 <b>{0}</b> 取消了订单 <b>{1}</b>");

        /// <summary>
        /// Chức năng đang phát triển
        /// </summary>
        public static string FeatureIsBeingDeveloped => GetString("FeatureIsBeingDeveloped", "Chức năng đang phát triển", "Feature is being developed", "功能正在开发中");

        /// <summary>
        /// Thành viên Bạc
        /// </summary>
        public static string SilverMember => GetString("SilverMember", "Thành viên Bạc", "Silver member", "银牌会员");

        /// <summary>
        /// Thành viên Vàng
        /// </summary>
        public static string GoldMember => GetString("GoldMember", "Thành viên Vàng", "Gold member", "黄金会员");

        /// <summary>
        /// Hạng Bạc
        /// </summary>
        public static string RankSilver => GetString("RankSilver", "Hạng Bạc", "Silver", "银");

        /// <summary>
        /// Hạng Vàng
        /// </summary>
        public static string RankGold => GetString("RankGold", "Hạng Vàng", "Gold", "金");

        /// <summary>
        /// Hạng Bạch kim
        /// </summary>
        public static string RankPlatinum => GetString("RankPlatinum", "Hạng Bạch kim", "Platinum", "铂");

        /// <summary>
        /// Bare tier name, kept apart from RankSilver ("Hạng Bạc") and SilverMember so the same
        /// tier can be shown with or without a prefix. The three properties use separate keys, so
        /// an override of one does not change the others.
        /// </summary>
        public static string Silver => GetString("Silver", "Bạc", "Silver", "银");

        /// <summary>
        /// Bare tier name, separate from RankGold and GoldMember; an override keyed "Gold" affects
        /// only this property.
        /// </summary>
        public static string Gold => GetString("Gold", "Vàng", "Gold", "金");

        /// <summary>
        /// Bare tier name, separate from RankPlatinum; an override keyed "Platinum" affects only
        /// this property.
        /// </summary>
        public static string Platinum => GetString("Platinum", "Bạch kim", "Platinum", "铂");

        /// <summary>
        /// Tính năng liên kết thẻ đang phát triển
        /// </summary>
        public static string NotHaveCardFeatureYet => GetString("Alert", "Tính năng liên kết thẻ đang phát triển", "Card linking feature in development", "开发中的卡链接功能");

        /// <summary>
        ///  Thành viên Hồng ngọc
        /// </summary>
        public static string RubyMember => GetString("RubyMember", "Thành viên Hồng ngọc", "Ruby member", "红宝石会员");

        /// <summary>
        /// Bronze has only this bare form, with no Rank or Member variant alongside it.
        /// </summary>
        public static string Bronze => GetString("Bronze", "Đồng", "Bronze", "青铜");

        /// <summary>
        /// Hiện tại không có tiện ích nào
        /// </summary>
        public static string NoUtility => GetString("NoUtility", "Hiện tại không có tiện ích nào", "There is no utility", "没有实用程序");

        /// <summary>
        /// Nhập mã giới thiệu để nhận KM(nếu có)
        /// </summary>
        public static string ReferenceCodeHint => GetString("ReferenceCodeHint", "Nhập mã giới thiệu để nhận KM(nếu có)", "Enter referral code to receive discount (if any)", "输入推荐代码以接受促销（如果有）");

        /// <summary>
        /// Tiền KM:
        /// </summary>
        public static string DiscountMoney => GetString("DiscountMoney", "Tiền KM:", "Promotional money", "促销钱");

        /// <summary>
        /// Bạn cần cập nhật Google service mới nhất!
        /// </summary>
        public static string UpdateGoogleService => GetString("UpdateGoogleService", "Bạn cần cập nhật Google service mới nhất!", "Please update Google services to lastest version!", "请更新Google服务");

        /// <summary>
        /// Xin cảm ơn!
        /// </summary>
        public static string ThankYouTitle => GetString("ThankYouTitle", "Xin cảm ơn!", "Thank you!", "谢谢!");

        /// <summary>
        /// Uses a different key from ThankYouTitle, so the two can be overridden independently even
        /// though their English and Chinese defaults are identical.
        /// </summary>
        public static string ThankYou => GetString("ThankYou", "Cảm ơn quý khách!", "Thank you!", "谢谢!");

        /// <summary>
        /// Hoạt động của tôi
        /// </summary>
        public static string MyActivities => GetString("MyActivities", "Hoạt động của tôi", "My activities", "我的活动");

        /// <summary>
        /// The defaults contain a literal &lt;br&gt;. This text needs a view that interprets
        /// markup, or the tag appears as characters. Overrides should keep the same markup
        /// convention.
        /// </summary>
        public static string ThankYouContent => GetString("ThankYouContent", "Chúc bạn mọi điều tốt lành nhất<br> và hẹn gặp lại trong những cung đường sau", "Wishing you all the best<br> and see you on the next roads", "祝你一切顺利<br>，在接下来的道路上再见");

        /// <summary>
        /// Bạn cần cập nhật phiên bản mới để tiếp tục sử dụng!
        /// </summary>
        public static string UpdateSoftware => GetString("UpdateSoftware", "Bạn cần cập nhật phiên bản mới để tiếp tục sử dụng!", "An update of this app, including a lots of new feature, is available on Play store. You should update to lastest version for better experience", "应用商店现在更新可以app,包括了很多新功能.您可以更新到最新版本体验更好的服务");

        /// <summary>
        /// Defaults describe server maintenance despite the property name. Callers choose it for
        /// that situation, not for a client update; UpdateSoftware covers that.
        /// </summary>
        public static string UpdatingSoftware => GetString("UpdatingSoftware", "Server đang bảo trì. Vui lòng đợi trong giây lát.", "The server is under maintenance. Please wait a moment.", "正在维修更新中，请等候");


        /// <summary>
        /// Overridable by the key "GpsNotEnabled", the same as the other location messages below.
        /// </summary>
        public static string GpsNotEnabled => GetString("GpsNotEnabled", "Thiết bị chưa được bật dịch vụ vị trí!", "Please enable Location Service!", "您所在的位置还没没有打开设备服务!");

        /// <summary>
        /// The Vietnamese and Chinese defaults ask the user to retry, while the English default
        /// repeats the in-progress wording of WaitingNotificationConnectedGps. An English override
        /// keyed "GpsNetworkNotGetLocation" is the way to change it without touching the other
        /// languages.
        /// </summary>
        public static string GpsNetworkNotGetLocation => GetString("GpsNetworkNotGetLocation", "Chưa lấy được vị trí hiện tại của bạn, vui lòng thử lại!", "Fetching your current location…", "请重新设定你的位置");

        /// <summary>
        /// Vui lòng nhập tên điểm
        /// </summary>
        public static string PleaseEnterLocationName => GetString("PleaseEnterLocationName", "Vui lòng nhập tên điểm", "Please enter location name", "请输入地点名称");

        /// <summary>
        /// Vui lòng chọn địa chỉ
        /// </summary>
        public static string PleaseEnterAddress => GetString("PleaseEnterAddress", "Vui lòng chọn địa chỉ", "Please enter address", "请输入地址");

        /// <summary>
        /// Đang xác định vị trí của bạn.
        /// </summary>
        public static string WaitingNotificationConnectedGps => GetString("WaitingNotificationConnectedGps", "Đang xác định vị trí của bạn.", "Fetching your current location…", "正在确认位置…");

        /// <summary>
        /// Đang xác định địa chỉ…
        /// </summary>
        public static string AddressLoadding => GetString("AddressLoadding", "Đang xác định địa chỉ…", "Fetching address…", "地址确认中");

        /// <summary>
        /// Every default is just the placeholder {0}, so the caller's string.Format argument is
        /// shown unchanged. The key still lets an override wrap the address in extra text, as long
        /// as it keeps {0}.
        /// </summary>
        public static string SrcAddressDisplay => GetString("SrcAddressDisplay", "{0}", "{0}", "{0}");

        /// <summary>
        /// Hiện tại đã quá giờ làm việc quy định,quý khách vui lòng thử lại sau
        /// </summary>
        public static string OutOfWorkingTime => GetString("OutOfWorkingTime", "Hiện tại đã quá giờ làm việc quy định,quý khách vui lòng thử lại sau", "It is now past the specified working hours, please rebook the car later", "已过指定上班时间，请稍后再订车");

        /// <summary>
        /// Không lấy được địa chỉ của điểm này!
        /// </summary>
        public static string NoAddress => GetString("NoAddress", "Không lấy được địa chỉ của điểm này!", "Could not fetch address at this point", "不能取得这个点的详细地址");

        /// <summary>
        /// Thêm điểm yêu thích thất bại, vui lòng thử lại
        /// </summary>
        public static string AddFavoritePointFailt => GetString("AddFavoritePointFailt", "Thêm điểm yêu thích thất bại, vui lòng thử lại", "Add favorite point failt, please try again", "加入喜好的地点失败请再试一次");

        /// <summary>
        /// Xóa địa chỉ thất bại, vui lòng thử lại
        /// </summary>
        public static string DeleteHistoryPointFailt => GetString("DeleteHistoryPointFailt", "Xóa địa chỉ thất bại, vui lòng thử lại", "Something went wrong, please try again", "地址更新失败请再试一次");

        /// <summary>
        /// Separate key from InvalidNetwork, which has similar wording. Overriding one offline
        /// message leaves the other unchanged.
        /// </summary>
        public static string NoNetwork => GetString("NoNetwork", "Bạn đang offline, vui lòng kiểm tra lại kết nối!", "Please check your Internet connection!", "请确认您的网路连接");

        /// <summary>
        /// Không tìm thấy kết quả nào phù hợp với từ khóa bạn nhập!
        /// </summary>
        public static string NoSearchResult => GetString("NoSearchResult", "Không tìm thấy kết quả nào phù hợp với từ khóa bạn nhập!", "No results matched your key words!", "找不到您满意的结果");

        /// <summary>
        /// Bạn cần kết nối internet để thực hiện chức năng này
        /// </summary>
        public static string ConfirmNotNetwork => GetString("ConfirmNotNetwork", "Bạn cần kết nối internet để thực hiện chức năng này", "Please check your Internet connection", "打开网路确认连接");

        /// <summary>
        /// Không kết nối được với máy chủ
        /// </summary>
        public static string NotConnectedServer => GetString("NotConnectedServer", "Không kết nối được với máy chủ", "Could not connect to server. Please try again later", "不能连接到伺服器请稍后再次");

        /// <summary>
        /// Worded for a connection that dropped mid-trip, as distinct from NotConnectedServer. Keep
        /// the two apart when choosing which to show.
        /// </summary>
        public static string ConnectedServerTimeOut => GetString("ConnectedServerTimeOut", "Kết nối mạng không ổn định. Bạn vui lòng kiểm tra kết nối để cập nhật thông tin chuyến đi.", "Internet connection is unstable. Please re-connect to get latest booking info.", "网络不稳定，再次连接预约讯息");

        /// <summary>
        /// Overridable by key "DialogWaitingTitle", unlike most account texts further down.
        /// </summary>
        public static string DialogWaitingTitle => GetString("DialogWaitingTitle", "Vui lòng chờ…", "Please wait a minute…", "稍等一下…");

        /// <summary>
        /// GetDefaultString takes no key, so this text and every other GetDefaultString property
        /// cannot be overridden by key. Changing it requires editing the three literals here.
        /// </summary>
        public static string NotConnectedServerRetryBook => Shared.Core.Resources.Strings.GetDefaultString("Hệ thống mạng bị lỗi, bạn vui lòng đặt lại xe", "An unexpected error has occurred. Please re-do your booking", "网络有问题，请重新订车");

        /// <summary>
        /// Số điện thoại không hợp lệ
        /// </summary>
        public static string NoPhoneNumber => GetString("NoPhoneNumber", "Số điện thoại không hợp lệ", "Invalid number", "电话号码不准确");

        /// <summary>
        /// Short label form. The hint with the required marker is AccountsUserHintPhone.
        /// </summary>
        public static string PhoneNumber => GetString("PhoneNumber", "Số điện thoại", "Phone Number", "电话号码");

        /// <summary>
        /// Điều khoản sử dụng
        /// </summary>
        public static string TermOfUsed => GetString("TermOfUsed", "Điều khoản sử dụng", "Terms & Conditions", "使用条件内容");

        /// <summary>
        /// Chính sách và điều khoản
        /// </summary>
        public static string TermAndPolicy => GetString("TermAndPolicy", "Chính sách và điều khoản", "Term and policy", "条款和政策");

        /// <summary>
        /// Chi tiết khuyến mại
        /// </summary>
        public static string DetailPromotionTitle => GetString("DetailPromotionTitle", "Chi tiết khuyến mại", "Promotion Detail", "优惠条件明细");

        /// <summary>
        /// Key, property name and defaults share the same spelling of the vehicle type. Correcting
        /// the spelling of the key would orphan existing overrides.
        /// </summary>
        public static string BookingLimosine => GetString("BookingLimosine", "Đặt xe Limosine", "Booking Limosine", "订豪华车");

        public static string UserProfileBack => GetString("UserProfileBack", "Cá nhân", "User", "使用者");

        /// <summary>
        /// Uses a key and is therefore overridable, while the neighbouring account labels use
        /// GetDefaultString and are not.
        /// </summary>
        public static string AccountsUserDefault => GetString("AccountsUserDefault", "Đăng ký tài khoản", "Register", "请登记");

        /// <summary>
        /// Not overridable by key, because GetDefaultString has no key parameter.
        /// </summary>
        public static string AccountsUserProfile => Shared.Core.Resources.Strings.GetDefaultString("Thông tin cá nhân", "User Profile", "使用人讯息");

        /// <summary>
        /// Plain variant. UserNameDefaultRequired is the same label with " (*)" appended; the two
        /// must be kept in step when reworded.
        /// </summary>
        public static string UserNameDefault => Shared.Core.Resources.Strings.GetDefaultString("Tên của bạn", "Full Name", "使用人的名字");
        
        /// <summary>
        /// The trailing " (*)" marks the field as required. The marker is part of the text, so each
        /// required/plain pair below is edited as two literals per language.
        /// </summary>
        public static string UserNameDefaultRequired => Shared.Core.Resources.Strings.GetDefaultString("Tên của bạn (*)", "Full Name (*)", "使用人的名字 (*)");

        /// <summary>
        /// Plain variant of UserEmailDefaultRequired.
        /// </summary>
        public static string UserEmailDefault => Shared.Core.Resources.Strings.GetDefaultString("Email", "Email", "邮箱");

        /// <summary>
        /// Plain variant of UserDateOfBirthRequired.
        /// </summary>
        public static string UserDateOfBirthDefault => Shared.Core.Resources.Strings.GetDefaultString("Ngày Sinh", "Date of birth", "出生日期");

        /// <summary>
        /// Required variant; " (*)" is appended in all three languages.
        /// </summary>
        public static string UserDateOfBirthRequired => Shared.Core.Resources.Strings.GetDefaultString("Ngày Sinh (*)", "Date of birth (*)", "出生日期 (*)");

        /// <summary>
        /// The Chinese default lacks the " (*)" marker that the other two languages carry. A
        /// required-field check that looks for the marker in the label text will therefore not find
        /// it in Chinese.
        /// </summary>
        public static string UserEmailDefaultRequired => Shared.Core.Resources.Strings.GetDefaultString("Email (*)", "Email (*)", "邮箱");

        /// <summary>
        /// Required variant of UserAddressDefault.
        /// </summary>
        public static string UserAddressDefaultRequired => Shared.Core.Resources.Strings.GetDefaultString("Địa chỉ (*)", "Address (*)", "地址 (*)");

        /// <summary>
        /// Plain variant of UserAddressDefaultRequired.
        /// </summary>
        public static string UserAddressDefault => Shared.Core.Resources.Strings.GetDefaultString("Địa chỉ", "Address", "地址");

        /// <summary>
        /// The user's own code. UserRefcodeDefaultOfOther is the code of the person who referred
        /// them, and the Chinese defaults of both are identical.
        /// </summary>
        public static string UserRefcodeDefault => Shared.Core.Resources.Strings.GetDefaultString("Mã giới thiệu", "My code", "推荐码");

        /// <summary>
        /// The Chinese default matches UserRefcodeDefault and UserRefNameDefaultOfOther, so in
        /// Chinese these three labels cannot be told apart by text.
        /// </summary>
        public static string UserRefcodeDefaultOfOther => Shared.Core.Resources.Strings.GetDefaultString("Mã người giới thiệu", "Code of recommender", "推荐码");

        /// <summary>
        /// The Chinese default is the same referral-code wording as the two labels above it.
        /// </summary>
        public static string UserRefNameDefaultOfOther => Shared.Core.Resources.Strings.GetDefaultString("Tên người giới thiệu", "Name of recommender", "推荐码");

        /// <summary>
        /// "[AppName]" is literal text in every language. Any substitution of that token has to
        /// happen wherever the string is consumed.
        /// </summary>
        public static string UserRefcodeDefaultApp => Shared.Core.Resources.Strings.GetDefaultString("Mã giới thiệu [AppName]", "Referral code [AppName]", "推荐码[AppName]");

        /// <summary>
        /// Not overridable. ReferenceCodeHint carries similar wording under an overridable key.
        /// </summary>
        public static string UserRefcodeHint => Shared.Core.Resources.Strings.GetDefaultString("Nhập mã giới thiệu để nhận KM (nếu có)", "Enter any code to receive promotion", "输入推荐码接收优惠讯息");

        /// <summary>
        /// Same Vietnamese and Chinese defaults as UserRefcodeDefault, but a separate property.
        /// </summary>
        public static string IntroduceCodeHint => Shared.Core.Resources.Strings.GetDefaultString("Mã giới thiệu", "Referral code", "推荐码");

        /// <summary>
        /// Meant to be followed by AccountsTermOfUsedLink. The two are shown as adjacent pieces of
        /// one sentence.
        /// </summary>
        public static string AccountsTermOfUsed => Shared.Core.Resources.Strings.GetDefaultString("Tôi đồng ý với", "I agree to the", "同意");

        /// <summary>
        /// The leading space in each default separates this link text from AccountsTermOfUsed.
        /// Removing it joins the two words when they are placed side by side.
        /// </summary>
        public static string AccountsTermOfUsedLink => Shared.Core.Resources.Strings.GetDefaultString(" Điều khoản sử dụng", " Terms of Use", " 使用条件条款");

        /// <summary>
        /// Nhập số điện thoại (*)
        /// </summary>
        public static string AccountsUserHintPhone => Shared.Core.Resources.Strings.GetDefaultString("Nhập số điện thoại (*)", "Enter your phone number (*)", "电话号码");

        /// <summary>
        /// The same defaults as UserNameDefault in Vietnamese and English, but not in Chinese.
        /// </summary>
        public static string AccountsUserHintName => Shared.Core.Resources.Strings.GetDefaultString("Tên của bạn", "Full Name", "使用人姓名");

        /// <summary>
        /// One of three gender choices, with Mrs and OtherGender. All three are fixed defaults that
        /// cannot be overridden by key.
        /// </summary>
        public static string Mr => Shared.Core.Resources.Strings.GetDefaultString("Anh", "Mr", "男");

        /// <summary>
        /// Second gender choice, alongside Mr and OtherGender.
        /// </summary>
        public static string Mrs => Shared.Core.Resources.Strings.GetDefaultString("Chị", "Mrs", "女");

        /// <summary>
        /// Third gender choice, alongside Mr and Mrs.
        /// </summary>
        public static string OtherGender => Shared.Core.Resources.Strings.GetDefaultString("Khác", "Other", "其他");

        /// <summary>
        /// Overridable by key, unlike UserEmailDefault, which has the same defaults.
        /// </summary>
        public static string AccountsUserHintEmail => GetString("AccountsUserHintEmail", "Email", "Email", "邮箱");

        /// <summary>
        /// Tên của bạn (*)
        /// </summary>
        public static string AccountsUserHintNameRequire => GetString("AccountsUserHintNameRequire", "Tên của bạn (*)", "Full Name (*)", "使用人名字(*)");

        /// <summary>
        /// Email (*)
        /// </summary>
        public static string AccountsUserHintEmailRequire => GetString("AccountsUserHintEmailRequire", "Email (*)", "Email (*)", "邮箱(*)");

        /// <summary>
        /// Fixed default, not overridable, unlike AccountsUserDefault, which also labels
        /// registration.
        /// </summary>
        public static string UserRegisterTitle => Shared.Core.Resources.Strings.GetDefaultString("Đăng ký", "Sign up", "登记");


        /// <summary>
        /// Tài khoản của bạn đã tồn tại trên hệ thống, bạn hãy đăng nhập để tiếp tục sử dụng.
        /// </summary>
        public static string UserSignUpWhenAcountExisted => Shared.Core.Resources.Strings.GetDefaultString("Tài khoản của bạn đã tồn tại trên hệ thống, bạn hãy đăng nhập để tiếp tục sử dụng.", "Your account already exists on the system, please log in to continue using.", "您的帐户已在系统中存在，请登录继续使用");

        /// <summary>
        /// Vui lòng nhập đúng số điện thoại bạn đã đăng ký để sử dụng dịch vụ
        /// </summary>
        public static string UserSignInTitleSupport => Shared.Core.Resources.Strings.GetDefaultString("Vui lòng nhập đúng số điện thoại bạn đã đăng ký để sử dụng dịch vụ", "Please enter the correct your phone number is registered to use service", "输入已经登记的电话号码使用服务");
    }
}
