/*
 * Result payload of a relationship load: the finish time, the configuration id it belongs to and
 * the loaded relationships.
 */
using System;
using System.Collections.ObjectModel;
using RalviVik.WAFServices.DataContracts.Relations;

namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    public class RelationshipsLoadedEventArgs
    {
        public DateTime LoadingFinishTime { get; set; }

        public Guid ConfigID { get; set; }

        public ObservableCollection<Relationship> Relationships { get; set; }
    }
}
