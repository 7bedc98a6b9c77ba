using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace RalviVik.Silverlight.Common.Util
{
    /// <summary>Names the start parameter a property is read from.</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class DWParamAttribute : Attribute
    {
        public DWParamAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    /// <summary>
    /// Start parameters of a plug-in, read from the host's start parameters or the page's query string.
    /// A string property takes the parameter named by its DWParam attribute, or else the parameter of
    /// its own name; names are compared without case.
    /// </summary>
    public class DWParams
    {
        public string Culture { get; set; }

        public string SettingsServiceAddress { get; set; }

        public string ContentServiceAddress { get; set; }

        /// <summary>The parameters that no property took.</summary>
        public IDictionary<string, string> AdditionalParams { get; private set; }

        /// <summary>Builds the parameters object from name/value pairs, decoding each value.</summary>
        public static T FromAppParams<T>(IDictionary<string, string> appParams, Func<string, string> decode) where T : DWParams, new()
        {
            var result = new T();
            var rest = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (appParams != null)
            {
                foreach (var pair in appParams)
                {
                    rest[pair.Key] = decode == null ? pair.Value : decode(pair.Value);
                }
            }

            foreach (var property in typeof(T).GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.PropertyType != typeof(string) || !property.CanWrite || property.GetSetMethod() == null)
                {
                    continue;
                }
                var attribute = (DWParamAttribute)property.GetCustomAttributes(typeof(DWParamAttribute), true).FirstOrDefault();
                var key = attribute != null ? attribute.Name : property.Name;
                string value;
                if (rest.TryGetValue(key, out value))
                {
                    property.SetValue(result, value, null);
                    rest.Remove(key);
                }
            }

            result.AdditionalParams = rest;
            return result;
        }
    }

    /// <summary>Start parameters of a plug-in hosted by the web application.</summary>
    public class DWPluginParams : DWParams
    {
        public string PluginID { get; set; }

        public string WafID { get; set; }

        public string ExternalApplicationID { get; set; }

        public string LoginToken { get; set; }
    }
}
