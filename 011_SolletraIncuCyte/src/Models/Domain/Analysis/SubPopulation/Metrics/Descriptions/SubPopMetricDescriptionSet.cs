/*
 * Builds the label strings for sub-population metrics. Each label starts with the gate name, taken
 * from the base ChannelDescription, and intensity labels add the color name and units. Only the
 * four-argument constructor sets the color name, so the other constructors leave ColorName null,
 * and null concatenates as empty text.
 */
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Metrics.Descriptions
{
    public class SubPopMetricDescriptionSet : MetricDescriptionSet
    {
		private readonly string _colorName;

		public SubPopMetricDescriptionSet(
			MetricDescriptionMode mode,
			string groupName)
			: base(
				mode,
				groupName,
				null)
		{
		}

		public SubPopMetricDescriptionSet(
			MetricDescriptionMode mode,
			string groupName,
			string units,
			string colorName)
			: base(
				mode,
				groupName,
				units)
		{
			_colorName = colorName;
		}

		public SubPopMetricDescriptionSet(
			bool usePerWell)
			: base(
			usePerWell)
		{
		}

		public string GateName { get { return ChannelDescription; } }
		public string ColorName { get { return _colorName; } }

		/// <summary>
		/// For example, a GateName of "Gate A" and an ImageOrWellTerm of "Image" give "Gate A-
		/// Count (Per Image)".
		/// </summary>
		public string CountPrimary => GateName + "- Count (Per " + Mode.ImageOrWellTerm + ")";

		public string CountSwellProjected => GateName + "- Count (Per Well)";

		public string AvgArea => GateName + "- Avg Area (µm²)";

		public string TotalAreaPrimary => GateName + "- Total Area (µm²/" + Mode.ImageOrWellTerm + ")";

		public string AvgEccentricity => GateName + "- Avg Eccentricity";

		public string AvgMeanIntensity => GateName + "- Avg " + ColorName + " Mean Intensity (" + Units + ")";

		public string AvgIntegratedIntensity => GateName + "- Avg " + ColorName + " Integrated Intensity (" + Units + " x µm²)";

		/// <summary>
		/// For example, "Gate A", "Green", "au" and "Image" give "Gate A- Total Green Integrated
		/// Intensity (au x µm²/Image)".
		/// </summary>
		public string TotalIntegratedIntensity => GateName + "- Total " + ColorName + " Integrated Intensity (" + Units + " x µm²/" + Mode.ImageOrWellTerm + ")";
	}
}
