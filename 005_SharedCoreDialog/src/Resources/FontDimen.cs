/*
 * Named font sizes from Micro at 10 to Large at 20, used by the dialog styles and the list
 * templates.
 */
namespace Shared.Core.Resources
{
    /// <summary>Font sizes in device-independent units.</summary>
    public class FontDimen
    {
        public const double Micro = 10;
        public const double Caption = 12;
        public const double Small = 13;
        public const double SmallPlus = 14;
        public const double MediumMinus = 15;
        public const double Medium = 16;
        public const double MediumPlus = 18;
        public const double Large = 20;
    }
}
