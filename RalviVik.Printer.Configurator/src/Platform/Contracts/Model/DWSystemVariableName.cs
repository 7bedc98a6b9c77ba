namespace RalviVik.Platform.Contracts.Model {
	using System.Xml.Serialization;


	[System.CodeDom.Compiler.GeneratedCodeAttribute( "XMLSchemaImporter", "0.5.4652.16642" )]
	[System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://dev.ralvivik.com/settings/interop" )]
	[System.Xml.Serialization.XmlRootAttribute( Namespace = "http://dev.ralvivik.com/settings/interop", IsNullable = false )]
	public enum DWSystemVariableName {
		None,

		CurrentUserShortName,

		CurrentUserLongName,

		CurrentDate,

		CurrentDateTime,

		CurrentUserEmail,

		Clipboard,

		ImportDirectoryName,

		ImportParentDirectoryName,

		FileName,

		FileExtension,

		FileNameWithExtension,

		FileModificationDateTime,

		FileCreationDateTime,
	}
}
