using System;
using Shared.Core.MVVM;

namespace Shared.Business.Components.Home.Confirm
{
    /// <summary>A choice of the confirm step with an icon and a text; IsSelected marks it taken.</summary>
    public class ConfirmIconTextViewModel : IconTextViewModel
    {
        public ConfirmIconTextViewModel(Action commandExecute = null) : base(commandExecute)
        {
        }
    }
}
