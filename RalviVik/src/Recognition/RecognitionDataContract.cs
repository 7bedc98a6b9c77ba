using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using RalviVik.Jobs.Config;

namespace RalviVik.Recognition
{
	#region [TableSearch]

    /// <summary>
    /// Request for a table that may continue over several pages: separate zone and anchor settings
    /// apply to the first page, the last page and the pages between.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.example/recognition")]
    public class TableSearch
	{
		#region [data members]

		/// <summary>
		/// Must be the handle from the open-file operation for the same file, as with Zones.
		/// </summary>
		Guid fileHandle;
		TableDef tableDef;
		TableZoneDef firstPageTableZoneDef;
		TableZoneDef lastPageTableZoneDef;
		RalviVik.Jobs.Config.TableZone firstPageTableZone;
		RalviVik.Jobs.Config.TableZone lastPageTableZone;

		[DataMember]
		public Guid FileHandle
		{
			get { return fileHandle; }
			set { fileHandle = value; }
		}
        [DataMember]
		public TableDef TableDef
		{
			get { return tableDef; }
			set { tableDef = value; }
		}
        [DataMember]
		public TableZoneDef FirstPageTableZoneDef
		{
			get { return firstPageTableZoneDef; }
			set { firstPageTableZoneDef = value; }
		}
        [DataMember]
		public TableZoneDef LastPageTableZoneDef
		{
			get { return lastPageTableZoneDef; }
			set { lastPageTableZoneDef = value; }
		}
        [DataMember]
		public RalviVik.Jobs.Config.TableZone FirstPageTableZone
		{
			get { return firstPageTableZone; }
			set { firstPageTableZone = value; }
		}
        [DataMember]
		public RalviVik.Jobs.Config.TableZone LastPageTableZone
		{
			get { return lastPageTableZone; }
			set { lastPageTableZone = value; }
		}

        /// <summary>
        /// The OnOtherPages anchors mark table start and end on pages after the first, where the
        /// first-page anchors usually do not repeat.
        /// </summary>
        AnchorDef firstAnchorDef;
		AnchorDef lastAnchorDef;
		AnchorDef firstOnOtherPagesAnchorDef;
		AnchorDef lastOnOtherPagesAnchorDef;
        Anchor firstAnchor;
        Anchor lastAnchor;
        Anchor firstOnOtherPagesAnchor;
		Anchor lastOnOtherPagesAnchor;
        
        [DataMember]
		public AnchorDef FirstAnchorDef
		{
			get { return firstAnchorDef; }
			set { firstAnchorDef = value; }
		}
        [DataMember]
		public AnchorDef LastAnchorDef
		{
			get { return lastAnchorDef; }
			set { lastAnchorDef = value; }
		}
        [DataMember]
		public AnchorDef FirstOnOtherPagesAnchorDef
		{
			get { return firstOnOtherPagesAnchorDef; }
			set { firstOnOtherPagesAnchorDef = value; }
		}
        [DataMember]
		public AnchorDef LastOnOtherPagesAnchorDef
		{
			get { return lastOnOtherPagesAnchorDef; }
			set { lastOnOtherPagesAnchorDef = value; }
		}
        [DataMember]
		public Anchor FirstAnchor
		{
			get { return firstAnchor; }
			set { firstAnchor = value; }
		}
        [DataMember]
		public Anchor LastAnchor
		{
			get { return lastAnchor; }
			set { lastAnchor = value; }
		}
        [DataMember]
		public Anchor FirstOnOtherPagesAnchor
		{
			get { return firstOnOtherPagesAnchor; }
			set { firstOnOtherPagesAnchor = value; }
		}
        [DataMember]
		public Anchor LastOnOtherPagesAnchor
		{
			get { return lastOnOtherPagesAnchor; }
			set { lastOnOtherPagesAnchor = value; }
		}
		#endregion
	}
	#endregion

	#region [TargetFields]
    /// <summary>
    /// Field values to store for a file cabinet and dialog; Values can mix the FieldValue subtypes
    /// in this file.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.example/recognition")]
    public class TargetFields
	{
		#region [data members]

		Guid fileCabinetId;
		Guid dialogId;
		List<FieldValue> values;

