/*
 * Background-subtracted color images and their types. BackgroundImage owns a single 16-bit gray
 * image: assigning a new image disposes the old one, an explicit dispose releases the current one,
 * and reading Image afterwards asserts. ColorBackgroundImageType holds the shared type logic: it
 * registers itself in the manager's background config list, builds user preference prefixes and
 * pixel tooltips, and hands background data and histograms to the job type. Request specs are
 * keyed on the parent job's ID when there is one. The Color1 and Color2 classes supply object
 * names, file name parts and the single-plane variants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BitMiracle.LibTiff.Classic;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.Text;
using Solletra.Diagnostics;
using Solletra.Drawing.DataBackedImages;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Histograms;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.Collections;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Repositories.Locals.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds {
    /// <summary>
    /// A BackgroundImage is a container around the actual background image (Fi16Gray).
    /// </summary>
    /// <remarks>The image is disposable and is owned by the BackgroundImage class - dispose of it
    /// when this class is disposed with prejudice.
    /// </remarks>
    public abstract class BackgroundImage : DisposableBase {
        /// <summary>
        /// Shown in the debug form of ToString.
        /// </summary>
        private ulong DebugID { get; set; }
        private object LoadLock { get; set; }
        /// <summary>
        /// Saved background images use LZW-compressed 16-bit TIFF.
        /// </summary>
        public static SaveFormat16BitGray MySaveFormat {
            get {
                return SaveFormat16BitGray.TIFFLZW;
            }
        }

        #region constructor
        /// <summary>
        /// Gives each instance a new GUID and lock object. It is reachable only through the
        /// protected constructor, which also requires a non-null image.
        /// </summary>
        private BackgroundImage(ColorBackgroundImageType backgroundImageType) {
            UniqueID = Guid.NewGuid();
            LoadLock = new object();
            ImageType = backgroundImageType;
        }
        /// <summary>
        /// Takes ownership of aImage, which is disposed with this object or when it is replaced.
        /// </summary>
        protected BackgroundImage(Fi16Gray aImage, ColorBackgroundImageType backGroundImageType) : this(backGroundImageType) {
            SnAssert.NotNull(aImage);
            Image = aImage;
        }
        #endregion //constructor

        /// <summary>
        /// An explicit dispose releases the image before the base marks the object disposed, so the
        /// getter's disposed assertion does not fire during this step.
        /// </summary>
        protected override void Dispose(bool userCalled) {
            if(IsDisposed) { return; }
            if(userCalled) {
                if(Image != null) {
                    Image.Dispose();
                    Image = null;
                }
            }
            base.Dispose(userCalled);
        }
        /// <summary>
        /// Opaque value unique to this instance.
        /// </summary>
        public Guid UniqueID { get; private set; }
        /// <summary>
        /// (required)
        /// </summary>
        public ColorBackgroundImageType ImageType { get; private set; }

        /// <summary>
        /// In debug builds the text is the type name, the debug id and a " DISPOSED!" marker when
        /// disposed, e.g. "C1BackgroundSinglePlaneImage #n  DISPOSED!"; other builds return the
        /// base text.
        /// </summary>
        public override string ToString() {
            if(SnDev.IsDebug) {
                string disposed = "";
                if(IsDisposed) {
                    disposed = " DISPOSED!";
                }
                return "{0} #{1} {2}".FormatSafe(GetType().Name, DebugID, disposed);
            } else {
                return base.ToString();
            }
        }

        #region Image
        private Fi16Gray _Image;
        /// <summary>
        /// (required)
        /// A disposable image.
        /// </summary>
        public Fi16Gray Image {
            // Reading after disposal fails the assertion rather than handing out a released image.
            get {
                AssertNotDisposed();
                return _Image;
            }
            // Disposes any previous image first, so this object keeps exactly one live image. A
            // caller must therefore not assign the image it already holds, because that image
            // would be disposed.
            protected set {
                if(_Image != null) {
                    _Image.Dispose();
                }
                _Image = value;
            }
        }
        #endregion //Image
        private static NextULong DebugIdProvider = new NextULong();
    }

    /// <summary>
    /// Color2 background image; ownership of the gray image passes to the base, which disposes it.
    /// </summary>
    public abstract class C2BackgroundImage : BackgroundImage {
        protected C2BackgroundImage(Fi16Gray aImage, C2BackgroundImageType imageType) : base(aImage, imageType) { }
    }

    /// <summary>
    /// Color2 background types take their object name from the Color2 entry of the context and use
    /// "C2-Background" in file names and preference prefixes.
    /// </summary>
    public abstract class C2BackgroundImageType : ColorBackgroundImageType {
        protected override string GetObjectNameFromContext(IProcDefObjectNameContext context) { return context.ColorObjectNames.Color2.ObjectName; }
        public override string FileNameImageTypeComponent { get { return "C2-Background"; } }
    }

    public class C2BackgroundSinglePlaneImage : C2BackgroundImage {
        public C2BackgroundSinglePlaneImage(Fi16Gray aImage) : base(aImage, new C2BackgroundSinglePlaneImageType()) { }
    }
}

namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds {
    public abstract class C1BackgroundImage : BackgroundImage {
        protected C1BackgroundImage(Fi16Gray aImage, C1BackgroundImageType imageType) : base(aImage, imageType) { }
    }

    /// <summary>
    /// Shared behavior for background-subtracted color image types. Subclasses fix the color
    /// through the IsColor flags, the source image type code and the object name lookup.
    /// </summary>
    public abstract class ColorBackgroundImageType : AlysJobGreyImageType, IHistogramImageType {
        /// <summary>
        /// Returning null means no as-saved job image is created for export from these types.
        /// </summary>
        protected override AlysJobImage CreateAlysJobImageForAsSavedExport(IJobImageFactory factory, JobTaskIdentifier i) {
            //these are not available to be exported as blends.
            return null;
        }

        protected abstract string UserPrefPrefixSuffix { get; }
        /// <summary>
        /// Joins the file name part and the suffix, e.g. "C1-Background" and "SinglePlane" give
        /// "C1-Background-SinglePlane".
        /// </summary>
        public override string UserPrefPrefix { get { return "{0}-{1}".FormatSafe(FileNameImageTypeComponent, UserPrefPrefixSuffix); } }
        /// <summary>
        /// Every background type goes into the manager's background-subtracted config list whatever
        /// the acquisition type, and the return value is what AddIfAbsent reports.
        /// </summary>
        public override bool AddImageTypeIfAbsent(DvEngineChannelConfigManager manager, AcquisitionType at) {
            return manager.BsConfigList.AddIfAbsent(this);
        }
        public override IDvEngineChannelConfigList GetConfigListForType(DvEngineChannelConfigManager manager) {
            return manager.BsConfigList;
        }
        public abstract bool IsColor1 { get; }
        public abstract bool IsColor2 { get; }
        public abstract bool IsColor3 { get; }
        /// <summary>
        /// A raw value of 65535 is reported as outside the well without reading the intensity.
        /// Otherwise the display name and units come from the acquisition type for the cube color
        /// of this type's source channel, and the intensity is printed on an indented second line
        /// with one decimal, so 12.34 shows as 12.3.
        /// </summary>
        public virtual string FormatColorMouseOver(Cube cube, AcquisitionType at, DvObjectToolTipInfo tts, int ttChannelID) {
            if(tts.GetBackgroundColorRawValue(ttChannelID) == 65535) {
                return "  Outside of well";
            }
            var intensityValue = tts.GetBackgroundColorTooltip(ttChannelID);
            var cubecolor = MySourceImageTypeCode.ToColorImageTypeCode().ToColorImageType().ChannelType.CubeColor(cube);
            var displayname = at.GetCubeColorDisplayName(cubecolor);
            var displayunits = at.GetCubeColorDisplayUnits(cubecolor);
            var backgroundSubtractedName = displayname + " Background Subtracted";
            return $"{backgroundSubtractedName}{Environment.NewLine}  Pixel Intensity: {intensityValue:0.0} {displayunits}";
        }

        /// <summary>
        /// Background data, and the swell histogram below, are computed by the job type, which
        /// receives this image type and the processing definition.
        /// </summary>
        protected override Fi16ImageList GetBackgroundDataFromResultInternal(JobTaskResult result, JobType jobType, ProcDef pdef) {
            return jobType.GetBackgroundDataFromResult(result, this, pdef);
        }

        public override List<uint> GetBsSwellHistogramFromResult(JobTaskResult result, JobType jobType, ProcDef procDef) {
            return jobType.GetBsSwellHistogramFromResult(result, this, procDef);
        }

        /// <summary>
        /// Histograms are requested under the parent job's ID when there is one; subclasses can
        /// override this.
        /// </summary>
        public virtual int GetJobIdForHistogramRequestSpec(IDvJob job) {
            return GetParentOrMyID(job);
        }
        /// <summary>
        /// Uses the same parent-or-own job ID as the histogram path, so a child job's request reads
        /// its parent's data.
        /// </summary>
        public override DvImageRequestSpec CreateImageRequestSpec(DvSourceDataSpec dataSpec, ImageStackIdentifier identifier, IDvJob job, DvDataRequestType dataRequestType) {
            var myjobID = GetParentOrMyID(job);
            return CreateImageRequestSpec(dataSpec, identifier, myjobID, dataRequestType);
        }
        /// <summary>
        /// A null job gives 0 and a nonzero ParentID takes priority: job 42 with parent 7 gives 7,
        /// and job 42 with parent 0 gives 42.
        /// </summary>
        int GetParentOrMyID(IDvJob j) {
            if(j == null) { return 0; }
            return j.ParentID != 0 ? j.ParentID : j.ID;
        }
        public abstract override ScanVesselImageTypeCode MySourceImageTypeCode { get; }
    }

    public class C1BackgroundSinglePlaneImage : C1BackgroundImage {
        public C1BackgroundSinglePlaneImage(Fi16Gray aImage) : base(aImage, new C1BackgroundSinglePlaneImageType()) { }
    }

    /// <summary>
    /// Color1 single-plane type whose source is Color1 single-plane scans. It is offered only for
    /// top-hat job types that are not chemo, and asking it for passing object counts throws.
    /// </summary>
    public class C1BackgroundSinglePlaneImageType : C1BackgroundImageType {
        public override JobImageTypeCode TypeCode { get { return JobImageTypeCode.Color1BackgroundSinglePlane; } }
        public override string FriendlyName { get { return "Color1 Background Subtracted"; } }
        public override ScanVesselImageTypeCode MySourceImageTypeCode { get { return ScanVesselImageTypeCode.Color1SinglePlane; } }
        public override IEnumerable<JobType> JobTypes { get { return JobType.All.Where(jt => jt.IsTopHatAvailable && !jt.IsAnyChemo); } }
        protected override string UserPrefPrefixSuffix { get { return "SinglePlane"; } }
        public override int GetPassingObjectCount(JobTaskResult taskResult) { throw new UnexpectedCaseException("Image Type Does Not Provide Passing Object Counts"); }
        public override bool IsColor1 { get { return true; } }
        public override bool IsColor2 { get { return false; } }
        public override bool IsColor3 { get { return false; } }
    }

    /// <summary>
    /// Color1 background types take their object name from the Color1 entry of the context and use
    /// "C1-Background" in file names and preference prefixes.
    /// </summary>
    public abstract class C1BackgroundImageType : ColorBackgroundImageType {
        protected override string GetObjectNameFromContext(IProcDefObjectNameContext context) { return context.ColorObjectNames.Color1.ObjectName; }
        public override string FileNameImageTypeComponent { get { return "C1-Background"; } }
    }
}

namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds {
    /// <summary>
    /// Color2 single-plane type whose source is Color2 single-plane scans. It has the same job type
    /// filter as the other colors, and asking it for passing object counts throws.
    /// </summary>
    public class C2BackgroundSinglePlaneImageType : C2BackgroundImageType {
        public override JobImageTypeCode TypeCode { get { return JobImageTypeCode.Color2BackgroundSinglePlane; } }
        public override string FriendlyName { get { return "Color2 Background Subtracted"; } }
        public override ScanVesselImageTypeCode MySourceImageTypeCode { get { return ScanVesselImageTypeCode.Color2SinglePlane; } }
        public override IEnumerable<JobType> JobTypes { get { return JobType.All.Where(jt => jt.IsTopHatAvailable && !jt.IsAnyChemo); } }
        protected override string UserPrefPrefixSuffix { get { return "SinglePlane"; } }
        public override int GetPassingObjectCount(JobTaskResult taskResult) { throw new UnexpectedCaseException("Image Type Does Not Provide Passing Object Counts"); }
        public override bool IsColor1 { get { return false; } }
        public override bool IsColor2 { get { return true; } }
        public override bool IsColor3 { get { return false; } }
    }
}
