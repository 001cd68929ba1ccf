/*
 * Builds the gating metrics offered for a sub-population. Area and Eccentricity always come first,
 * then one mean intensity metric for each enabled color in the order 1, 2, 3, so the list holds 2
 * to 5 items. Every metric gets a new Guid on each call, so two calls with the same arguments
 * return metrics with different Guids.
 */
using System;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs
{
	#region SubPopJobGatingMetrics

	public class SubPopJobGatingMetrics
	{
		public SubPopJobGatingMetrics()
		{
		}

		/// <summary>
		/// All phase and color arguments reach every Description call, even for disabled colors.
		/// For example, hasColor1 and hasColor3 set with hasColor2 clear gives Area, Eccentricity,
		/// FLR1MeanIntensity and FLR3MeanIntensity.
		/// </summary>
		public List<GatingMetric> GetMetricList(string phaseName, bool hasColor1, string colorName1, string colorUnits1, bool hasColor2, string colorName2, string colorUnits2, bool hasColor3, string colorName3, string colorUnits3)
		{
			var result = new List<GatingMetric>();

			var areaMetric =
				new GatingMetric(
					Guid.NewGuid(),
					GatingMetricType.Area,
					GatingMetricType.Area.Name(),
					GatingMetricType.Area.Description(phaseName, colorName1, colorUnits1, colorName2, colorUnits2, colorName3, colorUnits3))
				{
					LowClassDescription = "Low Area",
					HighClassDescription = "High Area"
				};

			result.Add(areaMetric);

			var eccentricityMetric =
				new GatingMetric(
					Guid.NewGuid(),
					GatingMetricType.Eccentricity,
					GatingMetricType.Eccentricity.Name(),
					GatingMetricType.Eccentricity.Description(phaseName, colorName1, colorUnits1, colorName2, colorUnits2, colorName3, colorUnits3))
				{
					LowClassDescription = "Low Eccentricity",
					HighClassDescription = "High Eccentricity"
				};

			result.Add(eccentricityMetric);

			if (hasColor1)
			{
				// A color name of "Green" gives "Low Green Intensity" and "High Green Intensity".
				// A null name concatenates as empty and gives "Low  Intensity".
				var gatingMetric =
					new GatingMetric(
						Guid.NewGuid(),
						GatingMetricType.FLR1MeanIntensity,
						GatingMetricType.FLR1MeanIntensity.Name(),
						GatingMetricType.FLR1MeanIntensity.Description(phaseName, colorName1, colorUnits1, colorName2, colorUnits2, colorName3, colorUnits3))
					{
						LowClassDescription = "Low " + colorName1 + " Intensity",
						HighClassDescription = "High " + colorName1 + " Intensity"
					};

				result.Add(gatingMetric);
			}

			if (hasColor2)
			{
				var gatingMetric =
					new GatingMetric(
						Guid.NewGuid(),
						GatingMetricType.FLR2MeanIntensity,
						GatingMetricType.FLR2MeanIntensity.Name(),
						GatingMetricType.FLR2MeanIntensity.Description(phaseName, colorName1, colorUnits1, colorName2, colorUnits2, colorName3, colorUnits3))
					{
						LowClassDescription = "Low " + colorName2 + " Intensity",
						HighClassDescription = "High " + colorName2 + " Intensity"
					};

				result.Add(gatingMetric);
			}

			if (hasColor3)
			{
				var gatingMetric =
					new GatingMetric(
						Guid.NewGuid(),
						GatingMetricType.FLR3MeanIntensity,
						GatingMetricType.FLR3MeanIntensity.Name(),
						GatingMetricType.FLR3MeanIntensity.Description(phaseName, colorName1, colorUnits1, colorName2, colorUnits2, colorName3, colorUnits3))
					{
						LowClassDescription = "Low " + colorName3 + " Intensity",
						HighClassDescription = "High " + colorName3 + " Intensity"
					};

				result.Add(gatingMetric);
			}

			return result;
		}
	}

	#endregion
}
