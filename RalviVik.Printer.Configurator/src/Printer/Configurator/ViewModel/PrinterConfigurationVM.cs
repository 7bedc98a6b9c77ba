/*
 * Wraps a printer configuration model for binding and tracks whether it has unsaved edits.
 * Assigning Model fills in runtime properties on the recognize act configs of the business,
 * separate and recognize processes, then stores a serialized snapshot. IsConfigurationChanged
 * serializes the model again and compares it with that snapshot, and Saved() replaces the snapshot
 * so that the current state becomes the new baseline. BusinessStoreTargetName and SourceAppName
 * are computed on each read by walking the configs of the business and recognize processes. The
 * settable properties raise MVVM Light change notifications only when their value actually
 * changes.
 */
using System;
using System.Diagnostics.Contracts;
using System.Collections.ObjectModel;
using RalviVik.Jobs.Config;
using RalviVik.Jobs.Config.Extensions;

using DWDataContracts = global::RalviVik.WAFServices.DataContracts.FileCabinet;

namespace RalviVik.Printer.Configurator.ViewModel
{
    /// <summary>
    /// ViewModel that represents the Printer Configuration.
    /// </summary>
    public class PrinterConfigurationVM : GalaSoft.MvvmLight.ViewModelBase
    {
        public ObservableCollection<RalviVik.WAFServices.DataContracts.FileCabinet.DialogHeader> TempSDHeaders { get; set; }

         /// <summary>
         /// The model is assigned through the Model setter, so runtime properties are populated and
         /// the first snapshot is taken here. PermissionsModel is still null while the Model change
         /// notification is raised.
         /// </summary>
         public PrinterConfigurationVM(PrinterConfiguration model, PermissionsM permissionsModel)
        {
            this.Model = model;
            this.PermissionsModel = permissionsModel;
        }

         public PermissionsM PermissionsModel { get; set; } 

        #region Properties

         public RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialog Dialog
        {
            get
            {
                return this.dialog;
            }

            set
            {
                // An equal value returns early, so no notification is raised for a no-op
                // assignment.
                if (this.dialog == value)
                {
                    return;
                }
                this.dialog = value;
                this.RaisePropertyChanged(DialogPropertyName);
            }
        }

        public RalviVik.WAFServices.DataContracts.FileCabinet.DWFileCabinet FileCabinet
        {
            get
            {
                return this.fileCabinet;
            }

            set
            {
                if (this.fileCabinet == value)
                {
                    return;
                }
                this.fileCabinet = value;
                this.RaisePropertyChanged(FileCabinetPropertyName);
            }
        }

        /// <summary>
        /// Checks whether the Printer Configuration was changed in memory
        /// </summary>
        public bool IsConfigurationChanged
        {
            get
            {
                // Compare with last save/load
                string serializedConfig = Serializer.GetSerializedConfigString(this.Model);
                // The model is serialized again on every read, so the result follows edits made
                // directly on the model. Example: it is false right after a load or Saved(), and
                // it becomes true once any serialized field differs from the stored string.
                return !serializedConfig.Equals(this.SerializedConfig);
            }
        }

        /// <summary>
        /// Gets or sets the Printer Configuration model from Business Layer.
        /// </summary>
        public PrinterConfiguration Model
        {
            get
            {
                return this._model;
            }

            set
            {
                // Assigning the same instance again skips the population step and the new
                // snapshot, so pending edits on that instance still count as changes.
                if (this._model == value)
                {
                    return;
                }

                this._model = value;

                // A null model skips population, but a snapshot is still taken and the
                // notification is still raised.
                if (this._model != null)
                {                    
                    // The explicit casts throw InvalidCastException if a process is not a
                    // ProcessDef.
                    var businessActConfigAccessor = new ProcessDefAccessor((ProcessDef)this._model.BusinessProcess);
                    var separateActConfigAccessor = new ProcessDefAccessor((ProcessDef)this._model.SeparateProcess);
                    var recognizeActConfigAccessor = new ProcessDefAccessor((ProcessDef)this._model.RecognizeProcess);

                    // RecognizeActConfig is dereferenced directly on all three accessors. Only the
                    // business process's RecognizeMetadataActConfig is treated as optional.
                    businessActConfigAccessor.RecognizeActConfig.PopulateRuntimeProperties();
                    if (businessActConfigAccessor.RecognizeMetadataActConfig != null)
                    {
                        businessActConfigAccessor.RecognizeMetadataActConfig.PopulateRuntimeProperties();
                    }

                    separateActConfigAccessor.RecognizeActConfig.PopulateRuntimeProperties();
                    recognizeActConfigAccessor.RecognizeActConfig.PopulateRuntimeProperties();
                }

                // The snapshot is taken after population, so any changes PopulateRuntimeProperties
                // makes are part of the baseline and IsConfigurationChanged starts out false.
                this.SerializedConfig = Serializer.GetSerializedConfigString<PrinterConfiguration>(this._model);

                // This MVVM Light overload also broadcasts a PropertyChangedMessage through the
                // messenger. The old value is sent as null rather than the previous model.
                this.RaisePropertyChanged(PrinterConfigurationVM.ModelPropertyName, null, value, true);

            }
        }

