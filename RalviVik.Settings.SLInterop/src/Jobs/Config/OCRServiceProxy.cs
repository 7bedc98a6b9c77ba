namespace RalviVik.Jobs.Config {
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class AnchorDef : ElementDef {
        
        private ElementSearchStrategy searchStrategyField;
        
        private string searchStringField;
        
        private RecognitionTechnology recognitionTechnologyField;
        
        private System.Guid oCRSettingsGuidField;

        private System.Guid originalAnchorDefGuidField;

        /// <summary>
        /// Clone this instance.
        /// </summary>
        /// <returns></returns>
        public AnchorDef Clone() {
            var copy = new AnchorDef();
            copy.Description = this.Description;
            copy.Guid = this.Guid;
            copy.Name = this.Name;
            copy.OCRSettingsGuid = this.OCRSettingsGuid;
            copy.RecognitionTechnology = this.RecognitionTechnology;
            if ( this.SearchStrategy != null ) {
                copy.SearchStrategy = AnchorDef.CloneElementSearchStrategy( this.SearchStrategy );
            }
            copy.SearchString = this.SearchString;

            copy.OriginalAnchorDefGuid = this.OriginalAnchorDefGuid;

            return copy;
        }

        /// <summary>
        /// Gets a value indicating whether and instance is persisted or transient. A transient instance is a clone of an
        /// existing configured instance.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is transient; otherwise, <c>false</c>.
        /// </value>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IsTransient {
            get {
                return this.OriginalAnchorDefGuid != System.Guid.Empty;
            }
        }

        /// <summary>
        /// Clone an instance of the ElementSearchStrategy type.
        /// </summary>
        /// <param name="orig">The instance to clone.</param>
        /// <returns></returns>
        public static ElementSearchStrategy CloneElementSearchStrategy( ElementSearchStrategy orig ) {
            ElementSearchStrategy copy = null;
            if ( orig is SearchOnPage ) {
                copy = AnchorDef.CloneSearchOnPage( orig as SearchOnPage );
            }
            else if ( orig is SearchInDocument ) {
                copy = AnchorDef.CloneSearchInDocument( orig as SearchInDocument );
            }
            return copy;
        }

        /// <summary>
        /// Clones the instance of type SearchOnPage.
        /// </summary>
        /// <param name="orig">The instance to clone.</param>
        /// <returns></returns>
        public static SearchOnPage CloneSearchOnPage( SearchOnPage orig ) {
            return new SearchOnPage {
                Direction = orig.Direction,
                OccurrenceIndex = orig.OccurrenceIndex,
                OccurrenceIndexSpecified = orig.OccurrenceIndexSpecified,
                PageNumber = orig.PageNumber
            };
        }

        /// <summary>
        /// Clones the instance of type SearchInDocument.
        /// </summary>
        /// <param name="orig">The instance to clone.</param>
        /// <returns></returns>
        public static SearchInDocument CloneSearchInDocument( SearchInDocument orig ) {
            return new SearchInDocument {
                Direction = orig.Direction,
                OccurrenceIndex = orig.OccurrenceIndex,
                OccurrenceIndexSpecified = orig.OccurrenceIndexSpecified
            };
        }

        /// <remarks/>
        public AnchorDef() {
            this.recognitionTechnologyField = RecognitionTechnology.Native;
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public ElementSearchStrategy SearchStrategy {
            get {
                return this.searchStrategyField;
            }
            set {
                this.searchStrategyField = value;
                this.RaisePropertyChanged("SearchStrategy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string SearchString {
            get {
                return this.searchStringField;
            }
            set {
                this.searchStringField = value;
                this.RaisePropertyChanged("SearchString");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(RecognitionTechnology.Native)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RecognitionTechnology RecognitionTechnology {
            get {
                return this.recognitionTechnologyField;
            }
            set {
                this.recognitionTechnologyField = value;
                this.RaisePropertyChanged("RecognitionTechnology");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OCRSettingsGuid {
            get {
                return this.oCRSettingsGuidField;
            }
            set {
                this.oCRSettingsGuidField = value;
                this.RaisePropertyChanged("OCRSettingsGuid");
            }
        }

        /// <summary>
        /// Gets or sets the GUID of the configured anchor definition from which this instance is cloned.
        /// </summary>
        /// <value>
        /// The original anchor def GUID.
        /// </value>
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OriginalAnchorDefGuid {
            get {
                return this.originalAnchorDefGuidField;
            }
            set {
                this.originalAnchorDefGuidField = value;
                this.RaisePropertyChanged("OriginalAnchorDefGuid");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ListZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ItemZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ColumnZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaElementDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ListZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaGroupDef))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ItemZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TableZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(SourceZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BarcodeZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(SourceZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaGroupDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ColumnZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BarcodeZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaElementDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaZoneDef))]
    public abstract class ZoneDef : ElementDef {
        
        private SearchOnPage searchStrategyField;
        
        private RecognitionTechnology recognitionTechnologyField;
        
        private System.Guid oCRSettingsGuidField;
        
        /// <remarks/>
        public ZoneDef() {
            this.recognitionTechnologyField = RecognitionTechnology.Native;
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SearchOnPage SearchStrategy {
            get {
                return this.searchStrategyField;
            }
            set {
                this.searchStrategyField = value;
                this.RaisePropertyChanged("SearchStrategy");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(RecognitionTechnology.Native)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RecognitionTechnology RecognitionTechnology {
            get {
                return this.recognitionTechnologyField;
            }
            set {
                this.recognitionTechnologyField = value;
                this.RaisePropertyChanged("RecognitionTechnology");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid OCRSettingsGuid {
            get {
                return this.oCRSettingsGuidField;
            }
            set {
                this.oCRSettingsGuidField = value;
                this.RaisePropertyChanged("OCRSettingsGuid");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ListZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(TableZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ColumnZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaElementDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(BarcodeZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ListZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(MetaGroupDef))]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaElementDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaZoneDef))]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ItemZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(MetaGroupDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ItemZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ColumnZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(BarcodeZoneDef))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(TableZoneDef))]
    public abstract class SourceZoneDef : ZoneDef {
        
        private System.Guid anchorDefGuidField;
        
        private AnchorType anchorTypeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AnchorDefGuid {
            get {
                return this.anchorDefGuidField;
            }
            set {
                this.anchorDefGuidField = value;
                this.RaisePropertyChanged("AnchorDefGuid");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AnchorType AnchorType {
            get {
                return this.anchorTypeField;
            }
            set {
                this.anchorTypeField = value;
                this.RaisePropertyChanged("AnchorType");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class TableZoneDef : SourceZoneDef {
        
        private System.Collections.ObjectModel.ObservableCollection<ColumnZoneDef> columnZoneDefsField;
        
        private System.Guid tableDefGuidField;
        
        private System.Guid endAnchorDefGuidField;
        
        private AnchorType endAnchorTypeField;
        
        /// <summary>
        /// Clone this instance.
        /// </summary>
        /// <returns>A clone of this instance.</returns>
        public TableZoneDef Clone() {
            var copy = new TableZoneDef();
            copy.Guid = this.Guid;
            copy.Name = this.Name;
            copy.TableDefGuid = this.TableDefGuid;
            copy.AnchorDefGuid = this.AnchorDefGuid;
            copy.AnchorType = this.AnchorType;
            copy.ColumnZoneDefs = new System.Collections.ObjectModel.ObservableCollection<ColumnZoneDef>();
            if ( this.ColumnZoneDefs != null ) {
                foreach ( var elem in this.ColumnZoneDefs ) {
                    copy.ColumnZoneDefs.Add( elem.Clone() );
                }
            }
            copy.Description = this.Description;
            copy.EndAnchorDefGuid = this.EndAnchorDefGuid;
            copy.EndAnchorType = this.EndAnchorType;
            copy.OCRSettingsGuid = this.OCRSettingsGuid;
            copy.RecognitionTechnology = this.RecognitionTechnology;
            if ( this.SearchStrategy != null ) {
                copy.SearchStrategy = AnchorDef.CloneSearchOnPage(this.SearchStrategy);
            }
            return copy;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<ColumnZoneDef> ColumnZoneDefs {
            get {
                return this.columnZoneDefsField;
            }
            set {
                this.columnZoneDefsField = value;
                this.RaisePropertyChanged("ColumnZoneDefs");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid TableDefGuid {
            get {
                return this.tableDefGuidField;
            }
            set {
                this.tableDefGuidField = value;
                this.RaisePropertyChanged("TableDefGuid");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid EndAnchorDefGuid {
            get {
                return this.endAnchorDefGuidField;
            }
            set {
                this.endAnchorDefGuidField = value;
                this.RaisePropertyChanged("EndAnchorDefGuid");
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AnchorType EndAnchorType {
            get {
                return this.endAnchorTypeField;
            }
            set {
                this.endAnchorTypeField = value;
                this.RaisePropertyChanged("EndAnchorType");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=true)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public class ColumnZoneDef : SourceZoneDef {
        
        private System.Guid columnDefGuidField;
        
        /// <summary>
        /// Clone this instance.
        /// </summary>
        /// <returns>A clone of this instance.</returns>
        public ColumnZoneDef Clone() {
            var copy = new ColumnZoneDef();
            copy.AnchorDefGuid = this.AnchorDefGuid;
            copy.AnchorType = this.AnchorType;
            copy.ColumnDefGuid = this.ColumnDefGuid;
            copy.Description = this.Description;
            copy.Guid = this.Guid;
            copy.Name = this.Name;
            copy.OCRSettingsGuid = this.OCRSettingsGuid;
            copy.RecognitionTechnology = this.RecognitionTechnology;
            if ( this.SearchStrategy != null ) {
                copy.SearchStrategy = AnchorDef.CloneSearchOnPage(this.SearchStrategy);
            }
            return copy;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid ColumnDefGuid {
            get {
                return this.columnDefGuidField;
            }
            set {
                this.columnDefGuidField = value;
                this.RaisePropertyChanged("ColumnDefGuid");
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef")]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processdef", IsNullable=false)]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class PrinterConfiguration : RalviVik.WAFServices.DataContracts.IDWHeaderSetting<PrinterConfigurationHeader>, RalviVik.WAFServices.DataContracts.IDWQuerySetting, System.ComponentModel.INotifyPropertyChanged {
        
        private PrinterConfigurationHeader headerField;
        
        private RecognizePrinterProcessDef recognizeProcessField;
        
        private SeparatePrinterProcessDef separateProcessField;
        
        private PrinterProcessDef businessProcessField;

        private bool sampleDocUploaded = false;

        private bool sampleDocUploading = false;

        /// <summary>
        /// Gets a value indicating whether this instance has the sample document in upload progress.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is sample document uploading; otherwise, <c>false</c>.
        /// </value>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SampleDocumentUploading
        {
            get { return this.sampleDocUploading; }
            set { this.sampleDocUploading = value; }
        }

        /// <summary>
        /// The sample document is uploaded.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SampleDocumentUploaded
        {
            get { return this.sampleDocUploaded; }
            set { this.sampleDocUploaded = value; }
        }

        /// <summary>
        /// Gets an enumerator for all processes listed in this configuration.
        /// </summary>
        /// <returns>
        /// An enumerator for all processes. May be empty.
        /// </returns>
        public IEnumerable<PCProcessDef> GetProcesses() {
            if (null != this.BusinessProcess) {
                yield return this.BusinessProcess;
            }
            if ( null != this.RecognizeProcess ) {
                yield return this.RecognizeProcess;
            }
            if ( null != this.SeparateProcess ) {
                yield return this.SeparateProcess;
            }
        }

        /// <summary>
        /// Updates existing processes from passed processes.
        /// </summary>
        /// <param name="newProcesses">An enumerator of new updated processes.</param>
        public void UpdateProcesses( IEnumerable<PCProcessDef> newProcesses ) {
            foreach ( var process in newProcesses ) {
                if ( process.GetType() == typeof( PrinterProcessDef ) ) {
                    this.BusinessProcess = (PrinterProcessDef)process;
                }
                else if ( process.GetType() == typeof( RecognizePrinterProcessDef ) ) {
                    this.RecognizeProcess = (RecognizePrinterProcessDef)process;
                }
                else if ( process.GetType() == typeof( SeparatePrinterProcessDef ) ) {
                    this.SeparateProcess = (SeparatePrinterProcessDef)process;
                }
                else {
                    throw new NotSupportedException( string.Format( "{0} type is not supported in printer configuration!", process.GetType() ) );
                }
            }
        }

        /// <summary>
        /// Gets the number of pages in the sample document.
        /// </summary>
        /// <returns>
        /// The number of pages in the sample document.
        /// </returns>
        public int GetPageCount() {
            int count = 0;
            var doc = this.GetSampleDocument();
            if ( doc != null ) {
                count = doc.MetaData.PageCount;
            }
            return count;
        }

        /// <summary>
        /// Sets the sample document and adapts the processes accordingly.
        /// </summary>
        /// <param name="sampleDocument">The new sample document.</param>
        /// <param name="pageSizes">The sizes of all the pages in the sample document.</param>
        public void SetAndAdaptToNewSampleDocument( RalviVik.WAFServices.DataContracts.Common.EmbeddedFile sampleDocument, List<Size> pageSizes ) {
            if ( this.BusinessProcess != null ) {
                this.BusinessProcess.SetAndAdaptToNewSampleDocument( sampleDocument, pageSizes );
            }
            if ( this.RecognizeProcess != null ) {
                this.RecognizeProcess.AdaptToNewSampleDocument( sampleDocument, pageSizes );
            }
            if ( this.SeparateProcess != null ) {
                this.SeparateProcess.AdaptToNewSampleDocument( sampleDocument, pageSizes );
            }
        }

        /// <summary>
        /// Gets the sample document.
        /// </summary>
        /// <returns>
        /// The sample document.
        /// </returns>
        public RalviVik.WAFServices.DataContracts.Common.EmbeddedFile GetSampleDocument() {
            var doc = (RalviVik.WAFServices.DataContracts.Common.EmbeddedFile)null;
            if ( this.BusinessProcess != null && this.BusinessProcess.RecognizeActConfig != null ) {
                doc = this.BusinessProcess.RecognizeActConfig.Body.SampleDocument;
            }
            return doc;
        }

        /// <summary>
        /// Sets the configuration thumbnail image.
        /// </summary>
        /// <param name="thumbnail">The thumbnail image.</param>
        public void SetThumbnail( RalviVik.WAFServices.DataContracts.Common.DWImage thumbnail ) {
            this.Header.Thumbnail = thumbnail;
        }

        /// <summary>
        /// get the first available face sample of the recognize activity act.
        /// </summary>
        /// <param name="faceIndex">Index of the face.</param>
        /// <returns>
        /// A face sample instance; null if no face sample is available
        /// </returns>
        public FaceSample GetFaceSample(int faceIndex) {
            var ret = (FaceSample)null;
            if ( faceIndex < 0 ) {
                return ret;
            }
            if ( this.BusinessProcess != null && this.BusinessProcess.RecognizeActConfig != null && this.BusinessProcess.RecognizeActConfig.Body.FaceSamples.Count > faceIndex ) {
                ret = this.BusinessProcess.RecognizeActConfig.Body.FaceSamples[faceIndex];
            }
            return ret;
        }


        /// <summary>
        /// sets the faceIndex-nth faceSample image of the recognize activity; 
        /// generates a new face sample, if no sample eists at the moment; 
        /// but, even there already exists one, we do not extract the image out of it,
        /// instead we construct a new one. And, because of that, we have to pass the
        /// resolution in addition.
        /// </summary>
        /// <param name="faceIndex">Index of the face.</param>
        /// <param name="image">The image to set.</param>
        /// <param name="resolutionDpi">The (original) resolution of the image.</param>
        public void SetFaceSampleImage(int faceIndex, RalviVik.WAFServices.DataContracts.Common.MeasuredImageBase image, uint resolutionDpi) {
            if (this.BusinessProcess != null && this.BusinessProcess.RecognizeActConfig != null)
            {
                BusinessProcess.RecognizeActConfig.SetFaceSampleImage(faceIndex, image, resolutionDpi);
            }
        }

        /// <summary>
        /// Determines whether this instance is suited to fulfill the specified query.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <returns>
        /// <c>true</c> if this instance is suited to fulfill the specified query; otherwise, <c>false</c>.
        /// </returns>
        public bool IsSuitedToQuery( RalviVik.WAFServices.DataContracts.IDWQuery query ) {
            return this.Header.IsSuitedToQuery( query );
        }

        /// <summary>
        /// Returns a <see cref="System.String"/> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String"/> that represents this instance.
        /// </returns>
        public override string ToString() {
            return String.Format( "Printer configuration \n    Header:\n        {0}", this.Header );
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PrinterConfigurationHeader Header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
                this.RaisePropertyChanged("Header");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RecognizePrinterProcessDef RecognizeProcess {
            get {
                return this.recognizeProcessField;
            }
            set {
                this.recognizeProcessField = value;
                this.RaisePropertyChanged("RecognizeProcess");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public SeparatePrinterProcessDef SeparateProcess {
            get {
                return this.separateProcessField;
            }
            set {
                this.separateProcessField = value;
                this.RaisePropertyChanged("SeparateProcess");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PrinterProcessDef BusinessProcess {
            get {
                return this.businessProcessField;
            }
            set {
                this.businessProcessField = value;
                this.RaisePropertyChanged("BusinessProcess");
            }
        }

        #region INotifyPropertyChanged Members
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
