/*
 * Reports job metrics to Windows performance counters through one lazily created instance returned
 * by Get. The constructor builds one wrapper per value of the Levels, Numbers, Times and Counts
 * enums, keyed by that value. Each Set method looks up its wrapper and forwards the figure, and
 * the wrapper opens its Windows counters on first use. If building the wrappers throws, the
 * instance stays inactive and the Set methods return at once; failures inside a Set method are
 * logged as warnings and never reach the caller.
 */
using System;
using System.Diagnostics;
using System.Linq;
using log4net;

namespace RalviVik.Jobs.Diagnostics
{
	public partial class PerformanceCounters
	{
		private static readonly ILog logger = LogManager.GetLogger(typeof(PerformanceCounters));

		public static readonly string CounterCategory = "RalviVik Jobs";
		/// <summary>
		/// Instance name this process writes under in the multi-instance category. It is read when
		/// a wrapper first opens its counters, so changing it later does not move counters already
		/// opened.
		/// </summary>
		public static string InstanceName = Process.GetCurrentProcess().ProcessName;

		private static PerformanceCounters instance;
		private readonly bool                             active;
		private readonly System.Collections.Generic.Dictionary<Times, AverageTimer>    times   = new System.Collections.Generic.Dictionary<Times, AverageTimer>();
		private readonly System.Collections.Generic.Dictionary<Numbers, NumberCounter> numbers = new System.Collections.Generic.Dictionary<Numbers, NumberCounter>();
		private readonly System.Collections.Generic.Dictionary<Levels, LevelCounter>   levels  = new System.Collections.Generic.Dictionary<Levels, LevelCounter>();
		private readonly System.Collections.Generic.Dictionary<Counts, AverageCounter> counts  = new System.Collections.Generic.Dictionary<Counts, AverageCounter>();

		private PerformanceCounters()
		{
			try
			{
				foreach (var time in System.Enum.GetValues(typeof(Times)).OfType<Times>())
				{
					var timer = new AverageTimer(time);
					times.Add(time, timer);
				}

				foreach (var number in System.Enum.GetValues(typeof(Numbers)).OfType<Numbers>())
				{
					var counter = new NumberCounter(number);
					numbers.Add(number, counter);
				}

				foreach (var level in System.Enum.GetValues(typeof(Levels)).OfType<Levels>())
				{
					var counter = new LevelCounter(level);
					levels.Add(level, counter);
				}

				foreach (var count in System.Enum.GetValues(typeof(Counts)).OfType<Counts>())
				{
					var counter = new AverageCounter(count);
					counts.Add(count, counter);
				}

				logger.Info("PerformanceCounters initialized.");

				// Set only after every wrapper was added, so a partly filled set of dictionaries
				// never goes live.
				active = true;
			}
			catch (Exception ex)
			{
				logger.Error("Creation of PerformanceCounters failed.", ex);
			}
		}

		public static PerformanceCounters Get()
			=> instance ?? (instance = new PerformanceCounters());

		private NumberCounter GetNumber(Numbers number)
			=> numbers[number];

		private AverageCounter GetCount(Counts count)
			=> counts[count];

		private LevelCounter GetLevel(Levels level)
			=> levels[level];

		private AverageTimer GetTimer(Times timer)
			=> times[timer];

		public void SetEvent(Numbers number, long count)
		{
			if (!active)
			{
				return;
			}

			try
			{
				var counter = GetNumber(number);
				counter.IncrementBy(count);
			}
			catch (Exception ex)
			{
				logger.Warn("SetEvent failed.", ex);
			}
		}

		public void SetCount(Counts counter, long count)
		{
			if (!active)
			{
				return;
			}

			try
			{
				var averageCount = GetCount(counter);
				// Adds count to the average and one to its base, so SetCount(Document_Bytes, 1000)
				// followed by SetCount(Document_Bytes, 3000) shows an average of 2000.
				averageCount.Set(count);
			}
			catch (Exception ex)
			{
				logger.Warn("SetCount failed.", ex);
			}
		}

		public void SetLevel(Levels level, long value)
		{
			if (!active)
			{
				return;
			}

			try
			{
				var levelCounter = GetLevel(level);
				levelCounter.RawValue = value;
			}
			catch (Exception ex)
			{
				logger.Warn("SetLevel failed.", ex);
			}
		}

		public void SetTime(Times time, long elapsedTicks, long count = 1)
		{
			if (!active)
			{
				return;
			}

			try
			{
				var timer = GetTimer(time);
				// elapsedTicks goes to the timer and count to its base, so 300 ticks with count 3
				// shows 100 ticks per item, which the counter type converts to seconds using the
				// timer frequency.
				timer.Set(elapsedTicks, count);
			}
			catch (Exception ex)
			{
				logger.Warn("SetTime failed.", ex);
			}
		}
	}
}
