/*
 * Runs the steps that follow content grabbing for one configuration header: FieldFiller converts
 * the grabbed zones into field values, then ConfigurationElementsAvailability checks the
 * configuration's elements, and both write into one message list. Run has to be called before
 * FieldValuesMap is read, because the map is null until then.
 */
using System.Collections.Generic;
using System.Linq;
using RalviVik.Desktop.Plugins.SmartConnect.Common;
using RalviVik.Desktop.Plugins.SmartConnect.Communication;
using RalviVik.Desktop.Plugins.SmartConnect.Configurations;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.SmartConnect.ConfigurationsProcessor
{
    using System;

    public class PostGrabberProcessor
    {
        private readonly ContentGrabberResult[] grabberResults;

        private readonly SmartConnectHeader scHeader;

        /// <summary>
        /// Shared with FieldFiller, which appends to it directly; availability messages are copied
        /// in after that, so field errors come first.
        /// </summary>
        private readonly List<ExecutionMessageType> execMessages = new List<ExecutionMessageType>();

        private readonly IConnectionManager connManager;

        private Dictionary<string, FieldResult> fieldValuesMap;

        private IntPtr hwnd = IntPtr.Zero;

        public PostGrabberProcessor(ContentGrabberResult[] grabberResults, SmartConnectHeader scHeader, IConnectionManager connManager, IntPtr hwnd)
        {
            this.grabberResults = grabberResults;
            this.scHeader = scHeader;
            this.connManager = connManager;
            this.hwnd = hwnd;
        }

        public void Run()
        {
            // Filling field data
            var fieldFiller = new FieldFiller(scHeader, grabberResults, this.execMessages, this.connManager, this.hwnd);
            fieldFiller.Run();
            this.fieldValuesMap = fieldFiller.Result;

            // field & configuration availability errors
            var availabilityChecker = new ConfigurationElementsAvailability(scHeader, this.connManager);
            availabilityChecker.Run();
            this.execMessages.AddRange(availabilityChecker.ExecutionMessages);
        }

        public Dictionary<string, FieldResult> FieldValuesMap
        {
            get { return this.fieldValuesMap; }
        }

        /// <summary>
        /// True when any collected message has Error severity, whichever stage added it; messages
        /// of other severities alone leave it false.
        /// </summary>
        public bool HasError
        {
            get
            {
                return this.execMessages.FirstOrDefault(item => item.Severity == MessageSeverityType.Error) != null;
            }
        }

        public List<ExecutionMessageType> ExecutionMessages
        {
            get { return this.execMessages; }
        }
    }
}
