/*
 * Identifies a typical job output image by a resource URI built from an image stack identifier,
 * the job image type and the file type. The URI is then combined with the source controller serial
 * number.
 */
using System;
using System.Diagnostics.Contracts;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;
using Solletra.IncuCyte.IO;


namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages
{
    public class JobImageTypicalGuid : HasImageTypeJobImageGuid
    {
        #region Constructor.

        public JobImageTypicalGuid(
            int aJobID,
            ScanVesselImageGuid aSource,
            JobImageType aImageType,
            ImageFileTypeCode aFileType
            )
            : base( aJobID, aSource, aImageType, aFileType )
        {
        }

        #endregion // Constructor.


        #region ----------  Helpers.  ----------

        protected override string MakeValue()
        {
            IcResUriMakerExtended uriMaker = IcResUriMakerExtended.CreateForLocalDeviceExt();

            // The stack pairs the source scan's identifier with this job's ID, so the job ID
            // becomes part of what the URI is made from.
            ImageStackIdentifier stackId = new ImageStackIdentifier( Source.Identifier, this.JobID );

            Uri uri = uriMaker.JobImageTypical( stackId, ImageType, FileType, false );
            return MakeValue( Source.ControllerSerialNumber, uri );
        }


        #endregion // ----------  Helpers.  ----------
    }
}
