namespace RalviVik.Jobs.Config {
    using System.ComponentModel;
    using System.Xml.Serialization;
    using System.Collections.ObjectModel;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Anchor))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Zone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ColumnZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CompositeZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BarcodeZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ListZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ItemZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaElement))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaNumericZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaDateZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaTextZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaGroup))]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Anchor))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(Zone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ColumnZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CompositeZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TableZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BarcodeZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ListZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ItemZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaElement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaNumericZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaDateZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaTextZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaGroup))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    public abstract class Element : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RalviVik.WAFServices.DataContracts.Common.MeasuredRectangle boundingBoxField;
        
        private System.Guid defGuidField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ElementDef Definition {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Guid Guid {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public RalviVik.WAFServices.DataContracts.Common.MeasuredRectangle BoundingBox {
            get {
                return this.boundingBoxField;
            }
            set {
                this.boundingBoxField = value;
                this.RaisePropertyChanged("BoundingBox");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid DefGuid {
            get {
                return this.defGuidField;
            }
            set {
                this.defGuidField = value;
                this.RaisePropertyChanged("DefGuid");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ColumnZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(CompositeZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BarcodeZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ListZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ItemZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaElement))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaNumericZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaDateZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaTextZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaGroup))]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ColumnZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(CompositeZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TableZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BarcodeZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ListZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ItemZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaElement))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaNumericZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaDateZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaTextZone))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaGroup))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    public abstract class Zone : Element {
        
        private string textField;
        
        private RecognitionEvaluation recognitionEvaluationField;
        
        private bool recognitionEvaluationFieldSpecified;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Anchor RelativeElement {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Text {
            get {
                return this.textField;
            }
            set {
                this.textField = value;
                this.RaisePropertyChanged("Text");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RecognitionEvaluation RecognitionEvaluation {
            get {
                return this.recognitionEvaluationField;
            }
            set {
                this.recognitionEvaluationField = value;
                this.RaisePropertyChanged("RecognitionEvaluation");
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecognitionEvaluationSpecified {
            get {
                return this.recognitionEvaluationFieldSpecified;
            }
            set {
                this.recognitionEvaluationFieldSpecified = value;
                this.RaisePropertyChanged("RecognitionEvaluationSpecified");
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlItemGroup))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlDateItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlTextItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlNumericItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ItemGroup))]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ItemGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XmlItemGroup))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XmlItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XmlNumericItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XmlDateItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XmlTextItem))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    public abstract class Item : object, System.ComponentModel.INotifyPropertyChanged {
        
        private string editorOptionsField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EditorOptions {
            get {
                return this.editorOptionsField;
            }
            set {
                this.editorOptionsField = value;
                this.RaisePropertyChanged("EditorOptions");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    public class Connection : object, System.ComponentModel.INotifyPropertyChanged {
        
        private ConnectionSource sourceField;
        
        private ConnectionOutput outputField;
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Guid Guid {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Connection> ValueTarget {
            get;
            set;
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public ConnectionSource Source {
            get {
                return this.sourceField;
            }
            set {
                this.sourceField = value;
                this.RaisePropertyChanged("Source");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ConnectionOutput Output {
            get {
                return this.outputField;
            }
            set {
                this.outputField = value;
                this.RaisePropertyChanged("Output");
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class RecognitionField : RalviVik.WAFServices.DataContracts.Common.DWDialogField {
        
        private System.Collections.ObjectModel.ObservableCollection<System.Collections.ObjectModel.ObservableCollection<Connection>> valueTargetsField;
        
        private string fCFixedEntryTypeField;

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int DigitsAfterDecimalPoint {
            get;
            set;
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public int MaxLength {
            get;
            set;
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("ValueTarget", IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("IncomingConnection", IsNullable=false, NestingLevel=1)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<System.Collections.ObjectModel.ObservableCollection<Connection>> ValueTargets {
            get {
                return this.valueTargetsField;
            }
            set {
                this.valueTargetsField = value;
                this.RaisePropertyChanged("ValueTargets");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FCFixedEntryType {
            get {
                return this.fCFixedEntryTypeField;
            }
            set {
                this.fCFixedEntryTypeField = value;
                this.RaisePropertyChanged("FCFixedEntryType");
            }
        }

        // The dialog field settings the Printer Configurator (004) keeps on a recognition field.
        private bool visibleField;
        private bool lockedField;
        private string maskField;
        private string fixedEntryField;
        private RalviVik.WAFServices.DataContracts.Common.DWSystemVariableName dynamicEntryField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Visible {
            get {
                return this.visibleField;
            }
            set {
                this.visibleField = value;
                this.RaisePropertyChanged("Visible");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Locked {
            get {
                return this.lockedField;
            }
            set {
                this.lockedField = value;
                this.RaisePropertyChanged("Locked");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mask {
            get {
                return this.maskField;
            }
            set {
                this.maskField = value;
                this.RaisePropertyChanged("Mask");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FixedEntry {
            get {
                return this.fixedEntryField;
            }
            set {
                this.fixedEntryField = value;
                this.RaisePropertyChanged("FixedEntry");
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RalviVik.WAFServices.DataContracts.Common.DWSystemVariableName DynamicEntry {
            get {
                return this.dynamicEntryField;
            }
            set {
                this.dynamicEntryField = value;
                this.RaisePropertyChanged("DynamicEntry");
            }
        }
    }
}
