using RalviVik.WAFServices.DataContracts.Intellix;
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace RalviVik.WAFServices.DataContracts.WebBaskets
{
  [XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/web", IsNullable = true)]
  [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
  [Serializable()]
  [DesignerCategoryAttribute("code")]
  [XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/web")]
  [DataContract(Namespace = "http://dev.ralvivik.com/settings/web")]
  [DebuggerStepThrough()]
  public class IntellixWebBasketAssignments : RalviVik.WAFServices.DataContracts.Intellix.IntellixFieldAssignments
  {
    private Guid storeDialogIDField;
    [DataMember]
    public Guid StoreDialogID
    {
      get
      {
        return this.storeDialogIDField;
      }
      set
      {
        this.storeDialogIDField = value;
      }
    }
    public IntellixWebBasketAssignments()
    {
    }
  }
}
