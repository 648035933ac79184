/*
 * Carries a phone to prefill and whether to sign in at once.
 */
namespace Shared.Business.Components.Register
{
    public class SignInParam
    {
        public string Phone { get; set; }
        public bool IsAutoLogin { get; set; }
    }
}
