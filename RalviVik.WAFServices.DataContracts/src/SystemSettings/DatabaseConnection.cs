/*
 * Data contracts for a database connection setting and its lookup. The connection carries server,
 * port, database and login data, its header records a usage value, and the query can filter by
 * usage and by relation type. IsSuitedToQuery first takes the base header's verdict. Only for a
 * DatabaseConnectionQuery that has a Usage does it also require BitHelper.BitSet to accept the
 * query and header usage values.
 */
using System.Runtime.Serialization;

using RalviVik.WAFServices.DataContracts.Common;
using RalviVik.WAFServices.DataContracts.Relations;

namespace RalviVik.WAFServices.DataContracts.SystemSettings
{
    #region DatabaseConnection
    [DataContract(Name = "DatabaseConnection", Namespace = "http://dev.ralvivik.com/settings/system")]
	public class DatabaseConnection : DWHeaderSetting<DatabaseConnectionHeader>
	{
		public DatabaseConnection()
		{}

		#region Public properties
		[DataMember]
		public DatabaseConnectionTypes DBType
		{
			get;
			set;
		}
		
		[DataMember]
		public string Server
		{
			get;
			set;
		}
		
		[DataMember]
		public int Port
		{
			get;
			set;
		}
		
		[DataMember]
		public string Database
		{
			get;
			set;
		}
		
		[DataMember]
		public bool TrustedLogin
		{
			get;
			set;
		}
		
		[DataMember]
		public string User
		{
			get;
			set;
		}
		
		/// <summary>
		/// Only the getter is internal, so code outside this assembly can assign the password but
		/// cannot read it back through this property.
		/// </summary>
		[DataMember]
		public string Password
		{
		    internal get;
            set;
		}
		#endregion Public properties

		#region Public methods
		public override string ToString()
		{
			return string.Format("Database connection \n    Header:\n        {0}",
			                     this.Header);
		}
		#endregion Public methods
	}
	#endregion DatabaseConnection

	#region DatabaseConnectionHeader
	[DataContract(Namespace = "http://dev.ralvivik.com/settings/system")]
	public class DatabaseConnectionHeader : SettingsHeader
	{
		public DatabaseConnectionHeader()
		{
		}

		#region Public properties
		[DataMember]
		public DatabaseConnectionUsage Usage
		{
			get;
			set; 
		}
		
		#endregion Public properties

		#region Public methods

		public override bool IsSuitedToQuery(IDWQuery query)
		{
			bool suited = base.IsSuitedToQuery(query);

			DatabaseConnectionQuery databaseConnQuery = query as DatabaseConnectionQuery;

			if (databaseConnQuery == null)
				return suited;

			// The &= keeps any false from the base check. A query with no Usage leaves suited
			// unchanged, while one with a Usage passes that value first and the header's Usage
			// second to BitHelper.BitSet.
			suited &= databaseConnQuery.Usage.HasValue? BitHelper.BitSet((int)databaseConnQuery.Usage.Value, (int)Usage) : true;

			return suited;
		}

		public override string ToString()
		{
			return string.Format("Database connection " + base.ToString());
		}
		#endregion Methods
	}
	#endregion DatabaseConnectionHeader

	#region DatabaseConnectionQuery
	[DataContract(Namespace = "http://dev.ralvivik.com/settings/system")]
	public class DatabaseConnectionQuery : RelationSettingsQuery
	{
		public DatabaseConnectionQuery()
		{
		}

		#region Public properties
		[DataMember]
		public DatabaseConnectionUsage? Usage
		{
			get;
			set;
		}
		#endregion Public properties

        public override bool ContainsCondition
        {
            get
            {
                // Usage alone is enough to make this true, even when the base query has no
                // condition.
                return base.ContainsCondition || this.Usage.HasValue;
            }
        }

        /// <summary>
        /// Accepts no relation filter at all, or one whose source or target type is
        /// DatabaseConnection; a filter linking two other setting types returns false.
        /// </summary>
        public override bool IsValidRelationFilter()
        {
            if (Relations == null)
                return true;

            if ((Relations.SourceType.HasValue && Relations.SourceType.Value == RelationSettingsType.DatabaseConnection)
                || (Relations.TargetType.HasValue && Relations.TargetType.Value == RelationSettingsType.DatabaseConnection))
                return true;

            return false;
        }
    }
	#endregion DatabaseConnectionQuery
}
