namespace Shared.Business.Storage.Bo
{
    public class UserOption
    {
        /// <summary>A PaymentAppId as a number; 0 (NONE) while none is chosen.</summary>
        public int PaymentType { get; set; }

        public string PaymentName { get; set; }
    }
}
