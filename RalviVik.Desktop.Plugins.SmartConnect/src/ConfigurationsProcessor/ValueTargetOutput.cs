/*
 * Holds one typed field value (a string, decimal, date, date-time or string list) together with a
 * tag saying which kind it is. The typed getters return the value only when the tag matches and
 * throw InvalidCastException otherwise, so callers check Type first. ToString gives a display
 * form, and ToXmlString gives a fixed, culture-independent form for XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace RalviVik.Desktop.Plugins.SmartConnect.ConfigurationsProcessor
{
    public class ValueTargetOutput
    {
        readonly ValueTargetOutputType type;
        readonly object value;

        public ValueTargetOutputType Type
        {
            get { return this.type; }
        }

        public object Value
        {
            get { return this.value; }
        }

        public ValueTargetOutput(decimal v)
        {
            this.type = ValueTargetOutputType.Decimal;
            this.value = v;
        }

        /// <summary>
        /// Date and DateTime share the same stored DateTime; isDateTime only sets the tag, and so
        /// decides which getter and which formats apply.
        /// </summary>
        public ValueTargetOutput(DateTime v, bool isDateTime)
        {
            this.type = isDateTime ? ValueTargetOutputType.DateTime : ValueTargetOutputType.Date;
            this.value = v;
        }

        public ValueTargetOutput(string v)
        {
            this.type = ValueTargetOutputType.String;
            this.value = v;
        }

        public ValueTargetOutput(IEnumerable<string> v)
        {
            this.type = ValueTargetOutputType.StringList;
            // The sequence is copied into an array at construction, so later changes to the source
            // collection do not show.
            this.value = v.ToArray();
        }

        void CheckOrThrow(ValueTargetOutputType t)
        {
            if (t != this.type)
            {
                throw new InvalidCastException();
            }
        }

        public string String
        {
            get { this.CheckOrThrow(ValueTargetOutputType.String); return (string)this.value; }
        }

        public decimal Decimal
        {
            get { this.CheckOrThrow(ValueTargetOutputType.Decimal); return (decimal)this.value; }
        }

        public DateTime Date
        {
            get { this.CheckOrThrow(ValueTargetOutputType.Date); return (DateTime)this.value; }
        }

        public DateTime DateTime
        {
            get { this.CheckOrThrow(ValueTargetOutputType.DateTime); return (DateTime)this.value; }
        }

        public string[] StringList
        {
            get { this.CheckOrThrow(ValueTargetOutputType.StringList); return (string[])this.value; }
        }

        /// <summary>
        /// Defines the output for default.
        /// </summary>
        /// <returns>If it is a StringList, the entries will be joined using a ';' as delimiter </returns>
        public override string ToString()
        {
            // Date uses the current culture's long date pattern; DateTime, Decimal and String fall
            // back to the stored object's ToString. A list of 'a' and 'b' becomes 'a;b'.
            switch (Type)
            {
                case ValueTargetOutputType.Date:
                    return Date.ToString("D");
                case ValueTargetOutputType.StringList:
                    return string.Join(";", StringList);
            }

            return value.ToString();
        }

        /// <summary>
        /// Defines how an object has to be written to Xml
        /// </summary>
        public string ToXmlString()
        {
            // Dates become yyyy-MM-dd and date-times yyyy-MM-dd HH:mm:ss with a space rather than
            // the XML 'T' separator; decimals go through XmlConvert, so 1234.5 is written as
            // '1234.5' in any culture.
            string valueAsString = null;

            switch (this.Type)
            {
                case ValueTargetOutputType.Date:
                    valueAsString = XmlConvert.ToString(this.Date, "yyyy-MM-dd");
                    break;

                case ValueTargetOutputType.DateTime:
                    valueAsString = XmlConvert.ToString(this.DateTime, "yyyy-MM-dd HH:mm:ss");
                    break;

                case ValueTargetOutputType.Decimal:
                    valueAsString = XmlConvert.ToString(this.Decimal);
                    break;

                case ValueTargetOutputType.StringList:
                    valueAsString = string.Join(";", this.StringList);
                    break;

                case ValueTargetOutputType.String:
                    valueAsString = this.String;
                    break;
            }

            return valueAsString;
        }
    }
}
