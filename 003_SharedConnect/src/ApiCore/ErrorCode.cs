/*
 * Result codes carried in HttpResponseNoData.ErrorCode, each with a Description text. NoError is
 * 0, and the small values up to 401 sit apart from a block counting down from int.MaxValue, from
 * which DoRequest and RequestObject take their client-side failure codes.
 */
using System.ComponentModel;

namespace Shared.Connect.ApiCore
{
    public enum ErrorCode
    {
        [Description("Trả về trạng thái thành công")] NoError = 0,

        [Description("BackupSvNotFound")] BackupSvNotFound = 1,

        [Description("Tài khoản đã hết hạn sử dụng")] InvalidUser = 2,

        [Description("Deleted")] Deleted = 3,

        [Description("Tài khoản không tồn tại")] ExistUser = 4,
        
        [Description("Công ty không tồn tại")] ExistCompany = 5,


        /// <summary>
        /// RequestObject passes this code to NetStore.Current.OnEventExpiredLogin when a handler is
        /// registered.
        /// </summary>
        [Description("lỗi hết thời gian token")] ExpiredToken = 401,
        /// <summary>
        /// Set by DoRequest when HttpJsonService runs out of attempts.
        /// </summary>
        [Description("Lỗi timeout không có kết quả")] TimeOut = int.MaxValue - 9,

        /// <summary>
        /// Set by DoRequest for an HTTP 404.
        /// </summary>
        [Description("Api không tồn tại")] ApiNotFound404 = int.MaxValue - 8,

        [Description("File không tồn tại")] ProtocolError404 = int.MaxValue - 7,

        [Description("Lỗi trạng thái trả về từ request http")] OperationCanceledException = int.MaxValue - 6,

        [Description("Lỗi trạng thái trả về từ request http")] HttpState = int.MaxValue - 5,

        [Description("Lỗi xảy ra khi kiểm tra dữ liệu không tồn tại")] DataNullableResult = int.MaxValue - 4,
        
        [Description("Lỗi xảy ra khi kiểm tra dữ liệu không tồn tại")] NoResult = int.MaxValue - 3,

        /// <summary>
        /// Set when an IsError predicate matches or when OnResponseData gets a null Data.
        /// </summary>
        [Description("Lỗi xảy ra khi kiểm tra dữ liệu lỗi")] InvalidData = int.MaxValue - 2,

        /// <summary>
        /// Set by DoRequest when the transport returns no object, such as an empty body.
        /// </summary>
        [Description("Lỗi xảy ra kết quả trả về không có giá trị")] NullableResult = int.MaxValue - 1,

        /// <summary>
        /// Set by DoRequest for other transport failures and by RequestObject when its own checks
        /// throw.
        /// </summary>
        [Description("Lỗi xảy ra khi không kết nối được với máy chủ")] Exception = int.MaxValue
    }
}
