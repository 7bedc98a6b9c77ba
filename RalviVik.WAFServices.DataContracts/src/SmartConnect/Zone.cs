namespace RalviVik.WAFServices.DataContracts.SmartConnect
{
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using RalviVik.WAFServices.DataContracts.Common;
    
    
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [KnownType(typeof(BarcodeZone))]
    [KnownType(typeof(ItemZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ListZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ItemZone))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BarcodeZone))]
    [KnownType(typeof(ListZone))]
    public abstract class Zone : Element {
        private string textField;
        
        private RecognitionEvaluation recognitionEvaluationField;
        
        private bool recognitionEvaluationFieldSpecified = false;
        
        private DWImage imageField;
        
        private Anchor relativeElementField;
        
        private double topDeltaField = 0;
        
        private double leftDeltaField = 0;
        
        public Zone() {
            Initialize();
        }
        
        private void Initialize() {
            Image = new DWImage();
            RecognitionEvaluation = RecognitionEvaluation.Unknown;
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public DWImage Image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public Anchor RelativeElement {
            get {
                return this.relativeElementField;
            }
            set {
                this.relativeElementField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double TopDelta {
            get {
                return this.topDeltaField;
            }
            set {
                this.topDeltaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double LeftDelta {
            get {
                return this.leftDeltaField;
            }
            set {
                this.leftDeltaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double AbsoluteTop {
            get {
                return (BoundingBox.Top + RelativeContainer.Top + TopDelta);
            }
            set {
                BoundingBox.Top = (value - RelativeContainer.Top - TopDelta);
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public double AbsoluteLeft {
            get {
                return (BoundingBox.Left + RelativeContainer.Left + LeftDelta);
            }
            set {
                BoundingBox.Left = (value - RelativeContainer.Left - LeftDelta);
            }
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
}
