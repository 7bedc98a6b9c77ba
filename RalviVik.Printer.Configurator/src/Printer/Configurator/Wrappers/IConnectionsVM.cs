/*
 * View-model contract for a recognize action's value connections. Raw Connection objects sit in
 * WrappedConnections, while the UI-facing Connections collection holds ValueTargetVM items;
 * GetValueTargetVM and GetTargetIndex map between the two. Selection is exposed both as
 * SelectedTarget and as SelectedTargetIndex. The target's field type, name, decimal digits and
 * maximum length describe what the connections feed.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using RalviVik.Jobs.Config;
using RalviVik.Jobs.Config.Extensions;
using RalviVik.Silverlight.Common;
using RalviVik.WAFServices.DataContracts.Common;
using GalaSoft.MvvmLight.Command;

namespace RalviVik.Printer.Configurator.Wrappers
{
    public interface IConnectionsVM
    {
        RecognizeActConfig RecognizeActConfig { get; }
        DWFieldType TargetType { get; }
        ObservableCollection<Connection> WrappedConnections { get; }
        BulkObservableCollection<ValueTargetVM> Connections { get; }
        ValueTargetVM GetValueTargetVM(Connection connection);
        int GetTargetIndex(ValueTargetVM valueTargetVM);
        string TargetElementName { get; }
        int DigitsAfterDecimalPoint { get; }
        int MaxLength { get; }
        RelayCommand ButtonAddClick { get; set; }
        bool IsExpanded { get; set; }
        void SelectConnection(ValueTargetVM valueTargetVM);
        void ClearDifferentSelection(ValueTargetVM selectedTarget);
        void WrapConnections();
        /// <summary>
        /// Takes a whole list of MoveItem entries, so several moves are applied in one call.
        /// </summary>
        void ReorderConnections(List<MoveItem> moveItems);
        void AddConnection(Connection con);
        void EditConnection(Connection con);
        void EditEntry(ValueTargetVM valueTargetVM);
        void DeleteEntry(ValueTargetVM valueTargetVM);
        int SelectedTargetIndex { get; set; }
        ValueTargetVM SelectedTarget { get; set; }
        string SummaryIconTooltip { get; }
        string AddEntryTooltip { get; }
        string ConcatenatedFieldEntry { get; }
        /// <summary>
        /// These Visibility properties let the view bind the summary icon and the append button
        /// directly.
        /// </summary>
        Visibility SummaryIconVisibility { get; }
        Visibility AppendButtonVisibility { get; }
    }
}
