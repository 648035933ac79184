/*
 * Plain five-part address record. Each property carries a PropertyIndex attribute from 0 to 4,
 * which fixes its position for the byte serializer. The order matches the Number to Province slot
 * constants in BaAddress.
 */
using Shared.Business.Storage.Bo;
using Shared.Connect.SerializeByte;
using System;

namespace Shared.Business.Models
{
    public class AddressInfo
    {
        [PropertyIndex(Index = 0)]
        public short Number { get; set; }

        [PropertyIndex(Index = 1)]
        public string RoadName { get; set; }

        [PropertyIndex(Index = 2)]
        public string CommueName { get; set; }

        [PropertyIndex(Index = 3)]
        public string District { get; set; }

        [PropertyIndex(Index = 4)]
        public string Province { get; set; }
    }
}
