/*
 * Defines two XML-serializable view types: a step-level message with a severity, and a read-only
 * field value that holds a name pair and its text.
 */
using System;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using System.Xml.Serialization;

namespace RalviVik.Desktop.Plugins.SmartConnect.Views
{
    [Serializable]
    public class MessageItem
    {
        public int Step { get; set; }
        public ObjectKind Element { get; set; }
        public String Name { get; set; }
        public String Message { get; set; }
        
        /// <summary>
        /// XmlSerializer writes Severity as an attribute of the item element, not as a child
        /// element.
        /// </summary>
        [XmlAttribute]
        public MessageSeverityType Severity { get; set; }
    }

    /// <summary>
    /// Its values can be set only through the three-argument constructor. The parameterless
    /// constructor and every setter throw NotSupportedException, so an instance can be serialized
    /// through its getters but not built or changed by deserialization.
    /// </summary>
    [Serializable]
    public class FieldValue
    {
        private readonly string dbName;
        private readonly string longName;
        private readonly string valueString;

        [XmlAttribute]
        public string DbName
        {
            get
            {
                return this.dbName;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string LongName
        {
            get { return this.longName; }
            set
            {
                throw new NotSupportedException();
            }
        }

        public string ValueString
        {
            get { return this.valueString; }
            set
            {
                throw new NotSupportedException();
            }
        }

        public FieldValue(string dbName, string longName, string valueString)
        {
            this.dbName = dbName;
            this.longName = longName;
            this.valueString = valueString;
        }

        public FieldValue()
        {
            throw new NotSupportedException();
        }
    }
}
