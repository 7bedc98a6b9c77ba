/*
 * Declares the enums that the settings service exchanges as WCF data contracts. The
 * DataContractSerializer writes each value by the name of an EnumMember-marked member, so renaming
 * a member changes the wire form, and changing only its number changes what casts and stored
 * integers mean. Flags enums are meant to be combined bitwise into one value. Plain enums hold
 * exactly one choice. The data-contract namespace set on each enum decides its XML namespace and
 * does not have to match its CLR namespace.
 */
namespace RalviVik.WAFServices.DataContracts.Organization {
    using System.Runtime.Serialization;

    /// <summary>
    /// Numbering starts at 1 with no zero member and no Flags attribute, so an unassigned field
    /// holds 0, which matches no member, and the serializer throws when it writes it. ColumnType,
    /// LicenseExpirationType, MFPManifacturerType and RuntimeWorkflowState have the same trait.
    /// This enum shares its contract namespace with StampType.
    /// </summary>
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/stamp")]
    public enum AutoSaveStampTypes {
        [EnumMemberAttribute()]
        AfterSet = 1,
        [EnumMemberAttribute()]
        AfterTime = 2,
        [EnumMemberAttribute()]
        ByUser = 3,
    }
}

namespace RalviVik.WAFServices.DataContracts.Organization {
    using System.Runtime.Serialization;

    /// <summary>
    /// The values 1, 2 and 4 look like bits, but there is no Flags attribute. A value such as 3 or
    /// 6 therefore matches no member and cannot be serialized.
    /// </summary>
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/organization")]
    public enum ColumnType {
        [EnumMemberAttribute()]
        Text = 1,
        [EnumMemberAttribute()]
        Numeric = 2,
        [EnumMemberAttribute()]
        Date = 4,
    }
}

namespace RalviVik.WAFServices.DataContracts.Organization.Licenses {
    using System.Runtime.Serialization;
    
   
    /// <summary>
    /// An EnumMember with no Value serializes the field name as written, underscores included.
    /// Renaming a member here breaks peers that still send the old name.
    /// </summary>
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/license")]
    public enum LicenseExpirationType {
        
        [EnumMemberAttribute()]
        Demo = 1,
        
        [EnumMemberAttribute()]
        Limited_WithWarrning = 2,
        
        [EnumMemberAttribute()]
        Limited_NoWarrning = 3,
        
        [EnumMemberAttribute()]
        Unlimited = 4,
    }
}

namespace RalviVik.WAFServices.DataContracts.Organization {
    using System.Runtime.Serialization;

    
    /// <summary>
    /// Text is 0, so a HasFlag(StampType.Text) test is true for every value, Bitmap included. To
    /// find Text, compare the whole value for equality, or check that the Bitmap bit is clear.
    /// </summary>
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/stamp")]
    [System.FlagsAttribute()]
    public enum StampType {
        
        [EnumMemberAttribute()]
        Text = 0,
        
        [EnumMemberAttribute()]
        Bitmap = 1,
    }
}

namespace RalviVik.WAFServices.DataContracts.SelectLists {
    using System.Runtime.Serialization;

    
    /// <summary>
    /// No Namespace is given, so this contract takes the default data-contract namespace built from
    /// its CLR namespace, unlike the explicit settings namespaces used by the other enums.
    /// </summary>
    [DataContractAttribute()]
    public enum SelectListTypes {

        [EnumMemberAttribute()]
        DWSetting = 0,
        
        [EnumMemberAttribute()]
        External = 1,
        
        [EnumMemberAttribute()]
        Fixed = 2,
    }
}

namespace RalviVik.WAFServices.DataContracts.Servers {
    using System.Runtime.Serialization;

    
    /// <summary>
    /// Each member is its own bit, so one value can list several server roles. For example, Content
    /// | Workflow is 2 + 4 = 6, and all nine roles together add up to 511.
    /// </summary>
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/system")]
    [System.FlagsAttribute()]
    public enum ServerTypes {
        
        [EnumMemberAttribute()]
        Authentication = 1,
        
        [EnumMemberAttribute()]
        Content = 2,
        
        [EnumMemberAttribute()]
        Workflow = 4,
        
        [EnumMemberAttribute()]
        SAPHttp = 8,
        
        [EnumMemberAttribute()]
        Imaging = 16,
        
        [EnumMemberAttribute()]
        Notification = 32,
        
        [EnumMemberAttribute()]
        Thumbnail = 64,
        
        [EnumMemberAttribute()]
        BusinessProcessWorkflow = 128,
        
        [EnumMemberAttribute()]
        EMailArchiving = 256,
    }
}

