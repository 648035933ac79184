namespace Shared.Business.Components.Register
{
    public class ValidateSmsParam
    {
        /// <summary>The code was sent by sign-in, not by sign-up.</summary>
        public bool FromSignIn { get; set; }
    }
}
