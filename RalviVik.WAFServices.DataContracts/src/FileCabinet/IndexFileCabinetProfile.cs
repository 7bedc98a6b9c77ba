/*
 * A file cabinet profile with an index filter. It adds a filter kind and a filter object to
 * FileCabinetProfile, and the KnownType attribute on FileCabinetProfile lets it travel where the
 * base type is declared. The constructor picks the Simple kind but creates no filter object.
 */
using System;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts.Common;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class IndexFileCabinetProfile : FileCabinetProfile
    {
        private IndexFilterType filterType;

        /// <summary>
        /// Declared as the abstract IndexFilter, so it holds a SimpleIndexFilter, a SQLIndexFilter,
        /// or null.
        /// </summary>
        private IndexFilter filter;

        #region Public Properties

        [DataMember()]
        public IndexFilterType FilterType
        {
            get
            {
                return filterType;
            }
            set
            {
                filterType = value;
            }
        }

        [DataMember()]
        public IndexFilter Filter
        {
            get
            {
                return filter;
            }
            set
            {
                filter = value;
            }
        }

        #endregion Public Properties

        #region Constructors
                
        /// <summary>
        /// Filter stays null, and nothing here keeps FilterType and the runtime type of Filter in
        /// agreement.
        /// </summary>
        public IndexFileCabinetProfile()
        {
            this.FilterType = IndexFilterType.Simple;
        }
        #endregion Constructors

        #region Overrides
                     
        public override string ToString()
        {
            // The prefix is added to the base text, giving "Index File cabinet profile" followed
            // by the header.
            return "Index " + base.ToString();
        }

        #endregion Overrides

    }
}
