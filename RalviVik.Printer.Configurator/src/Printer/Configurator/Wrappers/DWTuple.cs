namespace RalviVik.Printer.Configurator.Wrappers
{
    /// <summary>
    ///  For binding in .xaml files
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <typeparam name="T1"></typeparam>
    public class DWTuple<T, T1>
    {
        public T Param1 { get; private set; }
        public T1 Param2 { get; private set; }

        /// <summary>
        /// Both values are fixed at construction; the private setters keep the pair read-only for
        /// XAML bindings.
        /// </summary>
        public DWTuple(T p1, T1 p2)
        {
            Param1 = p1;
            Param2 = p2;
        }
    }
}
