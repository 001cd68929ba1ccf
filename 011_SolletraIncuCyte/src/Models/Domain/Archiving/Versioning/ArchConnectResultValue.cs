namespace Solletra.IncuCyte.Models.Domain.Archiving.Versioning
{
    /// <summary>
    /// enum values to describe
    /// the result of a client
    /// trying to connect to an
    /// archive processor.
    /// </summary>
    public enum ArchConnectResultValue
    {
        /// <summary>
        /// Zero means the client can connect.
        /// </summary>
        Connectable = 0,
        NotConnectableButUpdatable = 1,
        NotConnectableNotUpdatable = 2
    }
}
