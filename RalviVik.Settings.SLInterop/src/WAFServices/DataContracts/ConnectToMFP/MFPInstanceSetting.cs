using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace RalviVik.WAFServices.DataContracts.ConnectToMFP
{
  [System.SerializableAttribute()]
  [DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttomfp")]
  [KnownTypeAttribute(typeof(MFPScanSetting))]
  [KnownTypeAttribute(typeof(MFPPrintSetting))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(MFPScanSetting))]
  [System.Xml.Serialization.XmlIncludeAttribute(typeof(MFPPrintSetting))]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttomfp")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttomfp", IsNullable = true)]
  [DebuggerStepThrough()]
  [DesignerCategory("code")]
  public abstract class MFPInstanceSetting : INotifyPropertyChanged
  {

    private System.Guid guidField;

    private string nameField;

    private Chromaticity chromaticityField;

    private SimplexDuplex simplexDuplexField;

    public MFPInstanceSetting()
    {
      this.chromaticityField = Chromaticity.BLACK_AND_WHITE;
      this.simplexDuplexField = SimplexDuplex.SIMPLEX;
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [DataMember()]
    public System.Guid Guid
    {
      get
      {
        return this.guidField;
      }
      set
      {
        this.guidField = value;
        this.RaisePropertyChanged("Guid");
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [DataMember()]
    public string Name
    {
      get
      {
        return this.nameField;
      }
      set
      {
        this.nameField = value;
        this.RaisePropertyChanged("Name");
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(Chromaticity.BLACK_AND_WHITE)]
    [DataMember()]
    public Chromaticity Chromaticity
    {
      get
      {
        return this.chromaticityField;
      }
      set
      {
        this.chromaticityField = value;
        this.RaisePropertyChanged("Chromaticity");
      }
    }

    [System.Xml.Serialization.XmlAttributeAttribute()]
    [System.ComponentModel.DefaultValueAttribute(SimplexDuplex.SIMPLEX)]
    [DataMember()]
    public SimplexDuplex SimplexDuplex
    {
      get
      {
        return this.simplexDuplexField;
      }
      set
      {
        this.simplexDuplexField = value;
        this.RaisePropertyChanged("SimplexDuplex");
      }
    }

    public event PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(string propertyName)
    {
      PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
      if ((propertyChanged != null))
      {
        propertyChanged(this, new PropertyChangedEventArgs(propertyName));
      }
    }
  }
}
