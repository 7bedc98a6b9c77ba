using System.Xml.Serialization;
using System.CodeDom.Compiler;

namespace RalviVik.Silverlight.GraphicalEditing4
{
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5031.23191")]
    [XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/grapheditor")]
    [XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/grapheditor", IsNullable = false)]
    public enum LinkLayoutType
    {
        StraightLine,
        Orthogonal,
    }
}
