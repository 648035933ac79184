using Shared.Connect.SerializeByte;

namespace Shared.Connect.Tcp.Writer
{
    /// <summary>A trip to book: who, from where to where, with which vehicle, price and payment.</summary>
    public class ClientBookingProperty
    {
        [PropertyIndex(Index = 0)] public string CustomerId { get; set; }
        [PropertyIndex(Index = 1)] public string Phone { get; set; }
        [PropertyIndex(Index = 2)] public int CompanyId { get; set; }
        [PropertyIndex(Index = 3)] public int RouteId { get; set; }
        [PropertyIndex(Index = 4)] public int VehicleId { get; set; }
        [PropertyIndex(Index = 5)] public double SrcLat { get; set; }
        [PropertyIndex(Index = 6)] public double SrcLng { get; set; }
        [PropertyIndex(Index = 7)] public string SrcAddress { get; set; }
        [PropertyIndex(Index = 8)] public double DstLat { get; set; }
        [PropertyIndex(Index = 9)] public double DstLng { get; set; }
        [PropertyIndex(Index = 10)] public string DstAddress { get; set; }
        [PropertyIndex(Index = 11)] public double Dst2Lat { get; set; }
        [PropertyIndex(Index = 12)] public double Dst2Lng { get; set; }
        [PropertyIndex(Index = 13)] public string Dst2Address { get; set; }
        [PropertyIndex(Index = 14)] public int Price { get; set; }
        [PropertyIndex(Index = 15)] public string SaleCode { get; set; }
        [PropertyIndex(Index = 16)] public int PaymentMethod { get; set; }
        [PropertyIndex(Index = 17)] public string OtherName { get; set; }
        [PropertyIndex(Index = 18)] public string OtherPhone { get; set; }
        [PropertyIndex(Index = 19)] public string Comment { get; set; }
        [PropertyIndex(Index = 20)] public int BookTripType { get; set; }
    }

    /// <summary>After a dropped connection: the trip this connection follows again.</summary>
    public class ClientResumeProperty
    {
        [PropertyIndex(Index = 0)] public string TripId { get; set; }
    }

    /// <summary>The rider's answer to "have you boarded the car?": false reports the wrong car.</summary>
    public class ClientMeetCarProperty
    {
        [PropertyIndex(Index = 0)] public bool IsMet { get; set; }
    }

    /// <summary>The rider's rating of the driver once the trip is done.</summary>
    public class ClientRatingProperty
    {
        [PropertyIndex(Index = 0)] public int Rating { get; set; }
        [PropertyIndex(Index = 1)] public string Content { get; set; }
    }
}
