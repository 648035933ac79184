namespace Shared.Connect.Model
{
    /// <summary>A place the server knows, under its id (a pickup point near the customer).</summary>
    public class AddressWithId : Address
    {
        public string Id { get; set; }

        /// <summary>Usable as a pickup: it has a point and a text to show.</summary>
        public bool IsAvailable()
        {
            return !IsOrigin() && !string.IsNullOrWhiteSpace(FormattedAddress);
        }
    }
}
