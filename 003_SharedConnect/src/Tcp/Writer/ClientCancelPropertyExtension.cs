namespace Shared.Connect.Tcp.Writer
{
    /// <summary>The rider's reason for cancelling a trip: a listed reason's id, or 0 with a typed text.</summary>
    public class ClientCancelPropertyExtension
    {
        public int ReasonId { get; set; }
        public string ReasonDes { get; set; }
    }
}
