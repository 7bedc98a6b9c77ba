/*
 * Replaces the string passed by ref with the value of the first mapping whose key matches it, and
 * otherwise falls back according to MappingBehavior; a None behavior returns before anything is
 * looked up.
 */
using RalviVik.Jobs.Config;
using System;
using System.Linq;

namespace RalviVik.Recognition
{
	public static class StringMappingExtensions
	{
		public static void Replace(this StringMappings mappings, ref string value)
		{
			if (mappings.MappingBehavior == MappingBehavior.None)
			{
				return;
			}
			bool mapped = false;
			if (mappings.StringMapping != null && value != null)
			{
				string key = value;
				StringMapping stringMapping = mappings.StringMapping.FirstOrDefault(m => m.Key == key);
				// The case-insensitive pass runs only when the exact pass found nothing and
				// MatchCase is off. A null value skips both passes and counts as unmapped.
				if (stringMapping == null && !mappings.MatchCase)
				{
					stringMapping = mappings.StringMapping.FirstOrDefault(m => string.Compare(m.Key, key, StringComparison.CurrentCultureIgnoreCase) == 0);
				}
				if (stringMapping != null)
				{
					mapped = true;
					value = stringMapping.Value;
				}
			}
			// With no match, UseDefaultValue writes Default (empty if null) and DontSetValue
			// throws; any other behavior leaves value as it was.
			if (!mapped)
			{
				if (mappings.MappingBehavior == MappingBehavior.UseDefaultValue)
				{
					value = (mappings.Default ?? string.Empty);
					return;
				}
				if (mappings.MappingBehavior == MappingBehavior.DontSetValue)
				{
					throw new NotSupportedException();
				}
			}
		}
	}
}
