#pragma warning disable 1591

namespace RalviVik.WAFServices.DataContracts.OCR {
    using System.ComponentModel;
    using System;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/nuance/configuration")]
    public class ZoneHandling : System.ComponentModel.INotifyPropertyChanged {
        
        private bool nonGriddedTableDetectField;
        
        private ZoneHandlingZonehandlingModule zonehandlingModuleField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool NonGriddedTableDetect {
            get {
                return this.nonGriddedTableDetectField;
            }
            set {
                this.nonGriddedTableDetectField = value;
                this.RaisePropertyChanged("NonGriddedTableDetect");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ZoneHandlingZonehandlingModule ZonehandlingModule {
            get {
                return this.zonehandlingModuleField;
            }
            set {
                this.zonehandlingModuleField = value;
                this.RaisePropertyChanged("ZonehandlingModule");
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
