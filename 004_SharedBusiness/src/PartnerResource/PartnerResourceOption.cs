namespace Shared.Business.PartnerResource
{
    public class PartnerResourceOption
    {
        /// <summary>The options the installed edition was started with.</summary>
        public static PartnerResourceOption Current { get; set; } = new PartnerResourceOption();

        /// <summary>The app finds its company's server domains through the BA gateway.</summary>
        public bool IsBaGateWay { get; set; }
    }
}
