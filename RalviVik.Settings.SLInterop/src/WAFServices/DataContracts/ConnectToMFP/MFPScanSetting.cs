using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace RalviVik.WAFServices.DataContracts.ConnectToMFP
{
  [System.SerializableAttribute()]
  [DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttomfp")]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttomfp")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttomfp", IsNullable = true)]
  [DebuggerStepThrough()]
  [DesignerCategory("code")]
  public class MFPScanSetting : MFPInstanceSetting
  {

    private InputOrientation inputOrientationField;

    private InputSize inputSizeField;

    private Brightness brightnessField;

    private Resolution resolutionField;

    public MFPScanSetting()
    {
      this.inputOrientationField = InputOrientation.PORTRAIT;
      this.inputSizeField = InputSize.A4;
      this.brightnessField = Brightness.AUTO;
      this.resolutionField = Resolution.DPI_300;
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(InputOrientation.PORTRAIT)]
    [DataMember()]
    public InputOrientation InputOrientation
    {
      get
      {
        return this.inputOrientationField;
      }
      set
      {
        this.inputOrientationField = value;
        this.RaisePropertyChanged("InputOrientation");
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(InputSize.A4)]
    [DataMember()]
    public InputSize InputSize
    {
      get
      {
        return this.inputSizeField;
      }
      set
      {
        this.inputSizeField = value;
        this.RaisePropertyChanged("InputSize");
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(Brightness.AUTO)]
    [DataMember()]
    public Brightness Brightness
    {
      get
      {
        return this.brightnessField;
      }
      set
      {
        this.brightnessField = value;
        this.RaisePropertyChanged("Brightness");
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(Resolution.DPI_300)]
    [DataMember()]
    public Resolution Resolution
    {
      get
      {
        return this.resolutionField;
      }
      set
      {
        this.resolutionField = value;
        this.RaisePropertyChanged("Resolution");
      }
    }
  }
}
