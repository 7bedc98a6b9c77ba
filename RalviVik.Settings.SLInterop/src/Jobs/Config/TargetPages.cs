namespace RalviVik.Jobs.Config
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("XMLSchemaImporter", "0.5.5043.34144")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig", IsNullable=false)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflow/processconfig")]
    public enum TargetPages
    {
        [System.Runtime.Serialization.EnumMemberAttribute()]
        PageWithNumber,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        FirstPage,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllPages,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllPagesExceptFirst,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        EvenPages,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        OddPages,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        OddPagesExceptFirst,

        [System.Runtime.Serialization.EnumMemberAttribute()]
        LastPage,
        // Members the Printer Configurator (004) names.
        All = AllPages,
        AllExceptFirst = AllPagesExceptFirst,
        Even = EvenPages,
        First = FirstPage,
        FirstOnly = FirstPage,
        Last = LastPage,
        Odd = OddPages,
        OddSecond = OddPagesExceptFirst,
        SpecifiedPage = PageWithNumber,
        FirstAndOthers = AllPages,
        OddAndEvenPages = AllPages,
        OthersOnly = AllPagesExceptFirst,
        FollowingPages = AllPagesExceptFirst,
    }
}
