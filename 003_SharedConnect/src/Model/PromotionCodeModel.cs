using Shared.Connect.Constant;

namespace Shared.Connect.Model
{
    /// <summary>The code of a promotion, how its amount reads and its banner picture.</summary>
    public class PromotionCodeModel
    {
        public string Code { get; set; }

        public PromoteType PromoteType { get; set; }

        public string Banner { get; set; }
    }
}
