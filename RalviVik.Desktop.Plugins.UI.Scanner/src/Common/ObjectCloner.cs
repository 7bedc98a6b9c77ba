/*
 * Deep-copies an object by writing it with DataContractSerializer into a memory stream and reading
 * it back. Returns null if either step throws.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace RalviVik.Desktop.Plugins.UI.Scanner.Common
{
	public static class ObjectCloner
	{
		public static T Clone<T>(T objectToClone) where T : class
		{
			T cloned = null;

		    
			try
			{
				using (MemoryStream stream = new MemoryStream())
				{
				    // preserveObjectReferences is true, so shared references and cycles keep their
				    // shape in the copy.
				    var serializer = new DataContractSerializer(typeof(T), null, Int32.MaxValue, false, true, null);
					serializer.WriteObject(stream, objectToClone);
					// Rewind so ReadObject starts at the first written byte.
					stream.Position = 0;
					cloned = serializer.ReadObject(stream) as T;
				}
			}
			catch (Exception)
			{
			    return null;
			}

			return cloned;
		}
	}
}
