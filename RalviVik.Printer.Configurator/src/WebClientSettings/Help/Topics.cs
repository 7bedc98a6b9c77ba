/*
 * Exposes a fixed catalogue of help topics as static read-only properties, each of which builds a
 * Topic from a number, a string identical to the property's own name, and a null third argument.
 * Nothing is cached or shared: every read of a property constructs a fresh Topic, so there is no
 * state between calls and no order in which they must be made. No two properties pass the same
 * number. Declaration order does not follow numeric order, so a new topic can be placed anywhere
 * in the class.
 */
using RalviVik.Help;

namespace RalviVik.WebClientSettings.Help
{
	/// <summary>
	/// Only static members are declared, so the class is used through its type name; an instance of
	/// it gives access to nothing.
	/// </summary>
	public class Topics
	{
		/// <summary>
		/// Each get block constructs a new Topic on every access, so two reads of the same property
		/// return separate objects. Code comparing topics by reference would see them as different
		/// unless Topic defines its own equality. The string literal repeats the property name
		/// character for character. Renaming the property does not change the literal, so both must
		/// be edited together to keep the pattern every property here follows.
		/// </summary>
		public static Topic SmartConnectConfigurator_Start
		{
			get
			{
				// The third argument is null here and in every other property of this class; a
				// topic needing a non-null value there would be the first of its kind.
				return new Topic(58278, "SmartConnectConfigurator_Start", null);
			}
		}

		public static Topic SmartConnectConfigurator_SelectFileCabinet
		{
			get
			{
				return new Topic(58285, "SmartConnectConfigurator_SelectFileCabinet", null);
			}
		}

		/// <summary>
		/// 59627 sits well above its neighbours 58285 and 58303. Numbers within a shared name
		/// prefix are neither consecutive nor ascending, so none can be worked out from another.
		/// </summary>
		public static Topic SmartConnectConfigurator_CaptureWindow
		{
			get
			{
				return new Topic(59627, "SmartConnectConfigurator_CaptureWindow", null);
			}
		}

		public static Topic SmartConnectConfigurator_SaveConfiguration
		{
			get
			{
				return new Topic(58303, "SmartConnectConfigurator_SaveConfiguration", null);
			}
		}

		/// <summary>
		/// Adjacent declarations can jump by thousands. This one and the next pass 59653 and 59654,
		/// the third drops to 58655, the fourth rises to 60093, and the fifth returns to 59655.
		/// </summary>
		public static Topic PrinterConfigurator_Identification
		{
			get
			{
				return new Topic(59653, "PrinterConfigurator_Identification", null);
			}
		}

		public static Topic PrinterConfigurator_Indexation
		{
			get
			{
				return new Topic(59654, "PrinterConfigurator_Indexation", null);
			}
		}

		public static Topic PrinterConfigurator_Overlays
		{
			get
			{
				return new Topic(58655, "PrinterConfigurator_Overlays", null);
			}
		}

		public static Topic PrinterConfigurator_Processing
		{
			get
			{
				return new Topic(60093, "PrinterConfigurator_Processing", null);
			}
		}

		public static Topic PrinterConfigurator_Separation
		{
			get
			{
				return new Topic(59655, "PrinterConfigurator_Separation", null);
			}
		}

		public static Topic Desktop_Scan_Settings
		{
			get
			{
				return new Topic(60066, "Desktop_Scan_Settings", null);
			}
		}

		public static Topic Desktop_Settings_Scan_StoreConfigurations
		{
			get
			{
				return new Topic(58711, "Desktop_Settings_Scan_StoreConfigurations", null);
			}
		}

		public static Topic Desktop_Settings_Scan_ScanConfigurations
		{
			get
			{
				return new Topic(58712, "Desktop_Settings_Scan_ScanConfigurations", null);
			}
		}

		public static Topic Desktop_Scan
		{
			get
			{
				return new Topic(60067, "Desktop_Scan", null);
			}
		}

		public static Topic DWDesktop_General
		{
			get
			{
				return new Topic(60087, "DWDesktop_General", null);
			}
		}

		public static Topic C2Outlook_Store_Options
		{
			get
			{
				return new Topic(58926, "C2Outlook_Store_Options", null);
			}
		}

		public static Topic SettingsManager_General
		{
			get
			{
				return new Topic(59832, "SettingsManager_General", null);
			}
		}