namespace RalviVik.WAFServices.DataContracts.SettingsService {
    using System.Runtime.Serialization;

    
    /// <summary>
    /// The underlying type is long. It currently holds one flag, bit value 1.
    /// </summary>
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/")]
    [System.FlagsAttribute()]
    public enum RensaRex : long {
        [EnumMemberAttribute()]
        SmartConnect = 1,
    }
}

namespace RalviVik.WAFServices.DataContracts.SystemSettings {
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// ODBC is 5, which is MySQL (1) | ORACLE (4). So MySQL | ORACLE equals ODBC, and
    /// HasFlag(MySQL) or HasFlag(ORACLE) is true for an ODBC value. Test for ODBC with equality.
    /// </summary>
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/system")]
    [System.FlagsAttribute()]
    public enum DatabaseConnectionTypes {
        
        [EnumMemberAttribute()]
        MySQL = 1,
        
        [EnumMemberAttribute()]
        MSSQL = 2,
        
        [EnumMemberAttribute()]
        ORACLE = 4,
        
        [EnumMemberAttribute()]
        ODBC = 5,
    }
}

namespace RalviVik.WAFServices.DataContracts.SystemSettings {
    using System.Runtime.Serialization;

    
    /// <summary>
    /// Usages combine as bits on a long. For example, IndexEntries | Logging is 3, and SelectLists
    /// | Thumbnails is 40. Unknown (0) has no EnumMember, so it is not a named member of the
    /// contract and only stands for "no bit set" in code.
    /// </summary>
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/system")]
    [System.FlagsAttribute()]
    public enum DatabaseConnectionUsage : long {
        
        Unknown = 0,
        
        [EnumMemberAttribute()]
        IndexEntries = 1,
        
        [EnumMemberAttribute()]
        Logging = 2,
        
        [EnumMemberAttribute()]
        AUTOINDEX = 4,
        
        [EnumMemberAttribute()]
        SelectLists = 8,
        
        [EnumMemberAttribute()]
        WebBaskets = 16,
        
        [EnumMemberAttribute()]
        Thumbnails = 32,
        
        [EnumMemberAttribute()]
        Notifications = 64,
    }
}

namespace RalviVik.WAFServices.DataContracts.SystemSettings {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/system")]
    [System.FlagsAttribute()]
    public enum StorageLocationType : long {
        
        [EnumMemberAttribute()]
        FileSystem = 1,
        
        [EnumMemberAttribute()]
        Other = 2,
    }
}

namespace RalviVik.WAFServices.DataContracts.SystemSettings {
    using System.Runtime.Serialization;

    
    /// <summary>
    /// Follows the same pattern as DatabaseConnectionUsage, with an unmarked Unknown of 0 and
    /// single-bit members, but its underlying type is int. For example, FileCabinets | WebBaskets
    /// is 9.
    /// </summary>
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/system")]
    [System.FlagsAttribute()]
    public enum StorageLocationUsage {
        
        Unknown = 0,
        
        [EnumMemberAttribute()]
        FileCabinets = 1,
        
        [EnumMemberAttribute()]
        Logging = 2,
        
        [EnumMemberAttribute()]
        REQUESTContainer = 4,
        
        [EnumMemberAttribute()]
        WebBaskets = 8,
        
        [EnumMemberAttribute()]
        FileConnections = 16,
        
        [EnumMemberAttribute()]
        WorkflowManager = 32,
    }
}

namespace RalviVik.WAFServices.DataContracts.UserManagement {
    using System.Runtime.Serialization;

    
    /// <summary>
    /// Flags with two bits: a value of 3 carries both DefaultOrganization and Standard.
    /// </summary>
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/usermanagement")]
    [System.FlagsAttribute()]
    public enum GeneralProfileTypes {
        
        [EnumMemberAttribute()]
        DefaultOrganization = 1,
        
        [EnumMemberAttribute()]
        Standard = 2,
    }
}

namespace RalviVik.WAFServices.DataContracts.UserManagement {
    using System.Runtime.Serialization;

    
    /// <summary>
    /// Flags with two bits: a value of 3 marks a group as both Standard and Public.
    /// </summary>
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/usermanagement")]
    [System.FlagsAttribute()]
    public enum GroupTypes {
        
        [EnumMemberAttribute()]
        Standard = 1,
        
        [EnumMemberAttribute()]
        Public = 2,
    }
}

namespace RalviVik.WAFServices.DataContracts.UserManagement {
    using System.Runtime.Serialization;

    
    /// <summary>
    /// Roles combine as bits. For example, Standard | Administrator is 5, and a value holding all
    /// four roles is 15.
    /// </summary>
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/usermanagement")]
    [System.FlagsAttribute()]
    public enum RoleTypes {
        
