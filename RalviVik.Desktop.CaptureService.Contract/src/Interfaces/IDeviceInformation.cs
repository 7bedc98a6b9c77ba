using System.Runtime.Serialization;

namespace RalviVik.Desktop.CaptureService.Contract.Interfaces
{
    /// <summary>
    /// DataMember has no effect on interface members; the implementing data contract class decides
    /// what actually crosses the wire.
    /// </summary>
    public interface IDeviceInformation
    {
        /// <summary>
        /// Indicate that an item that was never connected is added in memory because the client application 
        /// request to acquire from it.
        /// </summary>
        bool IsTemporarilyAddedVirtualDevice { get; set; }

        [DataMember]
        string ID { get; }

        [DataMember]
        string Name { get; }

        [DataMember]
        string DisplayName { get; }

        [DataMember]
        DeviceType DeviceType { get; }

        /// <summary>
        /// For devices that have multiple rides (Duplex), the ComposedID include both the ID of the device and the ID of the port
        /// For device that have only one port, the ComposedID is equal to the ComposedIdPortSpecific and contains only the ID of the device.
        /// </summary>
        [DataMember]
        int ComposedID { get; }

        /// <summary>
        /// Not required, so a message without it deserializes with the value 0 rather than failing.
        /// </summary>
        [DataMember(IsRequired = false)]
        int ComposedIDPortSpecific { get; }

    }
}