		/// <summary>
		/// A name that differs from an earlier one only by a trailing digit still gets an unrelated
		/// number: 59713 here, against 58926 for the property without the digit.
		/// </summary>
		public static Topic C2Outlook_Store_Options2
		{
			get
			{
				return new Topic(59713, "C2Outlook_Store_Options2", null);
			}
		}

		public static Topic OCRAdmin_General
		{
			get
			{
				return new Topic(59607, "OCRAdmin_General", null);
			}
		}

		public static Topic ImportConfigs_DirectIndex
		{
			get
			{
				return new Topic(59613, "ImportConfigs_DirectIndex", null);
			}
		}

		public static Topic ImportConfigs_Splitting
		{
			get
			{
				return new Topic(60088, "ImportConfigs_Splitting", null);
			}
		}

		public static Topic SmartConnectConfigurator_DateFormat
		{
			get
			{
				return new Topic(59617, "SmartConnectConfigurator_DateFormat", null);
			}
		}

		public static Topic SmartConnectConfigurator_AssignFields
		{
			get
			{
				return new Topic(59626, "SmartConnectConfigurator_AssignFields", null);
			}
		}

		public static Topic SmartConnectConfigurator_TestAndPublish
		{
			get
			{
				return new Topic(59635, "SmartConnectConfigurator_TestAndPublish", null);
			}
		}

		public static Topic SmartConnectConfigurator_TestResults
		{
			get
			{
				return new Topic(59637, "SmartConnectConfigurator_TestResults", null);
			}
		}

		public static Topic SmartConnectConfigurator_FixedEntry
		{
			get
			{
				return new Topic(59639, "SmartConnectConfigurator_FixedEntry", null);
			}
		}

		public static Topic ImportConfigs_NumberFormat
		{
			get
			{
				return new Topic(59648, "ImportConfigs_NumberFormat", null);
			}
		}

		public static Topic ImportConfigs_DateFormat
		{
			get
			{
				return new Topic(59650, "ImportConfigs_DateFormat", null);
			}
		}

		public static Topic PrinterConfigurator_DateFormat
		{
			get
			{
				return new Topic(59652, "PrinterConfigurator_DateFormat", null);
			}
		}

		public static Topic PrinterConfigurator_NumberFormat
		{
			get
			{
				return new Topic(59658, "PrinterConfigurator_NumberFormat", null);
			}
		}

		public static Topic SmartConnectConfigurator_NumberFormat
		{
			get
			{
				return new Topic(59661, "SmartConnectConfigurator_NumberFormat", null);
			}
		}

		public static Topic ImportConfigs_Document
		{
			get
			{
				return new Topic(59664, "ImportConfigs_Document", null);
			}
		}

		/// <summary>
		/// The digit ending this name and the next is part of the name and literal only. The
		/// numbers here, 59697 and 59698, do not line up with the 58403 and 58404 passed by the two
		/// later names that end in 3 and 4.
		/// </summary>
		public static Topic request_wizard_general_1
		{
			get
			{
				return new Topic(59697, "request_wizard_general_1", null);
			}
		}

		public static Topic request_wizard_filter_2
		{
			get
			{
				return new Topic(59698, "request_wizard_filter_2", null);
			}
		}

		public static Topic C2Outlook_Store_Target
		{
			get
			{
				return new Topic(59702, "C2Outlook_Store_Target", null);
			}
		}

		public static Topic C2Outlook_Store_Permissions
		{
			get
			{
				return new Topic(59708, "C2Outlook_Store_Permissions", null);
			}
		}

		public static Topic C2Outlook_Client_Store
		{
			get
			{
				return new Topic(59711, "C2Outlook_Client_Store", null);
			}
		}

		public static Topic ImportConfigs_Start
		{
			get
			{
				return new Topic(59734, "ImportConfigs_Start", null);
			}
		}

		public static Topic PrinterConfigurator_Start
		{
			get
			{
				return new Topic(59736, "PrinterConfigurator_Start", null);
			}
		}

		public static Topic ImportConfigs_Processing
		{
			get
			{
				return new Topic(60092, "ImportConfigs_Processing", null);
			}
		}

		public static Topic C2Mail_Admin_Overview
		{
			get
			{
				return new Topic(60159, "C2Mail_Admin_Overview", null);
			}
		}

		public static Topic C2Mail_Admin_Target
		{
			get
			{
				return new Topic(60161, "C2Mail_Admin_Target", null);
			}
		}

		public static Topic C2Mail_User_Account
		{
			get
			{
				return new Topic(60163, "C2Mail_User_Account", null);
			}
		}

