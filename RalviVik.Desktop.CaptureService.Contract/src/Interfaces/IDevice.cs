namespace RalviVik.Desktop.CaptureService.Contract.Interfaces
{
    /// <summary>
    /// Interface each device must implement
    /// </summary>
    public interface IDevice
    {
        /// <summary>
        /// Identifies the device to the service; Name is what the device reports, which need not be
        /// unique.
        /// </summary>
        string DeviceID { get; }

        string Name { get; }

        /// <summary>
        /// For devices that have multiple rides (Duplex), the ComposedID include both the ID of the device and the ID of the port
        /// For device that have only one port, the ComposedID is equal to the ComposedIdPortSpecific and contains only the ID of the device.
        /// </summary>
        int ComposedID { get; }
        /// <summary>
        /// Equal to ComposedID for single-port devices, so code must not treat the two values as
        /// distinct keys there.
        /// </summary>
        int ComposedIdPortSpecific { get; }

        DeviceType DeviceType { get; }

        /// <summary>
        /// Raised once per acquired item while Acquire runs, so handlers must cope with being
        /// called several times for one acquisition.
        /// </summary>
        event System.EventHandler<AcquiredImage> OnItemAcquired;

        /// <summary>
        /// Gets the capability of the device.
        /// The paper formats,
        /// The color formats,
        /// The bits per pixel etc...
        /// Also returns if the device has an user interface.
        /// </summary>
        DeviceCapabilities GetCapabilities();

        /// <summary>
        /// Acquire information from the device. If an error occur returns -1 and the error message is put in the
        /// ErrorMessage field.
        /// Possible error: The device is not longer available.
        ///                The selected paper size is too big for the acquiring device.            
        /// </summary>
        int Acquire(AcquisitionProperties Properties);

        /// <summary>
        /// Cancels the Acquisition after the current piece of paper is finished from the acquiring device.
        /// </summary>
        void CancelAcquisition();
    }
}
