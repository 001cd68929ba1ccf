/*
 * Generic base for mask image types whose pixels are 32-bit labels, each label tied to an analysis
 * object of type TObject with metrics of type TMetrics. Passing-object counts come from the job's
 * metrics or from a task result. Tooltip text is built by enumerating objects, from a task result
 * or from the job type repository, and mapping each label to a background, filtered-out,
 * out-of-well or subclass-formatted description. The base also builds color display names, and the
 * file defines the Color3 background-subtracted image and its single-plane type.
 */
using System;
using Solletra.Drawing.FreeImages;
using System.Collections.Generic;
using System.Linq;
using BitMiracle.LibTiff.Classic;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Devices.Optics;
using VelveVo.Processing;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Repositories.Locals.Jobs;
using Solletra.Text;

namespace Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes {
    /// <summary>
    /// Derived classes will handle the nuances of particular masks.
    /// </summary>
    /// <remarks>
    /// This class is templated so that I can streamline the code around locating, loading, and processing
    /// the IAlysChannelTaskResult&lt;TChannel, TMetrics&gt; associated with this type.
    /// </remarks>
    /// <typeparam name="TObject">IAlysObject (Nuclear, Cell, Phase, etc.)</typeparam>
    /// <typeparam name="TMetrics">IChannelMetrics (NuclearMetrics, CellMetrics, MaskMetrics, etc.)</typeparam>
    public abstract class AlysJobMaskType<TObject, TMetrics> : AlysJobMaskType
        where TObject : IAlysObject where TMetrics : IChannelMetrics {
        /// <summary>
        /// Formats the various TObject types into a human readable string - tostring really
        /// </summary>
        /// <param name="o">An Object</param>
        /// <param name="pd">Processing Definition</param>
        /// <param name="jobVersionId">jobVersionId</param>
        /// <returns>string</returns>
        protected abstract string FormatObjectInfoIntoTooltip(TObject o, ProcDef pd, int jobVersionId);

        protected AlysJobMaskType(AlysChannelType act, ScanVesselImageType sourceImageType) : base(act, sourceImageType) { }

        /// <summary>
        /// Mask files are stored as labeled 32-bit TIFFs, and subclasses cannot change this.
        /// </summary>
        public sealed override ImageFileTypeCode FileTypeOnDisk { get { return ImageFileTypeCode.TiffLabeled32; } }
        /// <summary>
        /// Counts the metrics recorded for the image stack. When the job has a parent, the parent's
        /// metrics are read instead, so a child job reports the same count as its parent. Returns 0
        /// when no metrics of type TMetrics exist for this channel.
        /// </summary>
        public sealed override int GetPassingObjectCount(IDvJob dvJob, ScanVesselImageStackIdentifier ident) {
            Job job = dvJob as Job;
            int count = 0;
            if(job.ParentJob != null) {
                job = job.ParentJob;
            }
            var iMetrics = job.GetMetrics<TMetrics>(ident, AlysChannelType);
            if(iMetrics != null) {
                count = iMetrics.Count;
            }
            return count;
        }

        /// <summary>
        /// Returns the metric count in the task result for this channel, or 0 when the result holds
        /// no matching channel result.
        /// </summary>
        public sealed override int GetPassingObjectCount(JobTaskResult taskResult) {
            return AlysChannelType.GetTaskResult<TObject, TMetrics>(taskResult)?.Metrics.Count ?? 0;
        }

        /// <summary>
        /// Builds tooltip text for each object in a computed task result. The engine version of the
        /// processing definition's job type is the version handed to the subclass formatter.
        /// </summary>
        public override void FetchAlysPreviewObjectInfo(JobTaskResult result, DvAlysJobObjectToolTipInfo inf, ProcDef pdef) {
            SnAssert.NotNull(inf);
            var alysChannelTaskResult = AlysChannelType.GetTaskResult<TObject, TMetrics>(result);
            var jobVersionId = pdef.JobType.CurrentEngineVersion.ID;
            AlysObjectInfoFromData(alysChannelTaskResult.Objects, inf, pdef, jobVersionId);
        }

        /// <summary>
        /// Counts the objects first so each label can be compared with that total, which means the
        /// sequence is enumerated twice. With 5 objects, label 0 gets the background text, label 3
        /// goes to the subclass formatter, and label 7 is reported as filtered out or out of well.
        /// </summary>
        private void AlysObjectInfoFromData(IEnumerable<TObject> obs, DvAlysJobObjectToolTipInfo inf, ProcDef pdef, int jobVersionId) {
            var maxIdx = obs.Count();
            foreach(var ob in obs) {
                inf.Add(TypeCode, ob.Index, FormatObjectInfoIntoTooltip(ob, maxIdx, pdef, jobVersionId));
            }
        }

        private string FormatObjectInfoIntoTooltip(IFilteredObject ob, int maxIndex, ProcDef pdef, int jobVersionId) {
            var objForTT = (TObject)ob;
            if(objForTT == null) { return ""; }
            // Label 0 is the background. Labels at or above the object count are not formatted as
            // objects: the largest uint value, 4294967295, marks pixels outside the well, and any
            // other such label, e.g. 300 with 5 objects, is reported as filtered out.
            if(objForTT.Index == 0) {
                return BackgroundDescription;
            } else if(objForTT.Index >= maxIndex) {
                //  If it's not out of wells (it should be 4294967295) & (Checkvalue11 = 1: Filter vs Not, 'Filter' class=256) 
                //  A checkValue of 1 will have Filter classes in addition to Well Class.   Currently when Checkvalue11 = 1, the mask image should not show Non-echo
                return Convert.ToUInt32(objForTT.Index) <= long.Parse("4294967294") ? FilteredOutDescription : OutOfWellDescription;
            } else {
                // Ordinary labels go to the subclass's abstract formatter.
                return FormatObjectInfoIntoTooltip(objForTT, pdef, jobVersionId);
            }
        }

        /// <summary>
        /// Follows the same tooltip path as the preview overload, but both the objects and the
        /// engine version come from the job type repository for the stored stack rather than from
        /// the processing definition.
        /// </summary>
        public override void FetchAlysJobObjectInfo(JobRepository jobRepository, DvAlysJobObjectToolTipInfo inf, ImageStackIdentifierState ident, ProcDef pdef, JobTypeRepository jtRepo) {
            SnAssert.NotNull(inf);

            var payload = jtRepo.GetObjects<TObject>(ident, true, AlysChannelType);
            var objects = payload.Objects;
            var jobVersionId = payload.JobVersionId;
            AlysObjectInfoFromData(objects, inf, pdef, jobVersionId);
        }

        /// <summary>
        /// Labels come from this channel's task result, and this returns null when the result has
        /// no matching channel.
        /// </summary>
        protected sealed override Fi32ImageList GetLabelsSourceDataFromResultInternal(JobTaskResult result) {
            return AlysChannelType.GetTaskResult<TObject, TMetrics>(result)?.Labels;
        }

        /// <summary>
        /// Looks up the cube color for this type's source color channel and returns null when none
        /// is found, which lets the two callers below fall back to FriendlyName or DisplayName. It
        /// asserts that no job type of this image type is ATP. The source channel type must be a
        /// ColorChannelType or the cast throws.
        /// </summary>
        protected string GetColorCubeDisplayName(CubeColorSet colors) {
            SnAssert.IsFalse(JobTypes.Any(jt => jt.TypeCode == JobTypeCode.Atp));
            var colortype = (ColorChannelType)GetSourceImageType().ChannelType;
            var cubecolor = colors[colortype];
            return cubecolor?.GetDisplayName(notAtp: true);
        }

        /// <summary>
        /// Appends " Object Mask" to the cube color name, or to FriendlyName when no cube color
        /// name is available.
        /// </summary>
        protected string GetColorObjectMaskDisplayName(CubeColorSet colors) {
            return (GetColorCubeDisplayName(colors) ?? FriendlyName) + " Object Mask";
        }

        protected string GetDisplayNameForColor(CubeColorSet colors) {
            return (GetColorCubeDisplayName(colors) ?? DisplayName) + " Object";
        }
    }
}

namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds {
    /// <summary>
    /// Color3 background image; ownership of the gray image passes to the base, which disposes it.
    /// </summary>
    public abstract class C3BackgroundImage : BackgroundImage {
        protected C3BackgroundImage(Fi16Gray aImage, C3BackgroundImageType imageType) : base(aImage, imageType) { }
    }

    /// <summary>
    /// Color3 background types take their object name from the Color3 entry of the context and use
    /// "C3-Background" in file names and user preference prefixes.
    /// </summary>
    public abstract class C3BackgroundImageType : ColorBackgroundImageType {
        protected override string GetObjectNameFromContext(IProcDefObjectNameContext context) { return context.ColorObjectNames.Color3.ObjectName; }
        public override string FileNameImageTypeComponent { get { return "C3-Background"; } }
    }

    public class C3BackgroundSinglePlaneImage : C3BackgroundImage {
        public C3BackgroundSinglePlaneImage(Fi16Gray aImage) : base(aImage, new C3BackgroundSinglePlaneImageType()) { }
    }

    /// <summary>
    /// The single-plane Color3 type is offered only for job types that have top-hat available and
    /// are not chemo. Its preference prefix becomes "C3-Background-SinglePlane", and asking it for
    /// passing object counts throws.
    /// </summary>
    public class C3BackgroundSinglePlaneImageType : C3BackgroundImageType {
        public override JobImageTypeCode TypeCode { get { return JobImageTypeCode.Color3BackgroundSinglePlane; } }
        public override string FriendlyName { get { return "Color3 Background Subtracted"; } }
        public override ScanVesselImageTypeCode MySourceImageTypeCode { get { return ScanVesselImageTypeCode.Color3SinglePlane; } }
        public override IEnumerable<JobType> JobTypes { get { return JobType.All.Where(jt => jt.IsTopHatAvailable && !jt.IsAnyChemo); } }
        protected override string UserPrefPrefixSuffix { get { return "SinglePlane"; } }
        public override int GetPassingObjectCount(JobTaskResult taskResult) { throw new UnexpectedCaseException("Image Type Does Not Provide Passing Object Counts"); }
        public override bool IsColor1 { get { return false; } }
        public override bool IsColor2 { get { return false; } }
        public override bool IsColor3 { get { return true; } }
    }
}
