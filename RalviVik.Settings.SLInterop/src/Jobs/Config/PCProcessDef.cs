#pragma warning disable 1591

namespace RalviVik.Jobs.Config {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using RalviVik.WAFServices.DataContracts; 


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SeparatePrinterProcessDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(PrinterProcessDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecognizePrinterProcessDef))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/settings/workflow/processdef")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/settings/workflow/processdef", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.example/settings/workflow/processdef")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(PrinterProcessDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(RecognizePrinterProcessDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SeparatePrinterProcessDef))]
    public abstract class PCProcessDef : CompositeProcessDef, IDWQuerySetting , ITimestampSetting {

        private System.Guid pCIdField;

        private System.DateTime timestampField;

        public override string ToString() {
            return String.Format("Printer configuration workflow: Guid:{0}",
                                 Id);
        }

        public bool IsSuitedToQuery(IDWQuery query) {
            var ok = SettingsQueryManager.HasMatch(query, null, Id, null);

            var jobQuery = query as JobQuery;
            if (jobQuery == null)
                return ok;

            ok &= !string.IsNullOrEmpty(jobQuery.TypeAsString) ? jobQuery.Type == GetType() : true;
            ok &= jobQuery.Configuration.HasValue ? PCId == jobQuery.Configuration.Value : true;
            if (jobQuery.Configurations != null)
            {
                bool exist = false;
                foreach (Guid guid in jobQuery.Configurations)
                    exist |= guid == PCId;
                ok &= exist;
            }
            ok &= jobQuery.Timestamp.HasValue ? Timestamp > jobQuery.Timestamp.Value : true;
            return ok;
        }

        public RecognizeActConfig RecognizeActConfig{
            get {
                RecognizeActConfig recognizeActConfig = null;
                foreach (var processConfig in this.Configs){
                    if (processConfig is RecognizeActConfig){
                        recognizeActConfig = processConfig as RecognizeActConfig;
                        break;
                    }
                }
                return recognizeActConfig;
            }
        }

        public RecognizeActConfig RecognizeMetadataActConfig {
            get {
                RecognizeActConfig recognizeActConfig = null;
                if (this is PrinterProcessDef) {
                    PrinterProcessDef printerProcessDef = this as PrinterProcessDef;

                    ActivityDef processActivity = null;
                    foreach (var activity in printerProcessDef.Activities){
                        if (activity.Type == ProcessType.RecognizeMetadata.ToString()){
                            processActivity = activity;
                            break;
                        }
                    }
                    if (processActivity != null){
                        foreach (var processConfig in this.Configs){
                            if (processConfig is RecognizeActConfig && processConfig.Id == processActivity.ConfigId){
                                recognizeActConfig = processConfig as RecognizeActConfig;
                            }
                        }
                    }
                }
                return recognizeActConfig;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid PCId {
            get {
                return this.pCIdField;
            }
            set {
                this.pCIdField = value;
                this.RaisePropertyChanged("PCId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Timestamp {
            get {
                return this.timestampField;
            }
            set {
                this.timestampField = value;
                this.RaisePropertyChanged("Timestamp");
            }
        }
    }
}

#pragma warning restore 1591