        /// <summary>
        /// Gets the name of the Store Target. If Store action does not exist, or it is not configured, then empty string.
        /// </summary>
        public string BusinessStoreTargetName
        {
            get
            {
                string retVal = string.Empty;

                // Get the "Store" act config from Business process
                ProcessConfig businessActConfig = this.GetBusinessActConfig(ProcessType.StoreAct);
                // Only the first StoreActConfig in the business process is used. An empty string
                // is returned when there is no store act, no target, or no target item.
                if (businessActConfig != null && businessActConfig is StoreActConfig)
                {
                    StoreActConfig storeActConfig = businessActConfig as StoreActConfig;
                    if (storeActConfig.Target != null && storeActConfig.Target.Item != null)
                    {
                        // A FileCabinetTarget yields its FileCabinetName and a BasketTarget yields
                        // its BasketName. Any other target item type leaves the result empty.
                        if (storeActConfig.Target.Item is FileCabinetTarget)
                        {
                            retVal = (storeActConfig.Target.Item as FileCabinetTarget).FileCabinetName;
                        }
                        else if (storeActConfig.Target.Item is BasketTarget)
                        {
                            retVal = (storeActConfig.Target.Item as BasketTarget).BasketName;
                        }
                    }
                }

                return retVal;
            }
        }

        /// <summary>
        /// Indicates that this configurator model was never persisted to server so in the end Save will have to go through the wizard
        /// </summary>
        public bool NeverSavedToServer
        {
            get
            {
                return this._neverSavedToServer;
            }

            set
            {
                if (this._neverSavedToServer == value)
                {
                    return;
                }

                this._neverSavedToServer = value;
                RaisePropertyChanged(NeverSavedToServerPropertyName);
            }
        }

        /// <summary>
        /// Gets the name of the Source App. Can be string.Empty.
        /// </summary>
        public string SourceAppName
        {
            get
            {
                string retVal = string.Empty;

                // The cast to CompositeProcessDef throws if the recognize process is some other
                // type. A null model, process or Configs list gives an empty string.
                if (Model != null && Model.RecognizeProcess != null && ((CompositeProcessDef)Model.RecognizeProcess).Configs != null)
                {
                    // Configs are scanned in order, and only the first SelectProcessActConfig is
                    // ever examined, because both branches below break out of this loop.
                    foreach (var actConfig in ((CompositeProcessDef)Model.RecognizeProcess).Configs)
                    {
                        // Look for the "Select" act
                        if (actConfig is SelectProcessActConfig)
                        {
                            var selectAct = actConfig as SelectProcessActConfig;
                            // The app name is stored in the first RuleGroup.  If it's not present, we assume the app name "" wasn't set
                            if (selectAct.Rule != null && selectAct.Rule is RuleGroup)
                            {
                                var ruleGroup = selectAct.Rule as RuleGroup;
                                // Only direct children of the rule group are checked, so nested
                                // groups are not searched. The first child that is a
                                // TextSystemVariableRule using Equals on the SourceAppName key
                                // supplies the value.
                                foreach (var rule in ruleGroup.Childs)
                                {
                                    if (rule is TextSystemVariableRule)
                                    {
                                        var textSysVarRule = rule as TextSystemVariableRule;
                                        if (textSysVarRule.Operand == TextRuleOperands.Equals
                                            && textSysVarRule.Variable != null
                                            && textSysVarRule.Variable.Key == RalviVik.WAFServices.DataContracts.Common.TextSystemVariableKey.SourceAppName)
                                        {
                                            retVal = textSysVarRule.Value;
                                            break;
                                        }
                                    }
                                }
                                // The outer loop stops after the first Select act even when no
                                // matching rule was found, leaving the result empty.
                                break;
                            }
                            else
                            {
                                break;  // only take the info from the first Select Act
                            }
                        }
                    }
                }

                return retVal;
            }
        }
        #endregion

