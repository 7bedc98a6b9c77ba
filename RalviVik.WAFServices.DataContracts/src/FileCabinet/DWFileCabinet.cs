/*
 * Holds the settings of one file cabinet as a serializable data contract: the header comes from
 * the generic base, and this class adds server lists, database and storage ids, options, field
 * definitions, disks and full-text settings. Each property is a plain get/set over its backing
 * field, with no checks or derived values. The constructor sets nothing, so lists and option
 * objects stay null and Guids stay Guid.Empty until a caller or the serializer assigns them.
 * ToString reports only the header.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// The Name and Namespace given here are the wire identity of the contract, so changing either
    /// means serialized data and peers using the old names no longer match.
    /// </summary>
    [DataContract(Name = "DWFileCabinet", Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class DWFileCabinet : DWHeaderSetting<FileCabinetHeader>
    {
        /// <summary>
        /// This flag is stored separately from contentServers, and nothing in this class keeps the
        /// two consistent.
        /// </summary>
        private Boolean allowAllContentServers;

        /// <summary>
        /// Null until assigned, because neither the constructor nor the getter creates a list.
        /// </summary>
        private List<Guid> contentServers;

        /// <summary>
        /// Null until assigned, like contentServers.
        /// </summary>
        private List<Guid> thumbnailServers;

        /// <summary>
        /// Guid.Empty until assigned, since Guid is a value type.
        /// </summary>
        private Guid databaseConnectionID;

        private Guid storageLocationID;

        /// <summary>
        /// Null until assigned, so the defaults set in the FileCabinetOptions constructor apply
        /// only once a caller creates an instance here.
        /// </summary>
        private FileCabinetOptions options;

        /// <summary>
        /// Field definitions of the cabinet; null until assigned.
        /// </summary>
        private List<Field> fields;

        private DisksCollection disks;

        private FulltextOptions fulltext;

        #region Public Properties

        [DataMember()]
        public Boolean AllowAllContentServers
        {
            get
            {
                return allowAllContentServers;
            }
            set
            {
                allowAllContentServers = value;
            }
        }

        /// <summary>
        /// Guid's of the content servers that are allowed to use this filecabinet
        /// </summary>
        [DataMember()]
        public List<Guid> ContentServers
        {
            get
            {
                return contentServers;
            }
            set
            {
                contentServers = value;
            }
        }

        /// <summary>
        /// Guid's of the thumbnail servers that are allowed to use this filecabinet
        /// </summary>
        [DataMember()]
        public List<Guid> ThumbnailServers
        {
            get
            {
                return thumbnailServers;
            }
            set
            {
                thumbnailServers = value;
            }
        }

        [DataMember()]
        public Guid DatabaseConnectionID
        {
            get
            {
                return databaseConnectionID;
            }
            set
            {
                databaseConnectionID = value;
            }
        }

        [DataMember()]
        public Guid StorageLocationID
        {
            get
            {
                return storageLocationID;
            }
            set
            {
                storageLocationID = value;
            }
        }

        [DataMember()]
        public FileCabinetOptions Options
        {
            get
            {
                return options;
            }
            set
            {
                options = value;
            }
        }

        [DataMember()]
        public List<Field> Fields
        {
            get
            {
                return fields;
            }
            set
            {
                fields = value;
            }
        }

        [DataMember()]
        public DisksCollection Disks
        {
            get
            {
                return disks;
            }
            set
            {
                disks = value;
            }
        }

        [DataMember()]
        public FulltextOptions Fulltext
        {
            get
            {
                return fulltext;
            }
            set
            {
                fulltext = value;
            }
        }

        #endregion Public Properties

        #region Overrides

        /// <summary>
        /// Header comes from the base class, and a null Header is formatted as an empty string
        /// rather than throwing.
        /// </summary>
        public override string ToString()
        {
            return String.Format("FileCabinet with {0}", Header);
        }

        #endregion Overrides

        #region Constructors
                
        /// <summary>
        /// The data contract serializer does not run this constructor when deserializing, so
        /// members left out of a payload keep their type defaults either way.
        /// </summary>
        public DWFileCabinet()
        {

        }
        #endregion Constructors
    }
}
