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
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [DataContract(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class ImportSchedule : INotifyPropertyChanged {
        
        private RalviVik.WAFServices.DataContracts.Common.Duration inspectionIntervalField;
        
        private RalviVik.WAFServices.DataContracts.Common.Duration minFileAgeField;
        
        [DataMember()]
        public RalviVik.WAFServices.DataContracts.Common.Duration InspectionInterval {
            get {
                return this.inspectionIntervalField;
            }
            set {
                this.inspectionIntervalField = value;
                this.RaisePropertyChanged("InspectionInterval");
            }
        }
        
        [DataMember()]
        public RalviVik.WAFServices.DataContracts.Common.Duration MinFileAge {
            get {
                return this.minFileAgeField;
            }
            set {
                this.minFileAgeField = value;
                this.RaisePropertyChanged("MinFileAge");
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
