namespace RalviVik.WAFServices.DataContracts.SmartConnect
{
    using System.Runtime.Serialization;
    using System;
    using System.Xml.Serialization;
    using RalviVik.WAFServices.DataContracts.Common;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [KnownType(typeof(SmartConnectButton))]
    [KnownType(typeof(BarcodeZone))]
    [KnownType(typeof(Area))]
    [KnownType(typeof(ItemZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SmartConnectButton))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ListZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ItemZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Area))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BarcodeZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Anchor))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Zone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DWControl))]
    [KnownType(typeof(ListZone))]
    [KnownType(typeof(Anchor))]
    [KnownType(typeof(DWControl))]
    [KnownType(typeof(Zone))]
    public abstract class Element : object, System.ComponentModel.INotifyPropertyChanged {
        private DWRectangle m_RelativeContainer;
        
        private System.Guid guidField;
        
        private ElementDef definitionField;
        
        private DWRectangle boundingBoxField;
        
        private System.Guid defGuidField;
        
        public Element() {
            Initialize();
        }
        
        private void Initialize() {
            BoundingBox = new DWRectangle();
            RelativeContainer = new DWRectangle();
            Guid = System.Guid.NewGuid();
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public System.Guid Guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ElementDef Definition {
            get {
                return this.definitionField;
            }
            set {
                this.definitionField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DWRectangle RelativeContainer {
            get {
                if ((this.m_RelativeContainer == null)) {
                    this.m_RelativeContainer = new DWRectangle();
                }
                return this.m_RelativeContainer;
            }
            set {
                this.m_RelativeContainer = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DWRectangle BoundingBox {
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
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
