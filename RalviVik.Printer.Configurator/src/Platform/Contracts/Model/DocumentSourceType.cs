namespace RalviVik.Platform.Contracts.Model {
	using System.Xml.Serialization;


	[System.CodeDom.Compiler.GeneratedCodeAttribute( "XMLSchemaImporter", "0.5.4652.16642" )]
	[System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://dev.ralvivik.com/settings/interop" )]
	[System.Xml.Serialization.XmlRootAttribute( Namespace = "http://dev.ralvivik.com/settings/interop", IsNullable = false )]
	public enum DocumentSourceType {
		Printer,

		Scanner,

		WebCapture,
	}
}
