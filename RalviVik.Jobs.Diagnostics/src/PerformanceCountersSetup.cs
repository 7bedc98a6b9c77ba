/*
 * Creates and removes the Windows performance counter category that PerformanceCounters writes to.
 * Install first deletes any existing category. It then builds one or two counter definitions per
 * enum value, naming each exactly as the wrappers in PerformanceCounters_Counters name them.
 * Finally it registers the set as one multi-instance category, so each process writes its own
 * instance.
 */
using System;
using System.Diagnostics;
using log4net;

namespace RalviVik.Jobs.Diagnostics
{
	public class PerformanceCountersSetup
	{
		private static readonly ILog logger = LogManager.GetLogger(typeof(PerformanceCountersSetup));

		public void Install()
		{
			try
			{
				// Uninstall throws when the category does not exist yet, so a first install would
				// fail without this catch; the failure is only logged at debug level.
				Uninstall();
			}
			catch (Exception ex)
			{
				logger.Debug("Prerequisite uninstall failed.", ex);
			}

			var counters = new CounterCreationDataCollection();

			foreach (var counter in Enum.GetNames(typeof(PerformanceCounters.Levels)))
			{
				counters.Add(new CounterCreationData
				             {
					             CounterName = counter.Replace('_', ' '),
					             CounterHelp = counter.Replace('_', ' '),
					             CounterType = PerformanceCounterType.NumberOfItems64
				             });
			}

			foreach (var counter in Enum.GetNames(typeof(PerformanceCounters.Numbers)))
			{
				counters.Add(new CounterCreationData
				             {
					             CounterName = $"# {counter.Replace('_', ' ')}",
					             CounterHelp = $"sum of {counter.Replace('_', ' ')}",
					             CounterType = PerformanceCounterType.NumberOfItems64
				             });
				counters.Add(new CounterCreationData
				             {
					             CounterName = $"# {counter.Replace('_', ' ')} / sec",
					             CounterType = PerformanceCounterType.RateOfCountsPerSecond32
				             });
			}

			foreach (var timer in Enum.GetNames(typeof(PerformanceCounters.Times)))
			{
				counters.Add(new CounterCreationData
				             {
					             CounterName = $"{timer.Replace('_', ' ')} average time",
					             CounterType = PerformanceCounterType.AverageTimer32
				             });
				// Windows requires an AverageBase counter to come directly after the averaging
				// counter it divides, so each pair must stay in this order. A Times value and a
				// Counts value with the same name would both produce the same "average base" name.
				counters.Add(new CounterCreationData
				             {
					             CounterName = $"{timer.Replace('_', ' ')} average base",
					             CounterType = PerformanceCounterType.AverageBase
				             });
			}

			foreach (var count in Enum.GetNames(typeof(PerformanceCounters.Counts)))
			{
				counters.Add(new CounterCreationData
				             {
					             CounterName = $"{count.Replace('_', ' ')} average count",
					             CounterType = PerformanceCounterType.AverageCount64
				             });
				counters.Add(new CounterCreationData
				             {
					             CounterName = $"{count.Replace('_', ' ')} average base",
					             CounterType = PerformanceCounterType.AverageBase
				             });
			}

			PerformanceCounterCategory.Create(PerformanceCounters.CounterCategory,
			                                  "Performance counters for RalviVik Job Processor, RalviVik Job Server and RalviVik Desktop Service",
			                                  PerformanceCounterCategoryType.MultiInstance,
			                                  counters);
		}

		public void Uninstall()
		{
			PerformanceCounterCategory.Delete(PerformanceCounters.CounterCategory);
		}
	}
}
