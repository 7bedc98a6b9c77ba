/*
 * Catalogue of help topics. Each static property builds a new Topic from a numeric id and a string
 * that repeats the property's own name. Each read creates a separate instance, so two reads of one
 * property are never the same reference.
 */
using RalviVik.Help;
namespace RalviVik.WebClientSettings.Help
{
    /// <summary>
    /// The class holds only static members, so an instance of Topics carries nothing. Ids are not
    /// in ascending order, and nothing here checks that ids or names are distinct, so search the
    /// whole class before adding an entry.
    /// </summary>
    public class Topics
    {
        /// <summary>
        /// Entries up to the first region are not grouped by prefix. Pages of one area are spread
        /// between this block and the region further down with the same prefix, so look in both
        /// places.
        /// </summary>
        public static Topic SmartConnectConfigurator_Start { get { return new Topic(58278, "SmartConnectConfigurator_Start"); } }
        public static Topic SmartConnectConfigurator_SelectFileCabinet { get { return new Topic(58285, "SmartConnectConfigurator_SelectFileCabinet"); } }
        public static Topic SmartConnectConfigurator_CaptureWindow { get { return new Topic(59627, "SmartConnectConfigurator_CaptureWindow"); } }
        public static Topic SmartConnectConfigurator_SaveConfiguration { get { return new Topic(58303, "SmartConnectConfigurator_SaveConfiguration"); } }
        /// <summary>
        /// Printer configurator pages start here. More follow with the date and number format
        /// entries, the start page and the connectToPrinter region.
        /// </summary>
        public static Topic PrinterConfigurator_Identification { get { return new Topic(59653, "PrinterConfigurator_Identification"); } }
        public static Topic PrinterConfigurator_Indexation { get { return new Topic(59654, "PrinterConfigurator_Indexation"); } }
        public static Topic PrinterConfigurator_Overlays { get { return new Topic(58655, "PrinterConfigurator_Overlays"); } }
        public static Topic PrinterConfigurator_Processing { get { return new Topic(60093, "PrinterConfigurator_Processing"); } }
        public static Topic PrinterConfigurator_Separation { get { return new Topic(59655, "PrinterConfigurator_Separation"); } }
        /// <summary>
        /// These are the desktop scan pages, two scan entries and two store or scan configuration
        /// entries. The desktop connections page sits in the connectToPrinter region instead.
        /// </summary>
        public static Topic Desktop_Scan_Settings { get { return new Topic(60066, "Desktop_Scan_Settings"); } }
        public static Topic Desktop_Settings_Scan_StoreConfigurations { get { return new Topic(58711, "Desktop_Settings_Scan_StoreConfigurations"); } }
        public static Topic Desktop_Settings_Scan_ScanConfigurations { get { return new Topic(58712, "Desktop_Settings_Scan_ScanConfigurations"); } }
        public static Topic Desktop_Scan { get { return new Topic(60067, "Desktop_Scan"); } }
        public static Topic DWDesktop_General { get { return new Topic(60087, "DWDesktop_General"); } }
        /// <summary>
        /// Store_Options and Store_Options2 below are two distinct topics with different ids, not
        /// aliases of one another.
        /// </summary>
        public static Topic C2Outlook_Store_Options { get { return new Topic(58926, "C2Outlook_Store_Options"); } }
        public static Topic SettingsManager_General { get { return new Topic(59832, "SettingsManager_General"); } }
        public static Topic C2Outlook_Store_Options2 { get { return new Topic(59713, "C2Outlook_Store_Options2"); } }
        /// <summary>
        /// The OCR region holds the other OCR administration pages; this general page sits outside
        /// it.
        /// </summary>
        public static Topic OCRAdmin_General { get { return new Topic(59607, "OCRAdmin_General"); } }
        public static Topic ImportConfigs_DirectIndex { get { return new Topic(59613, "ImportConfigs_DirectIndex"); } }
        public static Topic ImportConfigs_Splitting { get { return new Topic(60088, "ImportConfigs_Splitting"); } }
        /// <summary>
        /// Format pages come in parallel pairs for three configurators, a date format and a number
        /// format page for each, each with its own id. Pick the one that matches the page's
        /// configurator.
        /// </summary>
        public static Topic SmartConnectConfigurator_DateFormat { get { return new Topic(59617, "SmartConnectConfigurator_DateFormat"); } }
        public static Topic SmartConnectConfigurator_AssignFields { get { return new Topic(59626, "SmartConnectConfigurator_AssignFields"); } }
        public static Topic SmartConnectConfigurator_TestAndPublish { get { return new Topic(59635, "SmartConnectConfigurator_TestAndPublish"); } }
        public static Topic SmartConnectConfigurator_TestResults { get { return new Topic(59637, "SmartConnectConfigurator_TestResults"); } }
        public static Topic SmartConnectConfigurator_FixedEntry { get { return new Topic(59639, "SmartConnectConfigurator_FixedEntry"); } }
        public static Topic ImportConfigs_NumberFormat { get { return new Topic(59648, "ImportConfigs_NumberFormat"); } }
        public static Topic ImportConfigs_DateFormat { get { return new Topic(59650, "ImportConfigs_DateFormat"); } }
        public static Topic PrinterConfigurator_DateFormat { get { return new Topic(59652, "PrinterConfigurator_DateFormat"); } }
        public static Topic PrinterConfigurator_NumberFormat { get { return new Topic(59658, "PrinterConfigurator_NumberFormat"); } }
        public static Topic SmartConnectConfigurator_NumberFormat { get { return new Topic(59661, "SmartConnectConfigurator_NumberFormat"); } }
        public static Topic ImportConfigs_Document { get { return new Topic(59664, "ImportConfigs_Document"); } }
        /// <summary>
        /// The wizard steps carry numeric suffixes. Steps 1 and 2 are here, and steps 3 and 4 are
        /// in the WorkflowRequests region, next to an unsuffixed options page.
        /// </summary>
        public static Topic request_wizard_general_1 { get { return new Topic(59697, "request_wizard_general_1"); } }
        public static Topic request_wizard_filter_2 { get { return new Topic(59698, "request_wizard_filter_2"); } }
        public static Topic C2Outlook_Store_Target { get { return new Topic(59702, "C2Outlook_Store_Target"); } }
        public static Topic C2Outlook_Store_Permissions { get { return new Topic(59708, "C2Outlook_Store_Permissions"); } }
        public static Topic C2Outlook_Client_Store { get { return new Topic(59711, "C2Outlook_Client_Store"); } }
        public static Topic ImportConfigs_Start { get { return new Topic(59734, "ImportConfigs_Start"); } }
        public static Topic PrinterConfigurator_Start { get { return new Topic(59736, "PrinterConfigurator_Start"); } }
        public static Topic ImportConfigs_Processing { get { return new Topic(60092, "ImportConfigs_Processing"); } }
        /// <summary>
        /// The admin overview, admin target and user pages start here; the remaining admin pages
        /// are in the connectMail region.
        /// </summary>
        public static Topic C2Mail_Admin_Overview { get { return new Topic(60159, "C2Mail_Admin_Overview"); } }
        public static Topic C2Mail_Admin_Target { get { return new Topic(60161, "C2Mail_Admin_Target"); } }
        public static Topic C2Mail_User_Account { get { return new Topic(60163, "C2Mail_User_Account"); } }
        public static Topic C2Mail_User_Overview { get { return new Topic(60176, "C2Mail_User_Overview"); } }
        #region WebBasket
        /// <summary>
        /// Ids in this region lie between 52064 and 52525, except the Intellix entry at 58450, so a
        /// region's ids need not fall in one tight range.
        /// </summary>
        public static Topic WebBasketAdmin_Overview { get { return new Topic(52064, "WebBasketAdmin_Overview"); } }
        public static Topic WebBasketAdmin_General { get { return new Topic(52066, "WebBasketAdmin_General"); } }
        public static Topic WebBasketAdmin_Settings { get { return new Topic(52067, "WebBasketAdmin_Settings"); } }
        public static Topic WebBasketAdmin_Intellix { get { return new Topic(58450, "WebBasketAdmin_Intellix"); } }
        public static Topic WebBasketAdmin_Assignment { get { return new Topic(52068, "WebBasketAdmin_Assignment"); } }
        public static Topic WebBasketAdmin_BasketMonitor { get { return new Topic(52093, "WebBasketAdmin_BasketMonitor"); } }
        public static Topic WebBasketAdmin_BasketLocationOverview { get { return new Topic(52111, "WebBasketAdmin_BasketLocationOverview"); } }
        public static Topic WebBasketAdmin_CreateAndEditBasketLocation { get { return new Topic(52525, "WebBasketAdmin_CreateAndEditBasketLocation"); } }
        #endregion WebBasket
        #region EMail-Alert
        /// <summary>
        /// Six admin pages and one customization page, with ids running from 53042 to 53083.
        /// </summary>
        public static Topic EMailAlertAdmin_Overview { get { return new Topic(53042, "EMailAlertAdmin_Overview"); } }
        public static Topic EMailAlertAdmin_General { get { return new Topic(53046, "EMailAlertAdmin_General"); } }
        public static Topic EMailAlertAdmin_TriggerCondition { get { return new Topic(53047, "EMailAlertAdmin_TriggerCondition"); } }
        public static Topic EMailAlertAdmin_EMailProperties { get { return new Topic(53048, "EMailAlertAdmin_EMailProperties"); } }
        public static Topic EMailAlertAdmin_OwnersAndSubscribers { get { return new Topic(53049, "EMailAlertAdmin_OwnersAndSubscribers"); } }
        public static Topic EMailAlertAdmin_Scheduling { get { return new Topic(53050, "EMailAlertAdmin_Scheduling"); } }
        public static Topic EMailAlertCustomization_Overview { get { return new Topic(53083, "EMailAlertCustomization_Overview"); } }
        #endregion EMail-Alert
        #region OCR
        /// <summary>
        /// Three pages with ids from 53153 to 53157; OCRAdmin_General is kept in the ungrouped
        /// block above.
        /// </summary>
        public static Topic OCRAdmin_Overview { get { return new Topic(53153, "OCRAdmin_Overview"); } }
        public static Topic OCRAdmin_AdvancedSettings { get { return new Topic(53156, "OCRAdmin_AdvancedSettings"); } }
        public static Topic OCRAdmin_Permissions { get { return new Topic(53157, "OCRAdmin_Permissions"); } }
        #endregion OCR
        #region ConnecttoMultifunctional
        /// <summary>
        /// This region and the two other device regions below each hold thirteen pages for devices,
        /// print and scan sets and configurations, with mostly the same suffixes but their own ids.
        /// A topic for one device family is not shared with another.
        /// </summary>
        public static Topic ConnectToMFPAdmin_MainWindows { get { return new Topic(53669, "ConnectToMFPAdmin_MainWindows"); } }
        public static Topic ConnectToMFPAdmin_DevicesOverview { get { return new Topic(53675, "ConnectToMFPAdmin_DevicesOverview"); } }
        public static Topic ConnectToMFPAdmin_Create_EditDevice { get { return new Topic(53723, "ConnectToMFPAdmin_Create_EditDevice"); } }
        public static Topic ConnectToMFPAdmin_AssignConfiguration { get { return new Topic(53707, "ConnectToMFPAdmin_AssignConfiguration"); } }
        public static Topic ConnectToMFPAdmin_PrintAndScanSettingsOverview { get { return new Topic(53676, "ConnectToMFPAdmin_PrintAndScanSettingsOverview"); } }
        public static Topic ConnectToMFPAdmin_Create_Edit_Copy_PrintSet { get { return new Topic(53700, "ConnectToMFPAdmin_Create_Edit_Copy_PrintSet"); } }
        public static Topic ConnectToMFPAdmin_Create_Edit_Copy_ScanSet { get { return new Topic(53701, "ConnectToMFPAdmin_Create_Edit_Copy_ScanSet"); } }
        public static Topic ConnectToMFPAdmin_ConfigurationsOverview { get { return new Topic(53668, "ConnectToMFPAdmin_ConfigurationsOverview"); } }
        public static Topic ConnectToMFPAdmin_Configuration_GeneralSettings { get { return new Topic(53672, "ConnectToMFPAdmin_Configuration_GeneralSettings"); } }
        public static Topic ConnectToMFPAdmin_Configuration_Dialogs { get { return new Topic(53673, "ConnectToMFPAdmin_Configuration_Dialogs"); } }
        public static Topic ConnectToMFPAdmin_Configuration_Settings { get { return new Topic(53674, "ConnectToMFPAdmin_Configuration_Settings"); } }
        public static Topic ConnectToMFPAdmin_Configuration_Devices { get { return new Topic(53677, "ConnectToMFPAdmin_Configuration_Devices"); } }
        public static Topic ConnectToMFPAdmin_Configuration_Permissions { get { return new Topic(53678, "ConnectToMFPAdmin_Configuration_Permissions"); } }
        #endregion ConnecttoMultifunctional
        #region ConnectOutlook
        /// <summary>
        /// Store, search and client pages. The store target, permissions and options pages and the
        /// client store page live in the ungrouped block above.
        /// </summary>
        public static Topic C2Outlook_Overview { get { return new Topic(56904, "C2Outlook_Overview"); } }
        public static Topic C2Outlook_Store_General { get { return new Topic(56908, "C2Outlook_Store_General"); } }
        public static Topic C2Outlook_Search_General { get { return new Topic(56935, "C2Outlook_Search_General"); } }
        public static Topic C2Outlook_Search_Options { get { return new Topic(56936, "C2Outlook_Search_Options"); } }
        public static Topic C2Outlook_Search_Permissions { get { return new Topic(56937, "C2Outlook_Search_Permissions"); } }
        public static Topic C2Outlook_DWField { get { return new Topic(56965, "C2Outlook_DWField"); } }
        public static Topic C2Outlook_SQLQueryEditor { get { return new Topic(56967, "C2Outlook_SQLQueryEditor"); } }
        public static Topic C2Outlook_SQLConnection { get { return new Topic(56968, "C2Outlook_SQLConnection"); } }
        public static Topic C2Outlook_Client { get { return new Topic(56872, "C2Outlook_Client"); } }
        public static Topic C2Outlook_Client_Login { get { return new Topic(57027, "C2Outlook_Client_Login"); } }
        public static Topic C2Outlook_Client_Settings { get { return new Topic(57028, "C2Outlook_Client_Settings"); } }
        #endregion ConnectOutlook
        #region connectToPrinter
        /// <summary>
        /// Besides printer configurator pages, this region holds Printer_zugferd and
        /// Desktop_Connections, which use other prefixes.
        /// </summary>
        public static Topic PrinterConfigurator_General { get { return new Topic(57517, "PrinterConfigurator_General"); } }
        public static Topic PrinterConfigurator_TextBasedField { get { return new Topic(59746, "PrinterConfigurator_TextBasedField"); } }
        public static Topic PrinterConfigurator_PredefinedEntry { get { return new Topic(57541, "PrinterConfigurator_PredefinedEntry"); } }
        public static Topic Printer_zugferd { get { return new Topic(60147, "Printer_zugferd"); } }
        public static Topic PrinterConfigurator_Permissions { get { return new Topic(57524, "PrinterConfigurator_Permissions"); } }
        public static Topic Desktop_Connections { get { return new Topic(57444, "Desktop_Connections"); } }
        #endregion ConnectToPrinter
        #region connectMail
        /// <summary>
        /// The two access pages come first, then the admin general, options and rights pages. The
        /// admin overview, the admin target and the user pages are in the ungrouped block.
        /// </summary>
        public static Topic C2Mail_gmail_access { get { return new Topic(60132, "C2Mail_gmail_access"); } }
        public static Topic C2Mail_exchange_access { get { return new Topic(60157, "C2Mail_exchange_access"); } }
        public static Topic C2Mail_Admin_General { get { return new Topic(58315, "C2Mail_Admin_General"); } }
        public static Topic C2Mail_Admin_Options { get { return new Topic(58316, "C2Mail_Admin_Options"); } }
        public static Topic C2Mail_Admin_Rights { get { return new Topic(58318, "C2Mail_Admin_Rights"); } }

