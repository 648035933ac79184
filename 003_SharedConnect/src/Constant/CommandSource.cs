namespace Shared.Connect.Constant
{
    /// <summary>Who sends a command to the server.</summary>
    public enum CommandSource
    {
        App = 1
    }
}
