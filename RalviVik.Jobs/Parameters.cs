using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Xml;

namespace RalviVik.Jobs
{
    /// <summary>
    /// A job's parameters by key (see <see cref="Parameter.Keys"/>), each kept as text so that they travel with the job.
    /// </summary>
    [CollectionDataContract(Namespace = "http://schemas.ralvivik.com/Jobs", ItemName = "Parameter", KeyName = "Key", ValueName = "Value")]
    public class Parameters : Dictionary<string, string>
    {
        /// <summary>
        /// Sets a value; with overwrite false a value already set under the key is kept.
        /// </summary>
        public void Set(string key, object value, bool overwrite = true)
        {
            if (!overwrite && ContainsKey(key))
            {
                return;
            }

            this[key] = value is DateTime
                ? XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.RoundtripKind)
                : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sets a data contract object as its XML.
        /// </summary>
        public void SetSerializable(string key, object value)
        {
            using (var writer = new StringWriter())
            {
                using (var xml = XmlWriter.Create(writer))
                {
                    new DataContractSerializer(value.GetType()).WriteObject(xml, value);
                }

                this[key] = writer.ToString();
            }
        }
    }

    public static class Parameter
    {
        /// <summary>
        /// The keys of the parameters a job carries.
        /// </summary>
        public static class Keys
        {
            public const string DocumentSource = "DocumentSource";
            public const string ImportStart = "ImportStart";
            public const string FileInfo = "FileInfo";
        }
    }

    /// <summary>
    /// Where a job's document came from.
    /// </summary>
    public enum DocumentSource
    {
        Printer,
        WebScan
    }

    /// <summary>
    /// The activities the desktop starts without a configured index template.
    /// </summary>
    public static class ActivityId
    {
        public const string DefaultBusiness = "Default(B)";
        public const string DefaultRecognition = "Default(R)";
    }
}
