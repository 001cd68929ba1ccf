/*
 * Identifies a color background image produced by a job. Its value comes from a resource URI built
 * from the job ID, the source scan's date-time, well and site, the background image type and the
 * file type. That URI is then combined with the source controller serial number.
 */
using System;
using System.Diagnostics.Contracts;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;



namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages
{
    public class BackgroundImageGuid : JobImageGuid
    {
        #region Data

        /// <summary>
        /// Kept for MakeValue, because this class derives straight from JobImageGuid and has no
        /// inherited image type.
        /// </summary>
        ColorBackgroundImageType _imageType;

        #endregion // Data

        #region Constructor.

        public BackgroundImageGuid(
            int aJobID,
            ScanVesselImageGuid aSource,
            ImageFileTypeCode aFileType,
            ColorBackgroundImageType imageType
            )
            : base( aJobID, aSource, aFileType )
        {
            _imageType = imageType;
        }

        #endregion // Constructor.


        #region ----------  Helpers.  ----------

        protected override string MakeValue()
        {
            Uri uri = IcResUriMakerExtended.CreateForLocalDeviceExt()
            .BackgroundImage( JobID, Source.Identifier.ScanDateTime, 
                Source.Identifier.Swell, Source.Identifier.SwellSite, 
                _imageType, FileType, false );
            return MakeValue( Source.ControllerSerialNumber, uri );
        }


        #endregion // ----------  Helpers.  ----------
    }
}
