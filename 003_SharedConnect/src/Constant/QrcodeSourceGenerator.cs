namespace Shared.Connect.Constant
{
    /// <summary>What drew a payment QR code; a code without a source reads as None.</summary>
    public enum QrcodeSourceGenerator
    {
        None = 0,

        DriverApp = 1
    }
}
