/*
 * Start parameters for the plugin. Each typed value has a string twin tagged with DWParam and an
 * external name, which formats the value on get and parses it on set. When parsing fails, the
 * configuration ID and window handle keep their previous values, while the action is reset to
 * none.
 */
using System;
using RalviVik.Desktop.SmartConnect.Common;
using RalviVik.Silverlight.Common.Util;

namespace RalviVik.Silverlight.SCConfigurator.Common.Wrappers
{
    public class SCCParams : DWPluginParams
    {
        public SCCParams()
        {
        }

        public Guid ConfigurationID { get; set; }

        [DWParam("configguid")]
        public string ConfigurationIDParam
        {
            get
            {
                return this.ConfigurationID.ToString();
            }
            set
            {
                // A string that won't parse keeps the previous ConfigurationID, which starts as
                // Guid.Empty.
                Guid temp = Guid.Empty;
                if (CommonHelper.TryParseGuid(out temp, value))
                {
                    ConfigurationID = temp;
                }
            }
        }

        public Int32 WindowHandle { get; set; }

        [DWParam("winhandle")]
        public string WindowHandleParam
        {
            get
            {
                return WindowHandle.ToString();
            }
            set
            {
                // TryParse always overwrites temp, but this only assigns on success; for example
                // "abc" leaves WindowHandle at its previous value, 0 by default.
                Int32 temp = int.MinValue;
                if (Int32.TryParse(value, out temp))
                {
                    this.WindowHandle = temp;
                }
            }
        }

        public ActionType AType { get; set; }

        [DWParam("scaction")]
        public string ATypeParam
        {
            get
            {
                return this.AType.ToString();
            }
            set
            {
                try
                {
                    // The parse ignores case, so "NONE" gives none. A numeric string such as "5"
                    // parses even when no member has that value.
                    var temp = (ActionType)Enum.Parse(typeof(ActionType), value, true);
                    this.AType = temp;
                }
                catch (Exception)
                {
                    // Null or unknown names throw inside Enum.Parse and end up here as none.
                    this.AType = RalviVik.Desktop.SmartConnect.Common.ActionType.none;
                }

            }
        }
    }
}
