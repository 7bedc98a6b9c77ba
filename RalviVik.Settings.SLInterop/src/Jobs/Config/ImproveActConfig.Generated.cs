using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

#pragma warning disable 1591

namespace RalviVik.Jobs.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [DebuggerStepThrough()]
    [DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    [DataContract(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class ImproveActConfig : ProcessConfig {
        
        private bool rotateField;
        
        private bool deskewField;
        
        public ImproveActConfig() {
            this.rotateField = false;
            this.deskewField = false;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [DataMember()]
        public bool Rotate {
            get {
                return this.rotateField;
            }
            set {
                this.rotateField = value;
                this.RaisePropertyChanged("Rotate");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [DataMember()]
        public bool Deskew {
            get {
                return this.deskewField;
            }
            set {
                this.deskewField = value;
                this.RaisePropertyChanged("Deskew");
            }
        }
    }
}