		[DataMember]
		public Guid FileCabinetId
		{
			get { return fileCabinetId; }
			set { fileCabinetId = value; }
		}

		[DataMember]
		public Guid DialogId
		{
			get { return dialogId; }
			set { dialogId = value; }
		}
		[DataMember]
		public List<FieldValue> Values
		{
			// Null is left as null, not replaced with an empty list.
			get { return values; }
			set { values = value; }
		}

		#endregion

	}
	#endregion


	#region [Field values]

	/// <summary>
	/// Carries the value as DateTime, so the time-of-day and Kind travel with it even when only the
	/// date matters.
	/// </summary>
	[DataContract(Namespace = "http://dev.ralvivik.example/recognition")]
	public class DateFieldValue : FieldValue
	{
		#region [data members]

		DateTime value;
		[DataMember]
		public DateTime Value
		{
			get { return value; }
			set { this.value = value; }
		}

		#endregion 
	}

    [DataContract(Namespace = "http://dev.ralvivik.example/recognition")]
    public class NumericFieldValue : FieldValue
	{
		#region [data members]
		double value;
		[DataMember]
		public double Value
		{
			get { return value; }
			set { this.value = value; }
		}
		#endregion
	}

    [DataContract(Namespace = "http://dev.ralvivik.example/recognition")]
    public class TextListFieldValue : FieldValue
	{
		#region [data members]
		List<string> value;
		[DataMember]
		public List<string> Value
		{
			get { return value; }
			set { this.value = value; }
		}
		#endregion
	}
	#endregion

	#region [Text searches]
    /// <summary>
    /// Text searches run against one opened file; every entry in Searches uses the same FileHandle.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.example/recognition")]
    public class TextSearches
	{
		#region [data members]

		Guid handle;
		TextSearch[] searches;

		[DataMember]
		public Guid FileHandle
		{
			get { return handle; }
			set { handle = value; }
		}
		[DataMember]
		public TextSearch[] Searches
		{
			get { return searches; }
			set { searches = value; }
		}
		#endregion
	}
	#endregion

	#region [Zones, Zone search]

	/// <summary>
	/// Shares its name with RalviVik.Jobs.Config.TableZone, which is why the other types spell out
	/// the full name where that one is meant.
	/// </summary>
	[DataContract(Namespace = "http://dev.ralvivik.example/recognition")]
	public class TableZone : Zone
	{
		#region [data members]

		private RalviVik.Jobs.Config.ColumnDef[] columnDefinitions;

		/// <summary>
		/// The number and layout of columns in the table zone. For automatic table recognition, the zone needs to be empty!
		/// </summary>
		[DataMember]
		public RalviVik.Jobs.Config.ColumnDef[] ColumnDefinitions
		{
			get { return this.columnDefinitions; }
			set { this.columnDefinitions = value; }
		}
		#endregion
	}

    /// <summary>
    /// KnownType lets a TableZone travel inside Items, which is typed as Zone; without it the
    /// serializer rejects the derived type.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.example/recognition")]
    [KnownType(typeof(TableZone))]
    public class Zones
	{
		#region [data members]

		Guid handle;
		Zone[] items;

		/// <summary>
		/// The file handle of the temp file after the open file operation on source file.
		/// Do not use this handle wih a different file! It stores recognition of the here 
		/// opened file for further recognition requests!
		/// </summary>
		[DataMember]
		public Guid FileHandle
		{
			get { return handle; }
			set { handle = value; }
		}
		/// <summary>
		/// Items may mix plain zones and TableZone entries; the service sees each at its runtime
		/// type.
		/// </summary>
		[DataMember]
		public Zone[] Items
		{
			get { return items; }
			set { items = value; }
		}

		#endregion
	}

	#region TableZoneResult

	/// <summary>
	/// KnownType is needed because StartAnchor, EndAnchor and Table are declared as Zone but may
	/// carry a TableZone.
	/// </summary>
	[DataContract(Namespace = "http://dev.ralvivik.example/recognition")]
    [KnownType(typeof(TableZone))]
    public class TableZoneResult : ZoneResult
	{
		#region [data members]

		TableRowResult[] rows;
        Zone startAnchor;
        Zone endAnchor;
        Zone table;

