namespace Shared.Core.MVVM
{
    /// <summary>
    /// What a wait view shows around its content.
    /// </summary>
    public enum WaitViewState
    {
        /// <summary>A request is running (again); the default, so a new view starts loading.</summary>
        Rerun,

        /// <summary>Loading, shown as placeholder rows.</summary>
        Shimmer,

        /// <summary>The content is shown.</summary>
        Content,

        /// <summary>A request succeeded; the content is shown.</summary>
        Complete,

        /// <summary>A request ended without success; the content is shown.</summary>
        Finish,

        /// <summary>A request failed: the error message (ErrorAlert) and a retry.</summary>
        Error,

        /// <summary>Nothing to show: the message (ErrorAlert).</summary>
        NoResult,

        /// <summary>No network connection.</summary>
        NotNetwork
    }
}
