/*
 * Backs a dialog that picks how recognized text is cut down to a substring, shows a live preview
 * of the result, and can optionally pass that result through string mappings. The constructor
 * builds one editable definition for each cut method: none, after, before, between, at and
 * separated list item. It preselects the method whose type matches the zone source's current
 * definition. Bound properties read and write fields of whichever definition
 * SelectedCutMethodIndex points at. Each change raises notifications so Substring and
 * SubstringBorderBrush recompute. Prefix and postfix edits are mirrored between the after, before
 * and between definitions. String mapping stays off and StringMappingEditorVM returns null until
 * EnableStringMapping is called.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using RalviVik.Jobs.Config;
using RalviVik.Recognition;
using RalviVik.Silverlight.Common;
using RalviVik.WAFServices.DataContracts.Common;
using GalaSoft.MvvmLight;

namespace RalviVik.Printer.Configurator.Controls.Dialog
{
    /// <summary>
    /// Each cut method keeps its own definition object for the dialog's lifetime, so switching
    /// methods back and forth keeps edits made to the others. The active one is found by index into
    /// CutMethods rather than through a separate reference.
    /// </summary>
    public class SubstringEditorVM : ViewModelBase
    {
        /// <summary>
        /// Separated-list items longer than this are shown truncated for display only: a
        /// 50-character item shows its first 40 characters followed by "...".
        /// </summary>
        private const int maxSepListItemLength = 40;

        private ZoneSource zoneSource;
        /// <summary>
        /// Used both to clone the zone's current definition at start-up and to compute every
        /// preview and item list.
        /// </summary>
        private SubstringProcessor substringProcessor;

        /// <summary>
        /// These are the same instances stored as Item2 in CutMethods, so writes made through
        /// SelectedSubstringDef change these fields as well. The mirroring in Prefix and Postfix
        /// relies on that.
        /// </summary>
        private SubstringBefore substringBefore;
        private SubstringAfter substringAfter;
        private SubstringBetween substringBetween;
        private SubstringAt substringAt;
        private SeparatedListItem separatedListItem;
        /// <summary>
        /// Last positive character counts typed by the user or loaded from the zone's definition.
        /// They are restored when a "copy to end" or "copy to beginning" box is unchecked, instead
        /// of recomputing a maximum. Null means nothing is remembered, and a loaded -1 is ignored
        /// by the greater-than-zero tests in those setters.
        /// </summary>
        private int? lastCharCountAfter = null;
        private int? lastCharCountBefore = null;
        private int? lastCharCount = null;

        private string recognizedText;
        private ObservableCollection<Tuple<string, SubstringDef>> cutMethods;
        private StringMappingEditorVM stringMappingEditorVM;
        private bool stringMappingEnabled;
        /// <summary>
        /// Position in CutMethods: 0 is "none" with a null definition, and 1 to 5 are after,
        /// before, between, at and separated list item, in the order PopulateCutMethods adds them.
        /// </summary>
        private int selectedCutMethodIndex;
        /// <summary>
        /// A single instance is kept and refilled by PopulateSepListItems, so views bound to
        /// SepListItems keep seeing the same collection.
        /// </summary>
        private BulkObservableCollection<string> sepListItems;

        /// <summary>Initializes a new instance of the <see cref="SubstringEditorVM"/> class.</summary>
        /// <param name="zoneSource">Cannot be null.</param>
        /// <param name="recognizedText">Can be null.</param>
        public SubstringEditorVM(ZoneSource zoneSource, string recognizedText)
        {
            // Every populate step reads zoneSource.SubstringDefinition or StringMappings, so a
            // null zone source is rejected up front.
            if (zoneSource == null)
            {
                throw new ArgumentNullException("SubstringEditorVM cannot be constructed without a ZoneSource.");
            }
            this.zoneSource = zoneSource;
            this.recognizedText = recognizedText;
            // Must exist before PopulateCutMethods, which uses it to clone the loaded definition.
            this.substringProcessor = new SubstringProcessor();

            // Created before PopulateSepListItems, which clears and refills it rather than
            // replacing it.
            this.sepListItems = new BulkObservableCollection<string>();
            // PopulateCutMethods runs first because it creates separatedListItem, which
            // PopulateSepListItems passes to the processor.
            this.PopulateCutMethods();
            this.PopulateSepListItems();
        }

        /// <summary>
        /// Notifies every bound property in one pass, including the visibility group through
        /// RaiseAllVisibilityPropertiesChanged. The preview properties are raised last.
        /// </summary>
        private void RaiseAllPropertiesChanged()
        {
            this.RaisePropertyChanged("RecognizedText");
            this.RaisePropertyChanged("RecognizedTextBorderBrush");

            this.RaisePropertyChanged("CutMethods");
            this.RaisePropertyChanged("SelectedCutMethodIndex");

            this.RaiseAllVisibilityPropertiesChanged();

            this.RaisePropertyChanged("Prefix");
            this.RaisePropertyChanged("CopyToEnd");
            this.RaisePropertyChanged("CharCountAfter");

            this.RaisePropertyChanged("Postfix");
            this.RaisePropertyChanged("CopyToBeginning");
            this.RaisePropertyChanged("CharCountBefore");

            this.RaisePropertyChanged("FirstCharPos");
            this.RaisePropertyChanged("CopyToEndAt");
            this.RaisePropertyChanged("CharCount");

            this.RaisePropertyChanged("Infix");
            this.RaisePropertyChanged("SepListItems");
            this.RaisePropertyChanged("ItemNumber");
            this.RaisePropertyChanged("SelectedSepListItemIndex");
            
            this.RaisePropertyChanged("Substring");
            this.RaisePropertyChanged("SubstringBorderBrush");
        }

        #region General

        public string RecognizedText
        {
            get
            {
                return this.recognizedText;
            }
        }

        /// <summary>
        /// Green when there is recognized text to cut and red when it is null or empty.
        /// </summary>
        public Brush RecognizedTextBorderBrush
        {
            get
            {
                if (!string.IsNullOrEmpty(this.recognizedText))
                {
                    return new SolidColorBrush(Colors.Green);
                }
                else
                {
                    return new SolidColorBrush(Colors.Red);
                }
            }
        }

        /// <summary>
        /// The preview starts from the recognized text and cuts it with the selected definition.
        /// With "none" selected the definition is null and the text passes through uncut. When
        /// mapping is enabled, the result is rewritten in place through the ref argument.
        /// </summary>
        public string Substring
        {
            get
            {
                string result = this.RecognizedText;
                if (this.SelectedSubstringDef != null)
                {
                    result = this.substringProcessor.Get(this.RecognizedText, this.SelectedSubstringDef);
                }
                if (this.stringMappingEnabled)
                {
                    try
                    {
                        // StringMappingEditorVM is non-null here because stringMappingEnabled is
                        // true, and this read creates it on first use.
                        this.StringMappingEditorVM.StringMappings.Replace(ref result);
                    }
                    catch (NotSupportedException)
                    {
                        // A NotSupportedException from the mappings turns the preview into null,
                        // which SubstringBorderBrush shows as red.
                        result = null;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// Re-reads Substring, so the cut and the mappings are recomputed on each read. Red marks
        /// any null result, including the mapping failure case.
        /// </summary>
        public Brush SubstringBorderBrush
        {
            get
            {
                if (this.Substring != null)
                {
                    return new SolidColorBrush(Colors.Green);
                }
                else
                {
                    return new SolidColorBrush(Colors.Red);
                }
            }
        }

        #endregion

        #region Cut Method

        /// <summary>
        /// Builds the six entries in a fixed order that must match the selectedIndex values and the
        /// type checks used elsewhere. Each method starts from a default instance, and only the one
        /// whose type matches the zone's definition is replaced by the processor's clone of it. If
        /// that definition is null or of another type, selectedIndex stays 0 and nothing is cut.
        /// </summary>
        private void PopulateCutMethods()
        {
            string commonPrefix = string.Empty;
            string commonPostfix = string.Empty;
            int selectedIndex = 0;
            SubstringDef currentSubDef = this.zoneSource.SubstringDefinition;
            ObservableCollection<Tuple<string, SubstringDef>> newCutMethods = new ObservableCollection<Tuple<string, SubstringDef>>();

            // no cut
            newCutMethods.Add(new Tuple<string, SubstringDef>(App.Instance.Localization.GetLocalizedString("DWPC_SubstringEditor_CutMethod_None"), null));

            // after
            this.substringAfter = new SubstringAfter();
            // A CharCount of -1 is the state CopyToEnd reports as true.
            this.substringAfter.CharCount = -1;
            if (currentSubDef is SubstringAfter)
            {
                this.substringAfter = this.substringProcessor.Clone(currentSubDef as SubstringAfter);
                commonPrefix = this.substringAfter.Prefix;
                // Remembered so that unchecking CopyToEnd restores the loaded count instead of a
                // computed maximum.
                this.lastCharCountAfter = this.substringAfter.CharCount;
                selectedIndex = 1;
            }
            newCutMethods.Add(new Tuple<string, SubstringDef>(App.Instance.Localization.GetLocalizedString("DWPC_SubstringEditor_CutMethod_After"), this.substringAfter));

            // before
            this.substringBefore = new SubstringBefore();
            // -1 here is the state CopyToBeginning reports as true.
            this.substringBefore.CharCount = -1;
            if (currentSubDef is SubstringBefore)
            {
                this.substringBefore = this.substringProcessor.Clone(currentSubDef as SubstringBefore);
                commonPostfix = this.substringBefore.Postfix;
                // Same purpose as lastCharCountAfter, for the before method.
                this.lastCharCountBefore = this.substringBefore.CharCount;
                selectedIndex = 2;
            }
            newCutMethods.Add(new Tuple<string, SubstringDef>(App.Instance.Localization.GetLocalizedString("DWPC_SubstringEditor_CutMethod_Before"), this.substringBefore));

            //between
            this.substringBetween = new SubstringBetween();
            // The between method takes no default count. It only contributes its prefix and
            // postfix to the shared values.
            if (currentSubDef is SubstringBetween)
            {
                this.substringBetween = this.substringProcessor.Clone(currentSubDef as SubstringBetween);
                commonPrefix = this.substringBetween.Prefix;
                commonPostfix = this.substringBetween.Postfix;
                selectedIndex = 3;
            }
            newCutMethods.Add(new Tuple<string, SubstringDef>(App.Instance.Localization.GetLocalizedString("DWPC_SubstringEditor_CutMethod_Between"), this.substringBetween));

            // at
            this.substringAt = new SubstringAt();
            // CharIndex 0 is shown as FirstCharPos 1, and CharCount -1 as CopyToEndAt checked.
            this.substringAt.CharIndex = 0;
            this.substringAt.CharCount = -1;
            if (currentSubDef is SubstringAt)
            {
                this.substringAt = this.substringProcessor.Clone(currentSubDef as SubstringAt);
                // Remembered so that unchecking CopyToEndAt restores this count.
                this.lastCharCount = this.substringAt.CharCount;
                selectedIndex = 4;
            }
            newCutMethods.Add(new Tuple<string, SubstringDef>(App.Instance.Localization.GetLocalizedString("DWPC_SubstringEditor_CutMethod_At"), this.substringAt));

            // sep list
            this.separatedListItem = new SeparatedListItem();
            // ItemIndex 0 is shown as ItemNumber 1.
            this.separatedListItem.ItemIndex = 0;
            if (currentSubDef is SeparatedListItem)
            {
                this.separatedListItem = this.substringProcessor.Clone(currentSubDef as SeparatedListItem);
                selectedIndex = 5;
            }
            newCutMethods.Add(new Tuple<string, SubstringDef>(App.Instance.Localization.GetLocalizedString("DWPC_SubstringEditor_CutMethod_SepListItem"), this.separatedListItem));

            // Seeds blank prefixes of the other methods from the loaded one. A loaded
            // SubstringAfter with Prefix "ID:" gives the between method Prefix "ID:" too, so
            // switching methods keeps the delimiter. Prefixes that are already non-empty are left
            // alone.
            if (!string.IsNullOrEmpty(commonPrefix))
            {
                if (string.IsNullOrEmpty(this.substringAfter.Prefix))
                {
                    this.substringAfter.Prefix = commonPrefix;
                }
                if (string.IsNullOrEmpty(this.substringBetween.Prefix))
                {
                    this.substringBetween.Prefix = commonPrefix;
                }
            }

            // Same seeding for postfixes, shared between the before and between methods.
            if (!string.IsNullOrEmpty(commonPostfix))
            {
                if (string.IsNullOrEmpty(this.substringBefore.Postfix))
                {
                    this.substringBefore.Postfix = commonPostfix;
                }
                if (string.IsNullOrEmpty(this.substringBetween.Postfix))
                {
                    this.substringBetween.Postfix = commonPostfix;
                }
            }

            // The field is assigned before the index so that SelectedSubstringDef reads the new
            // list when the index setter raises its notifications.
            this.cutMethods = newCutMethods;
            // The index field starts at 0, so loading "none" raises nothing. Any other loaded
            // method goes through the setter and notifies the dependent properties.
            this.SelectedCutMethodIndex = selectedIndex;
        }

        /// <summary>
        /// Splits the recognized text with separatedListItem through the processor's out-array
        /// overload and builds display strings from the pieces. It uses the field rather than
        /// SelectedSubstringDef, so the list stays current even while another method is selected.
        /// Empty pieces become a localized placeholder carrying their 1-based position, and long
        /// pieces are truncated.
        /// </summary>
        private void PopulateSepListItems()
        {
            List<string> newSepListItems = new List<string>();
            string[] sepListItemArray;
            this.substringProcessor.Get(this.RecognizedText, this.separatedListItem, out sepListItemArray);
            foreach (string sepListItem in sepListItemArray)
            {
                string newSepListItem = sepListItem;
                if (string.IsNullOrEmpty(newSepListItem))
                {
                    // Count + 1 is this item's 1-based position, because exactly one entry is
                    // added per piece. For example, an empty third piece gets 3.
                    newSepListItems.Add(App.Instance.Localization.GetLocalizedString("DWPC_SubstringEditor_EmptyItem", newSepListItems.Count + 1));
                }
                else
                {
                    if (newSepListItem.Length > maxSepListItemLength)
                    {
                        newSepListItem = newSepListItem.Substring(0, maxSepListItemLength) + "...";
                    }
                    newSepListItems.Add(newSepListItem);
                }
            }

            // Refills the existing collection instead of assigning a new one, then raises
            // SepListItems explicitly.
            this.sepListItems.Clear();
            this.sepListItems.AddRange(newSepListItems);
            this.RaisePropertyChanged("SepListItems");
        }

        /// <summary>
        /// The setter replaces the list but does not touch the index or the stored definitions.
        /// </summary>
        public ObservableCollection<Tuple<string, SubstringDef>> CutMethods
        {
            get
            {
                return this.cutMethods;
            }

            set
            {
                this.cutMethods = value;
                this.RaisePropertyChanged("CutMethods");
            }
        }

        /// <summary>
        /// Null until EnableStringMapping has been called. On first read it creates StringMappings
        /// on the zone source if none exist, so that read changes the zone source itself. The
        /// editor works on the Clone of those mappings, and its change event refreshes the preview.
        /// It is created once, so later replacement of zoneSource.StringMappings is not picked up.
        /// </summary>
        public StringMappingEditorVM StringMappingEditorVM
        {
            get
            {
                if (this.stringMappingEnabled == false)
                {
                    return null;
                }

                if (this.stringMappingEditorVM == null)
                {
                    if (this.zoneSource.StringMappings == null)
                    {
                        this.zoneSource.StringMappings = new StringMappings();
                    }
                    this.stringMappingEditorVM = new StringMappingEditorVM(this.zoneSource.StringMappings.Clone());
                    this.stringMappingEditorVM.StringMappingsChanged += new Action(this.OnStringMappingsChanged);
                }
                return this.stringMappingEditorVM;
            }
        }

        /// <summary>
        /// Follows the same flag as StringMappingEditorVM, so the mapping controls only show once
        /// mapping has been enabled.
        /// </summary>
        public Visibility StringMappingVisibility
        {
            get
            {
                if (this.stringMappingEnabled == false)
                {
                    return Visibility.Collapsed;
                }
                return Visibility.Visible;
            }
        }

        /// <summary>
        /// Only sets the flag and raises no notification. Bindings that already read
        /// StringMappingVisibility, StringMappingEditorVM or Substring keep their old values until
        /// something raises them again.
        /// </summary>
        public void EnableStringMapping()
        {
            this.stringMappingEnabled = true;
        }

        /// <summary>
        /// Fired by the mapping editor. Only the preview depends on the mappings, so only it is
        /// refreshed.
        /// </summary>
        private void OnStringMappingsChanged()
        {
            this.RaisePropertyChanged("Substring");
            this.RaisePropertyChanged("SubstringBorderBrush");
        }

        public SubstringDef SelectedSubstringDef
        {
            get
            {
                SubstringDef retval = null;
                // Out-of-range indices, such as -1 or anything past the list, give null, which
                // means no cut.
                if (this.SelectedCutMethodIndex >= 0 &&
                    this.CutMethods.Count > this.SelectedCutMethodIndex)
                {
                    retval = this.CutMethods[this.SelectedCutMethodIndex].Item2;
                }
                return retval;
            }
        }

        /// <summary>
        /// Setting the current value raises nothing. A change re-raises the definition, every
        /// visibility property, the index-derived fields and the preview.
        /// </summary>
        public int SelectedCutMethodIndex
        {
            get
            {
                return this.selectedCutMethodIndex;
            }

            set
            {
                if (this.selectedCutMethodIndex != value)
                {
                    this.selectedCutMethodIndex = value;

                    this.RaisePropertyChanged("SelectedCutMethodIndex");
                    this.RaisePropertyChanged("SelectedSubstringDef");
                    this.RaiseAllVisibilityPropertiesChanged();

                    this.RaisePropertyChanged("ItemNumber");
                    this.RaisePropertyChanged("FirstCharPos");
                    this.RaisePropertyChanged("CopyToEndAt");
                    this.RaisePropertyChanged("SelectedSepListItemIndex");

                    this.RaisePropertyChanged("Substring");
                    this.RaisePropertyChanged("SubstringBorderBrush");
                }
            }
        }

        #endregion

        #region Prefix / Postfix / Infix

        /// <summary>
        /// Reads the prefix from the selected definition when it is an after or between method, and
        /// returns an empty string otherwise. The setter writes the value into the selected
        /// definition and copies it into the other of the two, so both always share a prefix.
        /// Setting "No." while the after method is selected also gives the between method "No.".
        /// Writes made under other methods are ignored.
        /// </summary>
        public string Prefix
        {
            get
            {
                string prefixValue = string.Empty;
                if (this.SelectedSubstringDef is SubstringAfter)
                {
                    prefixValue = (this.SelectedSubstringDef as SubstringAfter).Prefix;
                }
                else if (this.SelectedSubstringDef is SubstringBetween)
                {
                    prefixValue = (this.SelectedSubstringDef as SubstringBetween).Prefix;
                }
                return prefixValue;
            }

            set
            {
                if (this.SelectedSubstringDef is SubstringAfter)
                {
                    SubstringAfter selectedSubAfter = this.SelectedSubstringDef as SubstringAfter;
                    if (value != selectedSubAfter.Prefix)
                    {
                        selectedSubAfter.Prefix = value;
                        // The field is filled by PopulateCutMethods, which the constructor always
                        // runs, so the null test only guards a partly built instance.
                        if (this.substringBetween != null)
                        {
                            this.substringBetween.Prefix = value;
                        }
                        this.RaisePropertyChanged("Prefix");
                        this.RaisePropertyChanged("Substring");
                        this.RaisePropertyChanged("SubstringBorderBrush");
                    }
                }
                else if (this.SelectedSubstringDef is SubstringBetween)
                {
                    SubstringBetween selectedSubBetween = this.SelectedSubstringDef as SubstringBetween;
                    if (value != selectedSubBetween.Prefix)
                    {
                        selectedSubBetween.Prefix = value;
                        if (this.substringAfter != null)
                        {
                            this.substringAfter.Prefix = value;
                        }
                        this.RaisePropertyChanged("Prefix");
                        this.RaisePropertyChanged("Substring");
                        this.RaisePropertyChanged("SubstringBorderBrush");
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors Prefix for the before and between methods: the postfix written to one is copied
        /// into the other, and writes are ignored under any other method.
        /// </summary>
        public string Postfix
        {
            get
            {
                string postfixValue = string.Empty;
                if (this.SelectedSubstringDef is SubstringBefore)
                {
                    postfixValue = (this.SelectedSubstringDef as SubstringBefore).Postfix;
                }
                else if (this.SelectedSubstringDef is SubstringBetween)
                {
                    postfixValue = (this.SelectedSubstringDef as SubstringBetween).Postfix;
                }
                return postfixValue;
            }

            set
            {
                if (this.SelectedSubstringDef is SubstringBefore)
                {
                    SubstringBefore selectedSubBefore = this.SelectedSubstringDef as SubstringBefore;
                    if (value != selectedSubBefore.Postfix)
                    {
                        selectedSubBefore.Postfix = value;
                        if (this.substringBetween != null)
                        {
                            this.substringBetween.Postfix = value;
                        }
                        this.RaisePropertyChanged("Postfix");
                        this.RaisePropertyChanged("Substring");
                        this.RaisePropertyChanged("SubstringBorderBrush");
                    }
                }
                else if (this.SelectedSubstringDef is SubstringBetween)
                {
                    SubstringBetween selectedSubBetween = this.SelectedSubstringDef as SubstringBetween;
                    if (value != selectedSubBetween.Postfix)
                    {
                        selectedSubBetween.Postfix = value;
                        if (this.substringBefore != null)
                        {
                            this.substringBefore.Postfix = value;
                        }
                        this.RaisePropertyChanged("Postfix");
                        this.RaisePropertyChanged("Substring");
                        this.RaisePropertyChanged("SubstringBorderBrush");
                    }
                }
            }
        }

        /// <summary>
        /// The separator of the separated-list method. It reads empty and ignores writes when
        /// another method is selected.
        /// </summary>
        public string Infix
        {
            get
            {
                string infixValue = string.Empty;
                if (this.SelectedSubstringDef is SeparatedListItem)
                {
                    SeparatedListItem selectedSepListItem = this.SelectedSubstringDef as SeparatedListItem;
                    infixValue = selectedSepListItem.Infix;
                }
                return infixValue;
            }

            set
            {
                if (this.SelectedSubstringDef is SeparatedListItem)
                {
                    SeparatedListItem selectedSepListItem = this.SelectedSubstringDef as SeparatedListItem;
                    if (selectedSepListItem.Infix != value)
                    {
                        selectedSepListItem.Infix = value;
                        this.RaisePropertyChanged("Infix");
                        // A new separator changes how the text splits, so the item list is
                        // rebuilt. SelectedSepListItemIndex is then re-raised because its range
                        // check depends on the new item count.
                        this.PopulateSepListItems();
                        this.RaisePropertyChanged("SelectedSepListItemIndex");
                        this.RaisePropertyChanged("Substring");
                        this.RaisePropertyChanged("SubstringBorderBrush");
                    }
                }
            }
        }
        #endregion

        #region ItemNumber
        /// <summary>
        /// 1-based view of separatedListItem.ItemIndex, read from the field whichever method is
        /// selected: ItemIndex 2 shows as 3. The setter stores value minus 1, so 1 becomes
        /// ItemIndex 0.
        /// </summary>
        public int? ItemNumber
        {
            get
            {
                int? itemNumberValue = 1;
                if (this.separatedListItem != null)
                {
                    itemNumberValue = this.separatedListItem.ItemIndex + 1;
                }
                return itemNumberValue;
            }

            set
            {
                if (this.separatedListItem != null)
                {
                    int currentValue = this.separatedListItem.ItemIndex + 1;
                    if (currentValue != value || value == null)
                    {
                        this.separatedListItem.ItemIndex = value.Value - 1;
                        this.RaisePropertyChanged("ItemNumber");
                        this.RaisePropertyChanged("SelectedSepListItemIndex");
                        this.RaisePropertyChanged("Substring");
                        this.RaisePropertyChanged("SubstringBorderBrush");
                    }
                }
            }
        }
        #endregion

        #region SepListItems
        /// <summary>
        /// Display strings only. Empty items are replaced and long ones are truncated, so they are
        /// not the raw split pieces.
        /// </summary>
        public BulkObservableCollection<string> SepListItems
        {
            get
            {
                return this.sepListItems;
            }
        }

        /// <summary>
        /// Returns ItemIndex only when that item exists in the current list, and -1 otherwise. With
        /// 3 items and ItemIndex 5 the list shows no selection while ItemNumber still shows 6. The
        /// setter ignores negative values, such as -1 when a bound list clears its selection, so
        /// that does not wipe the chosen item number.
        /// </summary>
        public int SelectedSepListItemIndex
        {
            get
            {
                int newIndex = -1;
                if (this.SelectedSubstringDef is SeparatedListItem)
                {
                    SeparatedListItem newSelectedSepListItem = this.SelectedSubstringDef as SeparatedListItem;
                    if (newSelectedSepListItem.ItemIndex < this.SepListItems.Count)
                    {
                        newIndex = newSelectedSepListItem.ItemIndex;
                    }
                }
                return newIndex;
            }

            set
            {
                if (this.SelectedSubstringDef is SeparatedListItem)
                {
                    SeparatedListItem selectedSepListItem = this.SelectedSubstringDef as SeparatedListItem;
                    if (value != selectedSepListItem.ItemIndex && value >= 0)
                    {
                        selectedSepListItem.ItemIndex = value;
                        this.RaisePropertyChanged("ItemNumber");
                        this.RaisePropertyChanged("SelectedSepListItemIndex");
                        this.RaisePropertyChanged("SelectedItemVisibility");
                        this.RaisePropertyChanged("Substring");
                        this.RaisePropertyChanged("SubstringBorderBrush");
                    }
                }
            }
        }
        #endregion

        #region Cut to end / Cut to beginning
        /// <summary>
        /// True when the after method's CharCount is -1 (copy everything after the prefix), and
        /// also true when another method is selected. Checking sets -1. Unchecking sets a count:
        /// the last positive count the user chose, or else the number of characters after the
        /// prefix from GetMaxCharCountAfter.
        /// </summary>
        public bool CopyToEnd
        {
            get
            {
                bool setting = true;
                if (this.SelectedSubstringDef is SubstringAfter)
                {
                    SubstringAfter selectedSubAfter = this.SelectedSubstringDef as SubstringAfter;
                    setting = (selectedSubAfter.CharCount == -1);
                }
                return setting;
            }

            set
            {
                if (this.SelectedSubstringDef is SubstringAfter)
                {
                    SubstringAfter selectedSubAfter = this.SelectedSubstringDef as SubstringAfter;
                    if (value)
                    {
                        // Set CharCount to -1
                        if (selectedSubAfter.CharCount != -1)
                        {
                            selectedSubAfter.CharCount = -1;
                            this.RaisePropertyChanged("CharCountAfter");
                            this.RaisePropertyChanged("CharCountAfterVisibility");
                            this.RaisePropertyChanged("Substring");
                            this.RaisePropertyChanged("SubstringBorderBrush");
                        }
                    }
                    else
                    {
                        // Set CharCount to the recognized text length (after the prefix)
                        int? newCharCount = this.GetMaxCharCountAfter(selectedSubAfter);

                        // Or the last positive value the user chose
                        if (this.lastCharCountAfter > 0 && this.lastCharCountAfter != null)
                        {
                            newCharCount = this.lastCharCountAfter;
                        }

                        if (selectedSubAfter.CharCount != newCharCount || newCharCount == null)
                        {
                            selectedSubAfter.CharCount = newCharCount.Value;
                            this.RaisePropertyChanged("CharCountAfter");
                            this.RaisePropertyChanged("CharCountAfterVisibility");
                            this.RaisePropertyChanged("Substring");
                            this.RaisePropertyChanged("SubstringBorderBrush");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Counts the characters after the first occurrence of the prefix, or the whole length when
        /// the prefix is empty, with a floor of 1. For "INV:12345" with prefix "INV:", the index is
        /// 0 and the result is 9 - 0 - 4 = 5. An empty text, a missing prefix or a prefix at the
        /// very end gives 1.
        /// </summary>
        private int GetMaxCharCountAfter(SubstringAfter subAfter)
        {
            int maxAfter = 1;
            if (!string.IsNullOrEmpty(this.RecognizedText))
            {
                if (string.IsNullOrEmpty(subAfter.Prefix))
                {
                    maxAfter = Math.Max(this.RecognizedText.Length, maxAfter);
                }
                else
                {
                    int prefixIndex = this.RecognizedText.IndexOf(subAfter.Prefix);
                    if (prefixIndex >= 0)
                    {
                        int afterCharCount = this.RecognizedText.Length - prefixIndex - subAfter.Prefix.Length;
                        maxAfter = Math.Max(afterCharCount, maxAfter);
                    }
                }
            }
            return maxAfter;
        }

        /// <summary>
        /// Counts the characters before the first occurrence of the postfix, or the whole length
        /// when the postfix is empty, with a floor of 1. "12345/X" with postfix "/" gives 5. A
        /// postfix at index 0, a missing postfix or an empty text gives 1.
        /// </summary>
        private int GetMaxCharCountBefore(SubstringBefore subBefore)
        {
            int maxBefore = 1;
            if (!string.IsNullOrEmpty(this.RecognizedText))
            {
                if (string.IsNullOrEmpty(subBefore.Postfix))
                {
                    maxBefore = Math.Max(this.RecognizedText.Length, maxBefore);
                }
                else
                {
                    int postfixIndex = this.RecognizedText.IndexOf(subBefore.Postfix);
                    if (postfixIndex >= 0)
                    {
                        int newMaxBefore = postfixIndex;
                        maxBefore = Math.Max(newMaxBefore, maxBefore);
                    }
                }
            }
            return maxBefore;
        }

        /// <summary>
        /// Counts the characters from CharIndex to the end, with a floor of 1. A length of 10 with
        /// CharIndex 3 gives 7. A CharIndex at or past the end makes the difference zero or
        /// negative, so the result is 1.
        /// </summary>
        private int GetMaxCharCountAt(SubstringAt subAt)
        {
            int max = 1;
            if (!string.IsNullOrEmpty(this.RecognizedText) && subAt.CharIndex >= 0)
            {
                int newMax = this.RecognizedText.Length - subAt.CharIndex;
                max = Math.Max(max, newMax);
            }
            return max;
        }

        /// <summary>
        /// Same pattern as CopyToEnd, for the before method: -1 means copy everything before the
        /// postfix. Unchecking restores lastCharCountBefore, or else the count from
        /// GetMaxCharCountBefore.
        /// </summary>
        public bool CopyToBeginning
        {
            get
            {
                bool setting = true;
                if (this.SelectedSubstringDef is SubstringBefore)
                {
                    SubstringBefore selectedSubBefore = this.SelectedSubstringDef as SubstringBefore;
                    setting = (selectedSubBefore.CharCount == -1);
                }
                return setting;
            }

            set
            {
                if (this.SelectedSubstringDef is SubstringBefore)
                {
                    SubstringBefore selectedSubBefore = this.SelectedSubstringDef as SubstringBefore;
                    if (value)
                    {
                        // Set CharCount to -1
                        if (selectedSubBefore.CharCount != -1)
                        {
                            selectedSubBefore.CharCount = -1;
                            this.RaisePropertyChanged("CharCountBefore");
                            this.RaisePropertyChanged("CharCountBeforeVisibility");
                            this.RaisePropertyChanged("Substring");
                            this.RaisePropertyChanged("SubstringBorderBrush");
                        }
                    }
                    else
                    {
                        // Set CharCount to the recognized text length (before the postfix)
                        int? newCharCount = this.GetMaxCharCountBefore(selectedSubBefore);

                        // Or the last positive value the user chose
                        if (this.lastCharCountBefore > 0 && this.lastCharCountBefore != null)
                        {
                            newCharCount = this.lastCharCountBefore;
                        }

                        if (selectedSubBefore.CharCount != newCharCount || newCharCount == null)
                        {
                            selectedSubBefore.CharCount = newCharCount.Value;
                            this.RaisePropertyChanged("CharCountBefore");
                            this.RaisePropertyChanged("CharCountBeforeVisibility");
                            this.RaisePropertyChanged("Substring");
                            this.RaisePropertyChanged("SubstringBorderBrush");
                        }
                    }
                }
            }
        }
        #endregion

        #region CharCountAfter / CharCountBefore
        /// <summary>
        /// Null unless the after method is selected with a positive count, so the field reads blank
        /// in the copy-to-end state. The setter writes the value into the definition.
        /// </summary>
        public int? CharCountAfter
        {
            get
            {
                int? newCharCountValue = null;
                if (this.SelectedSubstringDef is SubstringAfter)
                {
                    SubstringAfter selectedSubAfter = this.SelectedSubstringDef as SubstringAfter;
                    if (selectedSubAfter.CharCount > 0)
                    {
                        newCharCountValue = selectedSubAfter.CharCount;
                    }
                }
                return newCharCountValue;
            }

            set
            {
                if (this.SelectedSubstringDef is SubstringAfter)
                {
                    SubstringAfter selectedSubAfter = this.SelectedSubstringDef as SubstringAfter;
                    if (selectedSubAfter.CharCount != value || value == null)
                    {
                        selectedSubAfter.CharCount = value.Value;
                        // Only positive entries are remembered, so a zero typed in does not
                        // replace the value that CopyToEnd restores.
                        if (value > 0 && value != null)
                        {
                            this.lastCharCountAfter = value;
                        }
                        this.RaisePropertyChanged("CharCountAfter");
                        this.RaisePropertyChanged("Substring");
                        this.RaisePropertyChanged("SubstringBorderBrush");
                    }
                }
            }
        }

        /// <summary>
        /// Same as CharCountAfter for the before method: null while CharCount is -1, and only
        /// positive entries are remembered for CopyToBeginning.
        /// </summary>
        public int? CharCountBefore
        {
            get
            {
                int? newCharCountValue = null;
                if (this.SelectedSubstringDef is SubstringBefore)
                {
                    SubstringBefore selectedSubBefore = this.SelectedSubstringDef as SubstringBefore;
                    if (selectedSubBefore.CharCount > 0)
                    {
                        newCharCountValue = selectedSubBefore.CharCount;
                    }
                }
                return newCharCountValue;
            }

            set
            {
                if (this.SelectedSubstringDef is SubstringBefore)
                {
                    SubstringBefore selectedSubBefore = this.SelectedSubstringDef as SubstringBefore;
                    if (selectedSubBefore.CharCount != value || value == null)
                    {
                        selectedSubBefore.CharCount = value.Value;
                        if (value > 0 && value != null)
                        {
                            this.lastCharCountBefore = value;
                        }
                        this.RaisePropertyChanged("CharCountBefore");
                        this.RaisePropertyChanged("Substring");
                        this.RaisePropertyChanged("SubstringBorderBrush");
                    }
                }
            }
        }
        #endregion

        #region FirstCharPos / CopyToEndAt / CharCount
        /// <summary>
        /// 1-based view of the at method's CharIndex: index 0 shows as 1, and a negative index
        /// shows blank. The setter stores value minus 1, so entering 4 starts the cut at index 3.
        /// </summary>
        public int? FirstCharPos
        {
            get
            {
                int? newFirstCharPosValue = null;
                if (this.SelectedSubstringDef is SubstringAt)
                {
                    SubstringAt selectedSubAt = this.SelectedSubstringDef as SubstringAt;
                    if (selectedSubAt.CharIndex >= 0)
                    {
                        newFirstCharPosValue = selectedSubAt.CharIndex + 1;
                    }
                }
                return newFirstCharPosValue;
            }

            set
            {
                if (this.SelectedSubstringDef is SubstringAt)
                {
                    SubstringAt selectedSubAt = this.SelectedSubstringDef as SubstringAt;
                    int currentCharPos = selectedSubAt.CharIndex + 1;
                    if (currentCharPos != value || value == null)
                    {
                        selectedSubAt.CharIndex = value.Value - 1;
                        this.RaisePropertyChanged("FirstCharPos");
                        this.RaisePropertyChanged("Substring");
                        this.RaisePropertyChanged("SubstringBorderBrush");
                    }
                }
            }
        }

        /// <summary>
        /// True when the at method's CharCount is -1 (copy to the end from FirstCharPos), and also
        /// true when another method is selected. Unchecking restores lastCharCount, or else the
        /// remaining length from GetMaxCharCountAt.
        /// </summary>
        public bool CopyToEndAt
        {
            get
            {
                bool setting = true;
                if (this.SelectedSubstringDef is SubstringAt)
                {
                    SubstringAt selectedSubAt = this.SelectedSubstringDef as SubstringAt;
                    setting = (selectedSubAt.CharCount == -1);
                }
                return setting;
            }

            set
            {
                if (this.SelectedSubstringDef is SubstringAt)
                {
                    SubstringAt selectedSubAt = this.SelectedSubstringDef as SubstringAt;
                    if (value)
                    {
                        if (selectedSubAt.CharCount != -1)
                        {
                            selectedSubAt.CharCount = -1;
                            this.RaisePropertyChanged("CopyToEndAt");
                            this.RaisePropertyChanged("CharCount");
                            this.RaisePropertyChanged("CharCountVisibility");
                            this.RaisePropertyChanged("Substring");
                            this.RaisePropertyChanged("SubstringBorderBrush");
                        }
                    }
                    else
                    {
                        // Set CharCount to the recognized text length (after the offset)
                        int? newCharCount = this.GetMaxCharCountAt(selectedSubAt);

                        // Or the last positive value the user chose
                        if (this.lastCharCount > 0 && this.lastCharCount != null)
                        {
                            newCharCount = this.lastCharCount;
                        }

                        if (selectedSubAt.CharCount != newCharCount || newCharCount == null)
                        {
                            selectedSubAt.CharCount = newCharCount.Value;
                            this.RaisePropertyChanged("CopyToEndAt");
                            this.RaisePropertyChanged("CharCount");
                            this.RaisePropertyChanged("CharCountVisibility");
                            this.RaisePropertyChanged("Substring");
                            this.RaisePropertyChanged("SubstringBorderBrush");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Null unless the at method is selected with a positive count. Positive entries are
        /// remembered in lastCharCount for CopyToEndAt.
        /// </summary>
        public int? CharCount
        {
            get
            {
                int? newCharCountValue = null;
                if (this.SelectedSubstringDef is SubstringAt)
                {
                    SubstringAt selectedSubAt = this.SelectedSubstringDef as SubstringAt;
                    if (selectedSubAt.CharCount > 0)
                    {
                        newCharCountValue = selectedSubAt.CharCount;
                    }
                }
                return newCharCountValue;
            }

            set
            {
                if (this.SelectedSubstringDef is SubstringAt)
                {
                    SubstringAt selectedSubAt = this.SelectedSubstringDef as SubstringAt;
                    if (selectedSubAt.CharCount != value || value == null)
                    {
                        selectedSubAt.CharCount = value.Value;
                        if (value > 0 && value != null)
                        {
                            this.lastCharCount = value;
                        }
                        this.RaisePropertyChanged("CharCount");
                        this.RaisePropertyChanged("Substring");
                        this.RaisePropertyChanged("SubstringBorderBrush");
                    }
                }
            }
        }
        #endregion

        #region Visibility
        /// <summary>
        /// Each name here matches a Visibility property below. It is raised by the
        /// SelectedCutMethodIndex setter and by RaiseAllPropertiesChanged, because the selected
        /// method decides every one of them.
        /// </summary>
        public void RaiseAllVisibilityPropertiesChanged()
        {
            this.RaisePropertyChanged("CutAfterVisibility");
            this.RaisePropertyChanged("CutBeforeVisibility");
            this.RaisePropertyChanged("ToEndVisibility");
            this.RaisePropertyChanged("ToBeginningVisibility");

            this.RaisePropertyChanged("CharCountAfterVisibility");
            this.RaisePropertyChanged("CharCountBeforeVisibility");
            this.RaisePropertyChanged("CharCountVisibility");
            this.RaisePropertyChanged("FirstCharNumberVisibility");
            this.RaisePropertyChanged("CopyToEndAtVisibility");

            this.RaisePropertyChanged("SeparatorVisibility");
            this.RaisePropertyChanged("ItemNumberVisibility");
            this.RaisePropertyChanged("SelectedItemVisibility");
        }

        /// <summary>
        /// Both the after and between methods use Prefix, so the prefix controls show for either.
        /// </summary>
        public Visibility CutAfterVisibility
        {
            get
            {
                if (this.SelectedSubstringDef is SubstringAfter || this.SelectedSubstringDef is SubstringBetween)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Both the before and between methods use Postfix, so the postfix controls show for
        /// either.
        /// </summary>
        public Visibility CutBeforeVisibility
        {
            get
            {
                if (this.SelectedSubstringDef is SubstringBefore || this.SelectedSubstringDef is SubstringBetween)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Only the after method has a copy-to-end option.
        /// </summary>
        public Visibility ToEndVisibility
        {
            get
            {
                if (this.SelectedSubstringDef is SubstringAfter)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Only the before method has a copy-to-beginning option.
        /// </summary>
        public Visibility ToBeginningVisibility
        {
            get
            {
                if (this.SelectedSubstringDef is SubstringBefore)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Collapsed while the after count is -1, so the count field hides when copy-to-end is
        /// checked. The CopyToEnd setter raises this.
        /// </summary>
        public Visibility CharCountAfterVisibility
        {
            get
            {
                if (this.SelectedSubstringDef is SubstringAfter)
                {
                    SubstringAfter selectedSubAfter = this.SelectedSubstringDef as SubstringAfter;
                    if (selectedSubAfter.CharCount > 0)
                    {
                        return Visibility.Visible;
                    }
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Collapsed while the before count is -1. The CopyToBeginning setter raises this.
        /// </summary>
        public Visibility CharCountBeforeVisibility
        {
            get
            {
                if (this.SelectedSubstringDef is SubstringBefore)
                {
                    SubstringBefore selectedSubBefore = this.SelectedSubstringDef as SubstringBefore;
                    if (selectedSubBefore.CharCount > 0)
                    {
                        return Visibility.Visible;
                    }
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Collapsed while the at method copies to the end. The CopyToEndAt setter raises this.
        /// </summary>
        public Visibility CharCountVisibility
        {
            get
            {
                if (this.SelectedSubstringDef is SubstringAt)
                {
                    SubstringAt selectedSubAt = this.SelectedSubstringDef as SubstringAt;
                    if (selectedSubAt.CharCount > 0)
                    {
                        return Visibility.Visible;
                    }
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The start-position field belongs to the at method only.
        /// </summary>
        public Visibility FirstCharNumberVisibility
        {
            get
            {
                if (this.SelectedSubstringDef is SubstringAt)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The copy-to-end box for the at method is shown whenever that method is selected.
        /// </summary>
        public Visibility CopyToEndAtVisibility
        {
            get
            {
                if (this.SelectedSubstringDef is SubstringAt)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// The separator, item number and item list controls all appear only while the
        /// separated-list method is selected.
        /// </summary>
        public Visibility SeparatorVisibility
        {
            get
            {
                if (this.SelectedSubstringDef is SeparatedListItem)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Tracks the same condition as SeparatorVisibility.
        /// </summary>
        public Visibility ItemNumberVisibility
        {
            get
            {
                if (this.SelectedSubstringDef is SeparatedListItem)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Also raised by the SelectedSepListItemIndex setter when a list item is picked.
        /// </summary>
        public Visibility SelectedItemVisibility
        {
            get
            {
                if (this.SelectedSubstringDef is SeparatedListItem)
                {
                    return Visibility.Visible;
                }
                return Visibility.Collapsed;
            }
        }
        #endregion
    }
}
