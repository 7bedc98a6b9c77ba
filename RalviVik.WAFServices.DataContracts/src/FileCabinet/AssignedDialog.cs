/*
 * Describes a dialog attached to a file cabinet as a serializable record of its Guid, name and
 * dialog type. The constructors chain down to the three-argument one, which assigns every field.
 * Equality and hashing rest on the Guid alone.
 */
using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Represents dialog, that is assigned to a filecabinet
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    [KnownType(typeof(RalviVik.WAFServices.DataContracts.Web.WebAssignedDialog))]
    public class AssignedDialog
    {
        #region Construction
        public AssignedDialog()
        {
        }

        /// <summary>
        /// Every other constructor except the parameterless one ends here.
        /// </summary>
        public AssignedDialog(Guid dialogGuid, string name, DialogTypes dialogType)
        {
            Guid = dialogGuid;
            Name = name;
            Type = dialogType;
        }

        /// <summary>
        /// Defaulted to Dialog Type Search
        /// </summary>
        /// <param name="dialogGuid"></param>
        /// <param name="name"></param>
        public AssignedDialog(Guid dialogGuid, string name)
            : this(dialogGuid, name, DialogTypes.Search)
        {
        }

        /// <summary>
        /// Copies the Guid and name from the header and takes the Search type. Because it reads
        /// dialog.Header directly, a null dialog or header throws NullReferenceException.
        /// </summary>
        public AssignedDialog(Dialog<DialogHeader> dialog)
            : this(dialog.Header.Guid, dialog.Header.Name)
        {
        }
        #endregion

        #region Public Methods
        [DataMember]
        public Guid Guid
        {
            get;
            set;
        }

        [DataMember]
        public string Name
        {
            get;
            set;
        }

        [DataMember(IsRequired = true)]
        public DialogTypes Type
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Name and Type are ignored, so two entries with the same Guid but different types are
        /// equal. The as-cast lets a WebAssignedDialog equal a base instance with the same Guid.
        /// </summary>
        public override bool Equals(object obj)
        {
            AssignedDialog ad = obj as AssignedDialog;
            if (ad == null)
                return false;

            return this.Guid.Equals(ad.Guid);
        }

        /// <summary>
        /// Hashes the same Guid that Equals compares, which keeps dictionary and set lookups
        /// consistent.
        /// </summary>
        public override int GetHashCode()
        {
            return Guid.GetHashCode();
        }
    }
}
