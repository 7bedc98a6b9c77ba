/*
 * Holds the per-cabinet switches for notifications, Windows Explorer client access, encryption
 * type and size, version management, satellite use, and SAP and Notes access. The first four
 * members can be set publicly. The last four have internal setters, so outside this assembly they
 * are read-only, though they are still serialized. The constructor sets the encryption and
 * version-management defaults, but the data contract serializer does not run it, so deserialized
 * instances get these values only from the payload.
 */
using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class FileCabinetOptions
    {
        /// <summary>
        /// False unless set, like every Boolean in this class.
        /// </summary>
        private Boolean notificationsEnabled;

        private Boolean allowWindowsExplorerClientAccess;

        /// <summary>
        /// This value is stored separately from encryptionSize, and nothing here keeps the pair
        /// consistent.
        /// </summary>
        private FileCabinetEncryptionType encryption;

        private FileCabinetEncryptionSize encryptionSize;

        /// <summary>
        /// Changeable only inside this assembly, through the internal setter below.
        /// </summary>
        private VersionManagement versionManagement;

        private Boolean canBeUsedAsSatellite;

        private Boolean sapAccess;

        private Boolean notesAccess;

        #region Public Properties

        [DataMember()]
        public Boolean NotificationsEnabled
        {
            get
            {
                return notificationsEnabled;
            }
            set
            {
                notificationsEnabled = value;
            }
        }

        [DataMember()]
        public Boolean AllowWindowsExplorerClientAccess
        {
            get
            {
                return allowWindowsExplorerClientAccess;
            }
            set
            {
                allowWindowsExplorerClientAccess = value;
            }
        }

        [DataMember()]
        public FileCabinetEncryptionType Encryption
        {
            get
            {
                return encryption;
            }
            set
            {
                encryption = value;
            }
        }

        [DataMember()]
        public FileCabinetEncryptionSize EncryptionSize
        {
            get
            {
                return encryptionSize;
            }
            set
            {
                encryptionSize = value;
            }
        }

        [DataMember()]
        public VersionManagement VersionManagement
        {
            get
            {
                return versionManagement;
            }
            // Internal, so external callers cannot change version management, but the data
            // contract serializer can still assign it during deserialization.
            internal set
            {
                versionManagement = value;
            }
        }

        [DataMember()]
        public Boolean CanBeUsedAsSatellite
        {
            get
            {
                return canBeUsedAsSatellite;
            }
            // Internal, like the setters of SAPAccess and NotesAccess.
            internal set
            {
                canBeUsedAsSatellite = value;
            }
        }

        [DataMember()]
        public Boolean SAPAccess
        {
            get
            {
                return sapAccess;
            }
            internal set
            {
                sapAccess = value;
            }
        }

        [DataMember()]
        public Boolean NotesAccess
        {
            get
            {
                return notesAccess;
            }
            internal set
            {
                notesAccess = value;
            }
        }

        #endregion Public Properties

        #region Constructors

        /// <summary>
        /// These three defaults describe a new, unencrypted cabinet without version management, and
        /// the Boolean options are all left false.
        /// </summary>
        public FileCabinetOptions()
        {
            //Default
            this.Encryption = FileCabinetEncryptionType.None;
            // The size is set together with the None encryption type so that a new instance does
            // not pair no encryption with a non-zero key size.
            this.EncryptionSize = FileCabinetEncryptionSize._0Bits;
            this.VersionManagement = VersionManagement.None;
        }

        #endregion Constructors
    }
}
