/*
 * Holds two types. GatingMetric is a plain holder for one gating metric: its type, Guid, name,
 * description and low/high class labels, with Empty as a "None" value. SubPopColorMetricProvider
 * exposes one color channel's sub-population values as fundamental, timeplot and histogram
 * metrics. Its private helpers read per-image values through the base GetMetric, and each metric
 * stores those helpers as delegates that run later for each image stack identifier. The public
 * methods are iterators, so their metrics are built only as a caller enumerates them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs
{
	#region GatingMetric

	public class GatingMetric
	{
		public GatingMetric(
			Guid guid,
			GatingMetricType gatingType,
			string name,
			string description)
		{
			GatingMetricType = gatingType;
			MetricGuid = guid;
			Name = name;
			Description = description;
		}

		public GatingMetricType GatingMetricType { get; private set; }
		public Guid MetricGuid { get; set; }
		public string Name { get; set; }
		public string Description { get; set; }
		public string LowClassDescription { get; set; }
		public string HighClassDescription { get; set; }

		public override string ToString()
		{
			// The description, not the name, is the text produced wherever the object is turned
			// into a string.
			return Description;
		}

		/// <summary>
		/// This value has type None and both name and description set to "None", so ToString gives
		/// "None".
		/// </summary>
		public static GatingMetric Empty =
			new GatingMetric(
				Guid.Empty,
				GatingMetricType.None,
				"None",
				"None");
	}
	#endregion

	public class SubPopColorMetricProvider : SubPopChannelMetricProvider
    {
		public SubPopColorMetricProvider(
			Domain.Analysis.AlysChannelTypes.ColorAlysChannelType act,
			BaseSubPopJob j, 
			Domain.Analysis.SubPopulation.ProcDefs.BaseSubPopProcDef pd, 
			IncuCyteUserPreferences prefs) 
			: base(j, pd, prefs, act)
		{
		}

		/// <summary>
		/// Narrows base.AlysChannelType to the color type so the helpers below can call its SubPop
		/// intensity getters.
		/// </summary>
		public Domain.Analysis.AlysChannelTypes.ColorAlysChannelType AlysChannelType =>
			(Domain.Analysis.AlysChannelTypes.ColorAlysChannelType) base.AlysChannelType;

		#region Metric Implementations

		/// <summary>
		/// Gives the processed area in mm², which is the divisor of the per-mm² integrated
		/// intensity value.
		/// </summary>
		private float ProcessedArea_mmSq(ScanVesselImageStackIdentifier i)
		{
			return GetMetric(
				i,
				m => new ImageAreaMicronsSq(m.ProcessedArea_umSq).ToArea_mmSq().Value);
		}

		private float MeanIntensity_au(ScanVesselImageStackIdentifier i)
		{
			return GetMetric(i, m => AlysChannelType.GetSubPopMeanIntensity(m));
		}

		private float MeanIntegratedIntensity_au(ScanVesselImageStackIdentifier i)
		{
			return GetMetric(i, m => AlysChannelType.GetSubPopMeanIntegratedIntensity(m));
		}

		private float TotalIntegratedIntensity_au(ScanVesselImageStackIdentifier i)
		{
			return GetMetric(i, m => AlysChannelType.GetSubPopTotalIntegratedIntensity(m));
		}

		#endregion


		#region IJobMetricsProvider interface

		/// <summary>
		/// Yields two metrics that share one description set: intensity with only an average value,
		/// and integrated intensity with average, per-image and per-mm² values, plus a per-well
		/// projected value when IncludeScaledPerWellValue is set.
		/// </summary>
		public override
			IEnumerable<FundamentalMetric>
			GetFundamentalMetrics()
		{
			var metricDesc = GetDescriptionSet();

			yield return
				new FundamentalMetric()
					.WithDescription(metricDesc)
					.WithMetricChannel(
						MetricChannel,
						ChannelTitle)
					.WithMetricType(MetricTypeCode.Intensity)
					.WithMetricValue(
						MetricValue.Average,
						MeanIntensity_au)
					.WithNormalizationMetrics();

			// The per-mm² value divides total integrated intensity by processed area through
			// IcMath.MetricDivideByZeroBehavior rather than a plain division, so a zero processed
			// area follows that helper's rule.
			var metric2 =
				new FundamentalMetric()
					.WithDescription(metricDesc)
					.WithMetricChannel(
						MetricChannel,
						ChannelTitle)
					.WithMetricType(MetricTypeCode.IntegratedIntensity)
                    .WithMetricValue(
						MetricValue.Average,
						MeanIntegratedIntensity_au)
                    .WithMetricValue(
						MetricValue.PerImage,
						TotalIntegratedIntensity_au)
                    .WithMetricValue(
						MetricValue.PerMmSq,
						i => IcMath.MetricDivideByZeroBehavior(
							TotalIntegratedIntensity_au(i),
							ProcessedArea_mmSq(i)))
                    .WithNormalizationMetrics();

			// The result of WithMetricValue is assigned back to metric2, so the yield below
			// includes the projected value only when this flag is set.
			if (IncludeScaledPerWellValue)
			{
				// The fractional part is kept, e.g. 1234.7 au × a scale factor
				// of 4 gives 4938.8.
				metric2 = metric2.WithMetricValue(
					MetricValue.PerWellProjected,
					i => (float) (TotalIntegratedIntensity_au(i) * ImageToSwellScaleFactor(Job)));
			}

			yield return metric2;
		}

		#endregion

		public override IEnumerable<ITimePlotMetric>
			GetTimePlotMetrics_DefinedPreCustomMetrics(
			ScanDateTime scanDateTime)
		{
			// This method has no yield, so it throws as soon as it is called and not on first
			// enumeration. Callers must use GetDefaultTimeplotMetrics_DefinedPostCustomMetrics
			// instead.
			throw new AttemptedToRetrieveOldTimeplotMetricsException();
		}

		#region Timeplot Metrics Group

		/// <summary>
		/// For example, a PhaseDescription of "Phase" and a ColorName of "Green" give "Phase
		/// Green".
		/// </summary>
		private string PhaseCoincidentColorDescription => ProcDef.PhaseDescription + " " + ColorName;

		/// <summary>
		/// With the same values this gives "Green Metrics within Phase Boundary".
		/// </summary>
		private string PhaseCoincidentColorMetricGroupName => ColorName + " Metrics within " + ProcDef.PhaseDescription + " Boundary";

		public override IEnumerable<ITimePlotMetric>
			GetDefaultTimeplotMetrics_DefinedPostCustomMetrics(
			ScanDateTime scanDateTime)
		{
			var metricDesc =
				new MetricDescriptionSet(
					MetricMode,
					ChannelDescription,
					ColorUnits);

            // Both yielded timeplot metrics share this one group, so they appear together under
            // the channel title.
            var colorMetricGroup = CreateMetricTreeGroup(
	            ChannelTitle, 
	            true);

			// The "F1" format shows values to one decimal place.
			yield return
				new DelegateJobTimePlotMetric(
					metricDesc.AvgMeanIntensity,
					"F1",
					Job,
					scanDateTime,
					UserPrefs,
					i => MeanIntensity_au(i),
					colorMetricGroup,
					true,
					metricDesc.AvgMeanIntensityShort,
					true);

			yield return
				new DelegateJobTimePlotMetric(
					metricDesc.TotalIntegratedIntensity,
					"F1",
					Job,
					scanDateTime,
					UserPrefs,
					i => TotalIntegratedIntensity_au(i),
					colorMetricGroup,
					true,
					metricDesc.TotalIntegratedIntensityShort,
					true);
		}

		#endregion

		#region Histogram Metrics Group

		/// <summary>
		/// The histograms span sites 0 to ImagesPerSwell − 1 of the scan pattern at that time. For
		/// example, 4 images per swell gives sites 0 to 3.
		/// </summary>
		public override IEnumerable<IHistogramMetric>
			GetHistogramMetrics(
			ScanDateTime scanDateTime)
		{
			var min = new SwellSite(0);
			var max = new SwellSite(
				Job.ScanPattern(scanDateTime).ImagesPerSwell - 1);

			var desc = PhaseCoincidentColorDescription;

			var colorMetricGroupName = PhaseCoincidentColorMetricGroupName;

			var group =
				CreateMetricTreeGroup(
					colorMetricGroupName,
					false);

			// The factory captures min, max and scanDateTime. Each histogram collects one value
			// per object that GetObjects returns for an image, and its label joins description and
			// value name with a space, such as "Phase Green Mean Intensity".
			var funcCreateJobHistogramMetric =
				new Func<string, string, string, Func<ISubPopObject, float>, CustomTreeGroup, JobHistogramMetric>(
					(description, valueName, units, funcReturnVal, treeGroup) => new JobHistogramMetric(
						description + " " + valueName,
						units,
						Job,
						scanDateTime,
						min,
						max,
						i => GetObjects(i).Select(o => funcReturnVal(o)),
						treeGroup));

			// Fixes the description, ColorUnits and the group, so each color histogram needs only
			// a value name and a per-object getter.
			var funcCreate_Color =
				new Func<string, Func<ISubPopObject, float>, JobHistogramMetric>(
					(valueName, funcReturnVal) => funcCreateJobHistogramMetric(desc, valueName, ColorUnits, funcReturnVal, group));

			yield return funcCreate_Color(
				"Mean Intensity",
				AlysChannelType.GetSubPopMeanIntensity);

			yield return funcCreate_Color(
				"Integrated Intensity",
				AlysChannelType.GetSubPopIntegratedIntensity);
		}

		#endregion
	}
}
