/*
 * Makes a deep copy of an object by writing it with DataContractSerializer into a memory stream
 * and reading it back. Any failure during serialization returns null, so callers must treat null
 * as "could not clone".
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
    public static class Helper
    {
        public static T Clone<T>(T objectToClone) where T: class
        {
            T retval = null;
            try
            {
                using (var stream = new MemoryStream())
                {
                    // preserveObjectReferences is true, so shared references and cycles in the
                    // graph are kept in the copy instead of being duplicated or failing.
                    var serializer = new DataContractSerializer(typeof(T), null, int.MaxValue, false, true, null);
                    serializer.WriteObject(stream, objectToClone);
                    stream.Position = 0;
                    retval = serializer.ReadObject(stream) as T;
                }
            }
            catch (Exception)
            {
                return null;
            }
            return retval;
        }  
    }
}