        [EnumMemberAttribute()]
        Standard = 1,
        
        [EnumMemberAttribute()]
        Default = 2,
        
        [EnumMemberAttribute()]
        Administrator = 4,
        
        // The role the Printer Configurator (004) grants advanced configuration users.
        [EnumMemberAttribute()]
        AdvancedConfigUserHeader = 8,
    }
}

namespace RalviVik.WAFServices.DataContracts.Web {
    using System.Runtime.Serialization;


    /// <summary>
    /// A plain choice list: one manufacturer per value, with numbers 1 to 4 and no zero member.
    /// </summary>
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/web")]
    public enum MFPManifacturerType {
        
        [EnumMemberAttribute()]
        Xerox = 1,
        
        [EnumMemberAttribute()]
        Sharp = 2,
        
        [EnumMemberAttribute()]
        Toshiba = 3,
        
        [EnumMemberAttribute()]
        OKI = 4,
    }
}

namespace RalviVik.WAFServices.DataContracts.Web {
    using System.Runtime.Serialization;

    
    /// <summary>
    /// Modules combine as bits. For example, SettingsService | Platform is 6, and all five modules
    /// together are 31.
    /// </summary>
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/web")]
    [System.FlagsAttribute()]
    public enum WebConnectionModules {
        
        [EnumMemberAttribute()]
        WebClientSettings = 1,
        
        [EnumMemberAttribute()]
        SettingsService = 2,
        
        [EnumMemberAttribute()]
        Platform = 4,
        
        [EnumMemberAttribute()]
        JobServer = 8,
        
        [EnumMemberAttribute()]
        WebClient = 16,
    }
}

namespace RalviVik.WAFServices.DataContracts.WorkflowService {
    using System.Runtime.Serialization;
    
    
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/workflowservice")]
    public enum RuntimeWorkflowState {
        
        /// <summary>
        /// The Description string is attribute metadata that code can read through reflection on
        /// the field. The serialized form still uses the member name Idle, not this string.
        /// </summary>
        [System.ComponentModel.Description("RalviVik.Settings.ProcessServer.ProcessStatus.Idle")]
        [EnumMemberAttribute()]
        Idle = 1,
        
        [System.ComponentModel.Description("RalviVik.Settings.ProcessServer.ProcessStatus.OnHold")]
        [EnumMemberAttribute()]
        OnHold = 2,
        
        [System.ComponentModel.Description("RalviVik.Settings.ProcessServer.ProcessStatus.Stop")]
        [EnumMemberAttribute()]
        Stop = 3,
        
        [System.ComponentModel.Description("RalviVik.Settings.ProcessServer.ProcessStatus.Running")]
        [EnumMemberAttribute()]
        Running = 4,
        
        [System.ComponentModel.Description("RalviVik.Settings.ProcessServer.ProcessStatus.Error")]
        [EnumMemberAttribute()]
        Error = 5,
        
        [System.ComponentModel.Description("RalviVik.Settings.ProcessServer.ProcessStatus.Waiting")]
        [EnumMemberAttribute()]
        Waiting = 6,
    }
}

namespace RalviVik.WAFServices.DataContracts.WorkflowService {

    using System.Runtime.Serialization;

    /// <summary>
    /// enumeration to specify the status in get online request
    /// </summary>
    public enum DWRequestOnlineStatus
    {
        //!<requestonline status has not yet got
        Unknown = 0,
        //!<requestonline status is in initial state, awaiting processing
        Waiting = 1,
        //!<requestonline status is approved
        Approved = 2,
        //!<requestonline status is finished
        Finished = 3,
    }

}

namespace RalviVik.WAFServices.Exceptions {
    using System.Runtime.Serialization;
    

    /// <summary>
    /// Unlike the enums that start at 1, this one gives 0 a member, Unknown, which is marked
    /// EnumMember. An unassigned reason therefore serializes as Unknown instead of failing.
    /// </summary>
    [DataContractAttribute(Namespace="http://dev.ralvivik.com/settings/exceptions")]
    public enum LoginFailedReason {
        [EnumMemberAttribute()]
        Unknown = 0,
        [EnumMemberAttribute()]
        UserNotFound = 1,
        [EnumMemberAttribute()]
        NotActiveUser = 2,
        [EnumMemberAttribute()]
        PasswordExpired = 3,
        [EnumMemberAttribute()]
        PasswordSecurity = 4,
        [EnumMemberAttribute()]
        MistypedCredentials = 5,
        [EnumMemberAttribute()]
        UserBlocked = 6,
    }
}
