namespace Shared.Connect.Model
{
    /// <summary>
    /// A place: its point and its text. The app keeps points as floats, as the server sends them.
    /// </summary>
    public class Address
    {
        public float Lat { get; set; }

        public float Lng { get; set; }

        public string FormattedAddress { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// A zero on either axis counts as no point, as in PositionExtender.IsOrigin.
        /// </summary>
        public bool IsOrigin()
        {
            return Lat.Equals(0) || Lng.Equals(0);
        }

        /// <summary>
        /// Nothing chosen: no point and no text, like a second stop that was never set or was
        /// cleared.
        /// </summary>
        public bool IsEmpty()
        {
            return IsOrigin() && string.IsNullOrWhiteSpace(FormattedAddress) && string.IsNullOrWhiteSpace(Name);
        }
    }
}