        /// <summary>
        /// Relative to upper corner of top level parent container (factually the recognized image or 
        /// alternatively a table zone having been defined on the whole recognized image). 
        /// </summary>
        [DataMember]
		public TableRowResult[] Rows
		{
			get { return rows; }
			set { rows = value; }
		}

        /// <summary>
        /// The start anchor of the table as it was finally recognized by JTR. Note that
        /// the start anchor is somewhere up from the table!
        /// Relative to upper left corner of top level parent container (factually the recognized image or 
        /// alternatively a table zone having been defined on the whole recognized image). 
        /// </summary>
        [DataMember]
		public Zone StartAnchor
		{
			get { return this.startAnchor; }
			set { this.startAnchor = value; }
		}

        /// <summary>
        /// The end anchor of the table as it was finally recognized by JTR.
        /// Relative to upper left corner of top level parent container (factually the recognized image or 
        /// alternatively a table zone having been defined on the whole recognized image). 
        /// </summary>
        [DataMember]
		public Zone EndAnchor
		{
			get { return this.endAnchor; }
			set { this.endAnchor = value; }
		}

        /// <summary>
        /// Zone containing the whole table.
        /// </summary>
        [DataMember]
        public Zone Table
        {
            get { return this.table; }
            set { this.table = value; }
        }
        #endregion
	}
	#endregion

	#region MultipageTableResult

	/// <summary>
	/// One TableZoneResult per page the table spans.
	/// </summary>
	[DataContract(Namespace = "http://dev.ralvivik.example/recognition")]
	public class MultipageTableResult
	{
		TableZoneResult[] pageTableResults;

		[DataMember]
		public TableZoneResult[] PageTableResults
		{
			// Order of page results follows the pages of the table.
			get { return this.pageTableResults; }
			set { this.pageTableResults = value; }
		}
	}
	#endregion

	#region [DateTimeZoneResult]

	[DataContract(Namespace = "http://dev.ralvivik.example/recognition")]
	public class DateTimeZoneResult : ZoneResult
	{
        DateTime dateTime;
		[DataMember]
		public DateTime Value
		{
			get { return dateTime; }
			set { dateTime = value; }
		}
	}
	#endregion

	#region [ZoneResults]

	/// <summary>
	/// Results line up by index with the zone requests, so callers can pair them without a key.
	/// </summary>
	[DataContract(Namespace = "http://dev.ralvivik.example/recognition")]
	public class ZoneResults
	{
		#region [data members]

		ZoneResult[] results;

		/// <summary>
		/// The results of the zone requests in the same order as the request was send.
		/// </summary>
		[DataMember]
		public ZoneResult[] Results
		{
			// Results may hold derived ZoneResult types such as TableZoneResult or
			// DateTimeZoneResult.
			get { return results; }
			set { results = value; }
		}

		#endregion
	}
	#endregion

	#region [ZoneSearch]

	/// <summary>
	/// Only one of Zone or TextSearch is expected per entry; the contract itself does not enforce
	/// this.
	/// </summary>
	[DataContract(Namespace = "http://dev.ralvivik.example/recognition")]
	public class ZoneSearch
	{
		#region [data members]

		Zone zone;
		TextSearch textSearch;
		/// <summary>
		/// Either a zone or a text search has to be provided.
		/// </summary>
		[DataMember]
		public Zone Zone
		{
			get { return zone; }
			set { zone = value; }
		}
		[DataMember]
		public TextSearch TextSearch
		{
			get { return textSearch; }
			set { textSearch = value; }
		}

		#endregion
	}

	/// <summary>
	/// All searches are evaluated on the single file named by FileHandle.
	/// </summary>
	[DataContract(Namespace = "http://dev.ralvivik.example/recognition")]
	public class ZoneSearches
	{
		#region [data members]

		Guid handle;
		ZoneSearch[] searches;

		/// <summary>
		/// The file handle of the temp file after the open file operation on source file.
		/// Do not use this handle wih a different file! It stores recognition of the here 
		/// opened file for further recognition requests!
		/// </summary>
		[DataMember]
        public Guid FileHandle
		{
			get { return handle; }
			set { handle = value; }
		}
		[DataMember]
		public ZoneSearch[] Searches
		{
			get { return searches; }
			set { searches = value; }
		}

		#endregion
	}
	#endregion
	#endregion
}
