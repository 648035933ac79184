/*
 * Supplies the user-facing texts for delivery orders, the order cart, order status, payment
 * breakdown, wallet checks and booking a ride for someone else, each as a static read-only
 * property. Every property except three hard-coded ones passes a Vietnamese, an English and a
 * Chinese text, in that order, to a lookup helper, and some calls also pass a key string first.
 * The properties are expression-bodied, so the helper runs again on every read and nothing is
 * cached in this class. Texts containing {0}, {1} or {2} are composite-format templates that
 * callers must fill with matching arguments.
 */
using Shared.Core.Resources;
using System.Collections.Generic;

namespace Shared.Business.Resources
{
    public sealed partial class Strings : StringExtended
    {
        /// <summary>
        /// GetDefaultString takes only the three language texts and no key. That sets it apart from
        /// the GetString calls further down, which add a key as their first argument.
        /// </summary>
        public static string DeliveryValidWeight => GetDefaultString("Yêu cầu nhập trọng lượng hàng hóa", "Please enter the correct goods weight", "请输入正确的货物重量");
        /// <summary>
        /// The failure texts here and on the next line have no placeholders, so callers can show
        /// them as returned without formatting.
        /// </summary>
        public static string DeliverySyncFail => GetDefaultString("Không đồng bộ được dữ liệu loại hàng hóa", "Unable to synchronize data of goods type", "无法同步商品类型的数据");
        public static string DeliveryCheckPriceFail => GetDefaultString("Không tính toán được phí dịch vụ cho đơn hàng", "Unable to calculate the service charge for the order", "无法计算订单的服务费");
        /// <summary>
        /// This is the first keyed call. In every GetString and GetStrings call in this class, the
        /// key string equals the property's own name. Renaming a property without editing the
        /// literal leaves it passing its old key.
        /// </summary>
        public static string DeliveryPaymentMethodDefault => GetString("DeliveryPaymentMethodDefault", "Thanh toán tiền mặt", "Cash payment", "现金付款");
        /// <summary>
        /// This is the waiting text for a cancellation in progress. All three language variants end
        /// without a placeholder.
        /// </summary>
        public static string ViewCarWaitingCancelOrder => GetDefaultString("Hệ thống đang xử lý hủy đơn hàng...", "The system is processing the cancellation...", "系统在取消订单中");

        /// <summary>
        /// This text refuses a collection amount while the sender pays the delivery fee. The next
        /// property gives the matching notice that such an amount will be removed.
        /// </summary>
        public static string DeliveryPaymentMethodNotCod => GetDefaultString("Không cho phép nhập tiền thu hộ khi người gửi thanh toán phí giao hàng", "Don't allow to enter collection when sender pay delivery fee", "如果寄货人已经付完送货费的话，你不能在系统入代收费");
        public static string DeliveryPaymentMethodClearCod => GetDefaultString("Hệ thống sẽ xóa bỏ tiền thu hộ khi người gửi thanh toán phí giao hàng", "The system will delete the collection when the sender pays the delivery fee", "寄货人付款送货费完成之后，系统会删除代收费");

