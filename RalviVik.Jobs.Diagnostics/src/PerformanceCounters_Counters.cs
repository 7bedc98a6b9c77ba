/*
 * Wraps the Windows counters behind each enum value. Every wrapper derives its counter names from
 * its enum value with underscores turned into spaces, matching PerformanceCountersSetup. It opens
 * its writable counters lazily through CounterBase on the first write. A wrapper whose counters
 * cannot be opened stays silent for the rest of the process.
 */
using System;
using System.Diagnostics;
using System.Threading;
using log4net;

namespace RalviVik.Jobs.Diagnostics
{
	public partial class PerformanceCounters
	{
		/// <summary>
		/// Runs Initialize at most once per wrapper, under a lock on the wrapper itself. An
		/// exception marks the wrapper failed for good; it is not logged and is never retried.
		/// </summary>
		private abstract class CounterBase
		{
			private bool initializationFailed;
			private bool initializationSucceeded;

			protected abstract void Initialize();
			
			protected bool InitializationSucceeded()
			{
				bool lockTaken = false;

				try
				{
					Monitor.Enter(this, ref lockTaken);

					try
					{
						if (!initializationFailed && !initializationSucceeded)
						{
							Initialize();

							initializationSucceeded = true;
						}
					}
					catch
					{
						initializationFailed = true;
					}
				}
				finally
				{
					if (lockTaken)
					{
						Monitor.Exit(this);
					}
				}

				// True after a successful Initialize, false after a failed one.
				return ! initializationFailed;
			}
		}

		private class NumberCounter : CounterBase
		{
			private         PerformanceCounter number;
			private         PerformanceCounter numberRate;
			private readonly string            name;

			public NumberCounter(Numbers number)
			{
				name = number.ToString().Replace('_', ' ');
			}

			protected override void Initialize()
			{
				// Opening writable with RawValue 0 restarts this process's instance from zero.
				// This throws when the category or counter name is not installed.
				number = new PerformanceCounter(CounterCategory, $"# {name}", InstanceName, false) { RawValue = 0 };
				numberRate = new PerformanceCounter(CounterCategory, $"# {name} / sec", InstanceName, false) { RawValue = 0 };
			}

			internal void IncrementBy(long count)
			{
				if ( ! InitializationSucceeded())
				{
					return;
				}

				number.IncrementBy(count);
				// The total keeps the running sum, while the RateOfCountsPerSecond32 counter shows
				// how much was added per second between samples.
				numberRate.IncrementBy(count);
			}
		}

		private class LevelCounter : CounterBase
		{
			private         PerformanceCounter level;
			private readonly string            name;

			public LevelCounter(Levels level)
			{
				name = level.ToString().Replace('_', ' ');
			}

			protected override void Initialize()
			{
				level = new PerformanceCounter(CounterCategory, name, InstanceName, false) { RawValue = 0 };
			}

			internal long RawValue
			{
				set
				{
					if ( ! InitializationSucceeded())
					{
						return;
					}

					// Overwrites the value rather than adding to it, so the monitor shows the last
					// reported level.
					level.RawValue = value;
				}
			}
		}

		private class AverageTimer : CounterBase
		{
			private         PerformanceCounter averageTime;
			private         PerformanceCounter averageBase;
			private readonly string            name;

			public AverageTimer(Times times)
			{
				name = times.ToString().Replace('_', ' ');
			}

			protected override void Initialize()
			{
				averageBase = new PerformanceCounter(CounterCategory, $"{name} average base", InstanceName, false) { RawValue = 0 };
				averageTime = new PerformanceCounter(CounterCategory, $"{name} average time", InstanceName, false) { RawValue = 0 };
			}

			internal void Set(long elapsedTicks, long count)
			{
				if ( ! InitializationSucceeded())
				{
					return;
				}

				averageTime.IncrementBy(elapsedTicks);
				averageBase.IncrementBy(count);
			}
		}

		private class AverageCounter : CounterBase
		{
			private         PerformanceCounter averageCount;
			private         PerformanceCounter averageBase;
			private readonly string            name;

			public AverageCounter(Counts counter)
			{
				name = counter.ToString().Replace('_', ' ');
			}

			protected override void Initialize()
			{
				averageBase = new PerformanceCounter(CounterCategory, $"{name} average base", InstanceName, false) { RawValue = 0 };
				averageCount = new PerformanceCounter(CounterCategory, $"{name} average count", InstanceName, false) { RawValue = 0 };
			}

			internal void Set(long count)
			{
				if ( ! InitializationSucceeded())
				{
					return;
				}

				averageCount.IncrementBy( count);
				// The base rises by one per call, so the displayed value is the mean of the counts
				// passed in.
				averageBase.Increment();
			}
		}
	}
}
