using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.Jobs.Config
{
	[GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
	[SerializableAttribute()]
	[XmlIncludeAttribute(typeof(MetaZoneSource))]
	[XmlIncludeAttribute(typeof(ZoneSource))]
	[XmlIncludeAttribute(typeof(DWSystemVariable))]
	[XmlIncludeAttribute(typeof(MetaNumericZoneSource))]
	[XmlIncludeAttribute(typeof(MetaDateZoneSource))]
	[XmlIncludeAttribute(typeof(MetaTextZoneSource))]
	[XmlIncludeAttribute(typeof(ColumnZoneSource))]
	[XmlIncludeAttribute(typeof(BarcodeZoneSource))]
	[XmlIncludeAttribute(typeof(ListZoneSource))]
	[XmlIncludeAttribute(typeof(ItemZoneSource))]
	[XmlIncludeAttribute(typeof(StringValue))]
	[XmlIncludeAttribute(typeof(FixedValue))]
	[XmlIncludeAttribute(typeof(DateValue))]
	[XmlIncludeAttribute(typeof(NumericValue))]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
	[XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
	[DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
	[KnownTypeAttribute(typeof(DWSystemVariable))]
	[KnownTypeAttribute(typeof(FixedValue))]
	[KnownTypeAttribute(typeof(DateValue))]
	[KnownTypeAttribute(typeof(NumericValue))]
	[KnownTypeAttribute(typeof(StringValue))]
	[KnownTypeAttribute(typeof(ZoneSource))]
	[KnownTypeAttribute(typeof(MetaZoneSource))]
	[KnownTypeAttribute(typeof(MetaNumericZoneSource))]
	[KnownTypeAttribute(typeof(MetaDateZoneSource))]
	[KnownTypeAttribute(typeof(MetaTextZoneSource))]
	[KnownTypeAttribute(typeof(ColumnZoneSource))]
	[KnownTypeAttribute(typeof(ListZoneSource))]
	[KnownTypeAttribute(typeof(ItemZoneSource))]
	[KnownTypeAttribute(typeof(BarcodeZoneSource))]
	public abstract class ConnectionSource : INotifyPropertyChanged {
		
		private string prefixField;

		[XmlAttributeAttribute()]
		[DataMemberAttribute()]
		public string Prefix {
			get {
				return this.prefixField;
			}
			set {
				this.prefixField = value;
				this.RaisePropertyChanged("Prefix");
			}
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected void RaisePropertyChanged(string propertyName) {
			PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
			if ((propertyChanged != null)) {
				propertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
