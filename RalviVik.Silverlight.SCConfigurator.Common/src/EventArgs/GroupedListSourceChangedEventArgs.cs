/*
 * Carries a list of tuples, each pairing a group of FCWrapper items keyed by a FileCabinetHeader
 * with a Color. The group is an IGrouping, the shape produced by LINQ GroupBy.
 */
namespace RalviVik.Silverlight.SCConfigurator.Common.EventArgs
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Media;

    using RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects;
    using RalviVik.WAFServices.DataContracts.FileCabinet;

    public class GroupedListSourceChangedEventArgs
    {
        public List<Tuple<IGrouping<FileCabinetHeader, FCWrapper>, Color>> SourceCollection { get; set; }
    }
}
