/*
 * Two data contracts that carry values fixed at construction. The first holds license file content
 * with a connection guid and name; the second holds three version strings. Private setters stop
 * callers from changing these values afterwards, while the serializer can still restore them.
 */
#region Usings

using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;
#endregion

namespace RalviVik.WAFServices.DataContracts.SystemSettings
{
	#region class: IntellixInstallationsOptions

	/// <summary>
	/// contains the contents of the license file.
	/// </summary>
	[DataContract(Namespace = "http://dev.ralvivik.com/settings/system")]
	public class IntellixInstallationsOptions
	{
		#region Construction
		/// <summary>
		/// Stores the arguments as given. No parameterless constructor is needed, since the data
		/// contract serializer does not call one when deserializing.
		/// </summary>
		public IntellixInstallationsOptions( string licenseFileContent, Guid intellixGuid, string intellixConnectionName )
		{
			this.LicenseFileContent = licenseFileContent;
			this.IntellixConnectionName = intellixConnectionName;
			this.IntellixConnectionGuid = intellixGuid;
		}
		#endregion
		
		#region Properties

		[DataMember]
		public string LicenseFileContent { get; private set; }

		[DataMember]
		public Guid IntellixConnectionGuid { get; private set; }

		[DataMember]
		public string IntellixConnectionName { get; private set; }

		/// <summary>
		/// The only publicly settable member; it is nullable and left null by the constructor.
		/// </summary>
		[DataMember]
		public Guid? AssignedOrganization { get; set; }

		#endregion

	}

	#endregion

	[DataContract(Namespace = "http://dev.ralvivik.com/settings/system")]
	public class VersionInfo
	{
		#region Construction
		/// <summary>
		/// Keeps the three strings exactly as passed, with no parsing or validation.
		/// </summary>
		public VersionInfo( string assemblyVersion, string productVersion, string fileVersion )
		{
			this.AssemblyVersion = assemblyVersion;
			this.ProductVersion = productVersion;
			this.FileVersion = fileVersion;
		}
		#endregion

		#region Properties
		[DataMember]
		public string AssemblyVersion { get; private set; }

		[DataMember]
		public string ProductVersion { get; private set; }
		
		[DataMember]
		public string FileVersion { get; private set; }
		#endregion
	}
}
