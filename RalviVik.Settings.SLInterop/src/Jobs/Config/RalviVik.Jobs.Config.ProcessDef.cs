using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace RalviVik.Jobs.Config
{
	[GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
	[SerializableAttribute()]
	[XmlIncludeAttribute(typeof(PrinterProcessDef))]
	[DebuggerStepThroughAttribute()]
	[XmlIncludeAttribute(typeof(ActivityDef))]
	[XmlIncludeAttribute(typeof(CompositeProcessDef))]
	[XmlIncludeAttribute(typeof(PCProcessDef))]
	[XmlIncludeAttribute(typeof(SeparatePrinterProcessDef))]
	[XmlIncludeAttribute(typeof(RecognizePrinterProcessDef))]
	[XmlIncludeAttribute(typeof(Sequence))]
	[DesignerCategoryAttribute("code")]
	[XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef")]
	[XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef", IsNullable=false)]
	[DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef")]
	[KnownTypeAttribute(typeof(PrinterProcessDef))]
	[KnownTypeAttribute(typeof(ActivityDef))]
	[KnownTypeAttribute(typeof(CompositeProcessDef))]
	[KnownTypeAttribute(typeof(Sequence))]
	[KnownTypeAttribute(typeof(PCProcessDef))]
	[KnownTypeAttribute(typeof(SeparatePrinterProcessDef))]
	[KnownTypeAttribute(typeof(RecognizePrinterProcessDef))]
	public abstract class ProcessDef : INotifyPropertyChanged {
		
		private System.Guid idField;
		
		private string typeField;
		
		private System.Guid configIdField;
		
		private bool enabledField;


		public ProcessDef() {
			this.Enabled = true;
			this.Id = System.Guid.NewGuid();
		}
		
		[XmlAttributeAttribute()]
		[DataMemberAttribute()]
		public System.Guid Id {
			get {
				return this.idField;
			}
			set {
				this.idField = value;
				this.RaisePropertyChanged("Id");
			}
		}
		
		[XmlAttributeAttribute()]
		[DataMemberAttribute()]
		public string Type {
			get {
				return this.typeField;
			}
			set {
				this.typeField = value;
				this.RaisePropertyChanged("Type");
			}
		}
		
		[XmlAttributeAttribute()]
		[DataMemberAttribute()]
		public System.Guid ConfigId {
			get {
				return this.configIdField;
			}
			set {
				this.configIdField = value;
				this.RaisePropertyChanged("ConfigId");
			}
		}

		[XmlAttributeAttribute()]
		[DataMemberAttribute()]
		public bool Enabled {
			get {
				return this.enabledField;
			}
			set {
				this.enabledField = value;
				this.RaisePropertyChanged("Enabled");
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
