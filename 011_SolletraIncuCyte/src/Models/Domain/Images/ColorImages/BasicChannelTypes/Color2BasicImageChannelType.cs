/*
 * Maps the Color2 channel onto each per-channel lookup declared by ColorBasicImageChannelType,
 * including cube color, engine, image types, proc-def texts, metrics and background image types.
 * Most members read the Color2-named property of their argument. GetLoadException, IUnmixFor and
 * GetOtherChannel pair this channel with the Color1 side. Apart from the SSA activity lookups,
 * which throw NotImplementedException, the class mirrors Color1BasicImageChannelType member for
 * member.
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
    public class Color2BasicImageChannelType : ColorBasicImageChannelType
    {
        /// <summary>
        /// Overrides IsColor2 only. Of the three channel types, this is the one that answers true
        /// here, so branches on IsColor2 pick this class.
        /// </summary>
        public override bool IsColor2
        {
            get { return true; }
        }

        /// <summary>
        /// Deferred iterator yielding exactly one image type; nothing is built until the sequence
        /// is enumerated.
        /// </summary>
        public override IEnumerable<ScanVesselImageType> GetSinglePlaneImageTypes(Cube c)
        {
            yield return ScanVesselImageTypeCode.Color2SinglePlane.ToScanVesselImageType(c);
        }

        /// <summary>
        /// Top is yielded before bottom, the same order as the Color1 variant.
        /// </summary>
        public override IEnumerable<ScanVesselImageType> GetChemoDualPlaneImageTypes(Cube c)
        {
            yield return ScanVesselImageTypeCode.ChemoColor2Top.ToScanVesselImageType(c);
            yield return ScanVesselImageTypeCode.ChemoColor2Bottom.ToScanVesselImageType(c);
        }

        public override string Description
        {
            get { return "Color2"; }
        }

        public override CubeColor CubeColor(Cube c)
        {
            return c.Color2;
        }

        public override CubeColorState CubeColor(CubeState c)
        {
            return c.Color2;
        }

        /// <summary>
        /// Chooses the Color2 engine from the objective plus the schedule's vessel type, non-null
        /// acquisition type and wide-mode flag.
        /// </summary>
        public override ImageSiteEngine GetEngine(ImageSiteEngineImageChannelSet set, Objective o, IScheduleImageRulesConfig ve)
        {
            return set.Color2.GetEngine(o, ve.VesselType, ve.AcquisitionTypeNonNull, ve.IsWideMode);
        }

        public override string GetBaProcDefColorDescription(BaProcDef pd)
        {
            return pd.Color2Description;
        }

        public override string GetBaProcDefColorTitle(BaProcDef pd)
        {
            return pd.Color2Title;
        }

        public override string GetSphProcDefColorDescription(SphProcDef pd)
        {
            return pd.Color2Description;
        }

        public override string GetSphProcDefColorTitle(SphProcDef pd)
        {
            return pd.Color2Title;
        }

        public override string GetAtpProcDefColorDescription(AtpProcDef pd)
        {
            return pd.Color2Description;
        }

        public override string GetAtpProcDefColorTitle(AtpProcDef pd)
        {
            return pd.Color2Title;
        }

        /// <summary>
        /// Metrics are keyed by the identifier's ScanDateTime, Swell and SwellSite and come from
        /// BaJob's counting Color2 lookup.
        /// </summary>
        public override IBasicColorMetrics GetBaMetrics(BaJob j, IScanVesselImageStackIdentifier i)
        {
            return j.GetCountingColor2Metrics(i.ScanDateTime, i.Swell, i.SwellSite);
        }

        public override ISphColorMetrics GetSphMetrics(SphJob j, IScanVesselImageStackIdentifier i)
        {
            return j.GetColor2Metrics(i.ScanDateTime, i.Swell, i.SwellSite);
        }

        /// <summary>
        /// Same call and key as Color1BasicImageChannelType, so ATP metrics do not depend on which
        /// color channel asks.
        /// </summary>
        public override IATPMetrics GetAtpMetrics(AtpJob j, IScanVesselImageStackIdentifier i)
        {
            return j.GetAtpMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
        }

        /// <summary>
        /// Returns the Color2 image; Color1 and the activity type both return the Color1 image.
        /// </summary>
        public override IColorImage PickColorImage(IColor1Image c1, IColor2Image c2)
        {
            return c2;
        }

        public override ColorChannelCoreSpec GetColorCoreSpec(ProcDefImageStackSet set)
        {
            return set.Color2;
        }

        public override ColorChannelCoreSpec GetColorCoreSpec(Color1ChannelCoreSpec c1, Color2ChannelCoreSpec c2)
        {
            return c2;
        }

        public override string GetSubPopProcDefColorDescription(BaseSubPopProcDef pd)
        {
            return pd.Color2Description;
        }

        public override string GetSubPopProcDefColorTitle(BaseSubPopProcDef pd)
        {
            return pd.Color2Title;
        }

        /// <summary>
        /// Null state yields null, meaning no load error to report.
        /// </summary>
        public override Exception GetLoadException(ColorImagePairInnerState value)
        {
            if (value == null) { return null; }

            // Mirror of the Color1 ordering: this channel's C2 load exception, then whether the C1
            // unmix coefficient implies unmixing, then the C1 load exception.
            return GetLoadException(value.C2.LoadEx, value.C1Unmix.ImpliesUnmixing, value.C1.LoadEx);
        }

        /// <summary>
        /// Returns the Color1 coefficient, the other channel, consistent with the C1Unmix check
        /// above.
        /// </summary>
        public override SpectralUnmixingCoefficient IUnmixFor(Color1SpectralUnmixingCoefficient c1Unmix, Color2SpectralUnmixingCoefficient c2Unmix)
        {
            return c1Unmix;
        }

        /// <summary>
        /// A new Color1BasicImageChannelType is created on each call, never the activity type.
        /// </summary>
        public override ColorBasicImageChannelType GetOtherChannel()
        {
            return new Color1BasicImageChannelType();
        }

        public override ScanImageChannel GetScanImageChannel(IScanImageChannelSet set)
        {
            return set.Color2;
        }

        public override string GetChemoProcDefChannelDescription(ChemoProcDef pd)
        {
            return pd.Color2Description;
        }

        public override string GetChemoProcDefChannelTitle(ChemoProcDef pd)
        {
            return pd.Color2Title;
        }

        public override string GetSwProcDefColorDescription(SwProcDef pd)
        {
            return pd.Color2Description;
        }

        public override string GetSwProcDefColorTitle(SwProcDef pd)
        {
            return pd.Color2Title;
        }

        /// <summary>
        /// Fetches the job's combined metrics for this scan time and well site, then takes the
        /// Color2 part.
        /// </summary>
        public override ISwColorMetrics GetSwColorMetrics(SwJob j, IScanVesselImageStackIdentifier i)
        {
            ISwMetrics metrics = j.GetMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
            // Returns null when the job has no metrics for that key, so callers have to handle
            // null.
            if (metrics == null) { return null; }

            return metrics.Color2Metrics;
        }

        /// <summary>
        /// The SSA activity lookups throw for this channel; only
        /// ActivityColor1BasicImageChannelType answers them.
        /// </summary>
        public override string GetSsaProcDefActivityDescription(SsaProcDef pd)
        {
            throw new System.NotImplementedException("Invalid operation for Color2 Image");
        }

        public override string GetSsaProcDefActivityTitle(SsaProcDef pd)
        {
            throw new System.NotImplementedException("Invalid operation for Color2 Image");
        }

        public override ISsaMetrics GetSsaMetrics(SsaJob j, IScanVesselImageStackIdentifier i)
        {
            throw new System.NotImplementedException("Invalid operation for Color2 Image");
        }

        /// <summary>
        /// Names the background type after the cube's Color2 color, resolved through the CubeColor
        /// override above.
        /// </summary>
        public override ColorBackgroundImageType CreateBackgroundSinglePlaneImageType(Cube cube)
        {
            return new C2BackgroundSinglePlaneImageType(CubeColor(cube).Name);
        }

        /// <summary>
        /// Only the top-plane chemo background type is created, although both top and bottom chemo
        /// image types exist.
        /// </summary>
        public override ColorBackgroundImageType CreateChemoBackgroundImageType(Cube cube)
        {
            return new ChemoColor2TopBackgroundImageType(CubeColor(cube).Name);
        }
    }
}
