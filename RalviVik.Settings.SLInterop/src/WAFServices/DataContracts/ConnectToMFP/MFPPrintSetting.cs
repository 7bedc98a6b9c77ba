using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace RalviVik.WAFServices.DataContracts.ConnectToMFP
{
  [SerializableAttribute()]
  [DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttomfp")]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttomfp")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttomfp", IsNullable = true)]
  [DebuggerStepThrough()]
  [DesignerCategory("code")]
  public class MFPPrintSetting : MFPInstanceSetting 
  {

    private OutputOrientation outputOrientationField;

    private OutputSize outputSizeField;

    public MFPPrintSetting()
    {
      this.outputOrientationField = OutputOrientation.PORTRAIT;
      this.outputSizeField = OutputSize.AUTO;
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(OutputOrientation.PORTRAIT)]
    [DataMember()]
    public OutputOrientation OutputOrientation
    {
      get
      {
        return this.outputOrientationField;
      }
      set
      {
        this.outputOrientationField = value;
        this.RaisePropertyChanged("OutputOrientation");
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(OutputSize.AUTO)]
    [DataMember()]
    public OutputSize OutputSize
    {
      get
      {
        return this.outputSizeField;
      }
      set
      {
        this.outputSizeField = value;
        this.RaisePropertyChanged("OutputSize");
      }
    }
  }
}
