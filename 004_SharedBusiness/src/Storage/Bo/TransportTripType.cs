namespace Shared.Business.Storage.Bo
{
    /// <summary>What a trip carries.</summary>
    public enum TransportTripType
    {
        Person
    }
}
