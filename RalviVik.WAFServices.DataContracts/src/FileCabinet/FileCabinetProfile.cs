/*
 * A file cabinet profile as a serializable data contract: a header typed as
 * FileCabinetProfileHeader, plus lists of administrative rights, annotation rights and per-field
 * rights. IndexFileCabinetProfile derives from it, and the KnownType attributes let a member
 * declared as this type carry either class. All three lists are null until assigned.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// Without this attribute, the data contract serializer would reject an IndexFileCabinetProfile
    /// sent where a FileCabinetProfile is declared.
    /// </summary>
    [KnownType(typeof(IndexFileCabinetProfile))]
    [KnownType(typeof(FileCabinetProfile))]
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class FileCabinetProfile : DWHeaderSetting<FileCabinetProfileHeader>
    {
        /// <summary>
        /// Null until assigned; the constructor creates no lists.
        /// </summary>
        private List<DWFileCabinetRights> administrativeRights;

        private List<DWFileCabinetAnnotationRights> annotationRights;

        /// <summary>
        /// One FieldRight entry per field Guid is the intent, but nothing here stops two entries
        /// for the same Guid.
        /// </summary>
        private List<FieldRight> fieldRights;

        #region Public Properties

        [DataMember()]
        public List<DWFileCabinetRights> AdministrativeRights
        {
            get
            {
                return administrativeRights;
            }
            set
            {
                administrativeRights = value;
            }
        }

        [DataMember()]
        public List<DWFileCabinetAnnotationRights> AnnotationRights
        {
            get
            {
                return annotationRights;
            }
            set
            {
                annotationRights = value;
            }
        }

        [DataMember()]
        public List<FieldRight> FieldRights
        {
            get
            {
                return fieldRights;
            }
            set
            {
                fieldRights = value;
            }
        }

        #endregion Public Properties

        #region Constructors
                
        public FileCabinetProfile()
            : base()
        {

        }
        #endregion Constructors

        #region Overrides

        /// <summary>
        /// Only the header is printed; the rights lists do not appear.
        /// </summary>
        public override string ToString()
        {
            return String.Format("File cabinet profile \n" +
                                 "    Header:\n        {0}",
                                 this.Header);
        }

        #endregion Overrides

    }
}
