namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System.Xml.Serialization;
    using RalviVik.WAFServices.DataContracts.Common;
    using System.Collections.ObjectModel;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public partial class RecognitionField : DWDialogField{
        
        private ObservableCollection<ConnectionTarget> valueTargetsField;
        
        private WildCardSearch wildCardSearchField;
        
        private string fCFixedEntryTypeField;

		[XmlIgnore]
        public int DigitsAfterDecimalPoint { get; set; }


		public static new RecognitionField Create()
		{
			return new RecognitionField
			{
				ValueTargets = new ObservableCollection<ConnectionTarget>()
			};
		}

        public RecognitionField() {
            this.wildCardSearchField = WildCardSearch.ExtactSearch;
        }
        
        [XmlArrayItem("ValueTarget", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ObservableCollection<ConnectionTarget> ValueTargets {
            get {
                return this.valueTargetsField;
            }
            set {
                this.valueTargetsField = value;
                this.RaisePropertyChanged("ValueTargets");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(WildCardSearch.ExtactSearch)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public WildCardSearch WildCardSearch {
            get {
                return this.wildCardSearchField;
            }
            set {
                this.wildCardSearchField = value;
                this.RaisePropertyChanged("WildCardSearch");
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
    }
}
