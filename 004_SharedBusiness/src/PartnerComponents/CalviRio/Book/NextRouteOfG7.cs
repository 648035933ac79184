using Shared.Business.Components.Home.Confirm;
using Shared.Business.Components.Home.Main;
using Shared.Business.Config;
using Shared.Business.PartnerComponents.RalreRio.Confirm;

namespace Shared.Business.PartnerComponents.CalviRio.Book
{
    /// <summary>
    /// The G7 edition's taxi route: its confirm step is ConfirmFragmentG7V3 when the config turns
    /// on one of the things only that step offers (a second stop, the app's fixed price, booking
    /// for another person), else ConfirmFragmentG7.
    /// </summary>
    public class NextRouteOfG7 : NextRoute
    {
        public NextRouteOfG7(IPageViewModel pageViewModel) : base(pageViewModel)
        {
        }

        protected override MainGrid GetConfirmFragment(ConfirmFragmentParam param)
        {
            // The booking step opens the confirm step with no param; its back key reads one.
            param = param ?? new ConfirmFragmentParam();
            var confirmConfig = ConfigParam.GetConfirmConfig();
            if (ConfigParam.GetBoolean("MODULE_ADD_DST_ADDRESS") || confirmConfig.IsFixPrice || confirmConfig.IsOtherBook)
                return new ConfirmFragmentG7V3(param);
            return new ConfirmFragmentG7(param);
        }
    }
}
