/*
 * Lists the metrics reported through PerformanceCounters. Each value becomes one or two counters
 * whose names are the value with underscores turned into spaces.
 */
using System.Diagnostics.CodeAnalysis;

namespace RalviVik.Jobs.Diagnostics
{
	public partial class PerformanceCounters
	{
		/// <summary>
		/// Values written as a current level, overwritten on each report.
		/// </summary>
		public enum Levels
		{
			Jobs_Waiting
		}

		public enum Numbers
		{
			Desktop_Job_Retries,

			Cloud_Job_Timeouts,
			Cloud_Job_Creation_Timeouts,
			Cloud_Job_Creation_Faults,
			Cloud_Job_Upload_Hash_Faults,
			Cloud_Job_Creation_Retries,

			Separation_Jobs_Queued,
			Document_Jobs_Queued,
			Identification_Jobs_Queued,
			Jobs_Continued,

			Basket_Fallbacks,
			Successful_Storage,
			Faulted_Storage,
			
			Faulted_Separation_Jobs,
			Successful_Separation_Jobs,
			Warning_Separation_Jobs,
			
			Faulted_Document_Jobs,
			Successful_Document_Jobs,
			Warning_Document_Jobs,
			
			Faulted_Identification_Jobs,
			Successful_Identification_Jobs,
			Warning_Identification_Jobs,
			
			Job_Server_Too_Busy,

			Get_Image_Content,
			Get_Native_PDF_Page_Content,
			Get_Page_Barcodes,
		}

		/// <summary>
		/// Renaming or adding a value here changes the installed counter names, so Install must run
		/// again; otherwise the affected wrapper fails to open and stays silent. Get_Image_Content
		/// and other names also found in Numbers do not clash, because the two enums add different
		/// prefixes and suffixes.
		/// </summary>
		public enum Times
		{
			Create_Job,
			Upload_Files,
			Download_Files,
			Create_Result,

			Get_Document_Content,
			Get_Native_PDF_Page_Content,
			Get_Page_Barcodes,
			Get_Image_Content,
			Separate_PDF,
			Separate_Content,
			Convert_To_PDFA,
			Store_Document_To_File_Cabinet,
			Store_Content_To_File_Cabinet,
			Store_Document_To_Basket,
			Store_Content_To_Basket,
			Store_Document_And_Content,
			Prepare_Index_Values,

			Waiting_For_Cloud_Job_Result
		}

		public enum Counts
		{
			Pages_Before_Splitting,
			Pages_After_Splitting,

			Document_Bytes,
			Content_Bytes,
			Upload_Media_Bytes,
			Download_Media_Bytes,
		}
	}
}
