/*
 * Identifies the initial wound mask image of a job. Its image type is fixed to SwInitialWoundMask,
 * so callers pass only the job, the source and the file type.
 */
using System;
using System.Diagnostics.Contracts;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;
using Solletra.IncuCyte.IO;


namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages
{
    public class SwimGuid : HasImageTypeJobImageGuid
    {
        #region Constructor.

        public SwimGuid(
            int aJobID,
            ScanVesselImageGuid aSource,
            ImageFileTypeCode aFileType
            )
            : base( aJobID, aSource, JobImageTypeCode.SwInitialWoundMask.ToJobImageType(), aFileType )
        {
        }

        #endregion // Constructor.


        #region ----------  Helpers.  ----------

        protected override string MakeValue()
        {
            // Only the job ID, well and site go into the URI. The source scan time, image type and
            // file type are not passed.
            Uri uri = IcResUriMakerExtended.CreateForLocalDeviceExt().SwimImage( JobID, Source.Identifier.Swell, Source.Identifier.SwellSite, false );
            return MakeValue( Source.ControllerSerialNumber, uri );
        }


        #endregion // ----------  Helpers.  ----------
    }
}
