using Solletra.IO;


namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages
{
    //======================================================

    /// <summary>AlysJobRefinedScanVesselImage holds a single refined scan vessel image.</summary>
    public abstract class AlysJobRefinedScanVesselImage : AlysJobImage
    {

        #region Constructors


        /// <summary>Constructs an AlysJobRefinedScanVesselImage, setting required values.</summary>
        /// <param name="aImageType">Requested type of Image.</param>
        /// <param name="aRetrySpec">How persistently we should try IO operations.</param>
        protected AlysJobRefinedScanVesselImage(JobImageType aImageType, IReadOnlyRetrySpec aRetrySpec)
            : base(aImageType, aRetrySpec)
        {
        }

        #endregion


    }

}
