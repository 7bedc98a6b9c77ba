namespace RalviVik.WAFServices.DataContracts.DWRequestLite {

    #region DWRequestDateOperator

    /// <summary>
    /// Definition of RalviVik DWRequest Date Operator
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflows/dwrequestlite")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflows/dwrequestlite", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/workflows/dwrequestlite")]
    public enum DWRequestDateOperator {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Range = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Past = 2,
    }
    #endregion DWRequestDateOperator

    #region DWRequestRoleType

    /// <summary>
    /// Definition of RalviVik DWRequest Role Type
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflows/dwrequestlite")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflows/dwrequestlite", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/workflows/dwrequestlite")]
    public enum DWRequestRoleType {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        User = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Role = 1,
    }
    #endregion DWRequestRoleType

    #region DWRequestScheduleType

    /// <summary>
    /// Definition of RalviVik DWRequest Schedule Type
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflows/dwrequestlite")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflows/dwrequestlite", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/workflows/dwrequestlite")]
    public enum DWRequestScheduleType {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RunImmediately = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RunAtDateTime = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecurringDay = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        RecurringMonth = 4,
    }
    #endregion DWRequestScheduleType

    #region DWRequestScheduleWeek

    /// <summary>
    /// Definition of RalviVik DWRequest Schedule Week
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflows/dwrequestlite")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflows/dwrequestlite", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/workflows/dwrequestlite")]
    public enum DWRequestScheduleWeek {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        First = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Second = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Third = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Fourth = 3,
    }
    #endregion DWRequestScheduleWeek

    #region DWRequestScheduleWeekDay

    /// <summary>
    /// Definition of RalviVik DWRequest Schedule Week Day
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflows/dwrequestlite")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflows/dwrequestlite", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/workflows/dwrequestlite")]
    public enum DWRequestScheduleWeekDay {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Monday = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Tuesday = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Wednesday = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Thursday = 3,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Friday = 4,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Saturday = 5,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Sunday = 6,
    }
    #endregion DWRequestScheduleWeekDay

    #region DWRequestPastValueType

    /// <summary>
    /// Definition of RalviVik DWRequest Past Value Type
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflows/dwrequestlite")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflows/dwrequestlite", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/workflows/dwrequestlite")]
    public enum DWRequestPastValueType {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Unknown = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Days = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Months = 2,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Years = 3,
    }
    #endregion DWRequestPastValueType

    #region DWRequestDocumentFormat

    /// <summary>
    /// Definition of RalviVik DWRequest Document Format
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1814:PreferJaggedArraysOverMultidimensional", Justification = "Prohibited type")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflows/dwrequestlite")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflows/dwrequestlite", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace = "http://dev.ralvivik.com/settings/workflows/dwrequestlite")]
    public enum DWRequestDocumentFormat {

        [System.Runtime.Serialization.EnumMemberAttribute()]
        Original = 0,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConvertToPdf = 1,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        ConvertToPdfWithoutAnnotations = 2,
    }
    #endregion DWRequestDocumentFormat
}
