/*
 * Lets the user define the rules that identify a printed document, backed by a graphical editor
 * over the current printer configuration. Zones and smart anchors drawn in the editor are wrapped
 * into panel elements through WrapElements, and wrapping a zone also finds or creates its text
 * rule inside an and group under the select-process root rule. RemoveElement undoes that when a
 * rule element is dropped. A separate system-variable rule carries the sample document's source
 * application name and is added or removed through SourceAppDefined. SelectModel and RecConfig are
 * reloaded from the configuration on each navigation, and most bound properties are computed from
 * them on demand, so callers refresh the bindings with RaisePropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using RalviVik.Jobs.Config;
using RalviVik.Jobs.Config.Extensions;
using RalviVik.Printer.Configurator.Infrastructure;
using RalviVik.Printer.Configurator.Model;
using RalviVik.Printer.Configurator.ViewModel.GraphicalEditor;
using RalviVik.Printer.Configurator.Wrappers;
using RalviVik.Silverlight.GraphicalEditing4;
using RalviVik.WAFServices.DataContracts.Common;
using GalaSoft.MvvmLight.Messaging;
using Anchor = RalviVik.Jobs.Config.Anchor;

namespace RalviVik.Printer.Configurator.ViewModel
{
	public partial class IdentificationVM : PageVM
	{
		public const string SourceAppDefinedPropertyName = "SourceAppDefined";
		public const string RuleTypePropertyName = "RuleType";
		public const string IdentificationEditorVMPropertyName = "IdentificationEditorVM";
		public const string MetaDataWarningTextPropertyName = "MetaDataWarningText";
		public const string WhyOptionNotAvailableTextPropertyName = "WhyOptionNotAvailableText";
		public const string SourceAppAvailablePropertyName = "SourceAppAvailable";
		public const string MetaDataWarningTextVisibilityPropertyName = "MetaDataWarningTextVisibility";
		public const string WhyOptionNotAvailableTextVisibilityPropertyName = "WhyOptionNotAvailableTextVisibility";
		public const string SourceAppCheckBoxLabelColorPropertyName = "SourceAppCheckBoxLabelColor";
		public const string AndOrRadioGroupVisibilityPropertyName = "AndOrRadioGroupVisibility";
		public const string IdentifyByTextLabelVisibilityPropertyName = "IdentifyByTextLabelVisibility";
		public const string SourceAppNameEnabledPropertyName = "SourceAppNameEnabled";
		public const string SourceAppNamePropertyName = "SourceAppName";
		public const string ElementsGridVisibilityPropertyName = "ElementsGridVisibility";
		public const string IdentifyByTextHelpVisibilityPropertyName = "IdentifyByTextHelpVisibility";
		public const string EPanelVMPropertyName = "EPanelVM";
		/// <summary>
		/// Guid of the configuration last shown; OnNavigatedTo compares it to the current one and
		/// empties rulesCache when they differ.
		/// </summary>
		private Guid currentConfig = Guid.Empty;
		/// <summary>
		/// Rules that GetOrCreateRule searches when the and group has no rule for a zone; a rule
		/// found here is re-attached to the group.
		/// </summary>
		private List<Rule> rulesCache;
		/// <summary>
		/// Select-process activity definition read from the recognize process in OnNavigatedTo and
		/// nulled by ClearIdentificationDetails.
		/// </summary>
		private ActivityDef SelectActivity;
		private ModelVM _identificationEditorVM;
		private ElementsPanelVM ePanelVM;

		/// <summary>
		/// Initializes a new instance of the IdentificationVM class.
		/// </summary>
		public IdentificationVM(MainViewModel main)
			: base(main)
		{
			// Without a current configuration the editor view model stays null until
			// OnCurrentConfigurationChanged supplies one.
			this.rulesCache = new List<Rule>();

			if (main.CurrentConfiguration != null)
			{
				IdentificationEditorModel identificationEditorModel = new IdentificationEditorModel(main.CurrentConfiguration.Model, this);
				this.IdentificationEditorVM = new ModelVM(identificationEditorModel);
			}
		}

		/// <summary>
		/// Handles the messenger notification registered in RegisterForMessages whenever the
		/// current configuration changes.
		/// </summary>
		public void OnCurrentConfigurationChanged(PropertyChangedMessage<PrinterConfigurationVM> propertyChangedMessage)
		{
			if (propertyChangedMessage.NewValue == null)
			{
				// No configuration: empty the editor and drop the selection details so the getters
				// fall back to None, "" and collapsed.
				this.IdentificationEditorVM.Clear();
				this.EPanelVM = null;
				this.ClearIdentificationDetails();
			}
			else
			{
				IdentificationEditorModel identificationEditorModel = new IdentificationEditorModel(propertyChangedMessage.NewValue.Model, this);
				this.IdentificationEditorVM = new ModelVM(identificationEditorModel);
				// Dropping the panel makes the next OnNavigatedTo build a new one against the new
				// editor view model.
				this.EPanelVM = null;
			}
		}

		protected override void OnNavigatedTo(System.Windows.Navigation.NavigationEventArgs e)
		{
			base.OnNavigatedTo(e);

			// Same guid keeps the cache across navigations; a different configuration starts with
			// an empty cache.
			if (this.currentConfig != Main.CurrentConfiguration.Model.Header.Guid)
			{
				this.currentConfig = Main.CurrentConfiguration.Model.Header.Guid;
				this.rulesCache.Clear();
			}

			// The rule config and recognition config are read again on every visit, so edits made
			// elsewhere are picked up.
			ProcessDefAccessor recognizeProcessDefAccessor = new ProcessDefAccessor(Main.CurrentConfiguration.Model.RecognizeProcess);
			SelectModel = recognizeProcessDefAccessor.SelectProcessActConfig;
			SelectActivity = recognizeProcessDefAccessor.SelectProcessActivityDef;

			var businessProcessDefAccessor = new ProcessDefAccessor(Main.CurrentConfiguration.Model.BusinessProcess);

			RecConfig = businessProcessDefAccessor.RecognizeActConfig;

			if (EPanelVM == null)
			{
				// WrapElements and RemoveElement are handed to the panel as callbacks, so its
				// element list drives rule creation and removal here.
				EPanelVM = new ElementsPanelVM(this.IdentificationEditorVM, null, WrapElements, RemoveElement);

				// Wrapping is only triggered when the editor has a current graph to take elements
				// from.
				if (EPanelVM.CurrentGraphVM != null)
				{
					EPanelVM.WrapElements();
				}
			}
			else
			{
				// An existing panel is kept and only its selected element is expanded again.
				EPanelVM.ExpandSelectedElement();
			}

			this.CheckForMissingSampleDocument();
		}

		protected override void RegisterForMessages()
		{
			base.RegisterForMessages();
			// Paired with the Unregister call in Cleanup, which must run so the messenger stops
			// calling this instance.
			Messenger.Default.Register<PropertyChangedMessage<PrinterConfigurationVM>>(this, OnCurrentConfigurationChanged);
		}

		public override void Cleanup()
		{
			Messenger.Default.Unregister<PropertyChangedMessage<PrinterConfigurationVM>>(this, OnCurrentConfigurationChanged);
			base.Cleanup();
		}

		internal override void RaiseCanExecuteChangedForAllCommands()
		{
		}

		/// <summary>
		/// Removes the text rule belonging to a dropped rule element from the first rule group
		/// under the root rule, the group GetOrCreateRule fills.
		/// </summary>
		internal void RemoveElement(PCElementBaseVM elementToRemove)
		{
			if (elementToRemove == null)
			{
				return;
			}

			// Only rule elements have a text rule; anchors and other element types are ignored.
			if (elementToRemove.ENT != ElementNodeType.Rule)
			{
				return;
			}

			// Rule elements are built in WrapElements as PCElementVM<ZoneDef, Zone>, which makes
			// this cast hold for them.
			RuleElementM ruleElementM = (((PCElementVM<ZoneDef, Zone>)elementToRemove).Model as RuleElementM);

			if (ruleElementM == null)
			{
				return;
			}

			if (SelectModel == null)
			{
				return;
			}

			if (SelectModel.Rule == null)
			{
				return;
			}

			RuleGroup ruleGroup = SelectModel.Rule as RuleGroup;

			if (ruleGroup == null)
			{
				return;
			}

			Rule andRuleGroup = ruleGroup.Childs.Where(c => c is RuleGroup).FirstOrDefault();

			if (andRuleGroup == null)
			{
				return;
			}

			RuleGroup castedOrRuleGroup = (RuleGroup)andRuleGroup;

			// Matches on the variable key, the zone definition guid string written by
			// GetOrCreateRule, ignoring case.
			Rule firstTextRule =
				castedOrRuleGroup.Childs.Where(
					c => (c is TextVariableRule) && (c as TextVariableRule).Variable.Key.Equals(ruleElementM.Rule.Variable.Key, StringComparison.InvariantCultureIgnoreCase)).
					FirstOrDefault();

			if (firstTextRule != null)
			{
				castedOrRuleGroup.Childs.Remove(firstTextRule);

				// if there are no TextRules left delete the andRuleGroup and andSet
				if (castedOrRuleGroup.Childs.Count == 0)
				{
					// An emptied group is removed and TextRuleRC switched off; SelectProcess is
					// switched off too only when no atomic rule at all remains.
					ruleGroup.Childs.Remove(castedOrRuleGroup);
					Transformer.EnableActivity(Main.CurrentConfiguration.Model, ProcessType.EvaluateRule, ProcessType.TextRuleRC, false);

					if (SelectModel.GetAtomicRuleCount() == 0)
					{
						Transformer.EnableActivity(Main.CurrentConfiguration.Model, ProcessType.EvaluateRule, ProcessType.SelectProcess, false);
					}

					// Removing a rule changes the rule count that both visibilities depend on.
					RaisePropertyChanged(AndOrRadioGroupVisibilityPropertyName);
					RaisePropertyChanged(IdentifyByTextLabelVisibilityPropertyName);
				}
			}
		}

		/// <summary>
		/// Turns editor nodes into panel elements: ZoneNode gives a rule element, SmartAnchorNode
		/// an anchor element, and any other node is skipped.
		/// </summary>
		internal override IEnumerable<PCElementBaseVM> WrapElements(System.Collections.IList elementList)
		{
			List<PCElementBaseVM> result = new List<PCElementBaseVM>();

			// Every element made in this call gets the same current graph index and graph count.
			uint graphIndex = (uint)IdentificationEditorVM.CurrentGraphIndex;
			uint graphCount = (uint)IdentificationEditorVM.GraphVMs.Count;

			foreach (var element in elementList)
			{
				var elementNode = element as NodeVM;

				PCElementBaseVM pcElementBaseVM = null;

				if (elementNode != null)
				{
					if (elementNode.Node is ZoneNode)
					{
						// valid if for example a text rule exists -> and set of atomic rules
						TextVariableRule orTextRule = this.GetOrCreateRule((elementNode.Node as ZoneNode).Zone, (elementNode.Node as ZoneNode).Zone.Definition as ZoneDef);

						// Wrapping a zone has a side effect on the model: GetOrCreateRule above
						// has already attached its text rule.
						RuleElementM ruleElementM = new RuleElementM(EPanelVM, (elementNode.Node as ZoneNode).Zone.Definition as ZoneDef,
																					(elementNode.Node as ZoneNode).Zone, elementNode, orTextRule);

						pcElementBaseVM = new PCElementVM<ZoneDef, Zone>(ruleElementM, null, graphIndex, graphCount, EPanelVM);
					}
					else if (elementNode.Node is SmartAnchorNode)
					{
						AnchorElementM anchorElementM = new AnchorElementM((elementNode.Node as SmartAnchorNode).Anchor.Definition as AnchorDef,
																			(elementNode.Node as SmartAnchorNode).Anchor, elementNode);

						pcElementBaseVM = new PCElementVM<AnchorDef, Anchor>(anchorElementM, null, graphIndex, graphCount, EPanelVM);
					}
				}

				if (pcElementBaseVM != null)
				{
					result.Add(pcElementBaseVM);
				}
			}

			// The rule count may have grown while wrapping, so the visibilities bound to it are
			// refreshed.
			RaisePropertyChanged(AndOrRadioGroupVisibilityPropertyName);
			RaisePropertyChanged(IdentifyByTextLabelVisibilityPropertyName);

			return result;
		}

		/// <summary>
		/// Tries if a rule for the passed zone exists
		/// If not then a new rules will be created.
		/// </summary>
		/// <param name="zone">zone</param>
		/// <param name="zoneDef">zoneDef</param>
		/// <returns>new or existing rule</returns>
		private TextVariableRule GetOrCreateRule(Zone zone, ZoneDef zoneDef)
		{
			// A zone without a ZoneDef definition gets no rule, and the element is built with a
			// null rule.
			if (zoneDef == null || zone == null)
			{
				return null;
			}

			if (SelectModel == null)
			{
				// No select-process config yet: a new one is created by its factory, added to the
				// recognize process, and read back through the accessor.
				ProcessDefAccessor recognizeProcessDefAccessor = new ProcessDefAccessor(Main.CurrentConfiguration.Model.RecognizeProcess);
				SelectProcessActConfig scoreMatchActivityConfig = SelectProcessActConfigFactory.Create();

				recognizeProcessDefAccessor.AddNewConfig(scoreMatchActivityConfig, ProcessType.SelectProcess);
				SelectModel = recognizeProcessDefAccessor.SelectProcessActConfig;
			}

			TextVariableRule result = null;

			RuleGroup orRuleGroup = SelectModel.Rule as RuleGroup;

			// if there exists no OrGroup yet we need it to create the Elements dynamically
			if (orRuleGroup == null)
			{
				// A root that is not a group, for example a single atomic rule, is wrapped as the
				// first child of a new and group.
				Rule temp = SelectModel.Rule;

				SelectModel.Rule = AndRuleGroupFactory.Create();
				if (temp != null)
				{
					(SelectModel.Rule as AndRuleGroup).Childs.Add(temp);
				}
				orRuleGroup = SelectModel.Rule as RuleGroup;
			}

			// Text rules for zones always live in the first and group found among the root's
			// children; one is created when none exists.
			Rule andRuleGroup = orRuleGroup.Childs.Where(g => g is AndRuleGroup).FirstOrDefault();

			if (andRuleGroup == null)
			{
				andRuleGroup = AndRuleGroupFactory.Create();
				orRuleGroup.Childs.Add(andRuleGroup);
			}

			// Looks up the zone's rule by key, which is zoneDef.Guid.ToString() compared without
			// regard to case.
			Rule textRule = (andRuleGroup as AndRuleGroup).Childs.Where(r => (r is TextVariableRule) && (r as TextVariableRule).Variable.Key.Equals(zoneDef.Guid.ToString(), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

			bool aboutToMoveZoneRuleBetweenRuleGroups = false;

			if (textRule == null)
			{
				// also look into the cache
				textRule = this.rulesCache.Where(r => (r is TextVariableRule) && (r as TextVariableRule).Variable.Key.Equals(zoneDef.Guid.ToString(), StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

				if (textRule != null)
				{
					// Found only in the cache, so the rule is reused but still has to be added to
					// the group below.
					aboutToMoveZoneRuleBetweenRuleGroups = true;
				}
			}

			if (textRule != null && textRule is TextVariableRule)
			{
				result = textRule as TextVariableRule;

				if (aboutToMoveZoneRuleBetweenRuleGroups)
				{
					(andRuleGroup as AndRuleGroup).Childs.Add(result);
				}
			}
			// else create it the first time
			else
			{
				// Barcode zones start with an Is comparison, other zones with Contains; both take
				// the zone's current text as value.
				if (zone is BarcodeZone)
				{
					result = BarcodeTextVariableRuleFactory.Create();
					result.Operand = TextRuleOperands.Is;
				}
				else
				{
					result = TextVariableRuleFactory.Create();
					result.Operand = TextRuleOperands.Contains;
				}

				result.Value = zone.Text;
				result.Variable = TextVariableFactory.Create();
				// The key set here is what RemoveElement and the lookups above match on.
				result.Variable.Key = zoneDef.Guid.ToString();
				result.Variable.Name = zoneDef.Name;
				result.Variable.ObjectTypeHint = ObjectTypeHint.String;

				(andRuleGroup as AndRuleGroup).Childs.Add(result);

				// A newly created rule switches on both TextRuleRC and SelectProcess for the
				// EvaluateRule process.
				Transformer.EnableActivity(Main.CurrentConfiguration.Model, ProcessType.EvaluateRule, ProcessType.TextRuleRC, true);

				//needed or the model is incorrect when the user only adds text-markings and presses finish
				Transformer.EnableActivity(Main.CurrentConfiguration.Model, ProcessType.EvaluateRule, ProcessType.SelectProcess, true);
			}

			return result;
		}

		/// <summary>
		/// Copies the current source application name into the system-variable rule, if there is
		/// one.
		/// </summary>
		private void SetRuleAppName()
		{
			var textSystemVariableRule = this.GetRule<TextSystemVariableRule>();

			if (textSystemVariableRule != null)
			{
				textSystemVariableRule.Value = SourceAppName;
			}
		}

		/// <summary>
		/// Reads the application name back from the system-variable rule; empty string when no such
		/// rule exists.
		/// </summary>
		private string GetAppNameFromRule()
		{
			var textSystemVariableRule = this.GetRule<TextSystemVariableRule>();

			if (textSystemVariableRule != null)
			{
				return textSystemVariableRule.Value;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Most of these properties have no backing field and are computed from SelectModel and
		/// RecConfig, so bindings only update when notified here.
		/// </summary>
		public void RaiseAllPropertiesChanged()
		{
			RaisePropertyChanged(SourceAppNamePropertyName);
			RaisePropertyChanged(SourceAppNameEnabledPropertyName);
			RaisePropertyChanged(SourceAppAvailablePropertyName);
			RaisePropertyChanged(SourceAppDefinedPropertyName);
			RaisePropertyChanged(SourceAppCheckBoxLabelColorPropertyName);
			RaisePropertyChanged(RuleTypePropertyName);

			RaisePropertyChanged(MetaDataWarningTextPropertyName);
			RaisePropertyChanged(WhyOptionNotAvailableTextPropertyName);

			RaisePropertyChanged(MetaDataWarningTextVisibilityPropertyName);
			RaisePropertyChanged(WhyOptionNotAvailableTextVisibilityPropertyName);
			RaisePropertyChanged(AndOrRadioGroupVisibilityPropertyName);
			RaisePropertyChanged(IdentifyByTextLabelVisibilityPropertyName);

			RaisePropertyChanged(IdentifyByTextHelpVisibilityPropertyName);
			RaisePropertyChanged(ElementsGridVisibilityPropertyName);
		}

		/// <summary>
		/// True only when GetRule finds an and group that has at least one child.
		/// </summary>
		private bool ThereAreRules()
		{
			var andRuleGroup = this.GetRule<AndRuleGroup>();
			return andRuleGroup != null && andRuleGroup.Childs.Count > 0;
		}

		/// <summary>
		/// After this SelectModel and RecConfig are null, so RuleType reads None and SourceAppName
		/// reads "".
		/// </summary>
		public void ClearIdentificationDetails()
		{
			SelectModel = null;
			SelectActivity = null;
			RecConfig = null;
		}

		/// <summary>
		/// Deletes overlay, zone and smart-anchor nodes from each graph of the editor model; does
		/// nothing without an editor view model.
		/// </summary>
		public void PruneRecognizeActConfig()
		{
			if (this.IdentificationEditorVM != null)
			{
				foreach (RecognitionGraph graph in this.IdentificationEditorVM.Model.Graphs)
				{
					graph.DeleteOverlayNodes();
					graph.DeleteZoneNodes();
					graph.DeleteSmartAnchorNodes();
				}
			}
		}

		/// <summary>
		/// Refreshes every binding for the new sample document, then drops the application-name
		/// rule if the new name cannot be used.
		/// </summary>
		public void OnSampleDocumentSet()
		{
			this.RaiseAllPropertiesChanged();

			if (!this.SourceAppAvailable)
			{
				this.SourceAppDefined = false;
			}
		}

		public SelectProcessActConfig SelectModel { get; private set; }

		public RecognizeActConfig RecConfig { get; private set; }

		/// <summary>
		/// The localized label of the source-application checkbox is passed as an argument into the
		/// help text.
		/// </summary>
		public string IdentificationHelpSec2
		{
			get
			{
				string chkSourceAppHasToBeText = App.Instance.Localization.GetLocalizedString("DWPC_Identification_chkSourceAppHasToBe");
				return App.Instance.Localization.GetLocalizedString("DWPC_IdentificationPage_help_sec2", chkSourceAppHasToBeText);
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
		/// Reads true exactly when GetRule finds a TextSystemVariableRule.
		/// </summary>
		public bool SourceAppDefined
		{
			get
			{
				var textSystemVariableRule = this.GetRule<TextSystemVariableRule>();
				return !(textSystemVariableRule == null);
			}
			set
			{
				var textSystemVariableRule = this.GetRule<TextSystemVariableRule>();

				if (value)
				{
					// With no root rule yet, a group of the current all/any type is created. For
					// None an all group is created.
					if (SelectModel.Rule == null)
					{
						// RuleType reads None while the root is null, so the None case is the one
						// taken here.
						switch (RuleType)
						{
							case AndOrRuleType.And:
								// Using an external Reporting Platform alone is not enough for Jobconfig (3687), So we need an and set
								SelectModel.Rule = AndRuleGroupFactory.Create();
								break;
							case AndOrRuleType.Or:
								SelectModel.Rule = OrRuleGroupFactory.Create();
								break;
							case AndOrRuleType.None:
								SelectModel.Rule = AndRuleGroupFactory.Create();
								break;
						}
					}

					if (textSystemVariableRule == null)
					{
						// A new system rule gets the SourceAppName key and the current application
						// name and is added to the root group.
						TextSystemVariableRule newTextSystemVariableRule = TextSystemVariableRuleFactory.Create();
						newTextSystemVariableRule.Variable.Key = TextSystemVariableKey.SourceAppName;
						newTextSystemVariableRule.Value = SourceAppName;
						((RuleGroup)SelectModel.Rule).Childs.Add(newTextSystemVariableRule);
					}
					else
					{
						textSystemVariableRule.Value = SourceAppName;
					}

					// Defining the application name always switches SelectProcess on.
					Transformer.EnableActivity(Main.CurrentConfiguration.Model, ProcessType.EvaluateRule, ProcessType.SelectProcess, true);
				}
				else
				{
					if (textSystemVariableRule != null)
					{
						((RuleGroup)SelectModel.Rule).Childs.Remove(textSystemVariableRule);
					}

					// SelectProcess stays on only while the and group still holds rules.
					if (!this.ThereAreRules())
					{
						Transformer.EnableActivity(Main.CurrentConfiguration.Model, ProcessType.EvaluateRule, ProcessType.SelectProcess, false);
					}
					else
					{
						Transformer.EnableActivity(Main.CurrentConfiguration.Model, ProcessType.EvaluateRule, ProcessType.SelectProcess, true);
					}
				}

				RaisePropertyChanged(SourceAppDefinedPropertyName);
				RaisePropertyChanged(SourceAppNameEnabledPropertyName);
			}
		}

		/// <summary>
		/// Maps the root rule's group type to And or Or; no root, or a root that is no group, reads
		/// None.
		/// </summary>
		public AndOrRuleType RuleType
		{
			get
			{
				if (SelectModel != null && SelectModel.Rule != null)
				{
					if (SelectModel.Rule is AndRuleGroup)
					{
						return AndOrRuleType.And;
					}
					else if (SelectModel.Rule is OrRuleGroup)
					{
						return AndOrRuleType.Or;
					}
				}

				return AndOrRuleType.None;
			}
			set
			{
				if (SelectModel == null)
				{
					return;
				}

				if (SelectModel.Rule == null)
				{
					return;
				}

				// Children of a group root are copied before the root is replaced so they can be
				// moved into the new group.
				List<Rule> temp = new List<Rule>();

				if (SelectModel.Rule is RuleGroup)
				{
					(SelectModel.Rule as RuleGroup).Childs.ForEach(r => temp.Add(r));
				}

				// Setting None matches no case, so the root stays as it is while the change is
				// still raised.
				switch (value)
				{
					case AndOrRuleType.And:
						// Asking for the type the root already has returns early, without a change
						// notification.
						if (SelectModel.Rule is AndRuleGroup) return;

						SelectModel.Rule = AndRuleGroupFactory.Create();
						temp.ForEach(r => (SelectModel.Rule as AndRuleGroup).Childs.Add(r));
						break;
					case AndOrRuleType.Or:
						if (SelectModel.Rule is OrRuleGroup) return;

						SelectModel.Rule = OrRuleGroupFactory.Create();
						temp.ForEach(r => (SelectModel.Rule as OrRuleGroup).Childs.Add(r));
						break;
				}

				RaisePropertyChanged(RuleTypePropertyName);
			}
		}

		public EditorModel EditorModel
		{
			get
			{
				return this.IdentificationEditorVM.Model as EditorModel;
			}
		}

		public ModelVM IdentificationEditorVM
		{
			get
			{
				return this._identificationEditorVM;
			}
			set
			{
				if (this._identificationEditorVM == value)
				{
					return;
				}

				this._identificationEditorVM = value;
				RaisePropertyChanged(IdentificationEditorVMPropertyName);
			}
		}

		public string MetaDataWarningText
		{
			get
			{
				return App.Instance.Localization.GetLocalizedString("DWPC_Identification_txtMetaDataNotAvailable");
			}
		}

		public string WhyOptionNotAvailableText
		{
			get
			{
				return App.Instance.Localization.GetLocalizedString("DWPC_Identification_hyperlinkWhyOptionNotAvailable");
			}
		}

		/// <summary>
		/// Picks the FAQ page by the UI culture's two-letter language name: "de" gets one page,
		/// every other language the other.
		/// </summary>
		public Uri WhyOptionNotAvailableTextUri
		{
			get
			{
				//DWPC-2817: Use language specific FAQ pages:
				if (Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName == "de")
				{
					return new Uri("http://www.vendor.example/support_faq/?solution_id=3064");
				}
				else
				{
					return new Uri("http://www.vendor.example/support_faq/?solution_id=3065");
				}
			}
		}

		/// <summary>
		/// Available means a non-empty name that is not in the unsupported list.
		/// </summary>
		public bool SourceAppAvailable
		{
			get
			{
				bool result = false;

				if (!string.IsNullOrEmpty(SourceAppName) && !IsUnsupportedAppName)
				{
					result = true;
				}

				return result;
			}
		}

		private bool IsUnsupportedAppName
		{
			get
			{
				bool result = false;

				if (SourceAppName != null)
				{
					// The name is upper-cased before the lookup, so "editor.exe" is checked as
					// "EDITOR.EXE".
					result = Constants.UnsupportedSourceApplicationNames.Contains(SourceAppName.ToUpper());
				}

				return result;
			}
		}

		/// <summary>
		/// Visible only for an empty name: for "" SourceAppAvailable and IsUnsupportedAppName are
		/// both false.
		/// </summary>
		public Visibility MetaDataWarningTextVisibility
		{
			get
			{
				if (!SourceAppAvailable && !IsUnsupportedAppName)
				{
					return Visibility.Visible;
				}

				return Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Visible only for a listed unsupported name, so it never shows together with the metadata
		/// warning; a supported name hides both.
		/// </summary>
		public Visibility WhyOptionNotAvailableTextVisibility
		{
			get
			{
				if (!SourceAppAvailable && IsUnsupportedAppName)
				{
					return Visibility.Visible;
				}

				return Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Returns one fixed color string when the application name is usable and another when it
		/// is not.
		/// </summary>
		public string SourceAppCheckBoxLabelColor
		{
			get
			{
				if (SourceAppAvailable)
				{
					return "#FF000000";
				}

				return "#FF808080";
			}
		}

		//DWPC-3932: Hide the andOrRadioGroup when there is only one zone and the app name is not used for identification.
		private bool hasZoneBasedRules
		{
			get
			{
				// Without SelectModel there are no zone rules.
				if (SelectModel == null)
				{
					return false;
				}

				int ruleCount = SelectModel.GetAtomicRuleCount();

				// Example: app name defined with a count of 1 gives false, with 2 gives true; not
				// defined with a count of 1 gives true.
				return (SourceAppDefined && ruleCount > 1) || (!SourceAppDefined && ruleCount > 0);
			}
		}

		public Visibility AndOrRadioGroupVisibility
		{
			get
			{
				// Both conditions are needed: a usable application name and rules based on zones.
				if (SourceAppAvailable && hasZoneBasedRules)
				{
					return Visibility.Visible;
				}

				return Visibility.Collapsed;
			}
		}

		public Visibility IdentifyByTextLabelVisibility
		{
			get
			{
				// DWPC-3932: Hide the andOrRadioGroup when there is only one zone and the app name is not used for identification.
				if (hasZoneBasedRules)
				{
					return Visibility.Visible;
				}

				return Visibility.Collapsed;
			}
		}

		public bool SourceAppNameEnabled
		{
			get
			{
				// The name field is editable only when the name can be used and the rule exists.
				return SourceAppAvailable && SourceAppDefined;
			}
		}

		public string SourceAppName
		{
			get
			{
				if (RecConfig != null)
				{
					if (RecConfig.Body != null)
					{
						if (RecConfig.Body.SampleDocument != null)
						{
							if (RecConfig.Body.SampleDocument.MetaData != null)
							{
								// Only the file name part is kept: "C:\Tools\editor.exe" becomes
								// "editor.exe".
								return Path.GetFileName(RecConfig.Body.SampleDocument.MetaData.SourceAppName);
							}
						}
					}
				}

				// Any missing link in the chain down to the metadata gives an empty name.
				return "";
			}
		}

		public Visibility ElementsGridVisibility
		{
			get
			{
				// The elements grid and the help text below are opposites: an empty panel shows
				// the help and hides the grid.
				Visibility result = Visibility.Visible;

				if (EPanelVM.WrappedElements.Count == 0)
				{
					result = Visibility.Collapsed;
				}

				return result;
			}
		}

		public Visibility IdentifyByTextHelpVisibility
		{
			get
			{
				Visibility result = Visibility.Collapsed;

				if (EPanelVM.WrappedElements.Count == 0)
				{
					result = Visibility.Visible;
				}

				return result;
			}
		}

		public ElementsPanelVM EPanelVM
		{
			get
			{
				return this.ePanelVM;
			}
			set
			{
				// Assigning the same panel again raises no change notification.
				if (this.ePanelVM == value)
				{
					return;
				}

				this.ePanelVM = value;
				RaisePropertyChanged(EPanelVMPropertyName);
			}
		}

		/// <summary>
		/// Reports whether the rule is an instance of T.
		/// </summary>
		private static bool IsRuleOfType<T>(Rule r) where T : Rule
		{
			return r is T;
		}
	}
}
