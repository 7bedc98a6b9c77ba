namespace RalviVik.Silverlight.SCConfigurator.Common
{
    /// <summary>
    /// A pair of values passed as the user state of an asynchronous call.
    /// </summary>
    public class DWTuple<T, T1>
    {
        public DWTuple(T param1, T1 param2)
        {
            Param1 = param1;
            Param2 = param2;
        }

        public T Param1 { get; private set; }

        public T1 Param2 { get; private set; }
    }
}
