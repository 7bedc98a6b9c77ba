/*
 * Abstract base for settings that keep their identity and query matching in a header object; Guid
 * and IsSuitedToQuery both just forward to Header.
 */
using System;
using System.Runtime.Serialization;

namespace RalviVik.WAFServices.DataContracts
{
    [Serializable]
    [DataContract(Name="SettingWith{0}", Namespace="http://dev.ralvivik.com/settings/interop")]
    public abstract class DWHeaderSetting<THeader>: 
        DWSetting, 
        IDWHeaderSetting<THeader>
        where THeader: IDWQuerySetting, IGuidSetting
    {
        [DataMember]
        public THeader Header { get; set; }

        /// <summary>
        /// Has no DataMember, so the Guid travels only inside Header; it fails when Header is a
        /// null reference.
        /// </summary>
        public Guid Guid 
        { 
			get { return Header.Guid; }
			set { Header.Guid = value; }
		}

        public override bool IsSuitedToQuery(IDWQuery query) {
            return Header.IsSuitedToQuery(query);
        }
    }
}
