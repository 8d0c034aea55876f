using System;
using System.Collections.Generic;

namespace Interfaces.Applications.Objects
{
    /// <summary>
    /// Interface to a Device.
    /// </summary>
    public interface IDevice
    {
        /// <summary>
        /// Name of the device.
        /// </summary>
        String Name { get; }
        /// <summary>
        /// List of PIC(SVENDORID, SSUBSYSID, DEVICEID) of the device.
        /// </summary>
        List<String> PCIInfo { get; }
        /// <summary>
        /// ID of the device.
        /// </summary>
        String ID { get; }
    }
}
