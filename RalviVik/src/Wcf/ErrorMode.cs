namespace RalviVik.Wcf
{
    /// <summary>
    /// The error mode denotes how the error handler should behave.
    /// </summary>
    /// <example>
    /// ErrorMode.HttpMode       -> if an exception occurs a html page of the error is shown.
    /// ErrorMode.WcfMode        -> connection won't be closed and a exceptions be serialized by wcf.
    /// ErrorMode.SilverlightMode-> FaultCode will be 403 if a security exception occurs instead of 5303
    /// </example>
    public enum ErrorMode
    {
        /// <summary>
        /// Members take the implicit values 0, 1 and 2 in this order, so inserting one shifts the
        /// values of those after it.
        /// </summary>
        HttpMode, 
        WcfMode,
        SilverlightMode
    }
}
