/*
 * Member card, bonus point and PIN options bound from JSON. Every flag defaults to false except
 * IsChangePin. NavigationNextPage.ShowAccountPage reads UseBonusPoint to choose between
 * AccountPage and AccountPageV2.
 */
using Newtonsoft.Json;
using Shared.Core.Log;
using Shared.Core.Utilities;

namespace Shared.Business.Config
{
    public class MemberCardAndBonusPointConfig : IConstant
    {
        [JsonProperty("useMemberCard")]
        public bool UseMemberCard { get; set; }
        [JsonProperty("useBonusPoint")]
        public bool UseBonusPoint { get; set; }
        [JsonProperty("isRechargeByWeb")]
        public bool IsRechargeByWeb { get; set; }
        [JsonProperty("useGiftMoneyFeature")]
        public bool UseGiftMoneyFeature { get; set; }
        [JsonProperty("isPin")]
        public bool IsPin { get; set; }
        [JsonProperty("isScanQr")]
        public bool IsScanQr { get; set; }//ScanQR
        [JsonProperty("isAssociateCard")]
        public bool IsAssociateApp { get; set; }//Nhập số thẻ hoặc số điện thoại cho thẻ điện tử (nếu yêu cầu)
        [JsonProperty("isChangePin")]
        public bool IsChangePin { get; set; } = true;//Đổi mã pin
        /// <summary>
        /// PinLength defaults to 4 when the key is absent.
        /// </summary>
        [JsonProperty("pinLength")]
        public int PinLength { get; set; } = 4;
    }
}
