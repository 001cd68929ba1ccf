/*
 * Represents the Color1 activity channel as a ColorBasicImageChannelType, an object that callers
 * ask which cube color, acquisition engine, image types, proc-def texts and metrics belong to one
 * channel. It reuses Color1's cube color, engine, core spec and color image. It has its own
 * Color1Activity scan channel and Color1ActivitySinglePlane image type. Of the analysis-specific
 * lookups, only the SSA description, title and metrics return values. The Ba, Sph, SubPop, Chemo,
 * Sw and Atp lookups and both background factories throw NotImplementedException, so callers have
 * to keep this type off those paths.
 */
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.SSA;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs;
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
    public class ActivityColor1BasicImageChannelType : ColorBasicImageChannelType
    {
        /// <summary>
        /// True here as well, so any branch on IsColor1 puts this type with
        /// Color1BasicImageChannelType and reads the Color1 side of cubes, engines and image pairs.
        /// </summary>
        public override bool IsColor1
        {
            get { return true; }
        }

        /// <summary>
        /// The iterator is deferred: ToScanVesselImageType runs only when the sequence is
        /// enumerated, and it yields exactly one image type.
        /// </summary>
        public override IEnumerable<ScanVesselImageType> GetSinglePlaneImageTypes(Cube c)
        {
            yield return ScanVesselImageTypeCode.Color1ActivitySinglePlane.ToScanVesselImageType(c);
        }

        /// <summary>
        /// Yields an empty sequence instead of throwing, so enumerating chemo dual-plane types for
        /// this channel simply produces nothing.
        /// </summary>
        public override IEnumerable<ScanVesselImageType> GetChemoDualPlaneImageTypes(Cube c)
        {
            yield break;
        }

        public override string Description
        {
            get { return "Color1Mean"; }
        }

        /// <summary>
        /// Activity images use the same Color1 cube color as plain Color1 images; only the scan
        /// channel and image type code differ.
        /// </summary>
        public override CubeColor CubeColor(Cube c)
        {
            return c.Color1;
        }

        public override CubeColorState CubeColor(CubeState c)
        {
            return c.Color1;
        }

        /// <summary>
        /// Picks the Color1 engine for the objective together with the vessel type, non-null
        /// acquisition type and wide-mode flag from the schedule rules.
        /// </summary>
        public override ImageSiteEngine GetEngine(ImageSiteEngineImageChannelSet set, Objective o, IScheduleImageRulesConfig ve)
        {
            return set.Color1.GetEngine(o, ve.VesselType, ve.AcquisitionTypeNonNull, ve.IsWideMode);
        }

        public override string GetSsaProcDefActivityDescription(SsaProcDef pd)
        {
            return pd.Color1Description;
        }

        public override string GetSsaProcDefActivityTitle(SsaProcDef pd)
        {
            return pd.Color1Title;
        }

        /// <summary>
        /// Metrics are looked up by the identifier's ScanDateTime, Swell and SwellSite; whatever
        /// SsaJob.GetActivityMetrics returns for that key is passed through unchanged.
        /// </summary>
        public override ISsaMetrics GetSsaMetrics(SsaJob j, IScanVesselImageStackIdentifier i)
        {
            return j.GetActivityMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
        }

        /// <summary>
        /// From here on, each Ba, Sph and SubPop lookup throws NotImplementedException with the
        /// same message, so a caller has to check the channel type before asking for these texts or
        /// metrics.
        /// </summary>
        public override string GetBaProcDefColorDescription(BaProcDef pd)
        {
            throw new System.NotImplementedException("Invalid operation for Activity Image");
        }

        public override string GetBaProcDefColorTitle(BaProcDef pd)
        {
            throw new System.NotImplementedException("Invalid operation for Activity Image");
        }

        public override string GetSphProcDefColorDescription(SphProcDef pd)
        {
            throw new System.NotImplementedException("Invalid operation for Activity Image");
        }

        public override string GetSphProcDefColorTitle(SphProcDef pd)
        {
            throw new System.NotImplementedException("Invalid operation for Activity Image");
        }

        public override IBasicColorMetrics GetBaMetrics(BaJob j, IScanVesselImageStackIdentifier i)
        {
            throw new System.NotImplementedException("Invalid operation for Activity Image");
        }

        public override ISphColorMetrics GetSphMetrics(SphJob j, IScanVesselImageStackIdentifier i)
        {
            throw new System.NotImplementedException("Invalid operation for Activity Image");
        }

        public override string GetSubPopProcDefColorDescription(BaseSubPopProcDef pd)
        {
            throw new System.NotImplementedException("Invalid operation for Activity Image");
        }

        public override string GetSubPopProcDefColorTitle(BaseSubPopProcDef pd)
        {
            throw new System.NotImplementedException("Invalid operation for Activity Image");
        }

        /// <summary>
        /// Returns the Color1 image of the pair, the same choice Color1BasicImageChannelType makes.
        /// </summary>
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

        /// <summary>
        /// A null state yields null rather than an exception, so callers can treat "no state" as
        /// "no load error".
        /// </summary>
        public override System.Exception GetLoadException(ColorImagePairInnerState value)
        {
            if (value == null) { return null; }

            // Passes this channel's own load exception first, then whether the other channel's
            // unmix coefficient implies unmixing, then the other channel's load exception; the
            // argument order matches Color1BasicImageChannelType.
            return GetLoadException(value.C1.LoadEx, value.C2Unmix.ImpliesUnmixing, value.C2.LoadEx);
        }

        /// <summary>
        /// Returns the other channel's coefficient (Color2), consistent with GetLoadException
        /// checking C2Unmix.
        /// </summary>
        public override SpectralUnmixingCoefficient IUnmixFor(Color1SpectralUnmixingCoefficient c1Unmix, Color2SpectralUnmixingCoefficient c2Unmix)
        {
            return c2Unmix;
        }

        /// <summary>
        /// Returns a new Color2BasicImageChannelType on each call; asking that object for its other
        /// channel gives Color1BasicImageChannelType, not this activity type.
        /// </summary>
        public override ColorBasicImageChannelType GetOtherChannel()
        {
            return new Color2BasicImageChannelType();
        }

        /// <summary>
        /// This is the one place where the scan channel differs from Color1: the Color1Activity
        /// member of the set.
        /// </summary>
        public override ScanImageChannel GetScanImageChannel(IScanImageChannelSet set)
        {
            return set.Color1Activity;
        }

        public override string GetChemoProcDefChannelDescription(ChemoProcDef pd)
        {
            throw new System.NotImplementedException("Invalid operation for Activity Image");
        }

        public override string GetChemoProcDefChannelTitle(ChemoProcDef pd)
        {
            throw new System.NotImplementedException("Invalid operation for Activity Image");
        }

        public override string GetSwProcDefColorDescription(SwProcDef pd)
        {
            throw new System.NotImplementedException("Invalid operation for Activity Image");
        }

        public override string GetSwProcDefColorTitle(SwProcDef pd)
        {
            throw new System.NotImplementedException("Invalid operation for Activity Image");
        }

        public override ISwColorMetrics GetSwColorMetrics(SwJob j, IScanVesselImageStackIdentifier i)
        {
            throw new System.NotImplementedException("Invalid operation for Activity Image");
        }

        /// <summary>
        /// Both background factories throw, so no background image type can be built for this
        /// channel.
        /// </summary>
        public override ColorBackgroundImageType CreateBackgroundSinglePlaneImageType(Cube cube)
        {
            throw new System.NotImplementedException("Invalid operation for Activity Image");
        }

        public override ColorBackgroundImageType CreateChemoBackgroundImageType(Cube cube)
        {
            throw new System.NotImplementedException("Invalid operation for Activity Image");
        }

        /// <summary>
        /// The Atp lookups below also throw NotImplementedException, but without a message.
        /// </summary>
        public override string GetAtpProcDefColorDescription(AtpProcDef pd)
        {
            throw new System.NotImplementedException();
        }

        public override string GetAtpProcDefColorTitle(AtpProcDef pd)
        {
            throw new System.NotImplementedException();
        }

        public override IATPMetrics GetAtpMetrics(AtpJob j, IScanVesselImageStackIdentifier i)
        {
            throw new System.NotImplementedException();
        }
    }
}
