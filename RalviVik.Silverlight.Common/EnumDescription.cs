using System;
using System.ComponentModel;
using System.Linq;

namespace RalviVik.Silverlight.Common
{
    /// <summary>Reads the Description attribute of enum values.</summary>
    public static class EnumDescription
    {
        /// <summary>The value's Description, or its name when it has none.</summary>
        public static string EnumToDescription(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attribute = field == null ? null : field.GetCustomAttributes(typeof(DescriptionAttribute), false).Cast<DescriptionAttribute>().FirstOrDefault();
            return attribute != null ? attribute.Description : value.ToString();
        }
    }
}
