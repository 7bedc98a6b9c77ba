namespace RalviVik.WAFServices.DataContracts.ConnectToMFP {
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    public enum Brightness {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AUTO,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LEVEL_1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LEVEL_2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LEVEL_3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LEVEL_4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LEVEL_5,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    public enum Chromaticity {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        COLOR,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        BLACK_AND_WHITE,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    public enum InputOrientation {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PORTRAIT,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LANDSCAPE,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    public enum InputSize {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AUTO,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        A4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        A3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LETTER,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LEGAL,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    public enum MFPAuthenticationType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PUBLIC,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PROTECTED,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SOFTPROTECTED,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    public enum MFPWorkflowType {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORE_SIMPLE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORE_WIZARD,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        STORE_TREE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SEARCH_SIMPLE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SEARCH_WIZARD,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SEARCH_TREE,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SEARCH_TASK_LIST,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    public enum OutputOrientation {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PORTRAIT,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LANDSCAPE,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    public enum OutputSize {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AUTO,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        A4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        A3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LETTER,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LEGAL,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    public enum Resolution {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DPI_200,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DPI_300,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DPI_400,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DPI_600,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    public enum SimplexDuplex {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SIMPLEX,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DUPLEX,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/connecttomfp")]
    public enum StoreTarget {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FILE_CABINET,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        WEB_BASKET,
    }
}
