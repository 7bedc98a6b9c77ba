/*
 * Serializable description of one field in a dialog, covering its identity, database name,
 * display, masking, entry defaults and select lists. FieldGuid, Type and DBName are set through
 * constructors or the serializer, and ToString gives a diagnostic summary.
 */
using System;
using System.Runtime.Serialization;

using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Represents a Singular Field entity.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class DialogField
    {
        #region Construction

        /// <summary>
        /// Fields built here, or through the three-argument constructor that chains to it, start
        /// with the standard select list switched on.
        /// </summary>
        public DialogField()
        {
            SelectLists = new AssignedSelectLists()
            {
                UseStandardSelectList = true
            };
        }

        public DialogField(Guid field, DWFieldType type, string dbName)
            : this()
        {
            FieldGuid = field;
            Type = type;
            DBName = dbName;
        }

        /// <summary>
        /// Does not chain to the parameterless constructor, so SelectLists stays null and every
        /// other member keeps its default value.
        /// </summary>
        public DialogField(string dbName)
        {
            DBName = dbName;
        }

        #endregion

        /// <summary>
        /// The internal setters on FieldGuid, Type and DBName keep them read-only outside this
        /// assembly, while the serializer can still fill them.
        /// </summary>
        [DataMember]
        public Guid FieldGuid
        {
            get;
            internal set;
        }

        [DataMember]
        public string DisplayName
        {
            get;
            set;
        }

        [DataMember]
        public DWFieldType Type
        {
            get;
            internal set;
        }

        [DataMember]
        public string DBName
        {
            get;
            internal set;
        }

        [DataMember]
        public int OrderNumber
        {
            get;
            set;
        }

        [DataMember]
        public bool Visible
        {
            get;
            set;
        }

        [DataMember]
        public string Mask
        {
            get;
            set;
        }

        [DataMember]
        public Guid MaskGuid
        {
            get;
            set;
        }

        [DataMember]
        public bool Locked
        {
            get;
            set;
        }

        /// <summary>
        /// Nullable, so null means no system variable was chosen.
        /// </summary>
        [DataMember]
        public DWSystemVariableName? DynamicEntry
        {
            get;
            set;
        }

        [DataMember]
        public string FixedEntry
        {
            get;
            set;
        }

        [DataMember]
        public bool IsUserDefinedField
        {
            get;
            set;
        }

        [DataMember]
        public AssignedSelectLists SelectLists
        {
            get;
            set;
        }

        /// <summary>
        /// It is internal yet marked DataMember, so it still travels with the contract. Null means
        /// no value was set.
        /// </summary>
        [DataMember]
        internal bool? AddWildcards
        {
            get;
            set;
        }

        /// <summary>
        /// The placeholders run out of order, but index 5 is Mask and 6 is Locked, so each label
        /// shows its own value. DBName, MaskGuid, IsUserDefinedField and SelectLists are not
        /// printed.
        /// </summary>
        public override string ToString()
        {
            return String.Format(
                "Dialog Field with FieldGuid({0}), DisplayName({1}), Type({2}), Order({3}), Visible({4}), Locked({6}), Mask({5}), Dynamic({7}), Fixed({8})",
                FieldGuid, DisplayName, Type, OrderNumber, Visible, Mask, Locked, DynamicEntry, FixedEntry);
        }
    }
}
