/*
 * Identifies a scanning device by a string ID and two composed numbers, and compares devices by
 * those numbers alone. Names and the device type play no part in IsSame or IsSimilar.
 */
using System.Runtime.Serialization;
using RalviVik.Desktop.CaptureService.Contract.Interfaces;

namespace RalviVik.Desktop.CaptureService.Contract
{
    /// <summary>
    /// A device as the capture service reports it.
    /// </summary>
    [DataContract]
    public class DeviceInformation : IDeviceInformation
    {
        public DeviceInformation(string id, int composedId, int composedIdPortSpecific, string name, string displayName, DeviceType deviceType)
        {
            ID = id;
            ComposedID = composedId;
            ComposedIDPortSpecific = composedIdPortSpecific;
            Name = name;
            DisplayName = displayName;
            DeviceType = deviceType;
        }

        /// <summary>
        /// Has no DataMember, so it is not serialized and arrives as false on the other side.
        /// </summary>
        public bool IsTemporarilyAddedVirtualDevice { get; set; }

        [DataMember]
        public string ID { get; private set; }

        [DataMember]
        public string Name { get; private set; }

        [DataMember]
        public string DisplayName { get; private set; }

        [DataMember]
        public DeviceType DeviceType { get; private set; }

        [DataMember]
        public int ComposedID { get; private set; }

        /// <summary>
        /// When a message lacks this member, it deserializes as 0, and IsSame then compares against
        /// 0.
        /// </summary>
        [DataMember(IsRequired = false)]
        public int ComposedIDPortSpecific { get; private set; }

        /// <summary>
        /// The same device on the same port.
        /// </summary>
        public bool IsSame(DeviceInformation other)
        {
            // With ComposedID 7 on both sides, ports 1 and 2 give IsSame false but IsSimilar true.
            // A null other gives false for both.
            return other != null && other.ComposedID == ComposedID && other.ComposedIDPortSpecific == ComposedIDPortSpecific;
        }

        /// <summary>
        /// The same device, on whatever port.
        /// </summary>
        public bool IsSimilar(DeviceInformation other)
        {
            return other != null && other.ComposedID == ComposedID;
        }
    }
}
