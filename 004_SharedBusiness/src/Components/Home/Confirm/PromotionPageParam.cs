/*
 * Input handed to the promotion page: the code already applied, the companies for the trip, and
 * the callback that receives the user's choice.
 */
using System;
using System.Collections.Generic;
using Shared.Business.Storage.Bo;

namespace Shared.Business.Components.Home.Confirm
{
    public class PromotionPageParam
    {
        public string CurrentCode { get; set; }

        public List<Company> Companies { get; set; }

        public Action<PromotionCallbackParam> CallbackAction { get; set; }
    }
}
