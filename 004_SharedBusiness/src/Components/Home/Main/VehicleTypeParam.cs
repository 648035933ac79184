using System;
using System.Collections.Generic;
using Shared.Business.Storage.Bo;

namespace Shared.Business.Components.Home.Main
{
    /// <summary>What the vehicle type popup offers (null: the active route's types) and where the choice goes.</summary>
    public class VehicleTypeParam
    {
        public List<VehicleType> VehicleTypes { get; set; }
        public Action<VehicleType> SelectAction { get; set; }
    }
}
