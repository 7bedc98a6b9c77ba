/*
 * Describes how a stamp is drawn: whether it has a frame, whether the user name, date and time are
 * inserted, and which header font is used. A new instance has every flag off and an 11-point
 * default header font.
 */
#region Usings

using System.Runtime.Serialization;
using System.Xml.Schema;
using System.Xml.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

#endregion

namespace RalviVik.WAFServices.DataContracts.Organization
{
	[DataContract(Namespace = "http://dev.ralvivik.com/settings/stamp")]
	public class StampDesignSettings
	{
		#region Construction

		public StampDesignSettings()
		{
			// Set here so that HeadFont is not null on a newly constructed instance.
			HeadFont = new FontSettings() { FontFamily = "Microsoft Sans Serif", Size = 11F };
		}

		#endregion

		#region Properties

		[DataMember]
		public bool ExistFrame { get; set; }

		[DataMember]
		public bool InsertUserName { get; set; }

		[DataMember]
		public bool InsertStampDate { get; set; }

		[DataMember]
		public bool InsertStampTime { get; set; }

		[DataMember]
		public FontSettings HeadFont { get; set; }

		#endregion
	}
}