        #region Helpers
        /// <summary>
        /// Returns the first configurator with the specified type from the BusinessProcess.
        /// </summary>
        /// <param name="type">Type of the act config to retrieve</param>
        /// <returns>null, if no configurator from the specified type could be found</returns>
        private ProcessConfig GetBusinessActConfig(ProcessType type)
        {
            ProcessConfig retVal = null;

            // Returns null when the model, the business process or its Configs list is null. The
            // cast throws if BusinessProcess is not a CompositeProcessDef.
            if (this.Model != null && this.Model.BusinessProcess != null && ((CompositeProcessDef)this.Model.BusinessProcess).Configs != null)
            {
                foreach (var actConfig in ((CompositeProcessDef)this.Model.BusinessProcess).Configs)
                {
                    // Each ProcessType value is matched against its config class, and the first
                    // match in Configs order wins. A type value not listed here never matches, so
                    // the method returns null for it.
                    if ((type == ProcessType.AddOverlayAct && actConfig is AddOverlayActConfig)
                        || (type == ProcessType.EmailAct && actConfig is EmailActConfig)
                        || (type == ProcessType.IndexAct && actConfig is IndexActConfig)
                        || (type == ProcessType.NotifyUserAct && actConfig is NotifyUserActConfig)
                        || (type == ProcessType.PrintAct && actConfig is PrintActConfig)
                        || (type == ProcessType.RecognizeAct && actConfig is RecognizeActConfig)
                        || (type == ProcessType.SignAct && actConfig is SignActConfig)
                        || (type == ProcessType.SelectProcessAct && actConfig is SelectProcessActConfig)
                        || (type == ProcessType.SeparateAct && actConfig is SeparateActConfig)
                        || (type == ProcessType.StartIntellixAct && actConfig is StartIntellixActConfig)
                        || (type == ProcessType.StoreAct && actConfig is StoreActConfig)
                        || (type == ProcessType.PrinterProcessAct && actConfig is PrinterProcessConfig))
                    {
                        retVal = actConfig;
                        break;
                    }
                }
            }
            return retVal;
        }


        #endregion

        #region helpers

        /// <summary>
        /// Call this after the configuration has been persisted. It resets the baseline so that
        /// IsConfigurationChanged reports false until the model is edited again.
        /// </summary>
        internal void Saved()
        {
            this.SerializedConfig = Serializer.GetSerializedConfigString<PrinterConfiguration>(this.Model);
        }

        #endregion

        #region Private fields

        /// <summary>
        /// Serialized baseline written by the Model setter and by Saved(), and read by
        /// IsConfigurationChanged.
        /// </summary>
        private string SerializedConfig;

        #endregion

        #region Private fields for Properties

        private RalviVik.WAFServices.DataContracts.FileCabinet.StoreDialog dialog;
        private RalviVik.WAFServices.DataContracts.FileCabinet.DWFileCabinet fileCabinet;

        /// <summary>
        /// MVVM model - input for viewmodel
        /// </summary>
        PrinterConfiguration _model = null;
        private bool _neverSavedToServer = false;
        #endregion

        #region Property names (for change notifications)

        /// <summary>
        /// Names passed to RaisePropertyChanged by the property setters above.
        /// </summary>
        public const string DialogPropertyName = "Dialog";
        public const string FileCabinetPropertyName = "FileCabinet";
        public const string ModelPropertyName = "Model";
        public const string StoreTargetNamePropertyName = "StoreTargetName";
        public const string NeverSavedToServerPropertyName = "NeverSavedToServer";
        public const string SourceAppNamePropertyName = "SourceAppName";
        #endregion
    }
}
