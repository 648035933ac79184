/*
 * Presets the base address row for a pickup: a left glyph in the primary color at size 12, and a
 * right icon in the primary color.
 */
using Shared.Core.Resources;

namespace Shared.Business.Form
{
    /// <summary>The pickup's address row.</summary>
    public class FromAddressLayout : AddressLayoutV2
    {
        public FromAddressLayout()
        {
            LeftIcon = "\uf192";
            LeftIconColor = Colors.Primary;
            LeftIconSize = 12;
            RightIconColor = Colors.Primary;
        }
    }
}
