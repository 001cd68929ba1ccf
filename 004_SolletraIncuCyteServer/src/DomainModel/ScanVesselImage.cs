namespace Solletra.IncuCyte.Server.DomainModel
{
	using System;

	/// <summary>
	/// Class ScanVesselImage - Represents one chunk of image data on disk that was scanned by the
    /// instrument scanner, together with the date and time of the scan.
	/// </summary>
	public class ScanVesselImage : VesselImage
	{
        /// <summary>
        /// Held apart from the DateTime inherited from VesselImage; the two are set independently.
        /// </summary>
        private DateTime scanDateTime;

        #region Construction
        public ScanVesselImage()
		{
        }

        /// <summary>
        /// Date and time this image was created by scanner.
        /// </summary>
        public DateTime ScanDateTime
        {
            get
            {
                return scanDateTime;
            }

            set
            {
                scanDateTime = value;
            }
        }

        #endregion // Construction


    }
}
