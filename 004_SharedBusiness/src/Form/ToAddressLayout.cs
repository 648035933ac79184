using Shared.Core.Resources;

namespace Shared.Business.Form
{
    /// <summary>A destination's address row; its right icon clears the destination unless set otherwise.</summary>
    public class ToAddressLayout : AddressLayoutV2
    {
        public ToAddressLayout()
        {
            LeftIcon = "\uf3c5";
            LeftIconColor = Colors.Second;
            LeftIconSize = 14;
            RightIcon = "\uf00d";
            RightIconColor = Colors.Second;
        }
    }
}
