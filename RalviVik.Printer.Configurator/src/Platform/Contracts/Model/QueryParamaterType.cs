using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace RalviVik.Platform.Contracts.Model
{
    [GeneratedCode("XMLSchemaImporter", "0.5.4652.16642")]
    [XmlType(Namespace = "http://dev.vendor.example/schema/public/services/annotations")]
    [XmlRoot(Namespace = "http://dev.vendor.example/schema/public/services/annotations", IsNullable = false)]
    public enum QueryParamaterType
    {
        String,
        Integer,
        Boolean,
    }
}
