/*
 * Runs the Smart Index Enhancement configurations whose target dialog matches a given GUID against
 * the captioned windows currently on screen, and turns the captured field values into a
 * SmartIndexResult. All of the work runs inside a synchronous Invoke on the application
 * dispatcher. Any exception raised there is stored in a local variable, and the delegate returns
 * null. After the invoke finishes, that exception is rethrown to the caller. The foreground window
 * is recorded first and brought back to the front in the finally block, whether or not execution
 * succeeds.
 */
using System;
using System.Linq;
using System.Text;
using RalviVik.Desktop.Logging;
using RalviVik.Desktop.Plugins.SmartConnect.ConfigurationsProcessor;
using RalviVik.Desktop.Plugins.SmartConnect.Contract;
using RalviVik.Desktop.Plugins.SmartConnect.Exceptions;
using RalviVik.Desktop.SmartConnect.Common;
using RalviVik.Desktop.SmartConnect.Grabber.Utils;
using RalviVik.WAFServices.DataContracts.SmartConnect;
using RalviVik.WindowsApi;
using RalviVik.WindowsApi.Utils;

namespace RalviVik.Desktop.Plugins.SmartConnect.Configurations
{
	public class IndexEnhancementRetriever : IIndexEnhancementRetriever
	{
		private static readonly ILogger logger = Logger.GetLogger(typeof(IndexEnhancementRetriever));

		public SmartIndexResult GetIndexEnhancementResults(Guid dialogGuid)
		{
			Exception thrown = null;
			var dispatcher = ApplicationHolder.RetrieveDispatcher();

			// Invoke returns the delegate's result as object, so it is cast back to
			// SmartIndexResult.
			var smartIndexResult = (SmartIndexResult) dispatcher.Invoke(new Func<SmartIndexResult>(() =>
			{
				logger.Debug("Executing via invoke...");

				var foregroundWindow = IntPtr.Zero;

				try
				{
					// The foreground window is read before execution, which can show the
					// multiple-matches dialog, so the finally block can restore focus to it
					// afterwards.
					foregroundWindow = UserAPI.GetForegroundWindow();
					var savedWindows = WindowsHelper.GetCaptionedWindowsDeep(IntPtr.Zero).ToArray();
					// The cast to RecognitionHeader assumes every index-enhancement header has
					// that type; an invalid cast would land in the general catch below.
					var configs = ApplicationHolder.ConfigurationsCachingManager.ConfigurationCache.GetAllHeaders()
						.Where(config => config.SmartConnectType == SmartConnectType.SmartIndexEnhancement &&
						           ((RecognitionHeader) config).Target.DialogGuid == dialogGuid)
						.ToArray();
					if (configs.Length == 0)
					{
						logger.Info(String.Format("Cannot find a valid Smart Index Enhancement configuration with the dialog id {0}", dialogGuid));
						// This translated exception is caught below and reaches the caller only
						// after the invoke completes.
						throw SmartConnectException.CreateTranslated("CannotFindIndexEnhancementForDialog");
					}

					var execResult = new ConfigurationExecProcess(new MatchesHandlerGui(), ApplicationHolder.OcrFacade);
					execResult.Run(configs, savedWindows);

					// Entries whose first value, or that value's Value, is null are dropped; each
					// remaining entry becomes a FieldValue holding the XML strings of all its
					// values.
					var fieldValues = execResult.FieldValuesMap?.Select(item => new {item, values = item.Value.Values})
						.Where(a => a.values.First() != null && a.values.First().Value != null)
						.Select(a => new {a, type = a.values.Select(v => v.Type).First()})
						.Select(a => new {a, value = a.a.values.Select(v => v.ToXmlString()).ToObservableCollection()})
						.Select(a => new FieldValue {Name = a.a.a.item.Key, Value = a.value});

					// Stays false unless a configuration was executed and its process config is a
					// SmartIndexEnhancementConfig.
					var storeChangesImmediate = false;
					if (execResult.ExecutedConfiguration != null && execResult.ExecutedConfiguration.Body.ProcessConfig is SmartIndexEnhancementConfig)
					{
						storeChangesImmediate = ((SmartIndexEnhancementConfig) execResult.ExecutedConfiguration.Body.ProcessConfig).StoreChangesImmediately;
					}

					// This is null only when FieldValuesMap was null, and the caller then gets
					// null with no error.
					if (fieldValues == null)
						return null;

					// Each value becomes its own FieldResult, so a field with three values yields
					// three results with the same name; Messages keeps only the first text of each
					// execution error.
					var result = new SmartIndexResult
					{
						HasErrors = execResult.HasErrors,
						FieldResults = fieldValues.SelectMany(field => field.Value, (field, value) => new Contract.FieldResult {Name = field.Name, Value = value}).ToList(),
						Messages = execResult.ExecutionErrorsOnly.Select(x => x.Text.FirstOrDefault()).ToList(),
						StoreImmediately = storeChangesImmediate
					};

					LogSmartIndexResult(result);

					return result;
				}
				catch (SmartConnectException ex)
				{
					logger.Error("Caught exception when running SmartIndex configuration", ex);
					// Storing the exception instead of throwing lets the finally block and the
					// invoke complete before it is rethrown on the calling thread.
					thrown = ex;
					return null;
				}
				catch (Exception ex)
				{
					logger.Error("Caught exception when running SmartIndex configuration", ex);
					thrown = ex;
					return null;
				}
				finally
				{
					if (foregroundWindow != IntPtr.Zero)
					{
						WindowHelper.BringWindowToFront(foregroundWindow);
					}
				}
			}));

			logger.Debug("Finished invoke call...");

			//throw exception now, after all the thread stuffs
			if (thrown != null)
				throw thrown;

			return smartIndexResult;
		}

		/// <summary>
		/// Writes one multi-line Info entry listing the flags and every field name and value pair.
		/// </summary>
		void LogSmartIndexResult(SmartIndexResult result)
		{
			var buffer = new StringBuilder(255);

			buffer.AppendLine();
			buffer.AppendFormatNewLine("Has errors: {0}", result.HasErrors);
			buffer.AppendFormatNewLine("Store immediately: {0}", result.StoreImmediately);
			buffer.AppendLine("Field results:");
			foreach (var fieldResult in result.FieldResults)
			{
				buffer.AppendFormatNewLine("\t'{0}' = '{1}'", fieldResult.Name, fieldResult.Value);
			}

			logger.Info(buffer.ToString());
		}
	}
}
