/*
 * A serializable settings query data contract with no fields of its own; its ContainsCondition
 * override just returns the SettingsQuery result.
 */
using System;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts;

namespace RalviVik.EMailArchivingService.Settings
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/emailarchivingservice")]
    [Serializable]
    public class ImapConnectionQuery : SettingsQuery
    {

        public override Boolean ContainsCondition
        {
            get
            {
                return base.ContainsCondition;
            }
        }
    }
}
