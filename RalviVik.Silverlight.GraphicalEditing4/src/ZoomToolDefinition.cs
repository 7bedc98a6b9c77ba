using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Xml.Serialization;

namespace RalviVik.Silverlight.GraphicalEditing4 {
    /// <remarks/>
    [GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5031.23191")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor")]
    [XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/grapheditor", IsNullable=true)]
    public class ZoomToolDefinition : ToolDefinition {
        
        private bool animateZoomingField;
        
        private int zoomAnimationDurationMSField;
        
        private bool showCurrentZoomRateField;
        
        public ZoomToolDefinition() {
            this.animateZoomingField = false;
            this.zoomAnimationDurationMSField = 500;
            this.showCurrentZoomRateField = false;
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool AnimateZooming {
            get {
                return this.animateZoomingField;
            }
            set {
                this.animateZoomingField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(500)]
        public int ZoomAnimationDurationMS {
            get {
                return this.zoomAnimationDurationMSField;
            }
            set {
                this.zoomAnimationDurationMSField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ShowCurrentZoomRate {
            get {
                return this.showCurrentZoomRateField;
            }
            set {
                this.showCurrentZoomRateField = value;
            }
        }
    }
}
