namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Images
{
    using Solletra.Drawing;
    using Solletra.IncuCyte.Drawing.DeepView;
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
    using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
    using Solletra.IncuCyte.Models.Domain.Images;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

    using System.Collections.Generic;

    /// <summary>
    /// This is an abstract class that provide the abstract members common to all Spheroid color mask image type objects,
    /// for example Spheroid C1 Mask, Spheroid C2 Mask, and Spheroid Brightfield Mask.
    /// It is not specific to any of these image type objects per se.
    /// </summary>
    public abstract class SphMaskType : AlysJobMaskType
    {
        #region INTERFACE

        #region Getting JobTypes

        /// <summary>
        /// JobTypes for Spheroid mask types.
        /// </summary>
        public override IEnumerable<JobType> JobTypes
        {
            get
            {
                // Every spheroid mask type applies only to the Spheroid job type.
                yield return JobTypeCode.Spheroid.ToJobType();
            }
        }

        #endregion Setting JobTypes

        public override string UserPrefPrefix
        {
            get
            {
                // For example the FriendlyName "Green Object Mask" gives the prefix "Sph Green
                // Object Mask".
                return "Sph {0}".FormatSafe(this.FriendlyName);
            }
        }

        /// <summary>
        /// These masks hold per-pixel object labels rather than plain intensity, and are stored on
        /// disk as 32-bit labelled TIFFs.
        /// </summary>
        public override bool HoldsLabels { get { return true; } }
        public override bool IsSinglePlaneAcq { get { return true; } }
        public override ImageFileTypeCode FileTypeOnDisk { get { return ImageFileTypeCode.TiffLabeled32; } }
        /// <summary>
        /// The mask carries a keepout region as well as the object labels.
        /// </summary>
        public override bool ContainsKeepoutMask { get { return true; } }

        #endregion INTERFACE
    }
}