		public static Topic C2Mail_User_Overview
		{
			get
			{
				return new Topic(60176, "C2Mail_User_Overview", null);
			}
		}

		/// <summary>
		/// From here the numbers drop to the 52000 range. Because declaration order is free,
		/// finding a topic by its number means scanning the whole class rather than relying on
		/// position.
		/// </summary>
		public static Topic WebBasketAdmin_Overview
		{
			get
			{
				return new Topic(52064, "WebBasketAdmin_Overview", null);
			}
		}

		public static Topic WebBasketAdmin_General
		{
			get
			{
				return new Topic(52066, "WebBasketAdmin_General", null);
			}
		}

		public static Topic WebBasketAdmin_Settings
		{
			get
			{
				return new Topic(52067, "WebBasketAdmin_Settings", null);
			}
		}

		public static Topic WebBasketAdmin_Intellix
		{
			get
			{
				// 58450 sits between 52067 and 52068 in declaration order, breaking the otherwise
				// rising run of this group.
				return new Topic(58450, "WebBasketAdmin_Intellix", null);
			}
		}

		public static Topic WebBasketAdmin_Assignment
		{
			get
			{
				return new Topic(52068, "WebBasketAdmin_Assignment", null);
			}
		}

		public static Topic WebBasketAdmin_BasketMonitor
		{
			get
			{
				return new Topic(52093, "WebBasketAdmin_BasketMonitor", null);
			}
		}

		public static Topic WebBasketAdmin_BasketLocationOverview
		{
			get
			{
				return new Topic(52111, "WebBasketAdmin_BasketLocationOverview", null);
			}
		}

		public static Topic WebBasketAdmin_CreateAndEditBasketLocation
		{
			get
			{
				return new Topic(52525, "WebBasketAdmin_CreateAndEditBasketLocation", null);
			}
		}

		public static Topic EMailAlertAdmin_Overview
		{
			get
			{
				return new Topic(53042, "EMailAlertAdmin_Overview", null);
			}
		}

		public static Topic EMailAlertAdmin_General
		{
			get
			{
				return new Topic(53046, "EMailAlertAdmin_General", null);
			}
		}

		public static Topic EMailAlertAdmin_TriggerCondition
		{
			get
			{
				return new Topic(53047, "EMailAlertAdmin_TriggerCondition", null);
			}
		}

		public static Topic EMailAlertAdmin_EMailProperties
		{
			get
			{
				return new Topic(53048, "EMailAlertAdmin_EMailProperties", null);
			}
		}

		public static Topic EMailAlertAdmin_OwnersAndSubscribers
		{
			get
			{
				return new Topic(53049, "EMailAlertAdmin_OwnersAndSubscribers", null);
			}
		}

		public static Topic EMailAlertAdmin_Scheduling
		{
			get
			{
				return new Topic(53050, "EMailAlertAdmin_Scheduling", null);
			}
		}

		public static Topic EMailAlertCustomization_Overview
		{
			get
			{
				return new Topic(53083, "EMailAlertCustomization_Overview", null);
			}
		}

		public static Topic OCRAdmin_Overview
		{
			get
			{
				return new Topic(53153, "OCRAdmin_Overview", null);
			}
		}

		public static Topic OCRAdmin_AdvancedSettings
		{
			get
			{
				return new Topic(53156, "OCRAdmin_AdvancedSettings", null);
			}
		}

		public static Topic OCRAdmin_Permissions
		{
			get
			{
				return new Topic(53157, "OCRAdmin_Permissions", null);
			}
		}

		/// <summary>
		/// This group and two later groups repeat largely the same name suffixes, each with its own
		/// numbers. Copying one group to make another therefore needs a new number for every entry,
		/// since no number in this class is reused.
		/// </summary>
		public static Topic ConnectToMFPAdmin_MainWindows
		{
			get
			{
				return new Topic(53669, "ConnectToMFPAdmin_MainWindows", null);
			}
		}

		public static Topic ConnectToMFPAdmin_DevicesOverview
		{
			get
			{
				return new Topic(53675, "ConnectToMFPAdmin_DevicesOverview", null);
			}
		}

		/// <summary>
		/// Declared before the assignment topic below but passes the larger number, 53723 against
		/// 53707.
		/// </summary>
		public static Topic ConnectToMFPAdmin_Create_EditDevice
		{
			get
			{
				return new Topic(53723, "ConnectToMFPAdmin_Create_EditDevice", null);
			}
		}

