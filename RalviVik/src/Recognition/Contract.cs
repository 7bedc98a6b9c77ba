using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace RalviVik.Recognition
{
    /// <summary>
    /// A derived value sent through a FieldValue-typed member deserializes only if its type is
    /// listed as a KnownType here. Every contract in this file shares this namespace, and both
    /// sides must use the same one to exchange data.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/recognition")]
    [KnownType(typeof(TextFieldValue))]
    [KnownType(typeof(TextListFieldValue))]
    [KnownType(typeof(NumericFieldValue))]
    [KnownType(typeof(DateFieldValue))]
    public abstract class FieldValue
    {
        /// <summary>
        /// Set this to a field in the document that is to be updated.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/recognition")]
    public class TextFieldValue : FieldValue
    {
        /// <summary>
        /// Your field value.
        /// </summary>
        [DataMember]
        public string Value { get; set; }
    }

    /// <summary>
    /// StartPageIndex is unsigned, so a negative start page cannot be expressed.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/recognition")]
    public class TextSearch
    {
        /// <summary>
        /// Id of the text search, unique in the Recognition configuration.
        /// </summary>
        [DataMember]
        public string Id { get; set; }

        /// <summary>
        /// The searched for string.
        /// </summary>
        [DataMember]
        public string Text { get; set; }

        /// <summary>
        /// Option: Indicates if the text should be found only once (first preceedance) or also during post searches, 
        /// e.g. when looking for the next occurance of a specific value, just after the location of the previous occurance.
        /// </summary>
        [DataMember]
        public bool FindAllOccurrences { get; set; }

        /// <summary>
        /// Option: Allows for first preceeding page to be used as starting page. Defaults to 0.
        /// </summary>
        [DataMember]
        public uint StartPageIndex { get; set; }

        /// <summary>
        /// Option: Allows for reverse processing of pages, e.g. if you need to find text on the last page first and so on.
        /// </summary>
        [DataMember]
        public bool ReversePageOrder { get; set; }

        /// <summary>
        /// Option: Finds only text on start page.
        /// </summary>
        [DataMember]
        public bool StartPageOnly { get; set; }

        /// <summary>
        /// Option: Defines the search direction. Defaults to left to right.
        /// </summary>
        [DataMember]
        public bool ReverseSearchDirection { get; set; }

        /// <summary>
        /// Hashes only Text, which stays consistent with Equals because equal searches always have
        /// equal Text. Searches that differ only in their options share a hash code but are not
        /// equal.
        /// </summary>
        public override int GetHashCode()
        {
            // A null Text hashes to 0. Equals treats two null Texts as equal, so they must hash
            // alike.
            if (Text == null)
                return 0;
            return Text.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            // Uses "as" rather than an exact type check, so an instance of a derived type can
            // equal a base TextSearch.
            var that = obj as TextSearch;
            // Also covers obj being null.
            if (that == null)
                return false;
            // Id is not compared, so two searches with different Ids but the same text and options
            // count as equal. Text uses string ==, so the match is ordinal and case-sensitive.
            return
                this.Text == that.Text &&
                this.ReversePageOrder == that.ReversePageOrder &&
                this.StartPageOnly == that.StartPageOnly &&
                this.StartPageIndex == that.StartPageIndex &&
                this.ReverseSearchDirection == that.ReverseSearchDirection &&
                this.FindAllOccurrences == that.FindAllOccurrences;

        }
    }
    
    /// <summary>
    /// ZoneType is optional on the wire. When it is absent, it deserializes to the enum's default
    /// value.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/recognition")]
    public class Zone 
    {
        /// <summary>
        /// Id of the zone, unique in the Recognition configuration.
        /// </summary>
        [DataMember]
        public string Id { get; set; }

        /// <summary>
        /// Index of the page that contains the zone.
        /// The first page has an index of 0.
        /// </summary>
        [DataMember]
        public int PageIndex { get; set; }

        /// <summary>
        /// Option: Allows for processing the pages in the document in a reversed order.
        /// With page order reverd, the first page has the highest index.
        /// </summary>
        [DataMember]
        public bool ReversePageOrder { get; set; }

        /// <summary>
        /// Top position of zone on a page.
        /// </summary>
        [DataMember]
        public int Top { get; set; }

        /// <summary>
        /// Left position of zone on a page.
        /// </summary>
        [DataMember]
        public int Left { get; set; }

        /// <summary>
        /// Width of zone.
        /// </summary>
        [DataMember]
        public int Width { get; set; }

        /// <summary>
        /// Height of zone. 
        /// </summary>
        [DataMember]
        public int Height { get; set; }

        /// <summary>
        /// Type of the zone.
        /// </summary>
        [DataMember(IsRequired = false)]
        public ZoneType ZoneType { get; set; }
    }

    /// <summary>
    /// Only the types listed here can be deserialized where a ZoneResult is declared, including
    /// each entry of TableRowResult.Columns.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/recognition")]
    [KnownType(typeof(TextZoneResult))]
    [KnownType(typeof(TableZoneResult))]
    [KnownType(typeof(BarcodeZoneResult))]
    [KnownType(typeof(NumericZoneResult))]
    public abstract class ZoneResult
    {
        /// <summary>
        /// Id of the zone, unique in the Recognition configuration.
        /// </summary>
        [DataMember]
        public string Id { get; set; }

        /// <summary>
        /// Set if an error was encountered during Recognition.
        /// </summary>
        [DataMember]
        public string Error { get; set; }

        /// <summary>
        /// Error code if an error was encountered during Recognition.
        /// </summary>
        [DataMember]
        public string ErrorCode { get; set; }
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/recognition")]
    public class TableRowResult : ZoneResult
    {
        /// <summary>
        /// Collection of column recognition results, one entry for each column defined in, even if no result was found.
        /// </summary>
        [DataMember]
        public ZoneResult[] Columns { get; set; }

        [DataMember]
        public int PageIndex { get; set; }

        [DataMember]
        public int Height { get; set; }

        [DataMember]
        public int Top { get; set; }
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/recognition")]
    public class TextZoneResult : ZoneResult
    {
        /// <summary>
        /// Your recognized text. May be null if recognition was not successful.
        /// </summary>
        [DataMember]
        public string Text { get; set; }
    }

    /// <summary>
    /// Value is a non-nullable decimal, so a failed recognition still carries 0. Check Error or
    /// ErrorCode before using it.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/recognition")]
    public class NumericZoneResult : ZoneResult
    {
        /// <summary>
        /// Your recognized numeric value.
        /// </summary>
        [DataMember]
        public decimal Value { get; set; }
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/recognition")]
    public class BarcodeZoneResult : ZoneResult
    {
        /// <summary>
        /// Barcode value. May be null if recognition was not successful.
        /// </summary>
        [DataMember]
        public string Value { get; set; }

        /// <summary>
        /// Barcode type. May be null if recognition was not successful.
        /// </summary>
        [DataMember]
        public string BarcodeType { get; set; }
    }
}
