#pragma warning disable 1591

namespace RalviVik.Jobs.Config
{
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Ink;
    using System.Windows.Media.Animation;
    using System;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class FaceLayout : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<Zone> zonesField;
        
        private System.Collections.ObjectModel.ObservableCollection<Anchor> anchorsField;
        
        private XmlMetadata metadataField;
        
        private string nameField;
        
        private System.Guid faceSampleGuidField;
        
        private bool isVirtualField;

        public FaceLayout() {
            this.isVirtualField = false;
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Zone> Zones {
            get {
                return this.zonesField;
            }
            set {
                this.zonesField = value;
                this.RaisePropertyChanged("Zones");
            }
        }

        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Anchor> Anchors {
            get {
                return this.anchorsField;
            }
            set {
                this.anchorsField = value;
                this.RaisePropertyChanged("Anchors");
            }
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public XmlMetadata Metadata {
            get {
                return this.metadataField;
            }
            set {
                this.metadataField = value;
                this.RaisePropertyChanged("Metadata");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid FaceSampleGuid {
            get {
                return this.faceSampleGuidField;
            }
            set {
                this.faceSampleGuidField = value;
                this.RaisePropertyChanged("FaceSampleGuid");
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool IsVirtual {
            get {
                return this.isVirtualField;
            }
            set {
                this.isVirtualField = value;
                this.RaisePropertyChanged("IsVirtual");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class XmlMetadata : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<Item> itemsField;
        
        private System.Collections.ObjectModel.ObservableCollection<string> categoriesField;
        
        private string xmlDocumentField;
        
        private System.Collections.ObjectModel.ObservableCollection<string> namespacesField;
        
        private System.Guid containerHandleField;
        
        private string documentTypeIdField;
        
        private string documentTypeDescriptionField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Item> Items {
            get {
                return this.itemsField;
            }
            set {
                this.itemsField = value;
                this.RaisePropertyChanged("Items");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> Categories {
            get {
                return this.categoriesField;
            }
            set {
                this.categoriesField = value;
                this.RaisePropertyChanged("Categories");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XmlDocument {
            get {
                return this.xmlDocumentField;
            }
            set {
                this.xmlDocumentField = value;
                this.RaisePropertyChanged("XmlDocument");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<string> Namespaces {
            get {
                return this.namespacesField;
            }
            set {
                this.namespacesField = value;
                this.RaisePropertyChanged("Namespaces");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ContainerHandle {
            get {
                return this.containerHandleField;
            }
            set {
                this.containerHandleField = value;
                this.RaisePropertyChanged("ContainerHandle");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentTypeId {
            get {
                return this.documentTypeIdField;
            }
            set {
                this.documentTypeIdField = value;
                this.RaisePropertyChanged("DocumentTypeId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentTypeDescription {
            get {
                return this.documentTypeDescriptionField;
            }
            set {
                this.documentTypeDescriptionField = value;
                this.RaisePropertyChanged("DocumentTypeDescription");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class StringBox : object, System.ComponentModel.INotifyPropertyChanged {
        
        private RalviVik.WAFServices.DataContracts.Common.MeasuredRectangle boundingBoxField;
        
        private string characterWidthsField;
        
        private string textField;
        
        /// <remarks/>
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
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CharacterWidths {
            get {
                return this.characterWidthsField;
            }
            set {
                this.characterWidthsField = value;
                this.RaisePropertyChanged("CharacterWidths");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class FaceSample : object, System.ComponentModel.INotifyPropertyChanged {
        
        private Textshot textshotField;
        
        private RalviVik.WAFServices.DataContracts.Common.MeasuredImageBase imageField;
        
        private System.Guid guidField;
        
        private uint horizontalResolutionDpiField;
        
        private uint verticalResolutionDpiField;
        
        private System.DateTime recordingDateField;
        
        private bool recordingDateFieldSpecified;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Textshot Textshot {
            get {
                return this.textshotField;
            }
            set {
                this.textshotField = value;
                this.RaisePropertyChanged("Textshot");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RalviVik.WAFServices.DataContracts.Common.MeasuredImageBase Image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
                this.RaisePropertyChanged("Image");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
                this.RaisePropertyChanged("Guid");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint HorizontalResolutionDpi {
            get {
                return this.horizontalResolutionDpiField;
            }
            set {
                this.horizontalResolutionDpiField = value;
                this.RaisePropertyChanged("HorizontalResolutionDpi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public uint VerticalResolutionDpi {
            get {
                return this.verticalResolutionDpiField;
            }
            set {
                this.verticalResolutionDpiField = value;
                this.RaisePropertyChanged("VerticalResolutionDpi");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime RecordingDate {
            get {
                return this.recordingDateField;
            }
            set {
                this.recordingDateField = value;
                this.RaisePropertyChanged("RecordingDate");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RecordingDateSpecified {
            get {
                return this.recordingDateFieldSpecified;
            }
            set {
                this.recordingDateFieldSpecified = value;
                this.RaisePropertyChanged("RecordingDateSpecified");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class Textshot : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Collections.ObjectModel.ObservableCollection<StringBox> stringBoxesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<StringBox> StringBoxes {
            get {
                return this.stringBoxesField;
            }
            set {
                this.stringBoxesField = value;
                this.RaisePropertyChanged("StringBoxes");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef", IsNullable=true)]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/workflow/processdef")]
    public class ProcessDefReference : object, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Guid idField;
        
        private string pCNameField;
        
        private string typeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("Id");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PCName {
            get {
                return this.pCNameField;
            }
            set {
                this.pCNameField = value;
                this.RaisePropertyChanged("PCName");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
                this.RaisePropertyChanged("Type");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
#pragma warning restore 1591
