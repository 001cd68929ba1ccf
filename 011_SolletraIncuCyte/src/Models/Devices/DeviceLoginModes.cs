namespace Solletra.IncuCyte.Models.Devices
{
    /// <summary>
    /// How users may log in to a device: whether Windows authentication is allowed, and whether it
    /// is required (the device's security settings).
    /// </summary>
    public class DeviceLoginModes
    {
        public bool AllowWinAuth { get; set; }

        public bool RequireWinAuth { get; set; }
    }
}
