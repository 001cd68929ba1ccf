namespace Solletra.IncuCyte.Drawing.DeepView
{
    /// <summary>
    /// A swell and scan. Used as a key to a dictionary.
    /// </summary>
    public class DvSwellScan
    {
        /// <summary>
        /// Neither Equals nor GetHashCode is overridden, so as a dictionary key only this same
        /// instance finds the entry.
        /// </summary>
        public DvSwell Swell;
        public DvScanID ScanID;
        
        public DvSwellScan(DvSwell swell, DvScanID scanID)
        {
            Swell = swell;
            ScanID = scanID;
        }
    }
}