        /// <summary>
        /// The cart-related texts from here down use GetDefaultString without keys, except where a
        /// key is passed explicitly.
        /// </summary>
        public static string MyShoppingCardTitle => GetDefaultString("Đơn hàng của tôi", "My order", "我的订单");
        /// <summary>
        /// This template has one argument in every language, placed after the label. For example,
        /// string.Format(MyShoppingCardWeight, "2 kg") gives "Weight: 2 kg" in English.
        /// </summary>
        public static string MyShoppingCardWeight => GetDefaultString("Trọng lượng: {0}", "Weight: {0}", "重量: {0}");
        public static string AddToCardSuccess => GetDefaultString("Thêm đơn hàng thành công", "Add order successfully!", "添加订单成功");
        public static string AddToCardFail => GetDefaultString("Thêm đơn hàng không thành công", "Add order failed!", "添加订单失败");
        public static string EditOrderSuccess => GetDefaultString("Sửa đơn hàng thành công", "Edit order successfully!", "成功修改订单");
        public static string EditOrderFail => GetDefaultString("Sửa đơn hàng không thành công", "Edit order failed!", "修改订单失败");
        public static string MyShoppingCardSelectAll => GetDefaultString("Tất cả", "Select all", "全选");
        public static string BtnBuy => GetDefaultString("Đặt ngay", "Book now", "现在预订");
        /// <summary>
        /// This alert is for an empty selection. The next property covers a non-empty one, with its
        /// count.
        /// </summary>
        public static string MyShoppingCardDeleteNoOrderAlert => GetDefaultString("Vui lòng chọn ít nhất một đơn hàng", "Please select at least one order", "请至少选择一个订单");
        /// <summary>
        /// {0} is the count of selected orders. For example,
        /// string.Format(MyShoppingCardDeleteOrderAlert, 3) gives "Are you sure you want to delete
        /// this 3 order(s) for card?" in English.
        /// </summary>
        public static string MyShoppingCardDeleteOrderAlert => GetDefaultString("Bạn có chắc chắn muốn bỏ {0} đơn hàng không?", "Are you sure you want to delete this {0} order(s) for card?", "您确定要删除这 {0} 个卡片订单吗");
        public static string MyOrderCod => GetDefaultString("Thu hộ", "Cash On Delivery", "货到付款");
        public static string SentOrderSuccess => GetDefaultString("Gửi thông tin đơn hàng thành công", "Sent order successfully!", "发送订单成功");
        public static string SentOrderFail => GetDefaultString("Gửi thông tin đơn hàng không thành công", "Sent order failed!", "发送订单失败");
        /// <summary>
        /// These four properties are tab labels for the order list: new, performing, complete and
        /// messages.
        /// </summary>
        public static string OrderTabNone => GetDefaultString("Đơn mới", "New order", "新命令");
        public static string OrderTabPerform => GetDefaultString("Thực hiện", "Performing", "表演");
        public static string OrderTabComplete => GetDefaultString("Hoàn thành", "Complete", "完全的");
        public static string OrderTabAlert => GetDefaultString("Thông báo", "Message", "消息");
        /// <summary>
        /// The order status texts run from here through the driver-cancel entry. Each is a fixed
        /// label with no placeholder.
        /// </summary>
        public static string OrderStatusNone => GetDefaultString("Đơn hàng mới", "New order", "新命令");
        public static string SystemReceivedOrder => GetDefaultString("Trung tâm nhận đơn", "Ordering Center", "订购中心");
        public static string DriverReceivedOrder => GetDefaultString("Chờ lái xe nhận", "Waiting for driver", "等司机");
        public static string OrderStatusDriverReceived => GetDefaultString("Lái xe nhận đơn", "The driver received", "司机收到");
        public static string OrderStatusDelivering => GetDefaultString("Đang giao hàng", "Delivering", "正在送货");
        public static string OrderStatusReturning => GetDefaultString("Đang trả hàng", "Returning", "正在退货");
        public static string OrderStatusReturned => GetDefaultString("Trả hàng", "Returned", "退货");
        public static string OrderStatusDriverTimeout => GetDefaultString("Chưa có lái xe", "No the driver", "司机取消");
        public static string OrderStatusDriverCancel => GetDefaultString("Lái xe hủy", "Driver cancel", "司机取消");
        public static string OrderCancelTitle => GetDefaultString("Đơn hàng đã bị hủy", "Orders have been cancelled", "订单已取消");
        public static string CancelledOrderList => GetDefaultString("Danh sách đơn hàng bị hủy", "Cancelled order list", "ຍົກເລີກບັນຊີລາຍຊື່ຄໍາສັ່ງ");
        public static string OrderCancelContent => GetDefaultString("Lái xe đã hủy các đơn hàng:", "Driver canceled orders:", "司机取消订单：");
        public static string OrderEmpty => GetDefaultString("Bạn không có đơn mới nào?", "You don't have any new orders?", "您没有任何新订单?");
        public static string OrderProcessingEmpty => GetDefaultString("Bạn không có đơn nào đang xử lý?", "You don't have any processing orders?", "您没有任何新订单?");
        public static string OrderNotCarInfoTitle => GetDefaultString("Không có lái xe phục vụ", "No cargo driver", "没有货运司机");
        /// <summary>
        /// The single placeholder sits mid-sentence in all three languages, so callers pass one
        /// argument, such as an order label.
        /// </summary>
        public static string OrderNotCarInfo => GetDefaultString("Xin lỗi quý khách, hiện tại hãng không còn xe nào để nhận đơn hàng {0}. Vui lòng đặt lại sau", "Sorry, currently has no vehicles to accept orders {0}. Please try again later!", "抱歉, 目前没有车辆可以接受订单{0}. 请稍后再试!");
        public static string MyShoppingCardConfirmTitle => GetDefaultString("Xác nhận gửi hàng", "Shipping Confirmation", "装运确认");
        /// <summary>
        /// This is a keyed call whose key matches the property name, like the detail labels that
        /// follow.
        /// </summary>
        public static string PriceDetailTitle => GetString("PriceDetailTitle", "Chi tiết thanh toán", "Payment detail", "付款明细");
        public static string OrderWaitDriverDetainBtn => GetString("OrderWaitDriverDetainBtn", "Chi tiết đơn", "Order Detail", "订单明细");
        public static string OrderTotalPrice => GetDefaultString("Tổng cộng{0}: ", "Total Price{0}: ", "总共 : {0}");
        public static string OrderDetailTitle => GetString("OrderDetailTitle", "Chi tiết đơn hàng", "Information Order", "订单明细");
        /// <summary>
        /// The order code and estimated time labels are keyed. Their Vietnamese texts end with a
        /// colon, while the English texts do not.
        /// </summary>
        public static string OrderCode => GetString("OrderCode", "Mã đơn hàng:", "Order Code", "订单号码");
        public static string EstimatedDeliveryTime => GetString("EstimatedDeliveryTime", "Thời gian dự kiến giao hàng:", "Estimated delivery time", "预估送货的时间");
        public static string DriverDelivering => GetString("DriverDelivering", "Tài xế đang trên đường đi giao hàng", "The driver is on his way to deliver", "司机在路上去送货了");
        public static string Driver => GetString("Driver", "Tài xế", "Driver", "车辆");
        public static string VehiclePlate => GetString("VehiclePlate", "Phương tiện", "VehiclePlate", "车牌");
        public static string Here => GetString("Here", "Tại đây", "Here", "这里");
        public static string Vehicle => GetString("Vehicle", "Biển số xe", "Vehicle plate", "车牌");
        public static string EstimateReceivedTime => GetString("EstimateReceivedTime", "Thời gian dự kiến lấy hàng: ", "Estimate received time", "预估取货的时间");
        public static string DriverReceiving => GetString("DriverReceiving", "Tài xế đang trên đường đến lấy hàng:", "The driver is on his way to pick up the goods", "司机在路上去取货了");
        public static string SenderDeliverySuccess => GetDefaultString("Bạn đã thông báo gửi đơn hàng thành công!.", "You have successfully sent message for your order.", "您已成功发送订单消息");
        public static string SenderDeliveryFail => GetDefaultString("Bạn đã thông báo gửi hàng không thành công!", "You have not successfully sent message for your order!", "您尚未成功发送订单消息");
        public static string OrderWeight => GetString("OrderWeight", "Trọng lượng", "Weight", "重量");
        public static string OrderDriverNote => GetString("OrderDriverNote", "Ghi chú cho lái xe: ", "Driver Note", "备注给司机");
        public static string OrderDeliveryFee => GetString("OrderDeliveryFee", "Phí giao hàng", "Delivery Fee", "送货费");
        public static string OrderTotalAmount => GetString("OrderTotalAmount", "Tổng cộng", "Total Price", "总共");
        public static string BookCancelOrderDes => GetDefaultString("Bạn có chắc chắn muốn hủy đơn hàng này không?", "Do you want to cancel this order?", "你想取消这个订单吗");
        public static string BookNumber => GetDefaultString("Cuốc khách số - ", "Trip number - ", "行程编号 - ");
        public static string OrderDriverInfoBtn => GetString("OrderDriverInfoBtn", "Giao hàng", "Delivery", "送货");
        public static string BookButtonMeetCarOrder => GetString("BookButtonMeetCarOrder", "Đã giao hàng", "Delivery", "已经送货");
        public static string BookInviteUserCancelOrder => GetString("BookInviteUserCancelOrder", "Xe đã đến lấy hàng. Nếu bạn muốn hủy đơn hàng, vui lòng gọi điện cho lái xe để hủy đơn", "Car has arrived. If you want to cancel your trip, please call the driver to cancel", "货车已经取到货，如果你要取消订单请打电话给司机");
        /// <summary>
        /// This property and the next hold identical texts in all three languages but pass
        /// different keys. Each takes one argument for the vehicle number.
        /// </summary>
        public static string BookCarInfoDescriptionOrder => GetString("BookCarInfoDescriptionOrder", "Xe {0} đang trên đường đến lấy hàng", "Vehicle number {0} is on the way", "{0}号货车在路上去取货了");
        public static string BookCarInfoDescriptionContractOrder => GetString("BookCarInfoDescriptionContractOrder", "Xe {0} đang trên đường đến lấy hàng", "Vehicle number {0} is on the way", "{0}号货车在路上去取货了");
        public static string BookInviteDescriptionOrder => GetString("BookInviteDescriptionOrder", "Lái xe thông báo đã lấy hàng. Vui lòng xác nhận hoặc đặt lại một đơn mới", "The driver informed that the goods had been picked up. Please confirm or re-order a new order", "司机已经取货成功 ，请确认或者订新的订单");
        /// <summary>
        /// This property and the next also share identical texts under separate keys. {0} is filled
        /// the same way in each.
        /// </summary>
        public static string BookCaughtUserDescriptionContractOrder => GetString("BookCaughtUserDescriptionContractOrder", "Xe số {0} đã đến lấy hàng, bạn có thể mang hàng ra xe.", "Vehicle number {0} has come to pick up the goods, you can bring the goods to the car", "{0}号货车已经到了，请你 带货过来");
        public static string BookCaughtUserDescriptionOrder => GetString("BookCaughtUserDescriptionOrder", "Xe số {0} đã đến lấy hàng, bạn có thể mang hàng ra xe.", "Vehicle number {0} has come to pick up the goods, you can bring the goods to the car", "{0}号货车已经到了，请你 带货过来");
        /// <summary>
        /// {0} appears once in every language. In English, string.Format(BookMeetCarConfirmOrder,
        /// "12") gives "Vehicle is still far from you. Have you got 12 in the right one?".
        /// </summary>
        public static string BookMeetCarConfirmOrder => GetString("BookMeetCarConfirmOrder", "Lái xe đang ở xa vị trí của bạn. Bạn đã gửi đúng xe {0} hay chưa?", "Vehicle is still far from you. Have you got {0} in the right one?", "司机还离你很远 ，你寄货给 {0} 号车了吗?");
        /// <summary>
        /// [AppName] is plain text inside the string, not a composite-format placeholder, so
        /// string.Format leaves it unchanged. The same token appears in the next two entries.
        /// </summary>
        public static string BookAlertCaughtUserNotDriverInfoOrder => GetString("BookAlertCaughtUserNotDriverInfoOrder", "Lái xe thông báo đã lấy hàng. Cảm ơn bạn đã sử dụng dịch vụ [AppName]", "The driver informs that he / she has picked you up. Thank you for using [AppName] service", "司机已经取货成功 ，谢谢你已经使用[AppName]系统");
        public static string BookDoneSuccessfulOrder => GetString("BookDoneSuccessfulOrder", "Cám ơn bạn đã dùng dịch vụ [AppName], chúc bạn có một chuyến đi an toàn.", "Thank you for using [AppName]'s booking service. Have a good trip", "谢谢你已经使用[AppName]系统，祝你有一个安全的行程");
        /// <summary>
        /// Unlike the other entries, GetStrings takes an array of texts per language plus a key,
        /// and returns a List&lt;string&gt;. Each array here holds one sentence. The expression
        /// body allocates the three arrays again on every read.
        /// </summary>
        public static List<string> BookDoneInfoSuccessfulOrder => GetStrings("BookDoneInfoSuccessfulOrder", new[] { "Cám ơn bạn đã dùng dịch vụ [AppName], chúc bạn một ngày vui vẻ." }, new[] { "Thank you for using [AppName]'s booking service. Have a good trip" }, new[] { "谢谢你已经使用[AppName]系统，祝你一天愉快" });
        /// <summary>
        /// {0} opens the sentence in all three languages, so the argument is the first thing the
        /// reader sees.
        /// </summary>
        public static string BookOperatorCancelWrongOrder => GetString("BookOperatorCancelWrongOrder", "{0} đang điều xe đến lấy hàng, xin vui lòng chờ trong giây lát", "{0}'s operator is dispatching a taxi for you. Please wait a few minutes", "{0}正在调车，稍等一下");
        /// <summary>
        /// This text and the next are for a vehicle that cannot arrive. The first says another
        /// vehicle is being sent, and the second asks whether to book again.
        /// </summary>
        public static string BookDriverCancelOrder => GetString("BookDriverCancelOrder", "Xin lỗi, xe đang đến gặp sự cố, không thể tới lấy hàng được. Hãng đang điều xe khác đến lấy hàng", "Your taxi is having some issues. Sorry for this inconvenience. company is dispatching another taxi for you", "抱歉，货车在有问题不能来取货。总台正在调其他车来取货");
        public static string BookDriverReLoginFailOrder => GetString("BookDriverReLoginFailOrder", "Xin lỗi, xe đang đến gặp sự cố, không thể tới lấy hàng được. Bạn có muốn đặt lại một xe khác không?", "Your taxi is having some issues. Sorry for this inconvenience. Do you want to book another one?", "抱歉，货车在有问题不能马上来取货。你要不要订其他货车来？");
        public static string MissDriverOrder => GetDefaultString("Đang thông báo lái xe nhận nhầm hàng cho trung tâm", "Send miss order for driver", "寄错订单给司机");
        /// <summary>
        /// This prompt asks for a delivery destination and has no placeholders.
        /// </summary>
        public static string BookSelectedAddressToBtnOrder => GetDefaultString("Giao đến đâu?", "Where to deliver?", "地址送货");
        public static string OrderCancelBtn => GetString("OrderCancelBtn", "Hủy đơn", "Cancel", "取消订单");
        /// <summary>
        /// Two placeholders appear in the same order in every language: {0} is the amount and {1}
        /// the order. For example, arguments "50,000" and "A12" give "You have a successful payment
        /// of the amount 50,000 for the order A12".
        /// </summary>
        public static string SenderPaymentAlertSuccess => GetString("SenderPaymentAlertSuccess", "Bạn đã thanh toán thành công số tiền {0} cho đơn hàng {1}", "You have a successful payment of the amount {0} for the order {1}", "你已经付款成功{0}给订单{1}");
        public static string HistoryOrderSeeMore => GetDefaultString("Xem chi tiết", "See detail", "请看明细");
        public static string SeeMore => GetDefaultString("Xem thêm", "See more", "查看更多");
        public static string OrderReturnedFee => GetDefaultString("Phí Trả hàng", "Returned Fee", "退货费");
        /// <summary>
        /// This is the body of the wallet-balance warning. The next property is its title.
        /// </summary>
        public static string WalletNotEnoughAlert => GetDefaultString("Tài khoản của bạn hiện tại không đủ để đặt xe, hãy nạp thêm tiền vào ví để tiếp tục chuyến đi nhé.", "Your account is currently not enough to book a car, please add more money to your wallet to continue the trip", "您的帐户目前不足以预订汽车，请在您的钱包中充值以继续旅行");
        public static string WalletNotEnoughTitle => GetDefaultString("Cảnh báo ví tài khoản", "Account wallet alert", "账户钱包提醒");

