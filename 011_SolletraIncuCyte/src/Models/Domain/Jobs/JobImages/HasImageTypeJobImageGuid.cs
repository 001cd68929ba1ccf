/*
 * Adds a job image type to the job image identity, so subclasses can put it into the value they
 * build.
 */
using System.Diagnostics.Contracts;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;



namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages
{
    public abstract class HasImageTypeJobImageGuid : JobImageGuid
    {
        #region Constructor.

        protected HasImageTypeJobImageGuid(
            int aJobID,
            ScanVesselImageGuid aSource,
            JobImageType aImageType,
            ImageFileTypeCode aFileType
            )
            : base( aJobID, aSource, aFileType )
        {
            SnAssert.NotNull( aSource );

            ImageType = aImageType;
        }

        #endregion // Constructor.


        #region ----------  Mutables.  ----------

        /// <summary>
        /// Set once in the constructor and read by subclass MakeValue overrides, such as
        /// JobImageTypicalGuid's.
        /// </summary>
        protected JobImageType ImageType { get; private set; }

        #endregion // ----------  Mutables.  ----------
    }
}
