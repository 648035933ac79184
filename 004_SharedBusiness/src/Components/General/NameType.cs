namespace Shared.Business.Components.General
{
    /// <summary>The form of address picked beside the name on sign-up; Mrs is offered when the account config allows it.</summary>
    public enum NameType
    {
        Mr,
        Mrs
    }
}
