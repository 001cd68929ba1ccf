/*
 * Maps the Color1 channel onto each per-channel lookup declared by ColorBasicImageChannelType:
 * cube color and state, acquisition engine, single-plane and chemo top/bottom image types,
 * proc-def titles and descriptions per analysis kind, per-job metrics, and background image types.
 * Most members just read the Color1-named property of the argument they are given. The pairing
 * members GetLoadException, IUnmixFor and GetOtherChannel reach across to the Color2 side.
 * Color2BasicImageChannelType mirrors this class member for member with Color1 and Color2 swapped.
 * The SSA activity lookups throw NotImplementedException here.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.SSA;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Schedules.Rules;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.BasicChannelTypes
{
    public class Color1BasicImageChannelType : ColorBasicImageChannelType
    {
        /// <summary>
        /// Branches on IsColor1 group this class with ActivityColor1BasicImageChannelType, which
        /// also returns true.
        /// </summary>
        public override bool IsColor1
        {
            get { return true; }
        }

        /// <summary>
        /// Deferred iterator yielding exactly one image type; ToScanVesselImageType runs only on
        /// enumeration.
        /// </summary>
        public override IEnumerable<ScanVesselImageType> GetSinglePlaneImageTypes(Cube c)
        {
            yield return ScanVesselImageTypeCode.Color1SinglePlane.ToScanVesselImageType(c);
        }

        /// <summary>
        /// Yields two image types in a fixed order, top then bottom, so consumers can rely on that
        /// order.
        /// </summary>
        public override IEnumerable<ScanVesselImageType> GetChemoDualPlaneImageTypes(Cube c)
        {
            yield return ScanVesselImageTypeCode.ChemoColor1Top.ToScanVesselImageType(c);
            yield return ScanVesselImageTypeCode.ChemoColor1Bottom.ToScanVesselImageType(c);
        }

        public override string Description
        {
            get { return "Color1"; }
        }

        public override CubeColor CubeColor(Cube c)
        {
            return c.Color1;
        }

        public override CubeColorState CubeColor(CubeState c)
        {
            return c.Color1;
        }

        /// <summary>
        /// Selects the Color1 engine using the objective plus the vessel type, non-null acquisition
        /// type and wide-mode flag from the schedule rules.
        /// </summary>
        public override ImageSiteEngine GetEngine(ImageSiteEngineImageChannelSet set, Objective o, IScheduleImageRulesConfig ve)
        {
            return set.Color1.GetEngine(o, ve.VesselType, ve.AcquisitionTypeNonNull, ve.IsWideMode);
        }

        public override string GetBaProcDefColorDescription(BaProcDef pd)
        {
            return pd.Color1Description;
        }

        public override string GetBaProcDefColorTitle(BaProcDef pd)
        {
            return pd.Color1Title;
        }

        public override string GetSphProcDefColorDescription(SphProcDef pd)
        {
            return pd.Color1Description;
        }

        public override string GetSphProcDefColorTitle(SphProcDef pd)
        {
            return pd.Color1Title;
        }

        public override string GetAtpProcDefColorDescription(AtpProcDef pd)
        {
            return pd.Color1Description;
        }

        public override string GetAtpProcDefColorTitle(AtpProcDef pd)
        {
            return pd.Color1Title;
        }

        /// <summary>
        /// The metrics key is the identifier's ScanDateTime, Swell and SwellSite; the counting
        /// Color1 metrics come back as whatever BaJob returns.
        /// </summary>
        public override IBasicColorMetrics GetBaMetrics(BaJob j, IScanVesselImageStackIdentifier i)
        {
            return j.GetCountingColor1Metrics(i.ScanDateTime, i.Swell, i.SwellSite);
        }

        public override ISphColorMetrics GetSphMetrics(SphJob j, IScanVesselImageStackIdentifier i)
        {
            return j.GetColor1Metrics(i.ScanDateTime, i.Swell, i.SwellSite);
        }

        /// <summary>
        /// Calls the same AtpJob.GetAtpMetrics with the same key as Color2BasicImageChannelType, so
        /// both color channels get the same ATP metrics object.
        /// </summary>
        public override IATPMetrics GetAtpMetrics(AtpJob j, IScanVesselImageStackIdentifier i)
        {
            return j.GetAtpMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
        }

        public override IColorImage PickColorImage(IColor1Image c1, IColor2Image c2)
        {
            return c1;
        }

        public override ColorChannelCoreSpec GetColorCoreSpec(ProcDefImageStackSet set)
        {
            return set.Color1;
        }

        public override ColorChannelCoreSpec GetColorCoreSpec(Color1ChannelCoreSpec c1, Color2ChannelCoreSpec c2)
        {
            return c1;
        }

        public override string GetSubPopProcDefColorDescription(BaseSubPopProcDef pd)
        {
            return pd.Color1Description;
        }

        public override string GetSubPopProcDefColorTitle(BaseSubPopProcDef pd)
        {
            return pd.Color1Title;
        }

        /// <summary>
        /// Null state returns null, so an absent pair reads as having no load error.
        /// </summary>
        public override Exception GetLoadException(ColorImagePairInnerState value)
        {
            if (value == null) { return null; }

            // Order is own load exception, whether the Color2 unmix coefficient implies unmixing,
            // then the Color2 load exception; Color2BasicImageChannelType passes the mirrored set.
            return GetLoadException(value.C1.LoadEx, value.C2Unmix.ImpliesUnmixing, value.C2.LoadEx);
        }

        /// <summary>
        /// Returns the other channel's coefficient, matching the C2Unmix check in GetLoadException.
        /// </summary>
        public override SpectralUnmixingCoefficient IUnmixFor(Color1SpectralUnmixingCoefficient c1Unmix, Color2SpectralUnmixingCoefficient c2Unmix)
        {
            return c2Unmix;
        }

        /// <summary>
        /// Creates a new instance on each call, so compare channel types by kind rather than by
        /// reference.
        /// </summary>
        public override ColorBasicImageChannelType GetOtherChannel()
        {
            return new Color2BasicImageChannelType();
        }

        /// <summary>
        /// Unlike the activity type, this reads the plain Color1 scan channel.
        /// </summary>
        public override ScanImageChannel GetScanImageChannel(IScanImageChannelSet set)
        {
            return set.Color1;
        }

        public override string GetChemoProcDefChannelDescription(ChemoProcDef pd)
        {
            return pd.Color1Description;
        }

        public override string GetChemoProcDefChannelTitle(ChemoProcDef pd)
        {
            return pd.Color1Title;
        }

        public override string GetSwProcDefColorDescription(SwProcDef pd)
        {
            return pd.Color1Description;
        }

        public override string GetSwProcDefColorTitle(SwProcDef pd)
        {
            return pd.Color1Title;
        }

        /// <summary>
        /// Goes through the job's combined metrics for the scan time and well site, then takes the
        /// Color1 part.
        /// </summary>
        public override ISwColorMetrics GetSwColorMetrics(SwJob j, IScanVesselImageStackIdentifier i)
        {
            ISwMetrics metrics = j.GetMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
            // When no metrics exist for that key, returns null instead of dereferencing, so
            // callers have to handle null.
            if (metrics == null) { return null; }

            return metrics.Color1Metrics;
        }

        /// <summary>
        /// Names the background type after this cube's Color1 color, resolved through the CubeColor
        /// override above.
        /// </summary>
        public override ColorBackgroundImageType CreateBackgroundSinglePlaneImageType(Cube cube)
        {
            return new C1BackgroundSinglePlaneImageType(CubeColor(cube).Name);
        }

        /// <summary>
        /// Only the top-plane chemo background type is created, even though
        /// GetChemoDualPlaneImageTypes yields both top and bottom.
        /// </summary>
        public override ColorBackgroundImageType CreateChemoBackgroundImageType(Cube cube)
        {
            return new ChemoColor1TopBackgroundImageType(CubeColor(cube).Name);
        }

        /// <summary>
        /// The SSA activity description, title and metrics all throw, so SSA activity work has to
        /// use ActivityColor1BasicImageChannelType instead.
        /// </summary>
        public override string GetSsaProcDefActivityDescription(SsaProcDef pd)
        {
            throw new System.NotImplementedException("Invalid operation for Color1 Image");
        }

        public override string GetSsaProcDefActivityTitle(SsaProcDef pd)
        {
            throw new System.NotImplementedException("Invalid operation for Color1 Image");
        }

        public override ISsaMetrics GetSsaMetrics(SsaJob j, IScanVesselImageStackIdentifier i)
        {
            throw new System.NotImplementedException("Invalid operation for Color1 Image");
        }
    }
}
