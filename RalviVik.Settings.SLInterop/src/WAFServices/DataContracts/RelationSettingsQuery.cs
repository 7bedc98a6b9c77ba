using System.Linq;
using System.Runtime.Serialization;

using RalviVik.WAFServices.DataContracts;
using RalviVik.WAFServices.DataContracts.Relations;

namespace RalviVik.WAFServices.DataContracts
{
    /// <summary>
    /// Represents a filter criteria used to find elements derieved from Settings.
    /// </summary>
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/interop")]
    public abstract class RelationSettingsQuery : SettingsQuery, IRelationsQuery
    {
        /// <summary>
        /// Null until set; the relation filter travels with the query as a data member alongside
        /// the SettingsQuery fields.
        /// </summary>
        private RelationQuery relationsField;

        /// <summary>Checks if filter attributes make sense</summary>
        /// <returns>true if filter attributes make sense, else false</returns>
        public abstract bool IsValidRelationFilter();

        /// <summary>Default constructor</summary>
        public RelationSettingsQuery()
        {
        }

        [DataMember]
        public RelationQuery Relations { get => relationsField; set => relationsField = value; }
    }
}
