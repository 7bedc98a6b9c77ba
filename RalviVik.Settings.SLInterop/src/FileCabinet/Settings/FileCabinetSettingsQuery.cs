/*
 * A serializable settings query data contract under the file cabinet namespace, adding nothing to
 * SettingsQuery.
 */
using System;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts;

namespace RalviVik.FileCabinet.Settings
{
    [DataContract(Namespace = "http://dev.ralvivik.com/settings/filecabinet")]
    [Serializable]
    public class FileCabinetSettingsQuery : SettingsQuery
    {
    }
}
