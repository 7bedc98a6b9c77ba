/*
 * Describes one index field of a file cabinet as a serializable data contract: its identity, its
 * type and length, its database column, its entry rules, the select lists used for search and for
 * edit, and a fixed value. The constructor sets the defaults a new field starts with. The data
 * contract serializer skips that constructor, so on deserialization any member missing from the
 * payload keeps its type default instead.
 */
using System;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class Field
    {
        private Guid guid;

        private String name;

        /// <summary>
        /// The value is held separately from dbType, and this class does not check that the two
        /// agree.
        /// </summary>
        private DWFieldType dwType;

        /// <summary>
        /// Set to -1 by the constructor, but a deserialized Field whose payload lacks this member
        /// ends up with 0, because the constructor is not run.
        /// </summary>
        private Int32 dwLength;

        private String dbName;

        private String dbType;

        /// <summary>
        /// Stored as given; this class does not check it against DWType or DWLength.
        /// </summary>
        private Int32 digitsAfterDecimalPoint;

        private Boolean hasValidation;

        private Boolean writable;

        private Boolean userDefined;

        private Boolean notEmpty;

        private Boolean usedAsDocumentName;

        /// <summary>
        /// Created by the constructor as its own instance, so a fresh Field never returns null here
        /// until a caller assigns null.
        /// </summary>
        private AssignedSelectLists searchSelectLists;

        private AssignedSelectLists modifySelectLists;

        /// <summary>
        /// Stored separately from fixedValue; nothing in this class clears fixedValue when this is
        /// None.
        /// </summary>
        private FixedEntryTypes fixedEntry;

        private String fixedValue;

        /// <summary>
        /// Null means no index has been assigned; because the property is internal, only this
        /// assembly can read or write it, and the DataMember attribute still puts it on the wire.
        /// </summary>
        private Int32? internalIndex;

        #region Public Properties
        
        /* Members data contract*/
        [DataMember()]
        public Guid Guid
        {
            get
            {
                return guid;
            }
            set
            {
                guid = value;
            }
        }

        [DataMember()]
        public String Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        [DataMember()]
        public DWFieldType DWType
        {
            get
            {
                return dwType;
            }
            set
            {
                dwType = value;
            }
        }

        /// <summary>
        /// Length of the field, -1 when not set
        /// </summary>
        [DataMember()]
        public Int32 DWLength
        {
            get
            {
                return dwLength;
            }
            set
            {
                dwLength = value;
            }
        }

        [DataMember()]
        public String DBName
        {
            get
            {
                return dbName;
            }
            set
            {
                dbName = value;
            }
        }

        [DataMember()]
        public String DBType
        {
            get
            {
                return dbType;
            }
            set
            {
                dbType = value;
            }
        }

        [DataMember()]
        public Int32 DigitsAfterDecimalPoint
        {
            get
            {
                return digitsAfterDecimalPoint;
            }
            set
            {
                digitsAfterDecimalPoint = value;
            }
        }

        [DataMember()]
        public Boolean HasValidation
        {
            get
            {
                return hasValidation;
            }
            set
            {
                hasValidation = value;
            }
        }

        [DataMember()]
        public Boolean Writable
        {
            get
            {
                return writable;
            }
            set
            {
                writable = value;
            }
        }

        [DataMember()]
        public Boolean UserDefined
        {
            get
            {
                return userDefined;
            }
            set
            {
                userDefined = value;
            }
        }

        [DataMember()]
        public Boolean NotEmpty
        {
            get
            {
                return notEmpty;
            }
            set
            {
                notEmpty = value;
            }
        }

        [DataMember()]
        public Boolean UsedAsDocumentName
        {
            get
            {
                return usedAsDocumentName;
            }
            set
            {
                usedAsDocumentName = value;
            }
        }

        /// <summary>
        /// Properties for the Searchinfo
        /// </summary>
        [DataMember()]
        public AssignedSelectLists SearchSelectLists
        {
            get
            {
                return searchSelectLists;
            }
            set
            {
                searchSelectLists = value;
            }
        }

        /// <summary>
        /// Properties for the Indexinfo
        /// </summary>
        [DataMember()]
        public AssignedSelectLists ModifySelectLists
        {
            get
            {
                return modifySelectLists;
            }
            set
            {
                modifySelectLists = value;
            }
        }

        [DataMember()]
        public FixedEntryTypes FixedEntry
        {
            get
            {
                return fixedEntry;
            }
            set
            {
                fixedEntry = value;
            }
        }

        [DataMember()]
        public String FixedValue
        {
            get
            {
                return fixedValue;
            }
            set
            {
                fixedValue = value;
            }
        }

        [DataMember()]
        internal Int32? InternalIndex
        {
            get
            {
                return internalIndex;
            }
            set
            {
                internalIndex = value;
            }
        }

        #endregion Public Properties
        
        #region Constructors
        
        /* Constructor*/
        /// <summary>
        /// Standardconstructor
        /// default FixedEntry: no fixed entry
        /// default UserDefined: User defined field
        /// </summary>
        public Field()
        {
            // -1 is the marker for an unset length, so code reading DWLength must treat negative
            // values as unset and not as a size.
            this.DWLength = -1;
            // Two separate objects are created so that later changes to the search lists cannot
            // change the modify lists through a shared reference.
            this.SearchSelectLists = new AssignedSelectLists { UseStandardSelectList = true };
            this.ModifySelectLists = new AssignedSelectLists { UseStandardSelectList = true };
            // FixedEntry is set explicitly, so a new field starts with no fixed entry whatever the
            // enum's zero value is.
            this.FixedEntry = FixedEntryTypes.None;
            // Every other Boolean member (HasValidation, Writable, NotEmpty, UsedAsDocumentName)
            // stays false on a new Field.
            this.UserDefined = true;
        }
        #endregion Constructors
        
        #region Overrides

        /// <summary>
        /// Ten of the members are printed; DBName, UsedAsDocumentName, the select lists,
        /// FixedEntry, FixedValue and InternalIndex are left out. For a new Field, for example, the
        /// output shows DWLength(-1) and UserDefined(True), and Name is empty because it is null.
        /// </summary>
        public override string ToString()
        {
            return String.Format("Field with Guid({0}), Name({1}), DWType({2}), Digits({3}), HasValidation({4}), Writable({5}), DBType({6}), DWLength({7}), UserDefined({8}), NotEmpty({9})",
                                    this.Guid,
                                    this.Name,
                                    this.DWType,
                                    this.DigitsAfterDecimalPoint,
                                    this.HasValidation,
                                    this.Writable,
                                    this.DBType,
                                    this.DWLength,
                                    this.UserDefined,
                                    this.NotEmpty);
        }

        #endregion Overrides

    }
}
