/*
 * Defines the abstract color channel type from which each concrete color channel derives.
 * Subclasses supply everything color-specific: description and title text for each kind of
 * procedure definition, metrics for a job and image stack, the cube color for a cube, the choice
 * between a Color1 and a Color2 image, core specs, the unmixing coefficient, the partner channel
 * and background image types. Only two members have bodies. The protected GetLoadException decides
 * which image load error to report, and whether unmixing is on changes that choice.
 * DescribeMyCubeColor turns the subclass's cube color lookup into display text.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.SSA;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using System;
using BaProcDef = Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs.BaProcDef;
using AtpProcDef = Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs.AtpProcDef;
using SphProcDef = Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs.SphProcDef;
using SwProcDef = Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs.SwProcDef;
using SsaProcDef = Solletra.IncuCyte.Models.Domain.Analysis.SSA.ProcDefs.SsaProcDef;
using IBaColorMetrics = Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor.IBasicColorMetrics;
using BaColorMetrics = Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor.BasicColorMetrics;
using ISphColorMetrics = Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor.ISphColorMetrics;
using SphColorMetrics = Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor.SphColorMetrics;
using IAtpColorMetrics = Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor.IATPMetrics;
using AtpColorMetrics = Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor.ATPMetrics;
using ISwColorMetrics = Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor.ISwColorMetrics;
using SwColorMetrics = Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentColor.SwColorMetrics;
using ISsaMetrics = Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor.ISsaMetrics;
using SsaMetrics = Solletra.IncuCyte.Models.Domain.Analysis.SSA.SegmentColor.SsaMetrics;
using CubeColor = Solletra.IncuCyte.Models.Devices.Optics.CubeColor;
using CubeColorState = Solletra.IncuCyte.Models.Devices.Optics.CubeColorState;
using Cube = Solletra.IncuCyte.Models.Devices.Optics.Cube;
using CubeState = Solletra.IncuCyte.Models.Devices.Optics.CubeState;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.BasicChannelTypes {
	public abstract class ColorBasicImageChannelType : BasicImageChannelType {

		// convenience methods


		protected Exception GetLoadException(
			Exception myLoadEx, bool iRequireUnmix, Exception unmixPartnerLoadEx
		) {
			// Reduces two possible load errors to at most one exception. When unmixing, a failure
			// on either side counts; if both failed, one ExceptionPairException holds this
			// channel's error first and the partner's second.
			if (iRequireUnmix) { //i.e. if unmixing is being used
				if (myLoadEx != null && unmixPartnerLoadEx != null) {
					//both myself and my partner is errored
					return new ExceptionPairException(myLoadEx, unmixPartnerLoadEx);
				}
				if (myLoadEx != null) {
					//maybe just I am errored
					return myLoadEx;
				}
				if (unmixPartnerLoadEx != null) {
					//or maybe just my partner is errored
					return unmixPartnerLoadEx;
				}
				return null; //all is well
			}
			// Without unmixing, a non-null unmixPartnerLoadEx is dropped and only this channel's
			// own error can come back.
			if (myLoadEx != null) {
				//maybe I am errored, but errors of my partner don't matter because we're not unmixing
				return myLoadEx;
			}
			return null; //all is well (perhaps)
		}



		/// <summary>
		/// Each procedure-definition type gets its own description and title pair, and each
		/// concrete channel fills them in for its color.
		/// </summary>
		public abstract string GetBaProcDefColorDescription(BaProcDef pd);
		public abstract string GetBaProcDefColorTitle(BaProcDef pd);

		public abstract string GetSphProcDefColorDescription(SphProcDef pd);
		public abstract string GetSphProcDefColorTitle(SphProcDef pd);

		public abstract string GetAtpProcDefColorDescription(AtpProcDef pd);
		public abstract string GetAtpProcDefColorTitle(AtpProcDef pd);

		/// <summary>
		/// Return the metrics for this channel within the given job and image stack; each subclass
		/// decides which metrics belong to it.
		/// </summary>
		public abstract IBaColorMetrics GetBaMetrics(BaJob j, IScanVesselImageStackIdentifier i);
		public abstract ISphColorMetrics GetSphMetrics(SphJob j, IScanVesselImageStackIdentifier i);
		public abstract IAtpColorMetrics GetAtpMetrics(AtpJob j, IScanVesselImageStackIdentifier i);

		public abstract string GetSwProcDefColorDescription(SwProcDef pd);
		public abstract string GetSwProcDefColorTitle(SwProcDef pd);
		public abstract ISwColorMetrics GetSwColorMetrics(SwJob j, IScanVesselImageStackIdentifier i);

		/// <summary>
		/// The SSA methods use "Activity" wording where the other analysis types use "Color".
		/// </summary>
		public abstract string GetSsaProcDefActivityDescription(SsaProcDef pd);

		public abstract string GetSsaProcDefActivityTitle(SsaProcDef pd);

		public abstract ISsaMetrics GetSsaMetrics(SsaJob j, IScanVesselImageStackIdentifier i);

		public abstract string GetSubPopProcDefColorDescription(BaseSubPopProcDef pd);
		public abstract string GetSubPopProcDefColorTitle(BaseSubPopProcDef pd);


		/// <summary>
		/// There are two overloads, one for a live Cube and one for a CubeState, each returning the
		/// matching color type.
		/// </summary>
		public abstract CubeColor CubeColor(Cube c);
		public abstract CubeColorState CubeColor(CubeState c);

		/// <summary>
		/// Calls CubeColor(c) twice. A null result gives the fixed text "N/A"; otherwise the
		/// color's Name is returned.
		/// </summary>
		public string DescribeMyCubeColor(Cube c) {
			if (CubeColor(c) == null) {
				return "N/A";
			}
			return CubeColor(c).Name;
		}




		/// <summary>
		/// Given both images of a Color1/Color2 pair, returns the one that belongs to this channel.
		/// </summary>
		public abstract IColorImage PickColorImage(IColor1Image c1, IColor2Image c2);
		public abstract ColorChannelCoreSpec GetColorCoreSpec(ProcDefImageStackSet set);
		public abstract ColorChannelCoreSpec GetColorCoreSpec(Color1ChannelCoreSpec c1, Color2ChannelCoreSpec c2);

		/// <summary>
		/// This is the overload for a stored image pair state, and implementations can build on the
		/// protected helper above.
		/// </summary>
		public abstract Exception GetLoadException(ColorImagePairInnerState value);

		/// <summary>
		/// Picks this channel's coefficient out of the two channels' unmixing coefficients.
		/// </summary>
		public abstract SpectralUnmixingCoefficient IUnmixFor(
			Color1SpectralUnmixingCoefficient c1Unmix,
			Color2SpectralUnmixingCoefficient c2Unmix
		);

		/// <summary>
		/// Returns the other channel of the Color1/Color2 pair.
		/// </summary>
		public abstract ColorBasicImageChannelType GetOtherChannel();

		/// <summary>
		/// Each concrete channel builds its own background image types for a given cube, in a
		/// single-plane form and a chemo form.
		/// </summary>
		public abstract ColorBackgroundImageType CreateBackgroundSinglePlaneImageType(Cube cube);
		public abstract ColorBackgroundImageType CreateChemoBackgroundImageType(Cube cube);
	}
}
