using System;

namespace Shared.Connect.SerializeByte
{
    /// <summary>
    /// The place of a field in the byte form of its object (StringExtender.SerializeToString).
    /// It lives in the core assembly, beside the codec that reads it, under the namespace its
    /// users import.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class PropertyIndexAttribute : Attribute
    {
        public int Index { get; set; }
    }
}
