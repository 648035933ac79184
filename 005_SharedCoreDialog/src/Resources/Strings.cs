/*
 * Holds the core library's texts as static properties. Each one asks the inherited GetString for
 * its Vietnamese, English and Chinese wording, using its own name as the key. An override stored
 * under that key replaces all three wordings. The active language then picks one, and the
 * [AppName] token is filled in.
 */
namespace Shared.Core.Resources
{
    /// <summary>The core library's own texts.</summary>
    public class Strings : StringExtended
    {
        /// <summary>
        /// Each read looks the text up again, so a language switch or a new override shows on the
        /// next read.
        /// </summary>
        public static string BtnOk => GetString(nameof(BtnOk), "Đồng ý", "OK", "确定");

        public static string BtnCancel => GetString(nameof(BtnCancel), "Hủy", "Cancel", "取消");

        public static string BtnSetting => GetString(nameof(BtnSetting), "Cài đặt", "Settings", "设置");

        public static string DialogTitle => GetString(nameof(DialogTitle), "Thông báo", "Notice", "通知");

        public static string WaitNoNetwork => GetString(nameof(WaitNoNetwork), "Không có kết nối mạng", "No network connection", "无网络连接");

        public static string WaitRetry => GetString(nameof(WaitRetry), "Thử lại", "Retry", "重试");

        public static string DatePickerDay => GetString(nameof(DatePickerDay), "Ngày", "Day", "日");

        public static string DatePickerMonth => GetString(nameof(DatePickerMonth), "Tháng", "Month", "月");

        public static string DatePickerYear => GetString(nameof(DatePickerYear), "Năm", "Year", "年");

        public static string NoResult => GetString(nameof(NoResult), "Không có kết quả", "No result", "没有结果");

        public static string SNotServerInfo => GetString(nameof(SNotServerInfo), "Không kết nối được máy chủ, vui lòng thử lại sau", "Cannot connect to the server, please try again later", "无法连接服务器，请稍后再试");

        public static string ServerError => GetString(nameof(ServerError), "Đã có lỗi xảy ra, vui lòng thử lại sau", "An error occurred, please try again later", "发生错误，请稍后再试");

        public static string InvalidData => GetString(nameof(InvalidData), "Dữ liệu không hợp lệ", "Invalid data", "数据无效");

        public static string ClientError => GetString(nameof(ClientError), "Ứng dụng gặp lỗi, vui lòng thử lại", "The app ran into an error, please try again", "应用出错，请重试");

        /// <summary>
        /// The key comes from nameof, so an override for this text must be stored under
        /// "ApiNotFound". Renaming the property changes the key.
        /// </summary>
        public static string ApiNotFound => GetString(nameof(ApiNotFound), "Máy chủ không hỗ trợ yêu cầu này", "The server does not support this request", "服务器不支持此请求");
    }
}
