namespace Shared.Business.Components.Register
{
    /// <summary>The default edition's sign-up page: the sign-up form opened with the caller's phone and callback.</summary>
    public class SignUpPageV2 : RegisterPage
    {
        public SignUpPageV2(RegisterParam registerParam) : base(registerParam)
        {
        }
    }
}
