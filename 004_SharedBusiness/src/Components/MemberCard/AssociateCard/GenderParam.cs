/*
 * Holds the callback that the gender picker calls with the chosen gender before its modal closes.
 */
using System;
using Shared.Connect.Controller.Account.Model;

namespace Shared.Business.Components.MemberCard.AssociateCard
{
    /// <summary>Accept gets the gender picked.</summary>
    public class GenderParam
    {
        public Action<GenderEnum> Accept { get; set; }
    }
}
