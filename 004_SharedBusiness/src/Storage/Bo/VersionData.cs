namespace Shared.Business.Storage.Bo
{
    /// <summary>
    /// The versions of the reference data sets the app keeps, as the last sync gave them; 0 for a
    /// set not held yet, so the server sends it.
    /// </summary>
    public class VersionData
    {
        public int CompanyVersion { get; set; }
        public int VehicleTypeVersion { get; set; }
        public int LandmarkVersion { get; set; }
        public int RouteVersion { get; set; }
        public int RouteVehicleVersion { get; set; }
        public int FeedbackTypeVersion { get; set; }
        public int ConfigVersion { get; set; }
        public int HighLightVersion { get; set; }
    }
}
