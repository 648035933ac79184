namespace Shared.Connect.Constant
{
    /// <summary>The kind of list a command asks the server for.</summary>
    public enum CommandGroupType
    {
        GetCancelReason = 1
    }
}
