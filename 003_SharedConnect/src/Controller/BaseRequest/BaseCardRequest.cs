namespace Shared.Connect.Controller.BaseRequest
{
    /// <summary>
    /// The credentials a member card call carries: the customer's user name and password, and the
    /// phone the card belongs to.
    /// </summary>
    public class BaseCardRequest
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public string Mobile { get; set; }
    }
}
