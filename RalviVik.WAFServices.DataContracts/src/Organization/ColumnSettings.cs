/*
 * Serializable column definitions for file layouts: an abstract base with caption, active flag and
 * column type, a fixed-width variant that adds a width, and a delimited variant that adds nothing
 * of its own.
 */
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.Organization
{
	[DataContract(Namespace = "http://dev.ralvivik.com/settings/organization")]
	public abstract class ColumnSettings
	{
		public ColumnSettings()
		{
				
		}
		
		[DataMember]
		public string Caption { get; set; }
		
		[DataMember]
		public bool Active { get; set; }
		
		[DataMember]
		public ColumnType ColumnType { get; set; }
	}
	
	[DataContract(Namespace = "http://dev.ralvivik.com/settings/organization")]
	public class FixedWidthColumn : ColumnSettings
	{
		public FixedWidthColumn()
		{
				
		}
		
		/// <summary>
		/// Width of the column; no range is checked here.
		/// </summary>
		[DataMember]
		public int Width { get; set; }
	}

	[DataContract(Namespace = "http://dev.ralvivik.com/settings/organization")]
	public class DelimitedColumn : ColumnSettings
	{
		public DelimitedColumn()
		{
				
		}
	}
}
