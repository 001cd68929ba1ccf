/*
 * Concrete color mask base for basic color objects and metrics, shared by the three per-channel
 * mask types. It turns one object into tooltip text whose intensity units depend on the source
 * channel's cube color. It also turns a metrics set into formatted preview strings. It seals the
 * two name lookups to color-specific helpers, so subclasses cannot change them.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ImageTypes {
	using System;
	using System.Linq;

	using Solletra.Collections;
	using AlysChannelTypes;
	using Analysis;
	using Devices.Optics;
	using Solletra.IncuCyte.Models.Domain.Jobs;
	using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
	using Solletra.IncuCyte.Models.Domain.Images;
	using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
	using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
	using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
	using Planes;
	using SegmentColor;

	public abstract class BaCoreColorMaskImageType: BaColorMaskImageType<IBasicColorObject, IBasicColorMetrics>
	{
		public BaCoreColorMaskImageType(ColorAlysChannelType act, ColorImageType sourceImageType):
			base(act, sourceImageType)
		{ }

		protected override string FormatObjectInfoIntoTooltip(IBasicColorObject o, ProcDef pd, int jobVersionId)
		{
			// Stays empty for objects that passed filtering, so only filtered-out objects get the
			// description line.
			string passingOrNot =""; 
			if(!o.Passed)passingOrNot = FilteredOutDescription;
			var sourceImageChannelType = this.AlysChannelType.GetSourceImageChannelType(pd);
			// Units are resolved through the source channel's cube color in the processing
			// definition, so the same object can show different units under a different cube.
			var cubeColor = sourceImageChannelType.CubeColor(pd.Cube);
			var units = pd.JobType.GetCubeColorDisplayUnits(cubeColor);
			var area = "  Area: {0} µm²".FormatSafe(o.Area.ToFormattedString());
			var ecc = "  Eccentricity: {0}".FormatSafe(o.Eccentricity.ToFormattedString());
			var intensity = "  Integrated Intensity: {0} {1} x µm²".FormatSafe(o.IntegratedIntensity.ToFormattedString(), units);
			var meanIntensity = "  Mean Intensity: {0} {1}".FormatSafe(o.MeanIntensity.ToFormattedString(), units);
			// Join puts each entry on its own line. When the object passed, the empty first entry
			// leaves a leading newline and Trim removes it along with the area line's leading
			// spaces. The two spaces in front then restore the indent of the first line.
			return "  " + new []{passingOrNot, area, ecc, intensity, meanIntensity}.Join(Environment.NewLine).Trim();
		}

		/// <summary>
		/// Copies every metric field into its formatted string counterpart. No values are computed
		/// or filtered here.
		/// </summary>
		public override SegmentColor.BasicColorMetricsFormatted GetPreviewMetricsFormatted(IBasicColorMetrics val)
		{
			return new SegmentColor.BasicColorMetricsFormatted()
			{
				Confluence_Percent = val.Confluence_Percent.ToFormattedString(),
				Count = val.Count.ToFormattedString(),
				MeanArea = val.MeanArea.ToFormattedString(),
				MeanEccentricity = val.MeanEccentricity.ToFormattedString(),
				MeanIntensity = val.MeanIntensity.ToFormattedString(),
				MeanIntegratedIntensity = val.MeanIntegratedIntensity.ToFormattedString(),
				TotalIntegratedIntensity_au = val.TotalIntegratedIntensity_au.ToFormattedString(),
			};
		}

		protected sealed override string GetObjectNameFromCube(CubeColorSet colors)
		{
			return this.GetColorObjectMaskDisplayName(colors);
		}

		protected sealed override string GetDisplayName(CubeColorSet colors)
		{
			return this.GetDisplayNameForColor(colors);
		}

	}
}
