/*
 * Checks whether each field a SmartConnect header targets exists on the server dialog the header
 * names, and collects an error message for every missing field. Run fetches the info, store or
 * search dialog through WafServiceCommunication, chosen by the header's dialog type, and passes
 * its fields to CheckDialogElementsAvailability. HasError then reports whether any collected
 * message has Error severity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using RalviVik.WAFServices.Clients;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.Communication;
using RalviVik.Desktop.Plugins.SmartConnect.Common;
using RalviVik.WAFServices.DataContracts.FileCabinet;

namespace RalviVik.Desktop.Plugins.SmartConnect.Configurations
{
    /// <summary>
    /// this class checks is it possible to execute IndexCapture job with this configuration,
    /// if fields, storage device, filing sequence don't exist isn't possible 
    /// </summary>
    public class ConfigurationElementsAvailability
    {
        private readonly SmartConnectHeader header;
        private readonly IConnectionManager connManager;

        private static ILogger logger = Logger.GetLogger(typeof(ConfigurationElementsAvailability));


        /// <summary>
        /// True once at least one message has Error severity; with no messages, or only lower
        /// severities, it is false.
        /// </summary>
        public bool HasError { get { return ExecutionMessages.Count(item => item.Severity == MessageSeverityType.Error) > 0; } }

        public List<ExecutionMessageType> ExecutionMessages { get { return execMessages; } }

        /// <summary>
        /// Never cleared, so calling Run twice on the same instance keeps the messages of both
        /// runs.
        /// </summary>
        private List<ExecutionMessageType> execMessages = new List<ExecutionMessageType>();

        

        /// <summary>
        /// constructor gets header to know document type 
        /// </summary>
        /// <param name="header">needed to know document type</param>
        public ConfigurationElementsAvailability (SmartConnectHeader header, IConnectionManager connManager)
	    {
            this.header = header;
            this.connManager = connManager;
	    }

        /// <summary>
        /// getting dialog information and checking if fild types, lists, etc match to the one in configuration
        /// </summary>
        public void Run()
        {
            WafServiceCommunication comRalviVik = new WafServiceCommunication(this.connManager);

            // GeneralSearch, StandardSearch and any other dialog type get no check, so they add no
            // messages and leave HasError as it was.
            switch (header.Target.DialogType)
            {
                case DWDialogTypes.InfoDialog:
                    InfoDialog infoDialogResult = comRalviVik.GetInfoDialog(header);                    
                    this.CheckDialogElementsAvailability(infoDialogResult.Fields);
                    break;

                case DWDialogTypes.Store:
                    StoreDialog storeDialogResult = comRalviVik.GetStoreDialog(header);
                    this.CheckDialogElementsAvailability(storeDialogResult.Fields);
                    break;

                case DWDialogTypes.Search:
                    SearchDialog seachDialog = comRalviVik.GetSearchDialog(header);
                    this.CheckDialogElementsAvailability(seachDialog.Fields);
                    break;

                case DWDialogTypes.GeneralSearch:
                case DWDialogTypes.StandardSearch:
                default:
                    break;
            }
        }

       /// <summary>
       /// Check db fields in the configuration with data from db 
       /// </summary>
       /// <param name="dialogFields">fields in db</param>
        private void CheckDialogElementsAvailability (List<DialogField> dialogFields)
        {
            foreach (RecognitionField field in header.Target.Fields)
            {
                // A configured field counts as present only when some dialog field has the same DB
                // name, is visible and has an equal type. For example, a field with the right name
                // and type that is hidden on the dialog gives a count of 0 and an error.
                int notExist = dialogFields.Count(item => item.DBName == field.DBFieldName && item.Visible && item.Type.Equals(field.DWFieldType));
                if( notExist == 0)
                {
                    // Each missing field yields one Error message that identifies the field by its
                    // Guid and name. Its text comes from the FieldIsNotAvailableOnTheServer
                    // translation, filled with the field name and dialog name, and the same text
                    // is logged below.
                    execMessages.Add(new ExecutionMessageType()
                        {
                            ElementName = field.DBFieldName,
                            ObjectIdentifier = field.Guid.ToString(),
                            ObjectKind = ObjectKind.Field,
                            Severity = MessageSeverityType.Error,
                            Text = ApplicationHolder.LocalizationFacade.GetFormattedTranslationCollection(
                                "FieldIsNotAvailableOnTheServer", new string[] { field.DBFieldName, header.Target.DialogName })
                        }
                        );

                    logger.Error(ApplicationHolder.LocalizationFacade.GetFormattedTranslationForLogger(
                                    "FieldIsNotAvailableOnTheServer", new string[] { field.DBFieldName, header.Target.DialogName }));
                }
            }
        }
    }
}