		public static Topic ConnectToMFPAdmin_AssignConfiguration
		{
			get
			{
				return new Topic(53707, "ConnectToMFPAdmin_AssignConfiguration", null);
			}
		}

		public static Topic ConnectToMFPAdmin_PrintAndScanSettingsOverview
		{
			get
			{
				return new Topic(53676, "ConnectToMFPAdmin_PrintAndScanSettingsOverview", null);
			}
		}

		public static Topic ConnectToMFPAdmin_Create_Edit_Copy_PrintSet
		{
			get
			{
				return new Topic(53700, "ConnectToMFPAdmin_Create_Edit_Copy_PrintSet", null);
			}
		}

		public static Topic ConnectToMFPAdmin_Create_Edit_Copy_ScanSet
		{
			get
			{
				return new Topic(53701, "ConnectToMFPAdmin_Create_Edit_Copy_ScanSet", null);
			}
		}

		public static Topic ConnectToMFPAdmin_ConfigurationsOverview
		{
			get
			{
				return new Topic(53668, "ConnectToMFPAdmin_ConfigurationsOverview", null);
			}
		}

		public static Topic ConnectToMFPAdmin_Configuration_GeneralSettings
		{
			get
			{
				return new Topic(53672, "ConnectToMFPAdmin_Configuration_GeneralSettings", null);
			}
		}

		public static Topic ConnectToMFPAdmin_Configuration_Dialogs
		{
			get
			{
				return new Topic(53673, "ConnectToMFPAdmin_Configuration_Dialogs", null);
			}
		}

		public static Topic ConnectToMFPAdmin_Configuration_Settings
		{
			get
			{
				return new Topic(53674, "ConnectToMFPAdmin_Configuration_Settings", null);
			}
		}

		public static Topic ConnectToMFPAdmin_Configuration_Devices
		{
			get
			{
				return new Topic(53677, "ConnectToMFPAdmin_Configuration_Devices", null);
			}
		}

		public static Topic ConnectToMFPAdmin_Configuration_Permissions
		{
			get
			{
				return new Topic(53678, "ConnectToMFPAdmin_Configuration_Permissions", null);
			}
		}

		public static Topic C2Outlook_Overview
		{
			get
			{
				return new Topic(56904, "C2Outlook_Overview", null);
			}
		}

		public static Topic C2Outlook_Store_General
		{
			get
			{
				return new Topic(56908, "C2Outlook_Store_General", null);
			}
		}

		public static Topic C2Outlook_Search_General
		{
			get
			{
				return new Topic(56935, "C2Outlook_Search_General", null);
			}
		}

		public static Topic C2Outlook_Search_Options
		{
			get
			{
				return new Topic(56936, "C2Outlook_Search_Options", null);
			}
		}

		public static Topic C2Outlook_Search_Permissions
		{
			get
			{
				return new Topic(56937, "C2Outlook_Search_Permissions", null);
			}
		}

		public static Topic C2Outlook_DWField
		{
			get
			{
				return new Topic(56965, "C2Outlook_DWField", null);
			}
		}

		public static Topic C2Outlook_SQLQueryEditor
		{
			get
			{
				return new Topic(56967, "C2Outlook_SQLQueryEditor", null);
			}
		}

		public static Topic C2Outlook_SQLConnection
		{
			get
			{
				return new Topic(56968, "C2Outlook_SQLConnection", null);
			}
		}

		public static Topic C2Outlook_Client
		{
			get
			{
				return new Topic(56872, "C2Outlook_Client", null);
			}
		}

		public static Topic C2Outlook_Client_Login
		{
			get
			{
				return new Topic(57027, "C2Outlook_Client_Login", null);
			}
		}

		public static Topic C2Outlook_Client_Settings
		{
			get
			{
				return new Topic(57028, "C2Outlook_Client_Settings", null);
			}
		}

		/// <summary>
		/// Further topics with this prefix appear much earlier in the class, so properties sharing
		/// a prefix are not kept together. The compiler rejects a repeated property name but not a
		/// repeated number, so the number is what must be checked by hand against the whole file
		/// before adding a topic.
		/// </summary>
		public static Topic PrinterConfigurator_General
		{
			get
			{
				return new Topic(57517, "PrinterConfigurator_General", null);
			}
		}

