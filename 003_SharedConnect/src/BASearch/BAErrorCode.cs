/*
 * Error codes for the BASearch area. They repeat ErrorCode's NoError and its block counting down
 * from int.MaxValue, with the same numbers and Description texts, but they have no counterparts
 * for ErrorCode's values 1 to 5 or 401.
 */
using System.ComponentModel;

namespace Shared.Connect.BASearch
{
    public enum BAErrorCode
    {
        [Description("Trả về trạng thái thành công")] NoError = 0,
        /// <summary>
        /// The codes run consecutively from int.MaxValue - 9 to int.MaxValue, with Exception last.
        /// </summary>
        [Description("Lỗi timeout không có kết quả")] TimeOut = int.MaxValue - 9,

        [Description("Api không tồn tại")] ApiNotFound404 = int.MaxValue - 8,

        [Description("File không tồn tại")] ProtocolError404 = int.MaxValue - 7,

        [Description("Lỗi trạng thái trả về từ request http")] OperationCanceledException = int.MaxValue - 6,

        [Description("Lỗi trạng thái trả về từ request http")] HttpState = int.MaxValue - 5,

        [Description("Lỗi xảy ra khi kiểm tra dữ liệu không tồn tại")] DataNullableResult = int.MaxValue - 4,
        
        [Description("Lỗi xảy ra khi kiểm tra dữ liệu không tồn tại")] NoResult = int.MaxValue - 3,

        [Description("Lỗi xảy ra khi kiểm tra dữ liệu lỗi")] InvalidData = int.MaxValue - 2,

        [Description("Lỗi xảy ra kết quả trả về không có giá trị")] NullableResult = int.MaxValue - 1,

        [Description("Lỗi xảy ra khi không kết nối được với máy chủ")] Exception = int.MaxValue
    }
}