        /// <summary>
        /// This is a keyed call. The remaining entries in this block use GetDefaultString without a
        /// key.
        /// </summary>
        public static string BookTotalAmountMoney => GetString("BookTotalAmountMoney", "Tổng số tiền", "Total Price", "总共");
        public static string BookWalletTitle => GetDefaultString("Số dư", "Balance", "余额");
        public static string BookUtilitiesTitle => GetDefaultString("Tiện ích", "Utilities", "实用程序");
        public static string BookOptionTitle => GetDefaultString("Tùy chọn", "Options", "实用程序");
        public static string BookPaymentTitle => GetDefaultString("Tiền mặt", "Cash", "现金");
        public static string SelectTripUtilities => GetDefaultString("Chọn tiện ích cho chuyến đi", "Select utilities for trip", "选择旅行的实用程序");
        /// <summary>
        /// This title and the content on the next line form the popup for an insufficient wallet
        /// balance.
        /// </summary>
        public static string WalletNotEnoughPopupTitle => GetDefaultString("Rất tiếc số dư của bạn trong ví không đủ", "Sorry your balance in the wallet is not enough", "抱歉你钱包里的余额不够");
        public static string WalletNotEnoughPopupContent => GetDefaultString("Vui lòng nạp thêm tiền để thực hiện chuyến đi", "Please recharge to make the trip", "请充值才能出行");

