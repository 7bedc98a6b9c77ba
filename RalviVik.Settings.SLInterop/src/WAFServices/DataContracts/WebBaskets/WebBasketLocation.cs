using RalviVik.WAFServices.DataContracts.Intellix;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace RalviVik.WAFServices.DataContracts.WebBaskets
{
  [DataContract(Namespace = "http://dev.ralvivik.com/settings/web")]
  [Serializable()]
  [GeneratedCode("XMLSchemaImporter", "0.5.5043.34144")]
  [DebuggerStepThrough()]
  [DesignerCategoryAttribute("code")]
  [XmlTypeAttribute(Namespace = "http://dev.ralvivik.com/settings/web")]
  [XmlRootAttribute(Namespace = "http://dev.ralvivik.com/settings/web", IsNullable = true)]
  public class WebBasketLocation : DWSetting
  {
    private int idField;

    private bool idFieldSpecified;

    private Guid guidField;

    private string nameField;

    private Guid databaseConnectionIDField;

    private Guid storageLocationIDField;

    private List<Guid> contentServersField;

    private List<Guid> thumbnailServersField;

    private bool allowAllContentServersField;

    public WebBasketLocation()
    {
    }

    public override bool IsSuitedToQuery(IDWQuery query)
    {
      if (!SettingsQueryManager.HasMatch(query, new int?(ID), Guid, Name))
      {
        return false;
      }
      WebBasketLocationQuery webBasketLocationQuery = query as WebBasketLocationQuery;
      if (webBasketLocationQuery != null)
      {
        return true;
      }
      return true;
    }
    public override String ToString()
    {
      return "Web basket location with GUID{" + Guid + "} and Name{" + Name + "}";
    }
    [DataMember]
    public int ID
    {
      get
      {
        return this.idField;
      }
      set
      {
        this.idField = value;
      }
    }

    [XmlIgnoreAttribute()]
    [DataMember]
    public bool IDSpecified
    {
      get
      {
        return this.idFieldSpecified;
      }
      set
      {
        this.idFieldSpecified = value;
      }
    }

    [DataMember]
    public Guid Guid
    {
      get
      {
        return this.guidField;
      }
      set
      {
        this.guidField = value;
      }
    }

    [DataMember]
    public string Name
    {
      get
      {
        return this.nameField;
      }
      set
      {
        this.nameField = value;
      }
    }
    [DataMember]
    public Guid DatabaseConnectionID
    {
      get
      {
        return this.databaseConnectionIDField;
      }
      set
      {
        this.databaseConnectionIDField = value;
      }
    }

    [DataMember]
    public Guid StorageLocationID
    {
      get
      {
        return this.storageLocationIDField;
      }
      set
      {
        this.storageLocationIDField = value;
      }
    }

    [XmlElementAttribute("ContentServers")]
    [DataMember]
    public List<Guid> ContentServers
    {
      get
      {
        return this.contentServersField;
      }
      set
      {
        this.contentServersField = value;
      }
    }

    [XmlElementAttribute("ThumbnailServers")]
    [DataMember]
    public List<Guid> ThumbnailServers
    {
      get
      {
        return this.thumbnailServersField;
      }
      set
      {
        this.thumbnailServersField = value;
      }
    }

    [XmlAttributeAttribute()]
    [DataMember]
    public bool AllowAllContentServers
    {
      get
      {
        return this.allowAllContentServersField;
      }
      set
      {
        this.allowAllContentServersField = value;
      }
    }
  }
}
