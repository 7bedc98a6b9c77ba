/*
 * Holds a save outcome as a result kind, an untyped object and a validity flag.
 */
namespace RalviVik.Silverlight.SCConfigurator.Model
{
    public class SaveResult
    {

        public SaveResultType ResultType { get; set; }

        public object ResultObject { get; set; }

        public bool IsValid { get; set; }
  
    }


}
