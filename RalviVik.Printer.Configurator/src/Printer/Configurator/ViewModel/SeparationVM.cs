/*
 * Drives a printer configuration's separation page, which decides how a printed job is split into
 * documents. Splitting works either by a fixed page count, stored as one
 * NumericSystemVariableRule, or by text criteria, stored per sample page as an AndRuleGroup of
 * TextVariableRules keyed by zone definition Guid. OnNavigatedTo reloads the separate activity and
 * its config from the current model and creates the elements panel, which calls back into
 * WrapElements and RemoveElement to turn editor nodes into rules and to drop them again. The
 * SeparateType setter switches modes and keeps the criteria rules in rulesCache so GetOrCreateRule
 * can restore them later. Handlers are registered with the MVVM Light messenger in
 * RegisterForMessages and unregistered in Cleanup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using RalviVik.Jobs.Config;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Model;
using RalviVik.Printer.Configurator.ViewModel.GraphicalEditor;
using RalviVik.Printer.Configurator.Wrappers;
using RalviVik.WAFServices.DataContracts.Common;
using GalaSoft.MvvmLight.Messaging;
using RalviVik.Jobs.Config.Extensions;
using Anchor = RalviVik.Jobs.Config.Anchor;

namespace RalviVik.Printer.Configurator.ViewModel
{
    /// <summary>
    /// This class contains properties that a View can data bind to.
    /// <para>
    /// See http://www.galasoft.ch/mvvm/getstarted
    /// </para>
    /// </summary>
    public class SeparationVM : PageVM
    {
        /// <summary>
        /// Names passed to RaisePropertyChanged; each string must equal its property's name or the
        /// bound view will not refresh.
        /// </summary>
        public const string SeparateDocumentPropertyName = "SeparateDocument";
        public const string ElementsGridVisibilityPropertyName = "ElementsGridVisibility";
        public const string SeparateByTextHelpVisibilityPropertyName = "SeparateByTextHelpVisibility";
        public const string SeparateByTextRadioButtonLabelPropertyName = "SeparateByTextRadioButtonLabel";
        public const string EPanelVMPropertyName = "EPanelVM";
        public const string SeparationEditorVMPropertyName = "SeparationEditorVM";
        public const string NumberOfPagesPropertyName = "NumberOfPages";
        public const string PageTypePropertyName = "PageType";
        public const string SeparateByTextCheckedPropertyName = "SeparateByTextChecked";
        public const string SeparateByTextEnabledPropertyName = "SeparateByTextEnabled";
        public const string SeparateTypePropertyName = "SeparateType";

        /// <summary>
        /// Copies of the AndRuleGroup separation rules taken on each switch to Fixed mode;
        /// GetOrCreateRule searches it by current sample page to bring back a zone's earlier rule.
        /// It is cleared when OnNavigatedTo sees a different configuration Guid and on each switch
        /// to Fixed.
        /// </summary>
        private List<SeparationRule> rulesCache;
        private ElementsPanelVM ePanelVM;
        private ModelVM _separationEditorVM;

        /// <summary>
        /// Header Guid of the configuration last seen by OnNavigatedTo, used to notice that another
        /// configuration is now current.
        /// </summary>
        Guid currentConfig = Guid.Empty;
        
        #region Construction / Destruction


        /// <summary>
        /// Main.CurrentConfiguration must be set here, since its model seeds the editor; the
        /// elements panel is built later, in OnNavigatedTo.
        /// </summary>
        public SeparationVM(MainViewModel main)
            : base(main)
        {
            rulesCache = new List<SeparationRule>();

            SeparationEditorModel separationModel = new SeparationEditorModel(main.CurrentConfiguration.Model, this);            
            // The same ModelVM instance is kept for the VM's lifetime;
            // OnCurrentConfigurationChanged rebuilds or clears it instead of replacing it.
            SeparationEditorVM = new ModelVM(separationModel);
        }

        #endregion

        #region Data Model
        /// <summary>
        /// Filled by OnNavigatedTo from the separate process, and created on demand by the
        /// SeparateType setter and GetOrCreateRule when still null.
        /// </summary>
        public SeparateActConfig SeparateActConfig { get; private set; }
        public ActivityDef SeparateActivity { get; private set; }
        #endregion
        #region Events

        /// <summary>
        /// Runs on each visit to the page: detects a configuration change, re-reads the separate
        /// config and activity, makes sure the elements panel exists and refreshes the bindings
        /// that depend on the rules.
        /// </summary>
        protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            bool separatePageChanged = false;
            // On a configuration change the cache is emptied, because cached rules refer to sample
            // pages of the previous configuration.
            if (currentConfig != Main.CurrentConfiguration.Model.Header.Guid) {
                currentConfig = Main.CurrentConfiguration.Model.Header.Guid;
                rulesCache.Clear();
                separatePageChanged = true;
            }
            // Read again on every visit so the config and activity match the model as it is now,
            // not as it was on the last visit.
            ProcessDefAccessor accessor = new ProcessDefAccessor(Main.CurrentConfiguration.Model.SeparateProcess);
            SeparateActConfig = accessor.SeparateActConfig;
            SeparateActivity = accessor.SeparateActivityDef;

            // The panel is built once, or again after OnCurrentConfigurationChanged set it to
            // null; WrapElements and RemoveElement are handed to it as callbacks.
            if (EPanelVM == null)
            {
                EPanelVM = new ElementsPanelVM(SeparationEditorVM, null, WrapElements, RemoveElement);

                // Elements are wrapped right away only when the panel already has a current graph
                // to take them from.
                if (EPanelVM.CurrentGraphVM != null)
                {
                    EPanelVM.WrapElements();
                }
            }

            // The page type is not written here. The PageType getter reports the rule for the
            // sample page being shown, so only the bindings are refreshed.
            if (SeparateActConfig != null && SeparateActConfig.SeparationRules != null && SeparateActConfig.SeparationRules.Count > 0)
            {
                RaisePageTypeChanged();
                RaiseElementsGridVisibilityChanged();
                // Only for a newly seen configuration: each tailing-document process definition is
                // given the configuration's header name.
                if (separatePageChanged) {
                    foreach (var r in SeparateActConfig.SeparationRules) {    
                        if (r.ProcessDefForTailingDocument != null) {
                            r.ProcessDefForTailingDocument.PCName = Main.CurrentConfiguration.Model.Header.Name;
                        }
                    }
                }
            }
            else
            {
                // With no rules the setter's loop matches nothing, so this only raises PageType
                // plus the grid, help and label notifications.
                PageType = PageTypeEnum.None;
            }

            CheckForMissingSampleDocument();
        }

        /// <summary>
        /// Raises the main mode and page-type bindings together; NumberOfPages, EPanelVM and the
        /// radio button label are not included.
        /// </summary>
        public void RaiseAllPropertiesChanged()
        {
            RaisePropertyChanged(SeparateDocumentPropertyName);
            RaisePropertyChanged(ElementsGridVisibilityPropertyName);
            RaisePropertyChanged(SeparateByTextHelpVisibilityPropertyName);
            RaisePropertyChanged(SeparateByTextEnabledPropertyName);
            RaisePropertyChanged(SeparateByTextCheckedPropertyName);
            RaisePropertyChanged(PageTypePropertyName);
            RaisePropertyChanged(SeparateTypePropertyName);
        }

        /// <summary>
        /// Callback used by the elements panel. It finds or creates the SeparationRule for the
        /// current sample page, makes sure it holds an AndRuleGroup, then wraps each zone node with
        /// its text rule and each smart anchor node without a rule; any other item is skipped.
        /// Example: on page 2 with no rule for index 2, a new rule with an empty AndRuleGroup is
        /// added, then filled by GetOrCreateRule for each zone.
        /// </summary>
        internal override IEnumerable<GraphicalEditor.PCElementBaseVM> WrapElements(IList elementList)
        {
            // Raised before wrapping, so these bindings refresh even when the method returns
            // early.
            RaisePropertyChanged(SeparateByTextEnabledPropertyName);
            RaisePropertyChanged(SeparateByTextCheckedPropertyName);

            var result = new List<PCElementBaseVM>();
            // Page index and page count are handed to every element VM built below.
            uint currentPage = (uint)SeparationEditorVM.CurrentGraphIndex;
            uint nPages = (uint)SeparationEditorVM.GraphVMs.Count;

            // SeparateActConfig must already exist here, since it is dereferenced without a check.
            SeparationRule sepRule = SeparateActConfig.SeparationRules
                                                      .Where(r => r.SamplePageIndex == (int)currentPage)
                                                      .FirstOrDefault();
            if (sepRule == null)
            {
                sepRule = SeparationRuleFactory.Create();
                sepRule.SamplePageIndex = (int)currentPage;
                sepRule.Rule = AndRuleGroupFactory.Create();
                SeparateActConfig.SeparationRules.Add(sepRule);
            }
            if (sepRule.Rule == null)
            {
                sepRule.Rule = AndRuleGroupFactory.Create();
            }
            // In Fixed mode the page rule is a NumericSystemVariableRule, so nothing is wrapped
            // and the panel receives an empty list.
            if( !(sepRule.Rule is AndRuleGroup) ) { return result; }
            AndRuleGroup rg = sepRule.Rule as AndRuleGroup;


            foreach (var item in elementList)
            {
                NodeVM n = item as NodeVM;
                PCElementBaseVM wrapped = null;

                if (n != null)
                {
                    if (n.Node is ZoneNode)
                    {
                        // When the zone's definition is not a ZoneDef, GetOrCreateRule returns
                        // null and the element is still wrapped, with no rule behind it.
                        var rule = GetOrCreateRule((n.Node as ZoneNode).Zone, (n.Node as ZoneNode).Zone.Definition as ZoneDef, rg);
                        var m = new RuleElementM(EPanelVM, (n.Node as ZoneNode).Zone.Definition as ZoneDef, (n.Node as ZoneNode).Zone, n, rule);
                        wrapped = new PCElementVM<ZoneDef, Zone>(m, null, currentPage, nPages, EPanelVM);
                    }
                    else if (n.Node is SmartAnchorNode)
                    {
                        var m = new AnchorElementM((n.Node as SmartAnchorNode).Anchor.Definition as AnchorDef, (n.Node as SmartAnchorNode).Anchor, n);
                        wrapped = new PCElementVM<AnchorDef, Anchor>(m, null, currentPage, nPages, EPanelVM);
                    }
                }
                if (wrapped != null)
                {
                    result.Add(wrapped);
                }
            }

            // The label depends on whether the current page has text rules, which the rules
            // created above may just have changed.
            RaisePropertyChanged(SeparateByTextRadioButtonLabelPropertyName);
            return result;
        }


        /// <summary>
        /// Finds the text rule for a zone in three steps: a TextVariableRule already in grp whose
        /// variable key equals the zone definition's Guid string, ignoring case; else a matching
        /// rule cached for the current page, which is put back into grp; else a new rule built from
        /// the zone. Returns null when the zone or its definition is null.
        /// </summary>
        TextVariableRule GetOrCreateRule(Zone zone, ZoneDef zoneDef, AndRuleGroup grp)
        {
            if (zoneDef == null || zone == null) { return null; }
            // The accessor is only used to attach a new config when none exists yet.
            var accessor = new ProcessDefAccessor(Main.CurrentConfiguration.Model.SeparateProcess);

            if (SeparateActConfig == null)
            {
                SeparateActConfig config = SeparateActConfigFactory.Create();
                accessor.AddNewConfig(config, ProcessType.Separate);
                SeparateActConfig = accessor.SeparateActConfig;
            }

            TextVariableRule result = null;

            // The key is the definition Guid as a string, so a group holds at most one rule per
            // zone definition as far as this lookup goes.
            Rule rule = grp.Childs.Where(r => r is TextVariableRule &&
                ((r as TextVariableRule).Variable).Key.Equals(zoneDef.Guid.ToString(), StringComparison.InvariantCultureIgnoreCase))
                     .FirstOrDefault();

            // Set only when the rule comes from the cache rather than from grp, so only a cached
            // rule is added to the group below.
            bool ruleExists = false;


            if (rule == null)
            {
                List<SeparationRule> separationRules = rulesCache;
                SeparationRule sepRule = separationRules.Where(sepRule1 => sepRule1.SamplePageIndex == SeparationEditorVM.CurrentGraphIndex).FirstOrDefault();

                if (sepRule != null)
                {
                    if (sepRule.Rule is AndRuleGroup)
                    {
                        var childs = (sepRule.Rule as AndRuleGroup).Childs;
                        rule = childs.Where(r => r is TextVariableRule &&
                           ((r as TextVariableRule).Variable).Key.Equals(zoneDef.Guid.ToString(), StringComparison.InvariantCultureIgnoreCase))
                                .FirstOrDefault();
                        if (rule != null)
                        {
                            ruleExists = true;
                        }
                    }
                }

            }

            if (rule != null && rule is TextVariableRule)
            {
                result = rule as TextVariableRule;
                if (ruleExists)
                {
                    // A restored cached rule is attached as is, keeping its operand and value; the
                    // activities are not enabled again on this path.
                    grp.Childs.Add(result);
                }

            }
            else
            {

                // Barcode zones get a barcode rule with the Code 128 operand; all other zones get
                // a Contains rule.
                if (zone is BarcodeZone)
                {
                    result = BarcodeTextVariableRuleFactory.Create();
                    result.Operand = TextRuleOperands.BarCode128;
                    BarcodeZoneDef bzd = zoneDef as BarcodeZoneDef;
                    // The barcode type is copied only when the definition sets one; otherwise the
                    // factory's value is kept.
                    if (!string.IsNullOrEmpty(bzd.BarcodeType))
                    {
                        (result as BarcodeTextVariableRule).BarcodeType = bzd.BarcodeType;
                    }
                }
                else
                {
                    result = TextVariableRuleFactory.Create();
                    result.Operand = TextRuleOperands.Contains;
                }
                // The zone's current text from the sample page becomes the value the rule compares
                // against.
                result.Value = zone.Text;
                result.Variable = TextVariableFactory.Create();
                result.Variable.Key = zoneDef.Guid.ToString();
                result.Variable.Name = zoneDef.Name;
                result.Variable.ObjectTypeHint = ObjectTypeHint.INDEXFIELD;
                grp.Childs.Add(result);

                // Adding a text rule turns on both the Recognize and Separate activities of the
                // separate printer process; RemoveElement turns them off again when the last rules
                // go.
                Transformer.EnableActivity(Main.CurrentConfiguration.Model, ProcessType.SeparatePrinterProcess, ProcessType.Recognize, true);
                Transformer.EnableActivity(Main.CurrentConfiguration.Model, ProcessType.SeparatePrinterProcess, ProcessType.Separate, true);

            }

            return result;
        }

        /// <summary>
        /// Callback used by the elements panel. Only rule elements carrying a RuleElementM are
        /// handled; the TextVariableRule with the same variable key is taken from the current
        /// page's group. When the group empties, the page's SeparationRule is removed and the
        /// activities and mode are brought in line with what remains. Example: page 0 has one zone
        /// rule and page 1 has two; removing page 0's rule drops page 0's SeparationRule, text
        /// rules remain on page 1, and nothing is disabled.
        /// </summary>
        internal void RemoveElement(PCElementBaseVM elementToRemove)
        {
            // Raised first, so the bindings refresh even when the method returns early.
            RaisePropertyChanged(SeparateByTextEnabledPropertyName);
            RaisePropertyChanged(SeparateByTextCheckedPropertyName);

            if (elementToRemove == null) { return; }
            if (elementToRemove.ENT != ElementNodeType.Rule) { return; }
            // Rule elements are expected to be the PCElementVM<ZoneDef, Zone> instances built in
            // WrapElements.
            RuleElementM ruleModel = (elementToRemove as PCElementVM<ZoneDef, Zone>).Model as RuleElementM;
            if (ruleModel == null) { return; }

            if (SeparateActConfig == null) { return; }
            if (SeparateActConfig.SeparationRules == null) { return; }
            if (SeparateActConfig.SeparationRules.Count == 0) { return; }


            var ruleGroups = SeparateActConfig.SeparationRules;
            if (ruleGroups == null) { return; }
            var rule = ruleGroups.Where(sp => sp.SamplePageIndex == SeparationEditorVM.CurrentGraphIndex).FirstOrDefault();

            if (rule == null) { return; }
            if (!(rule.Rule is AndRuleGroup)) { return; }

            AndRuleGroup rg = (AndRuleGroup)rule.Rule;
            var ruleToRemove = rg.Childs.Where(c =>
            {
                TextVariableRule c2 = c as TextVariableRule;
                if (c2 == null) { return false; }
                return c2.Variable.Key.Equals(ruleModel.Rule.Variable.Key, StringComparison.InvariantCultureIgnoreCase);
            }).FirstOrDefault();

            if (ruleToRemove != null)
            {
                rg.Childs.Remove(ruleToRemove);
                if (rg.Childs.Count == 0)
                {

                    ruleGroups.Remove(rule);
                    var textRules = SeparateActConfig.GetTextRules();
                    // Recognize is turned off only when no page has any text rule left.
                    if (textRules.Count == 0)
                    {
                        Transformer.EnableActivity(Main.CurrentConfiguration.Model, ProcessType.SeparatePrinterProcess, ProcessType.Recognize, false);
                    }
                    // No atomic rules at all: separation is switched off entirely and the mode
                    // goes back to None.
                    if (SeparateActConfig.GetAtomicRuleCount() == 0)
                    {
                        Transformer.EnableActivity(Main.CurrentConfiguration.Model, ProcessType.SeparatePrinterProcess, ProcessType.Separate, false);
                        // The SeparateDocument setter with false also sets SeparateType to None,
                        // disables the Separate activity and queues the config for clearing on
                        // save.
                        SeparateDocument = false;
                        RaisePropertyChanged(SeparateDocumentPropertyName);

                        SeparateType = SeparationTypeEnum.None;
                    }
                    else if (textRules.Count == 0)
                    {
                        // Only non-text rules remain; setting Fixed goes through the SeparateType
                        // setter, which replaces all separation rules with one page-count rule.
                        SeparateType = SeparationTypeEnum.Fixed;
                    }
                }

                RaisePropertyChanged(SeparateByTextRadioButtonLabelPropertyName);
            }
        }

        /// <summary>
        /// The three registrations here must match the three unregistrations in Cleanup, type and
        /// handler alike.
        /// </summary>
        protected override void RegisterForMessages()
        {
            base.RegisterForMessages();
            Messenger.Default.Register<PropertyChangedMessage<PrinterConfigurationVM>>(this, OnCurrentConfigurationChanged);
            Messenger.Default.Register<MetadataSetEventArgs>(this, OnMetadataSet);
            Messenger.Default.Register<ConfigurationSavedEventArgs>(this, OnConfigurationSaved);
        }

        public override void Cleanup()
        {
            Messenger.Default.Unregister<PropertyChangedMessage<PrinterConfigurationVM>>(this, OnCurrentConfigurationChanged);
            Messenger.Default.Unregister<MetadataSetEventArgs>(this, OnMetadataSet);
            Messenger.Default.Unregister<ConfigurationSavedEventArgs>(this, OnConfigurationSaved);
            base.Cleanup();
        }

        /// <summary>
        /// This page has no commands whose state needs refreshing.
        /// </summary>
        internal override void RaiseCanExecuteChangedForAllCommands()
        {
        }

        /// <summary>
        /// New metadata rebuilds the editor model's graphs.
        /// </summary>
        public void OnMetadataSet(MetadataSetEventArgs args)
        {
            EditorModel.RecreateGraphs();
        }

        public void OnConfigurationSaved(ConfigurationSavedEventArgs args)
        {
            RaiseElementsGridVisibilityChanged();
        }

        /// <summary>
        /// A null configuration empties the editor and drops the panel so the next OnNavigatedTo
        /// builds a new one; otherwise the existing ModelVM is rebuilt from the new model, so
        /// bindings to SeparationEditorVM stay attached.
        /// </summary>
        public void OnCurrentConfigurationChanged(PropertyChangedMessage<PrinterConfigurationVM> propertyChangedMessage)
        {
            if (propertyChangedMessage.NewValue == null)
            {
                SeparationEditorVM.Clear();
                EPanelVM = null;
            }
            else
            {
                SeparationEditorModel model = new SeparationEditorModel(propertyChangedMessage.NewValue.Model, this);
                SeparationEditorVM.BuildFromModel(model);
            }
        }
        public void OnSampleDocumentSet()
        {
        }
        #endregion

        #region Getters / Setters

        /// <summary>
        /// Reads the Enabled flag of the separate activity; false when there is no activity.
        /// </summary>
        public bool SeparateDocument
        {
            get
            {
                return SeparateActivity != null && SeparateActivity.Enabled;
            }
            set
            {
                // When switching on, the mode is Criteria if the recognize config is already set
                // up, otherwise Fixed; the SeparateType setter then rewrites the rules to match.
                if (value)
                {
                    if (SeparateProcess.IsConfigured(recActConfig))
                        SeparateType = SeparationTypeEnum.Criteria;
                    else
                        SeparateType = SeparationTypeEnum.Fixed;
                }
                else
                {
                    SeparateType = SeparationTypeEnum.None;
                }

                // The activity is switched on or off in the model before the clear-on-save list is
                // updated.
                Transformer.EnableActivity(Main.CurrentConfiguration.Model, ProcessType.SeparatePrinterProcess, ProcessType.Separate, value);
                if (value)
                {
                    // Switching on removes any pending clear, so switching off and on again before
                    // a save keeps the config.
                    Locator.CurrentMode.RemoveActivityToBeCleared(SeparateProcess, ProcessType.Separate);
                }
                else
                {
                    Locator.CurrentMode.AddActivityToBeClearedOnSave(SeparateProcess, SeparateActConfig);
                }

                RaisePropertyChanged(SeparateDocumentPropertyName);
            }
        }


        /// <summary>
        /// Always read from the current model, so it follows configuration changes without caching.
        /// </summary>
        public SeparatePrinterProcessDef SeparateProcess
        {
            get { return Main.CurrentConfiguration.Model.SeparateProcess; }
        }


        /// <summary>
        /// Builds a new accessor on each read.
        /// </summary>
        private RecognizeActConfig recActConfig
        {
            get
            {
                ProcessDefAccessor accessor = new ProcessDefAccessor(SeparateProcess);

                return accessor.RecognizeActConfig;
            }
        }

        public string MainInstructionText
        {
            get
            {
                return Locator.CurrentMode.GetLocalizedString("DWPC_SeparationPage_txtInfo");
            }
        }
        /// <summary>
        /// Guid string of the face sample for the current graph index; empty when there is no
        /// configuration, no editor or no sample at that index.
        /// </summary>
        public string CurrentPageID
        {
            get
            {
                if (Main.CurrentConfiguration != null && this.SeparationEditorVM != null)
                {
                    FaceSample currentSample = Main.CurrentConfiguration.Model.GetFaceSample(SeparationEditorVM.CurrentGraphIndex);
                    if (currentSample != null)
                    {
                        return currentSample.Guid.ToString();
                    }
                }
                return "";
            }
        }


        /// <summary>
        /// Collapsed only when the panel exists and has nothing wrapped; while the panel is null
        /// the grid stays visible.
        /// </summary>
        public Visibility ElementsGridVisibility
        {
            get
            {
                Visibility result = Visibility.Visible;
                if (EPanelVM != null && EPanelVM.WrappedElements.Count == 0)
                {
                    result = Visibility.Collapsed;
                }
                return result;
            }
        }
        /// <summary>
        /// The help shows only while no page has any text rule.
        /// </summary>
        public Visibility SeparateByTextHelpVisibility
        {
            get
            {
                Visibility result = Visibility.Collapsed;
                if (!SomePageHasTextRules)
                {
                    result = Visibility.Visible;
                }
                return result;
            }
        }
        /// <summary>
        /// Three cases, checked in order: the current page has text rules, another page has them,
        /// or none do.
        /// </summary>
        public string SeparateByTextRadioButtonLabel
        {
            get
            {
                if (CurrentPageHasTextRules)
                {
                    return RalviVik.Printer.Configurator.App.Instance.Localization.GetLocalizedString("DWPC_SeparationPage_radSeparateWhenTextCriteria");
                }
                else if (SomePageHasTextRules)
                {
                    return RalviVik.Printer.Configurator.App.Instance.Localization.GetLocalizedString("DWPC_SeparationPage_radSeparateTextCriteriaOtherPage");
                }
                return RalviVik.Printer.Configurator.App.Instance.Localization.GetLocalizedString("DWPC_SeparationPage_radSeparateByTextCriteria");
            }
        }
        public SeparationEditorModel SeparationEditorModel
        {
            get { return EditorModel as SeparationEditorModel; }
        }

        /// <summary>
        /// False when the editor has no current graph; SeparateActConfig must exist.
        /// </summary>
        public bool CurrentPageHasTextRules
        {
            get
            {
                if (EditorModel.CurrentGraph == null) { return false; }
                return SeparateActConfig.GetTextRules(EditorModel.CurrentGraph.Index).Count > 0;
            }
        }

        public bool SomePageHasTextRules
        {
            get
            {
                return SeparateActConfig.GetTextRules().Count > 0;
            }
        }

        public ElementsPanelVM EPanelVM
        {
            get { return ePanelVM; }
            set
            {
                if (ePanelVM == value)
                {
                    return;
                }
                ePanelVM = value;
                RaisePropertyChanged(EPanelVMPropertyName);
            }
        }

        public EditorModel EditorModel
        {
            get { return SeparationEditorVM.Model as EditorModel; }
        }

        public ModelVM SeparationEditorVM
        {
            get
            {
                return this._separationEditorVM;
            }
            set
            {
                if (this._separationEditorVM == value)
                {
                    return;
                }
                this._separationEditorVM = value;
                this.RaisePropertyChanged(SeparationEditorVMPropertyName);
            }
        }


        /// <summary>
        /// Getter: 1 unless the mode is Fixed and the first rule is numeric, in which case that
        /// rule's Value, truncated to int, is returned. Example: Value 3.0 gives 3.
        /// </summary>
        public int NumberOfPages
        {
            get
            {
                int result = 1;
                if (SeparateActConfig != null && SeparateActConfig.SeparationRules != null && SeparateActConfig.SeparationRules.Count > 0)
                {
                    if (this.SeparateType == SeparationTypeEnum.Fixed)
                    {
                        if (SeparateActConfig.SeparationRules[0].Rule is NumericSystemVariableRule)
                            result = (int)(SeparateActConfig.SeparationRules[0].Rule as NumericSystemVariableRule).Value;
                    }
                }
                return result;
            }
            // Setter: returns without notifying when the count is unchanged; the rule's Value is
            // written only in Fixed mode, but the notification is raised either way, so the
            // binding reads the getter again.
            set
            {
                if ((int)this.NumberOfPages == (int)value)
                    return;
                if (SeparateActConfig != null && SeparateActConfig.SeparationRules != null && SeparateActConfig.SeparationRules.Count > 0)
                {
                    if (this.SeparateType == SeparationTypeEnum.Fixed )
                    {
                        if (SeparateActConfig.SeparationRules[0].Rule is NumericSystemVariableRule)
                            (SeparateActConfig.SeparationRules[0].Rule as NumericSystemVariableRule).Value = (double)value;
                    }
                   
                }


                RaisePropertyChanged(NumberOfPagesPropertyName);
            }
        }

        public void RaisePageTypeChanged()
        {
            RaisePropertyChanged(SeparationVM.PageTypePropertyName);
        }

        /// <summary>
        /// These three views depend on the elements and rules, so they are refreshed together.
        /// </summary>
        public void RaiseElementsGridVisibilityChanged()
        {
            RaisePropertyChanged(ElementsGridVisibilityPropertyName);
            RaisePropertyChanged(SeparateByTextHelpVisibilityPropertyName);
            RaisePropertyChanged(SeparateByTextRadioButtonLabelPropertyName);
        }

        /// <summary>
        /// Getter: uses the first rule whose sample page matches the current graph. DeletePage wins
        /// when specified, giving SplittingPage; otherwise SeparateBefore gives Before and its
        /// absence gives After. With no matching rule the result is Before.
        /// </summary>
        public PageTypeEnum PageType
        {
            get
            {
                PageTypeEnum result = PageTypeEnum.Before;
                if (SeparateActConfig != null && SeparateActConfig.SeparationRules != null && SeparateActConfig.SeparationRules.Count > 0)
                {
                    foreach (SeparationRule rule in SeparateActConfig.SeparationRules)
                    {
                        if (rule.SamplePageIndex == SeparationEditorVM.CurrentGraphIndex)
                        {

                            if (rule.DeletePageSpecified && rule.DeletePage)
                            {
                                result = PageTypeEnum.SplittingPage;
                            }
                            else if (rule.SeparateBefore)
                            {
                                result = PageTypeEnum.Before;
                            }
                            else
                            {
                                result = PageTypeEnum.After;
                            }
                            break;
                        }
                    }
                }
                return result;
            }

            // Setter: writes all three flags on the first matching rule, and sets
            // DeletePageSpecified so the getter takes DeletePage into account. Example: After
            // stores SeparateBefore false and DeletePage false, which the getter reports as After.
            // With no matching rule nothing is stored.
            set
            {
                if (SeparateActConfig != null && SeparateActConfig.SeparationRules != null && SeparateActConfig.SeparationRules.Count > 0)
                {
                    foreach (SeparationRule rule in SeparateActConfig.SeparationRules)
                    {
                        if (rule.SamplePageIndex == SeparationEditorVM.CurrentGraphIndex)
                        {

                            rule.SeparateBefore = (value == PageTypeEnum.Before);
                            rule.DeletePage = (value == PageTypeEnum.SplittingPage);
                            rule.DeletePageSpecified = true;
                            break;
                        }
                    }
                }

                RaisePropertyChanged(PageTypePropertyName);
                RaiseElementsGridVisibilityChanged();
            }
        }

        /// <summary>
        /// Read-only; it changes through SeparateType, whose setter raises it.
        /// </summary>
        public bool SeparateByTextChecked
        {

            get { return SeparateType == SeparationTypeEnum.Criteria; }
        }


        /// <summary>
        /// True when the current graph has at least one element whose key is a Zone, since criteria
        /// rules are built from zones.
        /// </summary>
        public bool SeparateByTextEnabled
        {
            get
            {
                if (SeparationEditorVM.CurrentGraph != null)
                {
                    var elementCollection = SeparationEditorVM.CurrentGraph.Elements
                        .Where(e => e.Key is Zone);
                    if (elementCollection != null && elementCollection.Count() > 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }


        /// <summary>
        /// The checkbox label is formatted into the help text, so the help names the control in the
        /// current language.
        /// </summary>
        public string SeparationHelpSec1
        {
            get
            {
                var cbSeparateDoc = App.Instance.Localization.GetLocalizedString("DWPC_SeparationPage_chkSeparateDocument");
                var text = App.Instance.Localization.GetLocalizedString("DWPC_SeparationPage_help_sec1", new object[] { cbSeparateDoc });
                return text;
            }

        }
        public string BulletChar
        {
            get
            {
                return Constants.BlackCircle.ToString();
            }
        }

        /// <summary>
        /// Getter: decided by the first separation rule only. A TextVariableRule or a non-empty
        /// AndRuleGroup gives Criteria, a NumericSystemVariableRule gives Fixed, and an empty
        /// group, any other rule or no rules give None.
        /// </summary>
        public SeparationTypeEnum SeparateType
        {
            get
            {
                if (SeparateActConfig != null && SeparateActConfig.SeparationRules != null && SeparateActConfig.SeparationRules.Count > 0)
                {
                    Rule rule = SeparateActConfig.SeparationRules[0].Rule;
                    if (rule is TextVariableRule)
                    {
                        return SeparationTypeEnum.Criteria;
                    }
                    else if (rule is AndRuleGroup)
                    {
                        AndRuleGroup andrule = rule as AndRuleGroup;
                        if (andrule.Childs.Count > 0)
                        {
                            return SeparationTypeEnum.Criteria;
                        }
                    }
                    else if (rule is NumericSystemVariableRule)
                    {
                        return SeparationTypeEnum.Fixed;
                    }
                }
                return SeparationTypeEnum.None;
            }

            set
            {

                if (SeparateActConfig == null)
                {
                    SeparateActConfig = SeparateActConfigFactory.Create();
                    // The new config is attached to the separate process and its activity, as the
                    // mode does for a new configuration, so its rules are saved with it.
                    if (SeparateProcess != null)
                    {
                        SeparateProcess.Configs.Add(SeparateActConfig);
                        if (SeparateProcess.SeparateActivity == null)
                        {
                            SeparateProcess.SeparateActivity = ActivityDefFactory.Create();
                            SeparateProcess.SeparateActivity.Type = ProcessType.Separate.ToString();
                        }
                        SeparateProcess.SeparateActivity.ConfigId = SeparateActConfig.Id;
                        // The SeparateActivity property is updated too, so SeparateDocument reads
                        // the activity just created.
                        SeparateActivity = SeparateProcess.SeparateActivity;
                    }
                }

                // Setting the current mode again does nothing. None has no case below, so the
                // rules are left as they are and only the notifications are raised.
                if (this.SeparateType != value)
                {
                    switch (value)
                    {
                        case SeparationTypeEnum.Fixed:
                            //cache rules
                            rulesCache.Clear();
                            // The criteria rules are kept so that switching back lets
                            // GetOrCreateRule restore each zone's rule for its page.
                            rulesCache.AddRange(SeparateActConfig.SeparationRules.Where(r => r.Rule is AndRuleGroup));
                            if (rulesCache.Count > 0)
                            {
                                IEnumerable<SeparationRule> rulesToDelete = rulesCache.Where(r =>
                                {
                                    return r.Rule != null && r.Rule is AndRuleGroup && (r.Rule as AndRuleGroup).Childs.Count > 0;
                                });

                                // The warning is only informational and appears only when a cached
                                // group has children; the rules are cleared whether or not it is
                                // shown.
                                if (rulesToDelete != null && rulesToDelete.Count() > 0)
                                {
                                    string title = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_Warning");
                                    string btnOk = App.Instance.Localization.GetLocalizedString("DWPC_Dialogs_btnOk");

                                    string detail = App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_LossOfSepRules_main");
                                    string instructions = App.Instance.Localization.GetLocalizedString("DWPC_WarningMsg_LossOfSepRules_sec");


                                    Locator.DialogService.ShowWarning(title
                                            , detail
                                            , instructions
                                            , btnOk);
                                }
                            }

                            // All rules are cleared first, so NumberOfPages below reads 1 and
                            // PageType reads Before. A new Fixed rule therefore starts at one page
                            // and separates before.
                            SeparateActConfig.SeparationRules.Clear();
                            SeparationRule rule = SeparationRuleFactory.Create();
                            // The factory is expected to supply the tailing-document process
                            // definition; it is given the configuration's name.
                            rule.ProcessDefForTailingDocument.PCName = Main.CurrentConfiguration.Model.Header.Name;
                            NumericSystemVariableRule nrule = NumericSystemVariableRuleFactory.Create();
                            nrule.Operand = NumericRuleOperands.Equal;
                            nrule.Value = (double)NumberOfPages;
                            nrule.Variable = new NumericSystemVariable();
                            nrule.Variable.Key = 0;
                            nrule.Variable.Value = (double)NumberOfPages;
                            rule.Rule = nrule;
                            rule.SeparateBefore = PageType == PageTypeEnum.Before;
                            SeparateActConfig.SeparationRules.Add(rule);
                            // Clears the panel's selection; EPanelVM must exist at this point.
                            EPanelVM.Element = null;
                            break;
                        case SeparationTypeEnum.Criteria:
                            if (SeparationEditorVM != null && SeparationEditorVM.CurrentGraph != null && SeparationEditorVM.CurrentGraph.Elements != null)
                            {
                                // The rules are cleared, then rewrapping builds a fresh
                                // AndRuleGroup for the current page and a rule for each of its
                                // zones, reusing cached ones. This happens only when the editor
                                // has a current graph with elements.
                                SeparateActConfig.SeparationRules.Clear();
                                EPanelVM.WrapElements();
                            }
                            break;
                    }

                    RaisePropertyChanged(SeparationVM.SeparateTypePropertyName);
                    RaisePropertyChanged(SeparationVM.SeparateByTextCheckedPropertyName);
                    RaisePropertyChanged(SeparationVM.SeparateByTextRadioButtonLabelPropertyName);

                }
            }

        }


        #endregion

        #region PerformOperationsONEvents

        /// <summary>
        /// Call before saving the configuration so the saved model holds no nodes or rules that the
        /// chosen mode does not use.
        /// </summary>
        public void PerformBeforeSaveOperations()
        {
            ClearUnneededElementsAndRules();
        }
        
        /// <summary>
        /// In Fixed mode every zone and smart anchor node is deleted from all graphs of the editor
        /// model. Nodes are collected first and deleted afterwards so that Nodes is not changed
        /// while it is being enumerated. Empty separation rules are then removed in any mode.
        /// </summary>
        void ClearUnneededElementsAndRules()
        {
            if (SeparateType == SeparationTypeEnum.Fixed && SeparationEditorVM.CurrentGraph != null)
            {
                foreach (var v in SeparationEditorVM.CurrentGraph.ModelVM.Model.Graphs)
                {
                    List<Node> nodesToRemove = new List<Node>();
                    foreach (var el in v.Nodes)
                    {
                        if (el is ZoneNode || el is SmartAnchorNode)
                        {
                            nodesToRemove.Add(el);
                        }
                    }
                    foreach (var nr in nodesToRemove)
                    {
                        v.DeleteNode(nr);
                    }
                }               

            }

            SeparateActConfig.RemoveEmptySeparationRules();
        }


        /// <summary>
        /// Deletes overlay, zone and smart anchor nodes from every graph; the foreach casts each
        /// graph to RecognitionGraph, so every graph must be one.
        /// </summary>
        public void PruneRecognizeActConfig()
        {
            if (SeparationEditorVM != null)
            {
                foreach (RecognitionGraph v in SeparationEditorVM.Model.Graphs)
                {
                    v.DeleteOverlayNodes();

                    v.DeleteZoneNodes();
                    v.DeleteSmartAnchorNodes();

                }
            }
        }

        #endregion

    }

}