        #endregion ConnectMail
        #region ConnecttoTosh
        /// <summary>
        /// The first entry's prefix is written differently from the other twelve, so reference each
        /// name exactly as written. Ids run from 59528 to 59563, with the permissions page at the
        /// low end.
        /// </summary>
        public static Topic ConnectToTosh_Admin_MainWindows { get { return new Topic(59563, "ConnectToTosh_Admin_MainWindows"); } }
        public static Topic ConnectToToshAdmin_DevicesOverview { get { return new Topic(59549, "ConnectToToshAdmin_DevicesOverview"); } }
        public static Topic ConnectToToshAdmin_EditDevice { get { return new Topic(59550, "ConnectToToshAdmin_EditDevice"); } }
        public static Topic ConnectToToshAdmin_AssignConfiguration { get { return new Topic(59551, "ConnectToToshAdmin_AssignConfiguration"); } }
        public static Topic ConnectToToshAdmin_PrintAndScanSettingsOverview { get { return new Topic(59552, "ConnectToToshAdmin_PrintAndScanSettingsOverview"); } }
        public static Topic ConnectToToshAdmin_Create_Edit_Copy_PrintSet { get { return new Topic(59553, "ConnectToToshAdmin_Create_Edit_Copy_PrintSet"); } }
        public static Topic ConnectToToshAdmin_CreateScanSet { get { return new Topic(59555, "ConnectToToshAdmin_CreateScanSet"); } }
        public static Topic ConnectToToshAdmin_ConfigurationsOverview { get { return new Topic(59557, "ConnectToToshAdmin_ConfigurationsOverview"); } }
        public static Topic ConnectToToshAdmin_Configuration_GeneralSettings { get { return new Topic(59558, "ConnectToToshAdmin_Configuration_GeneralSettings"); } }
        public static Topic ConnectToToshAdmin_Configuration_Dialogs { get { return new Topic(59559, "ConnectToToshAdmin_Configuration_Dialogs"); } }
        public static Topic ConnectToToshAdmin_Configuration_Settings { get { return new Topic(59560, "ConnectToToshAdmin_Configuration_Settings"); } }
        public static Topic ConnectToToshAdmin_Configuration_Devices { get { return new Topic(59561, "ConnectToToshAdmin_Configuration_Devices"); } }
        public static Topic ConnectToToshAdmin_Configuration_Permissions { get { return new Topic(59528, "ConnectToToshAdmin_Configuration_Permissions"); } }
        #endregion ConnecttoTosh
        #region WorkflowRequests
        /// <summary>
        /// Overview plus the wizard options, permissions and schedule pages; the first two numbered
        /// wizard steps are in the ungrouped block.
        /// </summary>
        public static Topic request_overview { get { return new Topic(58400, "request_overview"); } }
        public static Topic request_wizard_options { get { return new Topic(59468, "request_wizard_options"); } }
        public static Topic request_wizard_permissions_3 { get { return new Topic(58403, "request_wizard_permissions_3"); } }
        public static Topic request_wizard_schedule_4 { get { return new Topic(58404, "request_wizard_schedule_4"); } }
        #endregion WorkflowRequests
        #region ImportConfiguration
        /// <summary>
        /// ImportConfigurator_PredefinedEntry uses a prefix unlike its neighbours' ImportConfigs_.
        /// The start, processing, document, splitting, direct-index and format pages sit in the
        /// ungrouped block.
        /// </summary>
        public static Topic ImportConfigs_General { get { return new Topic(58639, "ImportConfigs_General"); } }
        public static Topic ImportConfigs_TextBasedField { get { return new Topic(59792, "ImportConfigs_TextBasedField"); } }
        public static Topic ImportConfigurator_PredefinedEntry { get { return new Topic(58740, "ImportConfigurator_PredefinedEntry"); } }
        public static Topic ImportConfigs_FormLetter { get { return new Topic(58643, "ImportConfigs_FormLetter"); } }
        public static Topic ImportConfigs_Permissions { get { return new Topic(58644, "ImportConfigs_Permissions"); } }
        #endregion ImportConfiguration
        #region ConnecttoOki
        /// <summary>
        /// Thirteen device pages with ids from 59673 to 59686, not sorted within the region.
        /// </summary>
        public static Topic ConnectToOKI_Admin_MainWindows { get { return new Topic(59686, "ConnectToOKI_Admin_MainWindows"); } }
        public static Topic ConnectToOKI_Admin_DevicesOverview { get { return new Topic(59684, "ConnectToOKI_Admin_DevicesOverview"); } }
        public static Topic ConnectToOKI_Admin_EditDevice { get { return new Topic(59680, "ConnectToOKI_Admin_EditDevice"); } }
        public static Topic ConnectToOKI_Admin_AssignConfiguration { get { return new Topic(59683, "ConnectToOKI_Admin_AssignConfiguration"); } }
        public static Topic ConnectToOKI_Admin_PrintAndScanSettingsOverview { get { return new Topic(59685, "ConnectToOKI_Admin_PrintAndScanSettingsOverview"); } }
        public static Topic ConnectToOKI_Admin_Create_Edit_Copy_PrintSet { get { return new Topic(59679, "ConnectToOKI_Admin_Create_Edit_Copy_PrintSet"); } }
        public static Topic ConnectToOKI_Admin_CreateScanSet { get { return new Topic(59673, "ConnectToOKI_Admin_CreateScanSet"); } }
        public static Topic ConnectToOKI_Admin_ConfigurationsOverview { get { return new Topic(59682, "ConnectToOKI_Admin_ConfigurationsOverview"); } }
        public static Topic ConnectToOKI_Admin_Configuration_GeneralSettings { get { return new Topic(59674, "ConnectToOKI_Admin_Configuration_GeneralSettings"); } }
        public static Topic ConnectToOKI_Admin_Configuration_Dialogs { get { return new Topic(59677, "ConnectToOKI_Admin_Configuration_Dialogs"); } }
        public static Topic ConnectToOKI_Admin_Configuration_Settings { get { return new Topic(59678, "ConnectToOKI_Admin_Configuration_Settings"); } }
        public static Topic ConnectToOKI_Admin_Configuration_Devices { get { return new Topic(59681, "ConnectToOKI_Admin_Configuration_Devices"); } }
        /// <summary>
        /// Callers reach every entry by property name, not by position, so a new topic can go in
        /// whichever region fits.
        /// </summary>
        public static Topic ConnectToOKI_Admin_Configuration_Permissions { get { return new Topic(59676, "ConnectToOKI_Admin_Configuration_Permissions"); } }
        #endregion ConnecttoOki
    }
}
