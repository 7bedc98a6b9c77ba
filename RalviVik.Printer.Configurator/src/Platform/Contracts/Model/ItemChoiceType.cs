namespace RalviVik.Platform.Contracts.Model {
	using System.Xml.Serialization;


	[System.CodeDom.Compiler.GeneratedCodeAttribute( "XMLSchemaImporter", "0.5.4652.16642" )]
	[System.Xml.Serialization.XmlTypeAttribute( Namespace = "http://dev.ralvivik.com/schema/public/services/platform", IncludeInSchema = false )]
	public enum ItemChoiceType {
		Date,

		DateTime,

		Decimal,

		Int,

		Keywords,

		Memo,

		String,
	}
}
