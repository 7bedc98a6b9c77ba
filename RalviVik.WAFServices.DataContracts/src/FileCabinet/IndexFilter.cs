/*
 * The index filters an IndexFileCabinetProfile can hold, as serializable data contracts. The
 * abstract IndexFilter is the declared type, and its KnownType attributes let it carry either a
 * SimpleIndexFilter, which is a list of per-field filters, or a SQLIndexFilter, which is a single
 * filter string. IndexProfileField pairs a field's database name with its filter text. Every
 * property is a plain get/set with no checks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.FileCabinet
{
    /// <summary>
    /// The KnownType entries must list every concrete subclass; a subclass left out would be
    /// rejected by the data contract serializer when it is sent as an IndexFilter.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    [KnownType(typeof(SQLIndexFilter))]
    [KnownType(typeof(SimpleIndexFilter))]
    public abstract class IndexFilter
    {
        /// <summary>
        /// Because the class is abstract, only derived classes can call this constructor, even
        /// though it is declared public.
        /// </summary>
        public IndexFilter()
        {
        }
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class SimpleIndexFilter : IndexFilter
    {
        /// <summary>
        /// Null until assigned, and the list may contain more than one entry for the same
        /// FieldDBName.
        /// </summary>
        private List<IndexProfileField> fields;

        #region Public Properties

        [DataMember()]
        public List<IndexProfileField> Fields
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

        #endregion Public Properties
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class SQLIndexFilter : IndexFilter
    {
        /// <summary>
        /// The SQL text is stored exactly as given; this class does not parse or check it.
        /// </summary>
        private String sqlFilter;

        #region Public Properties

        [DataMember()]
        public String SQLFilter
        {
            get
            {
                return sqlFilter;
            }
            set
            {
                sqlFilter = value;
            }
        }

        #endregion Public Properties
    }

    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    public class IndexProfileField
    {
        /// <summary>
        /// Identifies the field by its database name, not by its Guid, and nothing here checks that
        /// the name exists.
        /// </summary>
        private String fieldDBName;

        /// <summary>
        /// The filter text for that one field, stored exactly as given.
        /// </summary>
        private String filter;

        #region Public Properties

        [DataMember()]
        public String FieldDBName
        {
            get
            {
                return fieldDBName;
            }
            set
            {
                fieldDBName = value;
            }
        }

        [DataMember()]
        public String Filter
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
    }
}
