namespace Solletra.IncuCyte.Models.Devices
{
    /// <summary>
    /// Values of the tray ID bits the drawer reads from a tray; a tray that carries none has no
    /// bit set.
    /// </summary>
    public static class IcIdBits
    {
        public const byte None = 0;
    }
}
