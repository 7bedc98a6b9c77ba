namespace RalviVik.WAFServices.DataContracts.SmartConnect {
    using System.Xml.Serialization;
    using System;
    using RalviVik.WAFServices.DataContracts.Common;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.4769.21060")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/recognition/base")]
    public class FaceSample : FaceSampleMetaData {
        
        private Textshot textshotField;
        
        private DWImage imageField;
        
        private System.Guid guidField;
        
        public FaceSample() {
            this.ClientArea = new DWRectangle();
            this.FontSmoothing = new FontSmoothing();
            this.Guid = System.Guid.NewGuid();
            this.Image = new DWImage();
            this.Textshot = new Textshot();
            this.RecognizedTitle = string.Empty;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Textshot Textshot {
            get {
                return this.textshotField;
            }
            set {
                this.textshotField = value;
                RaisePropertyChanged("Textshot");
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public DWImage Image {
            get {
                return this.imageField;
            }
            set {
                this.imageField = value;
                RaisePropertyChanged("Image");
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
                RaisePropertyChanged("Guid");
            }
        }
    }
}
