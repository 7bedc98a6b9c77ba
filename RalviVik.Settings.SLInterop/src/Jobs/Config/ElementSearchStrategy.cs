#pragma warning disable 1591

namespace RalviVik.Jobs.Config {
    using System;
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;
    using System.ComponentModel;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchInDocument))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchOnPage))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.example/settings/workflow/processconfig")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SearchInDocument))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SearchOnPage))]
    public abstract class ElementSearchStrategy : object, System.ComponentModel.INotifyPropertyChanged {
        
        private uint occurrenceIndexField;
        
        private bool occurrenceIndexFieldSpecified;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint OccurrenceIndex {
            get {
                return this.occurrenceIndexField;
            }
            set {
                this.occurrenceIndexField = value;
                this.RaisePropertyChanged("OccurrenceIndex");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OccurrenceIndexSpecified {
            get {
                return this.occurrenceIndexFieldSpecified;
            }
            set {
                this.occurrenceIndexFieldSpecified = value;
                this.RaisePropertyChanged("OccurrenceIndexSpecified");
            }
        }

        /// <summary>
        /// A <see cref="PropertyChangedEventHandler"/> event.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SearchOnPage))]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.example/settings/workflow/processconfig")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SearchOnPage))]
    public class SearchInDocument : ElementSearchStrategy {
        
        private ElementSearchDirection directionField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ElementSearchDirection Direction {
            get {
                return this.directionField;
            }
            set {
                this.directionField = value;
                this.RaisePropertyChanged("Direction");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.example/settings/workflow/processconfig")]
    public class SearchOnPage : SearchInDocument {
        
        private uint pageNumberField;
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint PageNumber {
            get {
                return this.pageNumberField;
            }
            set {
                this.pageNumberField = value;
                this.RaisePropertyChanged("PageNumber");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.example/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://schemas.example/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.example/settings/workflow/processconfig")]
    public class ElementSearchDirection : object, System.ComponentModel.INotifyPropertyChanged {
        
        private PageOrderType pageOrderField;
        
        private ReadingDirectionType readingDirectionField;

        public ElementSearchDirection() {
            this.pageOrderField = PageOrderType.FirstToLast;
            this.readingDirectionField = ReadingDirectionType.Forward;
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(PageOrderType.FirstToLast)]
        public PageOrderType PageOrder {
            get {
                return this.pageOrderField;
            }
            set {
                this.pageOrderField = value;
                this.RaisePropertyChanged("PageOrder");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(ReadingDirectionType.Forward)]
        public ReadingDirectionType ReadingDirection {
            get {
                return this.readingDirectionField;
            }
            set {
                this.readingDirectionField = value;
                this.RaisePropertyChanged("ReadingDirection");
            }
        }

        /// <summary>
        /// A <see cref="PropertyChangedEventHandler"/> event.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

#pragma warning restore 1591
