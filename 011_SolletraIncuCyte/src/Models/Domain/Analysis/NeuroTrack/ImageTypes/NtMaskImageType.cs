/*
 * Fixes the traits shared by NeuroTrack mask image types. They belong only to the NeuroTrack job
 * type, are single-plane, have no keepout mask, are blended through an outlined mask control, and
 * are stored as 8-bit grayscale TIFF. FileTypeOnDisk and GetPassingObjectCount are sealed, so
 * subclasses cannot change the file format or supply object counts.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.ImageTypes
{
    public abstract class NtMaskImageType : AlysJobMaskType
    {
        public NtMaskImageType(NtAlysChannelType act, ScanVesselImageType sourceImageType)
            : base(act, sourceImageType)
        {
        }

        public override IEnumerable<JobType> JobTypes
        {
            get { yield return JobTypeCode.NeuroTrack.ToJobType(); }
        }

        public override string UserPrefPrefix
        {
            // The preference key is "Nog " followed by the subclass's FriendlyName; for example, a
            // FriendlyName of "X" gives "Nog X".
            get { return "Nog " + FriendlyName; }
        }

        public override bool IsSinglePlaneAcq
        {
            get { return true; }
        }

        public override bool ContainsKeepoutMask
        {
            get { return false; }
        }

        /// <summary>
        /// Ignores pdef, isSectorVessel and imageType, so the control depends only on this image
        /// type.
        /// </summary>
        public override IDvBlendControl CreateDvBlendingControl(IDvBlendControlFactory factory, ProcDef pdef,
                                                              bool isSectorVessel = false, JobImageType imageType = null)
        {
            return factory.CreateOutlinedMaskControl(this);
        }

        public sealed override ImageFileTypeCode FileTypeOnDisk
        {
            get { return ImageFileTypeCode.TiffGray8; }
        }

        /// <summary>
        /// Always throws UnexpectedCaseException, so callers must not ask a mask type for passing
        /// object counts.
        /// </summary>
        public sealed override int GetPassingObjectCount(JobTaskResult taskResult)
        {
            throw new UnexpectedCaseException("Image Type Does Not Provide Passing Object Counts");
        }
    }
}
