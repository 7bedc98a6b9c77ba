using System.Xml.Serialization;
namespace RalviVik.Jobs.Config {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class ImportActConfig : ProcessConfig {
        
        private ImportLocation locationField;
        
        private ImportSchedule scheduleField;
        
        private ImportFilter filterField;
        
        private bool allowLocalOverwriteField;
        
        public ImportActConfig() {
            this.allowLocalOverwriteField = false;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ImportLocation Location {
            get {
                return this.locationField;
            }
            set {
                this.locationField = value;
                this.RaisePropertyChanged("Location");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ImportSchedule Schedule {
            get {
                return this.scheduleField;
            }
            set {
                this.scheduleField = value;
                this.RaisePropertyChanged("Schedule");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ImportFilter Filter {
            get {
                return this.filterField;
            }
            set {
                this.filterField = value;
                this.RaisePropertyChanged("Filter");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AllowLocalOverwrite {
            get {
                return this.allowLocalOverwriteField;
            }
            set {
                this.allowLocalOverwriteField = value;
                this.RaisePropertyChanged("AllowLocalOverwrite");
            }
        }
    }
}
