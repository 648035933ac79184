namespace Shared.Connect.Controller.Account.Model
{
    /// <summary>0 is left for "not given", so a blank profile shows no gender.</summary>
    public enum GenderEnum
    {
        Male = 1,
        Female = 2,
        Other = 3
    }
}
