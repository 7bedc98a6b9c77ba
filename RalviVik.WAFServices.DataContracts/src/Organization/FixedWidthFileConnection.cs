/*
 * Fixed-width variant of the file connection contract, carrying a FixedWidthColumn list that gives
 * each column's width in place of the delimiter settings kept by DelimitedFileConnection.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.Organization
{
	#region FixedWidthFileConnection
	[DataContract(Name="FixedWidthFileConnection", Namespace = "http://dev.ralvivik.com/settings/organization")]
	public class FixedWidthFileConnection : FileConnection
	{
		public FixedWidthFileConnection()
		{}

		#region Public properties
		[DataMember]
		public List<FixedWidthColumn> Columns
		{
			get;
			set;
		}
		#endregion Public properties
	}
	#endregion FixedWidthFileConnection
}
