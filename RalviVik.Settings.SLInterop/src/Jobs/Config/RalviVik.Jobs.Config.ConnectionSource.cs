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
	[XmlIncludeAttribute(typeof(ItemZoneSource))]
	[XmlIncludeAttribute(typeof(MetaNumericZoneSource))]
	[XmlIncludeAttribute(typeof(MetaDateZoneSource))]
	[XmlIncludeAttribute(typeof(MetaTextZoneSource))]
	[XmlIncludeAttribute(typeof(ColumnZoneSource))]
	[XmlIncludeAttribute(typeof(BarcodeZoneSource))]
	[XmlIncludeAttribute(typeof(ListZoneSource))]
	[XmlIncludeAttribute(typeof(MetaZoneSource))]
	[DebuggerStepThroughAttribute()]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
	[XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
	[DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
	[KnownTypeAttribute(typeof(MetaZoneSource))]
	[KnownTypeAttribute(typeof(MetaNumericZoneSource))]
	[KnownTypeAttribute(typeof(MetaDateZoneSource))]
	[KnownTypeAttribute(typeof(MetaTextZoneSource))]
	[KnownTypeAttribute(typeof(ColumnZoneSource))]
	[KnownTypeAttribute(typeof(ListZoneSource))]
	[KnownTypeAttribute(typeof(ItemZoneSource))]
	[KnownTypeAttribute(typeof(BarcodeZoneSource))]
	public abstract class ZoneSource : ConnectionSource {
		
		private SimpleNumberFormatDescription numberFormatDescriptionField;
		
		private DateFormatString dateTimeFormatField;
		
		private SubstringDef substringDefinitionField;
		
		private StringMappings stringMappingsField;
		
		private System.Guid zoneDefGuidField;
		
		private string parsedTextField;
		
		[DataMemberAttribute()]
		public SimpleNumberFormatDescription NumberFormatDescription {
			get {
				return this.numberFormatDescriptionField;
			}
			set {
				this.numberFormatDescriptionField = value;
				this.RaisePropertyChanged("NumberFormatDescription");
			}
		}
		
		[DataMemberAttribute()]
		public DateFormatString DateTimeFormat {
			get {
				return this.dateTimeFormatField;
			}
			set {
				this.dateTimeFormatField = value;
				this.RaisePropertyChanged("DateTimeFormat");
			}
		}
		
		[DataMemberAttribute()]
		public SubstringDef SubstringDefinition {
			get {
				return this.substringDefinitionField;
			}
			set {
				this.substringDefinitionField = value;
				this.RaisePropertyChanged("SubstringDefinition");
			}
		}
		
		[DataMemberAttribute()]
		public StringMappings StringMappings {
			get {
				return this.stringMappingsField;
			}
			set {
				this.stringMappingsField = value;
				this.RaisePropertyChanged("StringMappings");
			}
		}
		
		[XmlAttributeAttribute()]
		[DataMemberAttribute()]
		public System.Guid ZoneDefGuid {
			get {
				return this.zoneDefGuidField;
			}
			set {
				this.zoneDefGuidField = value;
				this.RaisePropertyChanged("ZoneDefGuid");
			}
		}

        [XmlIgnoreAttribute()]
        public String ParsedText
        {
            get { return this.parsedTextField; }
            set { this.parsedTextField = value; }
        }
	}
}
