using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.ConnectToMFP
{
  [SerializableAttribute()]
  [DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttomfp")]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
  [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttomfp")]
  [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/connecttomfp", IsNullable = true)]
  [DebuggerStepThrough()]
  [DesignerCategory("code")]
  public class Device : INotifyPropertyChanged 
  {

    private System.Guid guidField;

    private string mFPIDField;

    private string nameField;

    private string descriptionField;

    private System.Guid organizationGuidField;

    private System.Guid webInstanceGuidField;

    private string hostnameField;

    private string locationField;

    private string manufacturerField;

    private string printerNameField;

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

    [DataMember()]
    public string MFPID
    {
      get
      {
        return this.mFPIDField;
      }
      set
      {
        this.mFPIDField = value;
        this.RaisePropertyChanged("MFPID");
      }
    }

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

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    [DataMember()]
    public string Description
    {
      get
      {
        return this.descriptionField;
      }
      set
      {
        this.descriptionField = value;
        this.RaisePropertyChanged("Description");
      }
    }

    [DataMember()]
    public System.Guid OrganizationGuid
    {
      get
      {
        return this.organizationGuidField;
      }
      set
      {
        this.organizationGuidField = value;
        this.RaisePropertyChanged("OrganizationGuid");
      }
    }

    [DataMember()]
    public System.Guid WebInstanceGuid
    {
      get
      {
        return this.webInstanceGuidField;
      }
      set
      {
        this.webInstanceGuidField = value;
        this.RaisePropertyChanged("WebInstanceGuid");
      }
    }

    [DataMember()]
    public string Hostname
    {
      get
      {
        return this.hostnameField;
      }
      set
      {
        this.hostnameField = value;
        this.RaisePropertyChanged("Hostname");
      }
    }

    [DataMember()]
    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    public string Location
    {
      get
      {
        return this.locationField;
      }
      set
      {
        this.locationField = value;
        this.RaisePropertyChanged("Location");
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    [DataMember()]
    public string Manufacturer
    {
      get
      {
        return this.manufacturerField;
      }
      set
      {
        this.manufacturerField = value;
        this.RaisePropertyChanged("Manufacturer");
      }
    }

    [System.Xml.Serialization.XmlElementAttribute(IsNullable = true)]
    [DataMember()]
    public string PrinterName
    {
      get
      {
        return this.printerNameField;
      }
      set
      {
        this.printerNameField = value;
        this.RaisePropertyChanged("PrinterName");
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
