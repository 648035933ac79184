using Shared.Connect.SerializeByte;

namespace Shared.Connect.Tcp.Writer
{
    /// <summary>The rider's reason for cancelling a trip: a listed reason's id, or 0 with a typed text.</summary>
    public class ClientCancelPropertyExtension
    {
        [PropertyIndex(Index = 0)]
        public int ReasonId { get; set; }

        [PropertyIndex(Index = 1)]
        public string ReasonDes { get; set; }
    }
}
