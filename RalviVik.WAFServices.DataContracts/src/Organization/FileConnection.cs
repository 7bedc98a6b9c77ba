/*
 * Data contracts describing a file connection setting. An abstract FileConnection holds the
 * storage location, file names and code page. A delimited subclass adds a text indicator,
 * delimiter codes and columns. A header and query pair matches stored settings against a lookup.
 * The header's IsSuitedToQuery depends entirely on the base header's check, and the query's
 * ContainsCondition depends on the base query.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;
using System;

using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.Organization
{
	#region FileConnection
	/// <summary>
	/// KnownType lets DataContractSerializer accept either concrete subclass wherever a
	/// FileConnection is declared, since the abstract type itself cannot be created.
	/// </summary>
	[KnownType(typeof(FixedWidthFileConnection))]
	[KnownType(typeof(DelimitedFileConnection))]
	[DataContract(Name="FileConnection", Namespace = "http://dev.ralvivik.com/settings/organization")]
	public abstract class FileConnection : DWHeaderSetting<FileConnectionHeader>
	{
		public FileConnection()
		{}

		#region Public properties
		[DataMember]
		public Guid StorageLocation
		{
			get;
			set;
		}
		
		[DataMember]
		public string File
		{
			get;
			set;
		}
		
		[DataMember]
		public string ExampleFile
		{
			get;
			set;
		}
		
		/// <summary>
		/// Code page of the file text, stored as a plain number with no check here.
		/// </summary>
		[DataMember]
		public int CodePage
		{
			get;
			set;
		}
		#endregion Public properties

		#region Public methods
		/// <summary>
		/// The {0} slot takes the Header's own ToString text, so the output is this fixed prefix
		/// and indentation followed by the header description.
		/// </summary>
		public override string ToString()
		{
			return string.Format("File connection \n    Header:\n        {0}",
			                     this.Header);
		}
		#endregion Public methods
	}
	#endregion FileConnection

	#region DelimitedFileConnection
	[DataContract(Name="DelimitedFileConnection", Namespace = "http://dev.ralvivik.com/settings/organization")]
	public class DelimitedFileConnection : FileConnection
	{
		public DelimitedFileConnection()
		{}

		#region Public properties
		[DataMember]
		public string TextIndicator
		{
			get;
			set;
		}
		
		[DataMember]
		public List<int> DelimitersCodes
		{
			get;
			set;
		}
		
		[DataMember]
		public List<DelimitedColumn> Columns
		{
			get;
			set;
		}
		#endregion Public properties
	}
	#endregion DelimitedFileConnection

	#region FileConnectionHeader
	[DataContract(Namespace = "http://dev.ralvivik.com/settings/organization")]
	public class FileConnectionHeader : SettingsHeader
	{
		public FileConnectionHeader()
		{
		}

		public override bool IsSuitedToQuery(IDWQuery query)
		{
			bool suited = base.IsSuitedToQuery(query);

			FileConnectionQuery fileConnQuery = query as FileConnectionQuery;

			if (fileConnQuery == null)
				return suited;

			return suited;
		}

		public override string ToString()
		{
			return string.Format("File connection " + base.ToString());
		}
	}

	[DataContract(Namespace = "http://dev.ralvivik.com/settings/organization")]
	public class FileConnectionQuery : SettingsQuery
	{
		public FileConnectionQuery()
		{
		}

		public override bool ContainsCondition
		{
			get 
			{
				return base.ContainsCondition;
			}
		}
	}
	#endregion FileConnectionHeader
}
