/*
 * Edits a StringMappings model: which mapping behaviour applies, the default value, and a list of
 * key/value pairs that can be typed in or imported from a CSV file. Every change is reported to
 * listeners through the StringMappingsChanged event. That happens when the mapping collection
 * changes, the default value is set, a behaviour is picked or Update is called. Lines are split
 * into a key and a value on ';', with double quotes protecting a ';' inside a field and a doubled
 * quote giving a literal quote.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Windows;
using RalviVik.Jobs.Config;
using RalviVik.Printer.Configurator.Resources;
using GalaSoft.MvvmLight;
using System.IO;
using System.ComponentModel;

namespace RalviVik.Printer.Configurator.Controls.Dialog
{
    public class StringMappingEditorVM : ViewModelBase
    {
        private StringMappings stringMappings;
        /// <summary>
        /// Raised without arguments; listeners re-read the model themselves.
        /// </summary>
        public event Action StringMappingsChanged;
        /// <summary>
        /// Display label paired with the behaviour it selects; the list order defines the indexes
        /// used by SelectedBehaviorIndex.
        /// </summary>
        private ObservableCollection<Tuple<string, MappingBehavior>> mappingBehaviors = new ObservableCollection<Tuple<string, MappingBehavior>>();
        private string newKey = string.Empty;
        /// <summary>
        /// -1 means no mapping row is selected.
        /// </summary>
        private int selectedMappingIndex = -1;

        /// <summary>
        /// Initializes a new instance of the <see cref="StringMappingEditorVM"/> class.
        /// </summary>
        /// <param name="stringMappings">The string mappings.</param>
        public StringMappingEditorVM(StringMappings stringMappings)
        {
            this.stringMappings = stringMappings;
            PopulateMappingBehaviors();
        }

        /// <summary>
        /// Populates the mapping behaviors.
        /// </summary>
        private void PopulateMappingBehaviors()
        {
            mappingBehaviors.Add(new Tuple<string, MappingBehavior>(PrinterLanguages.DWPC_StringMapping_Disabled, MappingBehavior.NoMapping));
            mappingBehaviors.Add(new Tuple<string, MappingBehavior>(PrinterLanguages.DWPC_StringMapping_ReplaceListedValuesOnly, MappingBehavior.ReplaceListedValuesOnly));
            mappingBehaviors.Add(new Tuple<string, MappingBehavior>(PrinterLanguages.DWPC_StringMapping_ReplaceOrTakeDefault, MappingBehavior.ReplaceOrTakeDefault));
            mappingBehaviors.Add(new Tuple<string, MappingBehavior>(PrinterLanguages.DWPC_StringMapping_ReplaceOrThrow, MappingBehavior.ReplaceOrThrow));

            // Guarantees a collection exists before subscribing, so the add, delete and import
            // paths can use it without null checks.
            if (stringMappings.StringMapping == null)
            {
                stringMappings.StringMapping = new ObservableCollection<StringMapping>();
            }

            // Added or removed rows, including those added by AddLine and ImportCsv, reach
            // listeners through this handler.
            stringMappings.StringMapping.CollectionChanged += StringMapping_CollectionChanged;
        }

        /// <summary>
        /// Gets the string mappings.
        /// </summary>
        /// <value>The string mappings.</value>
        public StringMappings StringMappings
        {
            get
            {
                return stringMappings;
            }
        }

        /// <summary>
        /// Handles the StringMapping_CollectionChanged event of the stringMappings control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Collections.Specialized.NotifyCollectionChangedEventArgs"/> instance containing the event data.</param>
        private void StringMapping_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnStringMappingsChanged();
        }

        /// <summary>
        /// Gets or sets the default value.
        /// </summary>
        /// <value>The default value.</value>
        public string DefaultValue
        {
            get
            {
                return stringMappings.Default;
            }
            set
            {
                stringMappings.Default = value;
                OnStringMappingsChanged();
            }
        }

        /// <summary>
        /// Called when [string mappings changed].
        /// </summary>
        private void OnStringMappingsChanged()
        {
            // Guarded so the event can be raised when nobody has subscribed.
            if (StringMappingsChanged != null)
            {
                StringMappingsChanged();
            }
        }

        public String NewKey
        {
            get { return newKey; }
            set { newKey = value; }
        }

        public ObservableCollection<StringMapping> Mappings
        {
            get { return stringMappings.StringMapping; }
            set { stringMappings.StringMapping = value; }
        }

        public int SelectedMappingIndex
        {
            get { return selectedMappingIndex; }
            set { selectedMappingIndex = value; }
        }

        public ObservableCollection<Tuple<string, MappingBehavior>> MappingBehaviors
        {
            get
            {
                return mappingBehaviors;
            }
        }

        /// <summary>
        /// Gets or sets the index of the selected behavior.
        /// </summary>
        /// <value>The index of the selected behavior.</value>
        public int SelectedBehaviorIndex
        {
            get
            {
                // Maps the model's behaviour back to a list position; if no entry matches,
                // FirstOrDefault yields null and IndexOf returns -1.
                Tuple<string, MappingBehavior> item = MappingBehaviors.Where(m => m.Item2 == stringMappings.MappingBehavior).FirstOrDefault();
                int index = MappingBehaviors.IndexOf(item);
                return index;
            }

            set
            {
                // A negative index (no selection) leaves the model unchanged, but the visibility
                // and change notifications are still raised.
                if (value >= 0)
                {
                    stringMappings.MappingBehavior = MappingBehaviors[value].Item2;
                }

                // Both visibilities depend on the behaviour: the table is hidden only for
                // NoMapping, and the default value is shown only for ReplaceOrTakeDefault (index
                // 2).
                RaisePropertyChanged("DefaultVisibility");
                RaisePropertyChanged("TableVisibility");
                OnStringMappingsChanged();
            }
        }

        /// <summary>
        /// Gets the table visibility.
        /// </summary>
        /// <value>The table visibility.</value>
        public Visibility TableVisibility
        {
            get
            {
                if (stringMappings.MappingBehavior == MappingBehavior.NoMapping)
                {
                    return Visibility.Collapsed;
                }

                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Gets the default visibility.
        /// </summary>
        /// <value>The default visibility.</value>
        public Visibility DefaultVisibility
        {
            get
            {
                if (stringMappings.MappingBehavior == MappingBehavior.ReplaceOrTakeDefault)
                {
                    return Visibility.Visible;
                }

                return Visibility.Collapsed;
            }
        }

        public void Delete()
        {
            // Requires a valid selection; RemoveAt throws ArgumentOutOfRangeException for -1 or an
            // index past the end.
            stringMappings.StringMapping.RemoveAt(this.SelectedMappingIndex);
        }

        public StringMapping Add(string toAdd)
        {
            StringMapping lastAdded = AddLine(toAdd);
            if (lastAdded != null)
                RaisePropertyChanged("NewKey");
            return lastAdded;
        }

        StringMapping AddLine(string toAdd)
        {
            // Blank or whitespace-only input adds nothing and returns null, which also makes
            // ImportCsv skip empty lines.
            if (String.IsNullOrWhiteSpace(toAdd))
            {
                return null;
            }

            var keyBuilder = new StringBuilder();
            var valueBuilder = new StringBuilder();
            // potentialMasking is set by any quote and cleared only by a field-ending ';'.
            // hasMasking means a quote follows another quote while potentialMasking is set. The
            // next quote then becomes a literal one, and a ';' ends the field.
            bool potentialMasking = false, hasMasking = false, keyFinished = false;

            for (int i = 0; i < toAdd.Length; i++)
            {
                var c = toAdd[i];

                switch (c)
                {
                    // The quote characters themselves are never appended except for the second of
                    // a doubled pair. For example, "x""y";z yields key x"y and value z.
                    case '"':
                        if (hasMasking)
                        {
                            AddChar('"', keyBuilder, valueBuilder, keyFinished);
                            hasMasking = false;
                        }
                        else if (potentialMasking)
                        {
                            hasMasking = true;
                        }
                        else
                        {
                            potentialMasking = true;
                        }
                        potentialMasking = true;
                        break;
                    case ';':
                        // A ';' ends a field when no quote has been seen since the last separator
                        // or right after a quote that pairs up. Inside an open quote it is
                        // literal: "a;b";c gives key a;b and value c.
                        if (hasMasking || !potentialMasking)
                        {
                            potentialMasking = false;
                            if (keyFinished)
                            {
                                // A second field-ending ';' stops parsing, so "a;b;c" stores key a
                                // and value b and drops the rest.
                                i = toAdd.Length; // break out of the loop
                                break;
                            }
                            keyFinished = true;
                            break;
                        }
                        else
                        {
                            AddChar(c, keyBuilder, valueBuilder, keyFinished);
                            hasMasking = false;
                        }
                        break;
                    default:
                        AddChar(c, keyBuilder, valueBuilder, keyFinished);
                        hasMasking = false;
                        break;
                }
            }

            // A line with no field-ending ';' becomes a key with an empty value. The row is added
            // without checking for an existing key, so duplicates are possible.
            var item = new StringMapping() { Key = keyBuilder.ToString(), Value = valueBuilder.ToString() };
            stringMappings.StringMapping.Add(item);
            // Clears the backing field directly; only Add announces the change.
            newKey = String.Empty;
            return item;
        }

        private static void AddChar(char toAdd, StringBuilder keyBuilder, StringBuilder valueBuilder, bool keyFinished)
        {
            if (keyFinished)
            {
                valueBuilder.Append(toAdd);
            }
            else
            {
                keyBuilder.Append(toAdd);
            }
        }

        public void Update()
        {
            // Lets callers signal edits made directly to existing mapping rows, which do not
            // change the collection and so raise no event of their own.
            this.OnStringMappingsChanged();
        }

        public void ImportCsv(FileInfo file)
        {
            using (var sr = file.OpenText())
            {
                while (true)
                {
                    // Reads to end of file. Each line goes through the same parser as manual
                    // entry, so each non-blank line adds one row and raises one change event.
                    var line = sr.ReadLine();
                    if (line == null)
                    {
                        break;
                    }
                    this.AddLine(line);
                }
            }
        }
    }
}
