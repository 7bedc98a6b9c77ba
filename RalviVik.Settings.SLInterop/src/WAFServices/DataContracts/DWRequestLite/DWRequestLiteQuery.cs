/*
 * Settings query that adds an optional Active condition; when it is left null, request headers
 * match whatever their Active flag is.
 */
using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts.DWRequestLite {
	[Serializable]
	[DataContract(Namespace="http://dev.ralvivik.com/settings/workflows/dwrequestlite")]
	public class DWRequestLiteQuery : SettingsQuery {
		private bool? _active;

		[DataMember]
		public bool? Active {
			get {
				return _active;
			}
			set {
				_active = value;
			}
		}

		/// <summary>
		/// Active counts as a condition once it is set: Active = false still counts, because
		/// HasValue is checked and not the value.
		/// </summary>
		public override bool ContainsCondition {
			get {
				return base.ContainsCondition || _active.HasValue;
			}
		}
	}
}