		/// <summary>
		/// 59746 falls between 57517 and 57541 in declaration order, another place where the
		/// sequence is not sorted.
		/// </summary>
		public static Topic PrinterConfigurator_TextBasedField
		{
			get
			{
				return new Topic(59746, "PrinterConfigurator_TextBasedField", null);
			}
		}

		public static Topic PrinterConfigurator_PredefinedEntry
		{
			get
			{
				return new Topic(57541, "PrinterConfigurator_PredefinedEntry", null);
			}
		}

		public static Topic Printer_zugferd
		{
			get
			{
				return new Topic(60147, "Printer_zugferd", null);
			}
		}

		public static Topic PrinterConfigurator_Permissions
		{
			get
			{
				return new Topic(57524, "PrinterConfigurator_Permissions", null);
			}
		}

		public static Topic Desktop_Connections
		{
			get
			{
				return new Topic(57444, "Desktop_Connections", null);
			}
		}

		public static Topic C2Mail_gmail_access
		{
			get
			{
				return new Topic(60132, "C2Mail_gmail_access", null);
			}
		}

		public static Topic C2Mail_exchange_access
		{
			get
			{
				return new Topic(60157, "C2Mail_exchange_access", null);
			}
		}

		public static Topic C2Mail_Admin_General
		{
			get
			{
				return new Topic(58315, "C2Mail_Admin_General", null);
			}
		}

		public static Topic C2Mail_Admin_Options
		{
			get
			{
				return new Topic(58316, "C2Mail_Admin_Options", null);
			}
		}

		public static Topic C2Mail_Admin_Rights
		{
			get
			{
				return new Topic(58318, "C2Mail_Admin_Rights", null);
			}
		}

		/// <summary>
		/// This name puts an underscore after the prefix while the twelve properties that follow do
		/// not. The literal copies each property name exactly, so any lookup by string has to use
		/// that exact spelling.
		/// </summary>
		public static Topic ConnectToTosh_Admin_MainWindows
		{
			get
			{
				return new Topic(59563, "ConnectToTosh_Admin_MainWindows", null);
			}
		}

		public static Topic ConnectToToshAdmin_DevicesOverview
		{
			get
			{
				return new Topic(59549, "ConnectToToshAdmin_DevicesOverview", null);
			}
		}

		public static Topic ConnectToToshAdmin_EditDevice
		{
			get
			{
				return new Topic(59550, "ConnectToToshAdmin_EditDevice", null);
			}
		}

		public static Topic ConnectToToshAdmin_AssignConfiguration
		{
			get
			{
				return new Topic(59551, "ConnectToToshAdmin_AssignConfiguration", null);
			}
		}

		public static Topic ConnectToToshAdmin_PrintAndScanSettingsOverview
		{
			get
			{
				return new Topic(59552, "ConnectToToshAdmin_PrintAndScanSettingsOverview", null);
			}
		}

		public static Topic ConnectToToshAdmin_Create_Edit_Copy_PrintSet
		{
			get
			{
				return new Topic(59553, "ConnectToToshAdmin_Create_Edit_Copy_PrintSet", null);
			}
		}

		public static Topic ConnectToToshAdmin_CreateScanSet
		{
			get
			{
				return new Topic(59555, "ConnectToToshAdmin_CreateScanSet", null);
			}
		}

		public static Topic ConnectToToshAdmin_ConfigurationsOverview
		{
			get
			{
				return new Topic(59557, "ConnectToToshAdmin_ConfigurationsOverview", null);
			}
		}

		public static Topic ConnectToToshAdmin_Configuration_GeneralSettings
		{
			get
			{
				return new Topic(59558, "ConnectToToshAdmin_Configuration_GeneralSettings", null);
			}
		}

		public static Topic ConnectToToshAdmin_Configuration_Dialogs
		{
			get
			{
				return new Topic(59559, "ConnectToToshAdmin_Configuration_Dialogs", null);
			}
		}

		public static Topic ConnectToToshAdmin_Configuration_Settings
		{
			get
			{
				return new Topic(59560, "ConnectToToshAdmin_Configuration_Settings", null);
			}
		}

		public static Topic ConnectToToshAdmin_Configuration_Devices
		{
			get
			{
				return new Topic(59561, "ConnectToToshAdmin_Configuration_Devices", null);
			}
		}

		/// <summary>
		/// 59528 is the lowest number in this group, though it is declared last in it.
		/// </summary>
		public static Topic ConnectToToshAdmin_Configuration_Permissions
		{
			get
			{
				return new Topic(59528, "ConnectToToshAdmin_Configuration_Permissions", null);
			}
		}

