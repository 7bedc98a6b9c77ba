/*
 * Pairs one field Guid with a list of rights in a serializable data contract. FileCabinetProfile
 * collects these in its FieldRights list. Both members are plain get/set properties with no
 * defaults.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class FieldRight
    {
        /// <summary>
        /// This holds a Guid only; nothing here checks that it matches any Field.
        /// </summary>
        private Guid field;

        /// <summary>
        /// Null until assigned, and duplicate entries are not removed.
        /// </summary>
        private List<DWFileCabinetFieldRights> rights;

        #region Public Properties

        [DataMember()]
        public Guid Field
        {
            get
            {
                return field;
            }
            set
            {
                field = value;
            }
        }

        [DataMember()]
        public List<DWFileCabinetFieldRights> Rights
        {
            get
            {
                return rights;
            }
            set
            {
                rights = value;
            }
        }

        #endregion Public Properties

        #region Constructors

        public FieldRight()
        {

        }

        #endregion Constructors

    }
}