        /// <summary>
        /// This entry and TotalPrice below pass identical texts in all three languages but are
        /// separate properties. Changing one does not change the other.
        /// </summary>
        public static string DriverInfoTotalAmountMoney => GetDefaultString("Tổng tiền:", "Total Price:", "总共:");
        public static string TotalPrice => GetDefaultString("Tổng tiền:", "Total Price:", "总共:");
        public static string DriverInfoEstimateTime => GetDefaultString("Thời gian đón:", "Estimate time:", "估计时间:");
        public static string DriverInElectronicContact => GetDefaultString("Hợp đồng vận chuyển hành khách", "Electronic contract", "电子合同");
        public static string DriverInfoContact => GetDefaultString("Hợp đồng", "Contract", "合同");
        /// <summary>
        /// This entry and Day below carry the same three texts as separate properties.
        /// </summary>
        public static string DriverInfoDate => GetDefaultString("Ngày", "Date", "日期");
        public static string Day => GetDefaultString("Ngày", "Date", "日期");
        public static string NoCarPopupContent => GetDefaultString("Rất tiếc! Các tài xế của chúng tôi đang trên hành trình tuyến", "Sorry! Our drivers are on the route", "对不起! 我们的司机在路上");
        public static string NoCarBookACar => GetDefaultString("Để đặt xe", "To book a car", "订车");
        public static string BookOtherUserAlert => GetDefaultString("Điểm đón xa vị trí hiện tại", "To book a car", "订车");
        /// <summary>
        /// The account-level and card-level refusals of booking for someone else are separate
        /// properties with separate texts.
        /// </summary>
        public static string AccountDoesNotAllowBookForOther => GetDefaultString("Tài khoản của bạn không cho phép tính năng đặt hộ", "Your account does not allow booking feature", "您的帐户不允许预订功能");
        public static string CardDoesNotAllowBookForOther => GetDefaultString("Thẻ của bạn không cho phép tính năng đặt hộ", "Your card does not allow booking for other feature", "您的卡不允许预订其他功能");
        /// <summary>
        /// This is the description shown with the alert above it. The confirming button text is on
        /// the next line.
        /// </summary>
        public static string BookOtherUserAlertDes => GetDefaultString("Địa điểm đón khác vị trí hiện tại của bạn. Có phải bạn muốn đặt xe hộ người khác không?", "Pick up point is far from current location", "接送点距离当前位置较远");
        public static string BookOtherUserAlertBtnYes => GetDefaultString("Tôi đặt hộ cho người khác", "I booked for the guest", "订车");
        public static string BookOtherUserPage => GetDefaultString("Đặt xe hộ người khác", "To book a car", "我为客人预订");
        public static string BookOtherUserPageNameRequired => GetDefaultString("Tên người đi xe (*)", "To book a car (*)", "姓名 (*)");
        public static string BookOtherUserPagePhoneRequired => GetDefaultString("Số điện thoại (*)", "Phone (*)", "电话 (*)");
        public static string BookOtherUserPageNameEmpty => GetDefaultString("Vui lòng nhập tên người đi xe!", "Please enter name!", "请输入姓名");
        /// <summary>
        /// Three placeholders appear in the same order in every language. With arguments "Name",
        /// "123" and "Note", the English text becomes "Book for other: Name(123). Note". The
        /// parentheses and period are literal, so an empty third argument leaves "Book for other:
        /// Name(123). " with a trailing space.
        /// </summary>
        public static string BookOtherUserInitBookComment => GetDefaultString("Đặt hộ: {0}({1}). {2}", "Book for other: {0}({1}). {2}", "预订其他: {0}({1}). {2}");
        public static string PayWithCardNotAvailable => GetDefaultString("Phương thức thanh toán qua thẻ không khả dụng.", "Card payment method is not available.", "卡支付方式不可用。");
        public static string PassengerPhoneNumberInput => GetDefaultString("Nhập SĐT người đi", "Enter passenger phone number", "输入乘客电话号码");
        public static string PassengerNameInput => GetDefaultString("Nhập tên người đi", "Enter passenger name", "输入乘客姓名");
        /// <summary>
        /// The Vietnamese and English texts end in a space but the Chinese one does not. Text
        /// appended right after this span is therefore separated only in the first two languages.
        /// </summary>
        public static string BookForOtherConfirmSpanText => GetDefaultString("Đặt hộ khách hàng ", "Booking for customer ", "为客户预订");
        public static string BookForOtherConfirm => GetDefaultString("Xác nhận đặt hộ", "Booking for customer confirm", "预订确认通知");
        /// <summary>
        /// This text and the shorter NotEnoughBalance below both concern an insufficient card
        /// balance. They are independent properties.
        /// </summary>
        public static string AccountDoesNotHaveEnoughMoney => GetDefaultString("Tài khoản thẻ hiện tại không đủ tiền để thanh toán thẻ", "Current card account does not have enough money to pay card", "当前卡账户没有足够的钱支付卡");
        public static string NotEnoughBalance => GetDefaultString("Tài khoản thẻ không đủ", "Not enough balance", "余额不足");
        /// <summary>
        /// This title and the confirmation question on the next line go together when clearing
        /// booking-for-other details.
        /// </summary>
        public static string CancelBookForOtherInfo => GetDefaultString("Hủy thông tin đặt hộ", "Cancel book for other information", "取消预订以获取其他信息");
        public static string CancelBookForOtherConfirm => GetDefaultString("Bạn có muốn hủy thông tin đặt hộ không?", "Do you want to cancel book for other information?", "你想取消你的预订吗？");
        /// <summary>
        /// This message reports a failed fetch of the promotion status by company. It has no
        /// placeholder.
        /// </summary>
        public static string CompanyPromotionStatusFail => GetDefaultString("Không lấy được trạng thái khuyến mãi theo công ty", "Failed to get promotion status by company", "未能获得公司的晋升状态");
        /// <summary>
        /// The Vietnamese and English versions of this brand label end with a colon. AllBrand below
        /// is the label for every brand.
        /// </summary>
        public static string ApplicableBrand => GetDefaultString("Hãng áp dụng:", "Applicable brand:", "适用品牌：");
        public static string AllBrand => GetDefaultString("Tất cả các hãng", "All brand", "所有品牌");
        /// <summary>
        /// This keyed greeting prompt and DoYouWantToQuickBook are the only keyed entries near the
        /// end of the class.
        /// </summary>
        public static string WhereLocation => GetString("WhereLocation", "Bạn đang muốn đi đâu?", "Where do you want to go?", "你想去哪里?");
        public static string Hello => GetDefaultString("Xin chào", "Hi", "你好");
        public static string DoYouWantToQuickBook => GetString("DoYouWantToQuickBook", "Bạn có muốn vẫy xe nhanh?", "Do you want to book quickly?", "您想快速预订吗");
        /// <summary>
        /// The delivery payment labels start here. The first two go through GetDefaultString.
        /// </summary>
        public static string DeliveryPaymentTitle => GetDefaultString("Thanh toán", "Pay", "支付");
        public static string DeliveryPaymentFeePrice => GetDefaultString("Phí giao hàng", "Delivery charges", "送货费");
        /// <summary>
        /// This returns the same Vietnamese literal on every read, with no English or Chinese
        /// variant and no lookup call. The two properties after it behave the same way.
        /// </summary>
        public static string DeliveryPaymentPromotion => "Tiền hàng";
        public static string DeliveryPaymentReturnGoods => "Phí trả hàng";
        public static string DeliveryPaymentDebtMoney => "Thu hộ";
        /// <summary>
        /// These are the ride payment breakdown labels: fare, surcharge, promotion, waiting fee,
        /// total and distance. Each has three language texts.
        /// </summary>
        public static string PaymentPrice => GetDefaultString("Cước di chuyển", "Transportation fee", "交通费");
        public static string PaymentAdditionalFee => GetDefaultString("Phụ phí", "Surcharge", "附加费");
        public static string PaymentPromotion => GetDefaultString("Khuyến mại", "Promotions", "促销活动");
        public static string WaitingFee => GetDefaultString("Tiền chờ", "Waiting fee", "等待费");
        public static string PaymentPay => GetDefaultString("Tổng tiền thanh toán", "Total payment", "总付款");
        public static string PaymentDistance => GetDefaultString("Khoảng cách", "Distance", "距离");
        /// <summary>
        /// These are labels for the increase groups: a fallback "Other" followed by weather, weight
        /// and time. The "Increse" spelling is part of the property names as declared.
        /// </summary>
        public static string IncreseGroupNone => GetDefaultString("Khác", "Other", "其他");
        public static string IncreseGroupWeather => GetDefaultString("Thời tiết", "Weather", "天气");
        public static string IncreseGroupWeight => GetDefaultString("Khối lượng", "Weight", "重量");
        public static string IncreseGroupTime => GetDefaultString("Khung giờ", "Time", "时间");
    }
}
