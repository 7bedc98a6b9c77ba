/*
 * Holds a user's identity, organization, session and token data as a data contract for
 * serialization. Equality compares every serialized property, while the hash uses only user name
 * and organization, so equal objects always hash alike. Update and Clone copy identity, session
 * and token-timing fields between instances. Neither of them carries Password, and Update also
 * leaves Token unchanged.
 */
using System.Runtime.Serialization;

namespace RalviVik.Security
{
	[DataContract(Name = "UserInfo", Namespace = "RalviVik.Security")]
	public class UserInfo
    {
		#region Properties

		[DataMember]
		public string Token { get; set; }

		[DataMember]
		public bool IsOneTimeToken { get; set; }

		[DataMember]
		public System.DateTime TokenEndTime { get; set; }

		[DataMember]
		public string UserName { get; set; }

		[DataMember]
		public string UserId { get; set; }

		[DataMember]
		public string Organization { get; set; }

		[DataMember]
		public string OrganizationId { get; set; }

		[DataMember]
		public string Password { get; set; }

		[DataMember]
		public string SessionId { get; set; }

		/// <summary>
		/// This is not a data member, so it is computed from SessionId on each read rather than
		/// serialized; "42" gives 42, while null, "" or "abc" give -1.
		/// </summary>
		public int Session
		{
			get
			{
                int result;
				if (!string.IsNullOrEmpty(SessionId) && int.TryParse(SessionId, out result))
					return result;
				return -1;
			}
		}		
		
		#endregion

		#region Methods

		public override int GetHashCode()
		{
			// Null parts concatenate as empty, so a user with no organization hashes as the user
			// name alone.
			string hashString = this.UserName + this.Organization;
			return hashString.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			UserInfo ui = obj as UserInfo;
			if (ui == null)
				return false;
            // All nine data members must match; a non-UserInfo argument is rejected by the as-cast
            // above.
            return
                ui.Password == this.Password &&
			    ui.IsOneTimeToken == this.IsOneTimeToken &&
			    ui.Organization == this.Organization &&
			    ui.OrganizationId == this.OrganizationId &&
			    ui.SessionId == this.SessionId &&
                ui.Token == this.Token &&
                ui.TokenEndTime == this.TokenEndTime &&
                ui.UserId == this.UserId &&
                ui.UserName == this.UserName;
		}

        /// <summary>
        /// Token and Password on this instance are kept; every other data member is overwritten,
        /// even when the source value is null.
        /// </summary>
        public void Update(UserInfo source)
		{
			this.SessionId = source.SessionId;
	        this.UserId = source.UserId;
            this.UserName = source.UserName;
			this.Organization = source.Organization;
	        this.OrganizationId = source.OrganizationId;
            this.IsOneTimeToken = source.IsOneTimeToken;
            this.TokenEndTime = source.TokenEndTime;
		}

        public UserInfo Clone()
        {
            // Password is not copied, so it is null on the clone.
            return new UserInfo
            {
                Token = this.Token,
                SessionId = this.SessionId,
                UserId = this.UserId,
                UserName = this.UserName,
                Organization = this.Organization,
                OrganizationId = this.OrganizationId,
                IsOneTimeToken = this.IsOneTimeToken,
                TokenEndTime = this.TokenEndTime
            };
        }

        #endregion
    }
}
