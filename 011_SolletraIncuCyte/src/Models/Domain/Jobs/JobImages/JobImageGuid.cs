using System;
using System.Linq;
using System.Diagnostics.Contracts;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;

namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages
{
    /// <summary>
    /// This identifies uniquely and contains the unique image identifying Guids, and 
    /// converts the input information to/from the string form required to id the image data 
    /// to the client visualization system.This form is supposed to be understandable outside 
    /// the archive, but the actual format is made opaque for future maintenance.
    ///
    /// The Guid File Path form is:
    ///   ScanVessel Image Store Dir ++ / + xxIC1 ++ /+ scan-date-time-Zulu.guid + /  + SM  + job-site-well + .guid + image type code + file-type code.
    ///   e.g.: ..../ScanVesselImages / SN197958 / 20140604T150407Z.guid / SM-JOB32144-Z00-R01-C01-F0-JM-GRYD.guid
    ///
    /// </summary>
    public abstract class JobImageGuid : ImageGuid
    {
        #region Data

        #region Mutables.

        /// <summary>
        /// Cached on first read; MakeValue builds it only once per instance.
        /// </summary>
        string _Value;

        #endregion // Mutables.

        #endregion // Data


        #region Abstracts.

        /// <summary>
        /// Called lazily from Value; subclasses read JobID, Source and FileType, which are set
        /// before any read.
        /// </summary>
        protected abstract string MakeValue();

        #endregion // Abstracts.


        #region Constructor.

        protected JobImageGuid(
            int aJobID,
            ScanVesselImageGuid aSource,
            ImageFileTypeCode aFileType
            )
        {
            // Source is required because every MakeValue reads its identifier and controller
            // serial number.
            SnAssert.NotNull( aSource );

            JobID = aJobID;
            Source = aSource;
            FileType = aFileType;
        }

        #endregion // Constructor.


        #region ----------  Mutables.  ----------

        public ScanVesselImageGuid Source { get; private set; }
        public int JobID { get; private set; }

        protected ImageFileTypeCode FileType { get; private set; }

        /// <summary>
        /// The value extracted from the Job filename, which typically has been truncated for length to fit as the trailing 
        /// part of the image name, minus the '.tif' extension.
        /// </summary>
        public string Value
        {
            // The cache is not locked, so concurrent first reads can each call MakeValue and the
            // last result wins.
            get
            {
                if ( _Value == null ) _Value = MakeValue();
                return _Value;
            }
        }

        #endregion // ----------  Mutables.  ----------
    }
}
