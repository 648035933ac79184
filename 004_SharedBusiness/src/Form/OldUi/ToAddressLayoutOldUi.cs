/*
 * Preconfigures the base address layout as the destination row. It sets a solid Font Awesome icon
 * of size 10 in the second color, the to-address button text, and a right-hand icon.
 */
using Shared.Core.Resources;

namespace Shared.Business.Form.OldUi
{
    public class ToAddressLayoutOldUi : AddressLayoutOldUi
    {
        public ToAddressLayoutOldUi()
        {
            IconName = "\uf192";
            IconFontFamily = FontFamilyCore.FontAwesome5Solid;
            IconColor = Colors.Second;
            Text = Shared.Business.Resources.Strings.BookSelectedAddressToBtn;
            IconSize = 10;
            RightIcon = "\uf00d";
            RightIconColor = Colors.Second;
        }
    }
}
