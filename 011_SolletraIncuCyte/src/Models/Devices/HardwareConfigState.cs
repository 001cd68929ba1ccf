namespace Solletra.IncuCyte.Models.Devices
{
    /// <summary>
    /// Settable form of the hardware config, suited to serialization. HardwareConfig is built from
    /// it.
    /// </summary>
    public class HardwareConfigState : IHardwareConfigState
    {
        /// <summary>
        /// Gets or sets the HardwareConfigID.
        /// </summary>
        public int HardwareConfigID { get; set; }

        /// <summary>
        /// Gets or sets the BuildTypeID.
        /// </summary>
        public int BuildTypeID { get; set; }
    }
}
