namespace RalviVik.Jobs.Config {
    using System.Xml.Serialization;
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlNumericItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlDateItem))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(XmlTextItem))]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XmlNumericItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XmlTextItem))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(XmlDateItem))]
    public abstract class XmlItem : Item {
        
        private System.Collections.ObjectModel.ObservableCollection<Connection> connectionTargetField;
        
        private string xPathField;
        
        private string variableIdField;
        
        private string descriptionField;
        
        private string categoriesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("IncomingConnection", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Connection> ConnectionTarget {
            get {
                return this.connectionTargetField;
            }
            set {
                this.connectionTargetField = value;
                this.RaisePropertyChanged("ConnectionTarget");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string XPath {
            get {
                return this.xPathField;
            }
            set {
                this.xPathField = value;
                this.RaisePropertyChanged("XPath");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VariableId {
            get {
                return this.variableIdField;
            }
            set {
                this.variableIdField = value;
                this.RaisePropertyChanged("VariableId");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Categories {
            get {
                return this.categoriesField;
            }
            set {
                this.categoriesField = value;
                this.RaisePropertyChanged("Categories");
            }
        }

        public abstract XmlItem Clone();
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class XmlTextItem : XmlItem {
        
        private string contentField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
                this.RaisePropertyChanged("Content");
            }
        }

        public override XmlItem Clone() {
            return new XmlTextItem {
                 XPath = this.XPath,
                 VariableId = this.VariableId,
                 Description = this.Description,
                 Content = this.Content,
                 ConnectionTarget = this.ConnectionTarget,
                 Categories = this.Categories
            };
        } 
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class XmlNumericItem : XmlItem {
        private double contentField;
        
        private bool contentFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double Content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
                this.RaisePropertyChanged("Content");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ContentSpecified {
            get {
                return this.contentFieldSpecified;
            }
            set {
                this.contentFieldSpecified = value;
                this.RaisePropertyChanged("ContentSpecified");
            }
        }

        public override XmlItem Clone() {
            return new XmlNumericItem {
                 XPath = this.XPath,
                 VariableId = this.VariableId,
                 ContentSpecified = this.ContentSpecified,
                 Description = this.Description,
                 Content = this.Content,
                 ConnectionTarget = this.ConnectionTarget,
                 Categories = this.Categories
            };
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class XmlDateItem : XmlItem {
        private System.DateTime contentField;
        
        private bool contentFieldSpecified;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Content {
            get {
                return this.contentField;
            }
            set {
                this.contentField = value;
                this.RaisePropertyChanged("Content");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ContentSpecified {
            get {
                return this.contentFieldSpecified;
            }
            set {
                this.contentFieldSpecified = value;
                this.RaisePropertyChanged("ContentSpecified");
            }
        }

        public override XmlItem Clone() {
            return new XmlDateItem {
                 XPath = this.XPath,
                 VariableId = this.VariableId,
                 ContentSpecified = this.ContentSpecified,
                 Description = this.Description,
                 Content = this.Content,
                 ConnectionTarget = this.ConnectionTarget,
                 Categories = this.Categories
            };
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableZone))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TableZone))]
    public class CompositeZone : Zone {
        private System.Collections.ObjectModel.ObservableCollection<Zone> childZonesField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<Zone> ChildZones {
            get {
                return this.childZonesField;
            }
            set {
                this.childZonesField = value;
                this.RaisePropertyChanged("ChildZones");
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class TableZone : CompositeZone {
        private RalviVik.WAFServices.DataContracts.Common.Distance bottomField;
        
        private RalviVik.WAFServices.DataContracts.Common.Distance rightField;

        private System.Guid segmentGuidField;

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RalviVik.WAFServices.DataContracts.Common.Distance Bottom {
            get {
                return this.bottomField;
            }
            set {
                this.bottomField = value;
                this.RaisePropertyChanged("Bottom");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RalviVik.WAFServices.DataContracts.Common.Distance Right {
            get {
                return this.rightField;
            }
            set {
                this.rightField = value;
                this.RaisePropertyChanged("Right");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid SegmentGuid {
            get {
                return this.segmentGuidField;
            }
            set {
                this.segmentGuidField = value;
                this.RaisePropertyChanged("SegmentGuid");
            }
        }

        public static RalviVik.WAFServices.DataContracts.Common.MeasuredRectangle CloneMeasuredRectangle(RalviVik.WAFServices.DataContracts.Common.MeasuredRectangle orig) {
            return new RalviVik.WAFServices.DataContracts.Common.MeasuredRectangle {
                Unit = orig.Unit, 
                Left = orig.Left, 
                Top = orig.Top, 
                Width = orig.Width, 
                Height = orig.Height
            };
        }

        public static RalviVik.WAFServices.DataContracts.Common.Distance CloneDistance(RalviVik.WAFServices.DataContracts.Common.Distance orig) {
            return new RalviVik.WAFServices.DataContracts.Common.Distance {
                Unit = orig.Unit,
                Length = orig.Length
            };
        }

        public TableZone Clone() { 
            var tableZoneClone = new TableZone();

            // Zone
            tableZoneClone.Guid = this.Guid;
            tableZoneClone.SegmentGuid = this.SegmentGuid;
            tableZoneClone.Text = this.Text;
            tableZoneClone.DefGuid = this.DefGuid;

            if (this.Definition != null)
                tableZoneClone.Definition = (this.Definition as TableZoneDef).Clone();

            // TableZone
            tableZoneClone.Bottom = CloneDistance(this.Bottom);
            tableZoneClone.Right = CloneDistance(this.Right);

            // CompositeZone
            tableZoneClone.BoundingBox = CloneMeasuredRectangle(this.BoundingBox);

            tableZoneClone.ChildZones = new System.Collections.ObjectModel.ObservableCollection<Zone>();
            foreach(var col in this.ChildZones) {
                tableZoneClone.ChildZones.Add((col as ColumnZone).Clone());
            }

            tableZoneClone.RecognitionEvaluation = this.RecognitionEvaluation;
            tableZoneClone.RecognitionEvaluationSpecified = this.RecognitionEvaluationSpecified;

            if(this.RelativeElement != null)
                tableZoneClone.RelativeElement = this.RelativeElement.Clone();

            return tableZoneClone;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class ColumnZone : Zone {

        public ColumnZone Clone() {
            ColumnZone cloneZone = new ColumnZone();

            cloneZone.Guid = this.Guid;
            cloneZone.DefGuid = this.DefGuid;
            cloneZone.BoundingBox = TableZone.CloneMeasuredRectangle(this.BoundingBox);

            if (this.Definition != null)
                cloneZone.Definition = (this.Definition as ColumnZoneDef).Clone();

            cloneZone.RecognitionEvaluation = this.RecognitionEvaluation;
            cloneZone.RecognitionEvaluationSpecified = this.RecognitionEvaluationSpecified;

            if (this.RelativeElement != null)
                cloneZone.RelativeElement = this.RelativeElement.Clone();

            cloneZone.Text = this.Text;
            return cloneZone;
        }

    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AnchorDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SourceZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaElementDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaGroupDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ColumnZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ListZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ItemZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BarcodeZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(AnchorDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SourceZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaElementDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaGroupDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TableZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ColumnZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ListZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ItemZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BarcodeZoneDef))]
    public abstract class ElementDef : System.ComponentModel.INotifyPropertyChanged {
        
        private System.Guid guidField;
        
        private string nameField;
        
        private string descriptionField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
                this.RaisePropertyChanged("Guid");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
                this.RaisePropertyChanged("Description");
            }
        }
        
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class TableDef : System.ComponentModel.INotifyPropertyChanged {
        private System.Collections.ObjectModel.ObservableCollection<ColumnDef> columnsField;
        
        private System.Collections.ObjectModel.ObservableCollection<System.Guid> segmentTableZonesField;
        
        private System.Guid guidField;
        
        private string nameField;

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Column", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<ColumnDef> Columns {
            get {
                return this.columnsField;
            }
            set {
                this.columnsField = value;
                this.RaisePropertyChanged("Columns");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Guid", IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<System.Guid> SegmentTableZones {
            get {
                return this.segmentTableZonesField;
            }
            set {
                this.segmentTableZonesField = value;
                this.RaisePropertyChanged("SegmentTableZones");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
                this.RaisePropertyChanged("Guid");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public TableDef Clone() {
            TableDef tableDefClone = new TableDef();
            tableDefClone.Guid = this.Guid;
            tableDefClone.Name = this.Name;

            tableDefClone.SegmentTableZones = new System.Collections.ObjectModel.ObservableCollection<System.Guid>();
            foreach (var guid in this.SegmentTableZones) {
                tableDefClone.SegmentTableZones.Add(guid);
            }

            tableDefClone.Columns = new System.Collections.ObjectModel.ObservableCollection<ColumnDef>();
            foreach (var col in this.Columns) {
                tableDefClone.Columns.Add(col.Clone());
            }

            return tableDefClone;
        }
        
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class ColumnDef : System.ComponentModel.INotifyPropertyChanged {
        
        private RalviVik.WAFServices.DataContracts.Common.Distance widthField;
        
        private System.Guid guidField;
        
        private string nameField;
        
        private ColumnCellLayoutType layoutTypeField;
        
        private bool neverEmptyField;

        public ColumnDef() {
            this.layoutTypeField = ColumnCellLayoutType.Undefined;
            this.neverEmptyField = false;
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RalviVik.WAFServices.DataContracts.Common.Distance Width {
            get {
                return this.widthField;
            }
            set {
                this.widthField = value;
                this.RaisePropertyChanged("Width");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Guid {
            get {
                return this.guidField;
            }
            set {
                this.guidField = value;
                this.RaisePropertyChanged("Guid");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(ColumnCellLayoutType.Undefined)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ColumnCellLayoutType LayoutType {
            get {
                return this.layoutTypeField;
            }
            set {
                this.layoutTypeField = value;
                this.RaisePropertyChanged("LayoutType");
            }
        }
        
        /// <remarks/>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool NeverEmpty {
            get {
                return this.neverEmptyField;
            }
            set {
                this.neverEmptyField = value;
                this.RaisePropertyChanged("NeverEmpty");
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public ColumnDef Clone() {
            ColumnDef cloneColDef = new ColumnDef();

            cloneColDef.Guid = this.Guid;
            cloneColDef.LayoutType = this.LayoutType;
            cloneColDef.Name = this.Name; 
            cloneColDef.NeverEmpty = this.NeverEmpty;
            cloneColDef.Width = new RalviVik.WAFServices.DataContracts.Common.Distance();

            cloneColDef.Width.Unit = this.Width.Unit;
            cloneColDef.Width.Length = this.Width.Length;

            return cloneColDef;
        }
        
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
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class Anchor : Element {
        
        private string textField;

        /// <remarks/>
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

        public Anchor Clone() {
            Anchor anchor = new Anchor();

            anchor.BoundingBox = TableZone.CloneMeasuredRectangle(this.BoundingBox);
            anchor.DefGuid = this.DefGuid;
            if (this.Definition != null)
                anchor.Definition = (this.Definition as AnchorDef).Clone();
            anchor.Guid = this.Guid;
            anchor.Text = this.Text;

            return anchor;
        }
    }
}
