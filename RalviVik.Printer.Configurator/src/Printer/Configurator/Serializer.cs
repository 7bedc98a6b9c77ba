/*
 * Wraps XmlSerializer for any type T, building a new serializer on each call, to read or write a
 * configuration on a stream or to render it as an XML string.
 */
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace RalviVik.Printer.Configurator
{
    /// <summary>
    /// XML (de)serialization of configurations and process definitions, for files, isolated
    /// storage and the change check.
    /// </summary>
    public static class Serializer
    {
        public static T DeserializeConfig<T>(Stream stream)
        {
            return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
        }

        public static void SerializeConfig<T>(Stream stream, T config)
        {
            new XmlSerializer(typeof(T)).Serialize(stream, config);
        }

        public static string GetSerializedConfigString<T>(T config)
        {
            if (config == null)
            {
                // A null config yields a null string and is not serialized.
                return null;
            }

            // StringWriter reports UTF-16, so the XML declaration names that encoding.
            using (var writer = new StringWriter(new StringBuilder()))
            {
                new XmlSerializer(typeof(T)).Serialize(writer, config);
                return writer.ToString();
            }
        }
    }
}
