/*
 * Pairs a time unit with its localized display name, so lists of units show readable text through
 * ToString. The name is fixed at construction for one of six supported units, and any other unit
 * value throws.
 */
using System;
using RalviVik.WAFServices.DataContracts.Common;


namespace RalviVik.Printer.Configurator.ViewModel
{
    public class NamedTimeUnit
    {
        public NamedTimeUnit(TimeUnit unit)
        {
            switch (unit)
            {
                case TimeUnit.Seconds:
                    this.Name = App.Instance.Localization.GetLocalizedString("DWIC_TimeUnitName_sec");
                    break;

                case TimeUnit.Minutes:
                    this.Name = App.Instance.Localization.GetLocalizedString("DWIC_TimeUnitName_min");
                    break;

                case TimeUnit.Hours:
                    this.Name = App.Instance.Localization.GetLocalizedString("DWIC_TimeUnitName_hours");
                    break;

                case TimeUnit.Days:
                    this.Name = App.Instance.Localization.GetLocalizedString("DWIC_TimeUnitName_days");
                    break;

                case TimeUnit.Weeks:
                    this.Name = App.Instance.Localization.GetLocalizedString("DWIC_TimeUnitName_weeks");
                    break;

                case TimeUnit.Months:
                    this.Name = App.Instance.Localization.GetLocalizedString("DWIC_TimeUnitName_months");
                    break;

                default:
                    // Unit is assigned only after this switch, so no instance exists for a
                    // rejected value.
                    throw new ArgumentException(string.Format("Cannot create a NamedTimeUnit for unit {0}.", unit));
            }

            this.Unit = unit;
        }

        public TimeUnit Unit { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Returning the localized name lets controls that display items through ToString show it
        /// without a template.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
    }
}
