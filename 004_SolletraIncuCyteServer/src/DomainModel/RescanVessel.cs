namespace Solletra.IncuCyte.Server.DomainModel
{
    /// <summary>
    /// Class RescanVessel - A vessel together with its position in the tray layout.
    /// </summary>
    public class RescanVessel
    {
        public RescanVessel()
        {
        }

        /// <summary>
        /// The vessel to rescan.
        /// </summary>
        public Vessel TheVessel { get; set; }

        /// <summary>
        /// Together with the two index properties, locates the vessel's cutout without a ScanLayout
        /// object.
        /// </summary>
        public int TrayTypeID { get; set; }

        public int TrayPositionIndex { get; set; }

        public int CutoutPositionIndex { get; set; }
    }
}
