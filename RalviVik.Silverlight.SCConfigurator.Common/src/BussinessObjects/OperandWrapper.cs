/*
 * Wraps one WildCardSearch value as a bindable item whose display name comes from the localization
 * resources. It also exposes one shared list of the four wildcard operators for selection lists,
 * built on first use. The Operand setter raises change notification only when the value actually
 * changes. Name is worked out again on each read from the current Operand.
 */
using System.Collections.Generic;
using RalviVik.Silverlight.Common;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using GalaSoft.MvvmLight;
namespace RalviVik.Silverlight.SCConfigurator.Common.BussinessObjects
{
    public class OperandWrapper : ViewModelBase
    {
        private WildCardSearch _wildcardOp;

        /// <summary>
        /// Static, so every caller shares the same instance; WildcardOperators creates it once and
        /// never rebuilds it.
        /// </summary>
        private static BulkObservableCollection<OperandWrapper> _wildcardOperators;

        public const string OperandPropertyName = "Operand";

        public OperandWrapper(WildCardSearch _textOperandValue)
        {
            Operand = _textOperandValue;
        }

        public WildCardSearch Operand
        {
            get
            {
                return _wildcardOp;
            }
            set
            {
                // Assigning the same value returns here, so no change notification fires for it.
                if (_wildcardOp == value)
                {
                    return;
                }
                _wildcardOp = value;
                RaisePropertyChanged(OperandPropertyName);
            }
        }

        /// <summary>
        /// Resource key is built from the enum type and member name, e.g. WildCardSearch.PrefixSearch
        /// gives "SCC_Enum_WildCardSearch_PrefixSearch"; renaming either changes the key.
        /// </summary>
        public string Name
        {
            get
            {
                // Only the Operand notification is raised when Operand changes; this value is
                // rebuilt from Operand on every read.
                var queryString = string.Format("SCC_Enum_{0}_{1}", Operand.GetType().Name, Operand.ToString());
                var localizedText = CommonHelper.LanguageHandler.GetLocalizedString(queryString);

                return localizedText;
            }
        }

        public static BulkObservableCollection<OperandWrapper> WildcardOperators
        {
            get
            {
                // Created and filled on the first read only; later reads return the same
                // collection, so any items a caller adds or removes stay for all callers.
                if (_wildcardOperators == null)
                {
                    _wildcardOperators = new BulkObservableCollection<OperandWrapper>();
                    _wildcardOperators.AddRange(PopulateOperands());
                }
                return _wildcardOperators;
            }
        }

        private static List<OperandWrapper> PopulateOperands()
        {
            // The order of this list is the order in which the shared collection presents the
            // operators.
            return new List<OperandWrapper>()
            {
                new OperandWrapper(WildCardSearch.InfixSearch),
                new OperandWrapper(WildCardSearch.PrefixSearch),
                new OperandWrapper(WildCardSearch.SuffixSearch),
                new OperandWrapper(WildCardSearch.ExtactSearch)
            };
        }
    }
}
