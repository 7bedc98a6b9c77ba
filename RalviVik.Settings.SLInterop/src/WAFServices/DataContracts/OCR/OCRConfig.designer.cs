using RalviVik.OCR.Providers;
#pragma warning disable 1591

namespace RalviVik.WAFServices.DataContracts.OCR {
    using System;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    using System.IO;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/configuration")]
	[System.Xml.Serialization.XmlRootAttribute("OCR", Namespace="http://dev.ralvivik.com/settings/ocr/configuration", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/configuration")]
    public class OCRConfig : IDWHeaderSetting<OCRConfigHeader>, IDWQuerySetting, System.ComponentModel.INotifyPropertyChanged {
        
        private OCRConfigHeader headerField;
        
        private Settings bodyField;


        /// <summary>
        /// Checks if a configuration is suited for a query
        /// </summary>
        /// <param name="query">The query to be checked</param>
        /// <returns>True if it is suited for the given query</returns>
        public bool IsSuitedToQuery(IDWQuery query)
        {
            return this.Header.IsSuitedToQuery(query);            
        }


        private static System.Xml.Serialization.XmlSerializer serializerOCR = new System.Xml.Serialization.XmlSerializer(typeof(OCRConfig));

        /// <summary>
        /// Default config
        /// </summary>
        public static OCRConfig Default
        {
            get { return GetOCRSettingsForCulture(CultureInfo.CurrentCulture); }
        }


        /// <summary>
        ///     Loads default OCR config for given culture.
        /// </summary>
        public static OCRConfig GetOCRSettingsForCulture(CultureInfo culture)
        {
            OCRConfig defaultSettings = null;
            Assembly asm = Assembly.GetExecutingAssembly();
            
            using(Stream serializerOCRStream = asm.GetManifestResourceStream("RalviVik.Settings.SLInterop.OCR.NuanceDefault.settings"))
            {
                defaultSettings = serializerOCR.Deserialize(serializerOCRStream) as OCRConfig;
            }

            // Set GUID
            defaultSettings.Header.Guid = Guid.NewGuid();
            // Set Name
            defaultSettings.Header.Name = "Default OCR Settings";
            // Set Language to user culture
            ObservableCollection<Language> languageSettings = new ObservableCollection<Language>();

            try
            {
                // check if current locale suits the OCR engine
                if (LanguageProvider.IsAutomaticDetectionAllowed(culture))
                    languageSettings.Add(new Language
                    {
                        languageID =
                            LanguageProvider.GetLanguageIdFromCulture(LanguageProvider.cultureTwoLetterIsoNameAUTO),
                        name = LanguageProvider.GetResourceKeyFromCulture(LanguageProvider.cultureTwoLetterIsoNameAUTO)
                    });

                languageSettings.Add(new Language
                {
                    languageID =LanguageProvider.GetLanguageIdFromCulture(culture),
                    name = LanguageProvider.GetResourceKeyFromCulture(culture)
                });

                if (LanguageProvider.GetCultureIdentifier(culture) != LanguageProvider.cultureTwoLetterIsoNameEnglish)
                    languageSettings.Add(new Language
                    {
                        languageID =
                            LanguageProvider.GetLanguageIdFromCulture(LanguageProvider.cultureTwoLetterIsoNameEnglish),
                        name =
                            LanguageProvider.GetResourceKeyFromCulture(LanguageProvider.cultureTwoLetterIsoNameEnglish)
                    });
            }
            catch (NotSupportedException)
            {
                // add default english
                languageSettings.Add(new Language
                {
                    languageID =
                        LanguageProvider.GetLanguageIdFromCulture(LanguageProvider.cultureTwoLetterIsoNameEnglish),
                    name = LanguageProvider.GetResourceKeyFromCulture(LanguageProvider.cultureTwoLetterIsoNameEnglish)
                });
            }

            defaultSettings.Body.GeneralSettings.Languages = languageSettings;
            
            return defaultSettings;
        }

        /// <summary>
        /// Displays information about the config
        /// </summary>
        /// <returns>Displays information about the config</returns>
        public override string ToString()
        {
            return string.Format("OCR Configuration \n    Header:\n        {0}", this.Header);
        }

        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public OCRConfigHeader Header {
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
        public Settings Body {
            get {
                return this.bodyField;
            }
            set {
                this.bodyField = value;
                this.RaisePropertyChanged("Body");
            }
        }


        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null))
            {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/configuration")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/configuration", IsNullable=true)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/ocr/configuration")]
    public class OCRConfigHeader : RalviVik.WAFServices.DataContracts.Common.SettingsHeader {
        
        private string descriptionField;
        
        private System.Guid providerGuidField;
        
        private string providerNameField;
        
        private System.Guid organizationGuidField;
        
        private System.DateTime lastModifiedField;

        /// <summary>
        /// Initializes a new instance of the <see cref="OCRConfigHeader"/> class.
        /// </summary>
        public OCRConfigHeader()
        {
            this.lastModifiedField = new System.DateTime(633663648000000000);
        }

        /// <summary>
        /// Checks if the OCRConfigHeader is suited to this query
        /// </summary>
        /// <param name="query">The query to be checked</param>
        /// <returns>Boolean indicating if the query is suited</returns>
        public override bool IsSuitedToQuery(IDWQuery query)
        {
            bool result = base.IsSuitedToQuery(query);

            if (!(query is OCRQuery))
                return result;

            OCRQuery ocrQuery = ((OCRQuery) query);

            result &= ocrQuery.Provider.HasValue ? ocrQuery.Provider.Value == this.ProviderGuid : true;
            
            return result;
        }

        /// <summary>
        /// Defines how the header is displayed
        /// </summary>
        /// <returns>The string representaion of the header</returns>
        public override string ToString()
        {
            return string.Format("OCR " + base.ToString());
        }
        
        /// <remarks/>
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
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.Guid ProviderGuid {
            get {
                return this.providerGuidField;
            }
            set {
                this.providerGuidField = value;
                this.RaisePropertyChanged("ProviderGuid");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ProviderName {
            get {
                return this.providerNameField;
            }
            set {
                this.providerNameField = value;
                this.RaisePropertyChanged("ProviderName");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.Guid OrganizationGuid {
            get {
                return this.organizationGuidField;
            }
            set {
                this.organizationGuidField = value;
                this.RaisePropertyChanged("OrganizationGuid");
            }
        }
        
        /// <remarks/>
        [System.Runtime.Serialization.DataMemberAttribute()]
        [System.ComponentModel.DefaultValueAttribute(typeof(System.DateTime), "2009-01-01T00:00:00")]
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public System.DateTime LastModified {
            get {
                return this.lastModifiedField;
            }
            set {
                this.lastModifiedField = value;
                this.RaisePropertyChanged("LastModified");
            }
        }
    }
}

#pragma warning restore 1591
