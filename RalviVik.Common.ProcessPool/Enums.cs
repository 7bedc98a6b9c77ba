namespace RalviVik.Common.ProcessPool
{
    /// <summary>Life of a pooled process: Found while it starts and initializes, then Idle or Working, Exited at the end.</summary>
    public enum ProcessState
    {
        Found,
        Idle,
        Working,
        Exited
    }

    /// <summary>Operating system priority of the pooled processes.</summary>
    public enum ProcessPoolTypePriority
    {
        Idle,
        BelowNormal,
        Normal,
        AboveNormal,
        High
    }
}
