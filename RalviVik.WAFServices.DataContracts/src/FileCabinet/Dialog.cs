/*
 * Abstract base for serializable dialog settings whose header type must derive from DialogHeader.
 * It adds a list of dialog fields to the header kept by the base class. Through IDialog it exposes
 * the file cabinet Guid read from that header.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// The {0} in Name is replaced by the data contract name of the generic argument, so each
    /// closed Dialog type gets its own contract name.
    /// </summary>
    [DataContract(Name = "DialogWith{0}", Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public abstract class Dialog<THeader> : DWHeaderSetting<THeader>, IDialog where THeader : DialogHeader
    {
        #region Public Properties

        /// <summary>
        /// Null until assigned; neither the constructor nor the getter creates the list.
        /// </summary>
        private List<DialogField> fields;
        [DataMember()]
        public List<DialogField> Fields
        {
            get { return fields; }
            set { fields = value; }
        }
        #endregion Public Properties

        #region Constructors

        protected Dialog()
        {
        }

        #endregion Constructors

        #region Overrides

        public override string ToString()
        {
            return string.Format("Dialog \n" +
                                 "    Header:\n        {0}",
                                 this.Header);
        }

        #endregion Overrides

        #region IDialog

        /// <summary>
        /// This is an explicit interface implementation, so it can be called only through an
        /// IDialog reference, and it throws NullReferenceException if Header is null.
        /// </summary>
        System.Guid IDialog.GetFileCabinetGuid()
        {
            return Header.FileCabinetGuid;
        }

        #endregion IDialog
    }
}
