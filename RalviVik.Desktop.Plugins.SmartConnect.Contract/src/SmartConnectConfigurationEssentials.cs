/*
 * Read-only summary of a configuration copied from its header: name, id, type, hot key and window
 * title match expression; private setters leave assignment to the constructor and the serializer.
 */
using System;
using System.Runtime.Serialization;
using RalviVik.WAFServices.DataContracts;
using RalviVik.WAFServices.DataContracts.SmartConnect;

namespace RalviVik.Desktop.Plugins.SmartConnect.Contract
{
    [DataContractAttribute]
    public class SmartConnectConfigurationEssentials
    {
        [DataMember]
        public String Name { get; private set; }

        [DataMember]
        public Guid Id { get; private set; }

        [DataMember]
        public String HotKeyString { get; private set; }

        [DataMember]
        public String WindowTitleMatchExpression { get; private set; }

        [DataMember]
        public SmartConnectType Type { get; private set; }


        /// <summary>
        ///     Initializes a new instance of the <see cref="SmartConnectConfigurationEssentials" /> class.
        /// </summary>
        public SmartConnectConfigurationEssentials(SmartConnectHeader header)
        {
            Name = header.Name;
            Id = header.Guid;
            Type = header.SmartConnectType;
            HotKeyString = header.HotKeyString;
            // Requires header.SourceWindow to be set, otherwise construction throws
            // NullReferenceException.
            WindowTitleMatchExpression = header.SourceWindow.WindowTitleMatchExpression;
        }

        /// <summary>
        ///     Converts to string.
        /// </summary>
        public override String ToString()
        {
            // For a name Invoices this gives Name: 'Invoices' - Id: followed by the Guid in
            // quotes.
            return String.Format("Name: '{0}' - Id: '{1}'", Name, Id);
        }
    }
}
