namespace Shared.Core.Resources
{
    /// <summary>The core library's pictures, by their Android drawable name.</summary>
    public class Images
    {
        public const string IcAboutLogo = "ic_about_logo.png";
        public const string BgMenu = "bg_menu.png";
        public const string IcUserMenu = "ic_user_menu.png";
        public const string IcUserHandUp = "ic_user_hand_up.png";
    }
}
