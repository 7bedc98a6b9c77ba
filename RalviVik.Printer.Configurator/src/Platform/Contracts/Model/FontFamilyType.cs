namespace RalviVik.Platform.Contracts.Model {
	using System.Xml.Serialization;


	[System.CodeDom.Compiler.GeneratedCodeAttribute( "XMLSchemaImporter", "0.5.4652.16642" )]
	[System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://dev.ralvivik.com/public/intellix" )]
	[System.Xml.Serialization.XmlRootAttribute( Namespace = "http://dev.ralvivik.com/public/intellix", IsNullable = false )]
	public enum FontFamilyType {
		roman,

		swiss,

		modern,

		script,

		decorative,
	}
}