		public static Topic request_overview
		{
			get
			{
				return new Topic(58400, "request_overview", null);
			}
		}

		public static Topic request_wizard_options
		{
			get
			{
				return new Topic(59468, "request_wizard_options", null);
			}
		}

		public static Topic request_wizard_permissions_3
		{
			get
			{
				return new Topic(58403, "request_wizard_permissions_3", null);
			}
		}

		public static Topic request_wizard_schedule_4
		{
			get
			{
				return new Topic(58404, "request_wizard_schedule_4", null);
			}
		}

		public static Topic ImportConfigs_General
		{
			get
			{
				return new Topic(58639, "ImportConfigs_General", null);
			}
		}

		public static Topic ImportConfigs_TextBasedField
		{
			get
			{
				return new Topic(59792, "ImportConfigs_TextBasedField", null);
			}
		}

		/// <summary>
		/// The prefix here differs from the ImportConfigs_ prefix of its neighbours; the literal
		/// repeats it unchanged, as with every other property.
		/// </summary>
		public static Topic ImportConfigurator_PredefinedEntry
		{
			get
			{
				return new Topic(58740, "ImportConfigurator_PredefinedEntry", null);
			}
		}

		public static Topic ImportConfigs_FormLetter
		{
			get
			{
				return new Topic(58643, "ImportConfigs_FormLetter", null);
			}
		}

		public static Topic ImportConfigs_Permissions
		{
			get
			{
				return new Topic(58644, "ImportConfigs_Permissions", null);
			}
		}

		public static Topic ConnectToOKI_Admin_MainWindows
		{
			get
			{
				return new Topic(59686, "ConnectToOKI_Admin_MainWindows", null);
			}
		}

		public static Topic ConnectToOKI_Admin_DevicesOverview
		{
			get
			{
				return new Topic(59684, "ConnectToOKI_Admin_DevicesOverview", null);
			}
		}

		public static Topic ConnectToOKI_Admin_EditDevice
		{
			get
			{
				return new Topic(59680, "ConnectToOKI_Admin_EditDevice", null);
			}
		}

		public static Topic ConnectToOKI_Admin_AssignConfiguration
		{
			get
			{
				return new Topic(59683, "ConnectToOKI_Admin_AssignConfiguration", null);
			}
		}

		public static Topic ConnectToOKI_Admin_PrintAndScanSettingsOverview
		{
			get
			{
				return new Topic(59685, "ConnectToOKI_Admin_PrintAndScanSettingsOverview", null);
			}
		}

		public static Topic ConnectToOKI_Admin_Create_Edit_Copy_PrintSet
		{
			get
			{
				return new Topic(59679, "ConnectToOKI_Admin_Create_Edit_Copy_PrintSet", null);
			}
		}

		public static Topic ConnectToOKI_Admin_CreateScanSet
		{
			get
			{
				return new Topic(59673, "ConnectToOKI_Admin_CreateScanSet", null);
			}
		}

		public static Topic ConnectToOKI_Admin_ConfigurationsOverview
		{
			get
			{
				return new Topic(59682, "ConnectToOKI_Admin_ConfigurationsOverview", null);
			}
		}

		public static Topic ConnectToOKI_Admin_Configuration_GeneralSettings
		{
			get
			{
				return new Topic(59674, "ConnectToOKI_Admin_Configuration_GeneralSettings", null);
			}
		}

		public static Topic ConnectToOKI_Admin_Configuration_Dialogs
		{
			get
			{
				return new Topic(59677, "ConnectToOKI_Admin_Configuration_Dialogs", null);
			}
		}

		public static Topic ConnectToOKI_Admin_Configuration_Settings
		{
			get
			{
				return new Topic(59678, "ConnectToOKI_Admin_Configuration_Settings", null);
			}
		}

		public static Topic ConnectToOKI_Admin_Configuration_Devices
		{
			get
			{
				return new Topic(59681, "ConnectToOKI_Admin_Configuration_Devices", null);
			}
		}

		public static Topic ConnectToOKI_Admin_Configuration_Permissions
		{
			get
			{
				// Last property of the class. Its number 59676 lies inside the 59673 to 59686 span
				// used by this final group of thirteen, where every value is distinct.
				return new Topic(59676, "ConnectToOKI_Admin_Configuration_Permissions", null);
			}
		}
	}
}
