/*
 * Holds the localization key shown when a token login fails.
 */
namespace RalviVik.Silverlight.WAFClient
{
	public class Constants
	{
		public const string LoginError = @"RalviVik_Silverlight_WAFClient_LoginError";
	}
}
