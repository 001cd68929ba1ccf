/*
 * Builds the metric objects that describe a sub-population job's results for time plots,
 * histograms and the fundamental metric model. Time-plot and fundamental metrics wrap lambdas
 * that, for each image stack identifier, fetch the job's SubPopMetrics for that scan time, swell
 * and site and read or derive one value, giving NaN when no record exists. Histogram metrics
 * instead gather one value per filter-passing object at each site. Color metrics appear only when
 * the job's ProcDef analyzes that color, and MetricMode, fixed in the constructor, decides whether
 * projected per-well values are added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions;
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Graphing;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.BasicChannelTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.UIs;
using Solletra.IncuCyte.Models.Devices.Optics;
using System.Collections;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs
{
	/// <summary>
	/// Uses the inherited UserPrefs and CreateMetricTreeGroup, and the inherited single-scan and
	/// all-scan builders behind the Ex methods; the other metric lists are assembled here.
	/// </summary>
	public class SubPopJobMetricProvider : AlysJobMetricProvider, IAnalysisMetricProvider
	{
		/// <summary>
		/// The job read by every metric: its ProcDef, vessel, scan times, scan patterns and
		/// per-site results. It is set only in the constructor and is not null-checked in this
		/// class.
		/// </summary>
		BaseSubPopJob _job;
		#region IAnalysisMetricProvider

		/// <summary>
		/// Computed once from the job in the constructor and passed into each description set. Its
		/// IncludeScaledPerWellValue flag adds the projected per-well values.
		/// </summary>
		MetricDescriptionMode MetricMode;
		MetricDescriptionMode IAnalysisMetricProvider.MetricMode
		{
			get
			{
				return MetricMode;
			}
		}

		/// <summary>
		/// This provider always reports that it has no classifications.
		/// </summary>
		public bool HasClassifications
		{
			get
			{
				return false;
			}
		}

		#endregion

		#region subclass

		/// <summary>
		/// Pairs one fluorescence color (Color1 or Color2) with the job. Description, title and
		/// units are read from the job's ProcDef on each access rather than cached.
		/// </summary>
		class SubPopColorMetricChannelInfo
		{
			readonly ColorBasicImageChannelType ChannelType;
			readonly BaseSubPopJob Job;
			readonly ScanVesselColorImageTypeCode ColorType;

			public SubPopColorMetricChannelInfo(ScanVesselColorImageTypeCode type, IncuCyteUserPreferences prefs, BaseSubPopJob j, MetricDescriptionMode aMode)
			{
				// The preferences are only asserted non-null here; they are not stored.
				SnAssert.NotNull(prefs, j);
				Job = j;
				ColorType = type;
				// The scan color code is converted to its basic channel type once. The text
				// properties combine this type with the current ProcDef.
				ChannelType = type.ToColorImageType().BasicChannelType;
				MetricMode = aMode;
			}

			public MetricDescriptionMode MetricMode
			{
				get; private set;
			}

			public string ColorDescription
			{
				get
				{
					return ChannelType.GetSubPopProcDefColorDescription(Job.ProcDef);
				}
			}

			public string ColorTitle
			{
				get
				{
					return ChannelType.GetSubPopProcDefColorTitle(Job.ProcDef);
				}
			}

			public string ColorUnits
			{
				get
				{
					// Units come from the cube color that matches this channel on the ProcDef's
					// cube.
					return ChannelType.CubeColor(Job.ProcDef.Cube).Units;
				}
			}

			public MetricChannel ColorMetricChannel
			{
				get
				{
					// Any code other than Color1 maps to Color2. This file constructs the class
					// only with those two codes.
					if (ColorType == ScanVesselColorImageTypeCode.Color1)
						return MetricChannel.Color1;

					return MetricChannel.Color2;
				}
			}

			public MetricDescriptionSet GetColorDescriptionSet()
			{
				return new MetricDescriptionSet(MetricMode, ColorDescription, ColorUnits);
			}
		}

		#endregion

		/// <summary>
		/// The mode is derived from the job here, so metric descriptions follow the job as it stood
		/// at construction.
		/// </summary>
		public SubPopJobMetricProvider(BaseSubPopJob job, IncuCyteUserPreferences userPrefs) : base(userPrefs)
		{
			_job = job;
			MetricMode = MetricDescriptionMode.CreateMode(job);
		}

		/// <summary>
		/// Concatenates the per-scan metrics for each scan time in the job's order. A job with no
		/// scan times yields nothing.
		/// </summary>
		public IEnumerable<ITimePlotMetric> GetTimePlotMetrics()
		{
			foreach (ScanDateTime sdt in _job.ScanDateTimes)
			{
				foreach (ITimePlotMetric tpm in GetTimePlotMetrics(sdt))
				{
					yield return tpm;
				}
			}
		}

		/// <summary>
		/// Yields the phase metrics without checking AnalyzesPhase, then three metrics for each
		/// analyzed color. Every metric keeps a lambda that runs later for each image stack, so its
		/// values come from the job's results when it is evaluated, not when it is created.
		/// </summary>
		public IEnumerable<ITimePlotMetric> GetTimePlotMetrics(ScanDateTime scanDateTime)
		{
			// Number formatting uses the current culture as it is when enumeration reaches this
			// point.
			IFormatProvider typical = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;

			// phase
			{
				MetricDescriptionSet desc = new MetricDescriptionSet(MetricMode, _job.ProcDef.PhaseDescription, null);
				CustomTreeGroup group = CreateMetricTreeGroup(_job.ProcDef.PhaseTitle, true);

				yield return new DelegateJobTimePlotMetric(desc.CountPrimary, null, typical, "F0",
					_job, scanDateTime, null, UserPrefs, (i) => ObjectCount(i),
					group, true, desc.CountPrimaryShort);

				if (MetricMode.IncludeScaledPerWellValue)
				{
					// The factor is read once per enumeration and captured by the lambda. With a
					// factor of 3.5, a count of 120 projects to 420 and 121 projects to
					// Truncate(423.5) = 423, so results round toward zero. A NaN count stays NaN.
					float scaleFactor = _job.Vessel.GetNonAcquiresEntireSwellImageToSwellScaleFactor();

					yield return new DelegateJobTimePlotMetric(desc.CountSwellProjected, null, typical, "F0",
						_job, scanDateTime, null, UserPrefs, (i) => (float)Math.Truncate(ObjectCount(i) * scaleFactor),
								  group, true, desc.CountSwellProjectedShort);
				}

				yield return new DelegateJobTimePlotMetric(desc.AvgArea, null, typical, "F1",
					_job, scanDateTime, null, UserPrefs, (i) => MeanArea_umSq(i),
					group, true, desc.AvgAreaShort);

				yield return new DelegateJobTimePlotMetric(desc.TotalAreaPrimary, null, typical, "F1",
					_job, scanDateTime, null, UserPrefs, (i) => TotalArea_umSq(i),
					group, true, desc.TotalAreaPrimaryShort);

				yield return new DelegateJobTimePlotMetric(desc.AvgEccentricity, null, typical, "F2",
					_job, scanDateTime, null, UserPrefs, (i) => MeanEccentricity(i),
					group, true, desc.AvgEccentricityShort);
			}

			// color1
			if (_job.ProcDef.AnalyzesColor1)
			{
				CubeColor cc = _job.ProcDef.Cube.Color1;
				// With phase description "Phase" and a color named "Red", the result is "Phase
				// Red". This text feeds both the mean-intensity set and, by color name, the
				// integrated-intensity names below.
				string desc1 = GetPhaseCoincidentColorDescription(_job.ProcDef.PhaseDescription, cc);
				MetricDescriptionSet d1 = new MetricDescriptionSet(MetricMode, desc1, cc.Units);
				string groupName1 = GetPhaseCoincidentColorMetricGroupName(_job.ProcDef.PhaseDescription, cc);
				CustomTreeGroup group1 = CreateMetricTreeGroup(groupName1, true);

				// mean intensity
				yield return new DelegateJobTimePlotMetric(d1.AvgMeanIntensity, null, typical, "F1",
					_job, scanDateTime, null, UserPrefs, (i) => C1MeanIntensity_au(i),
					group1, true, d1.AvgMeanIntensityShort);

				// mean integrated intensity
				yield return new DelegateJobTimePlotMetric(MetricDescriptionSet.GetJobAvgIntegratedIntensity(_job.ProcDef.PhaseDescription, cc.Name, cc.Units), null, typical, "F1",
					_job, scanDateTime, null, UserPrefs, (i) => C1MeanIntegratedIntensity_au(i),
					group1, true);

				// total intensity
				yield return new DelegateJobTimePlotMetric(MetricDescriptionSet.GetJobTotalIntegratedIntensity(_job.ProcDef.PhaseDescription, cc.Name, cc.Units, MetricMode), null, typical, "F1",
					 _job, scanDateTime, null, UserPrefs, (i) => C1TotalIntegratedIntensity_au(i),
					 group1, true);
			}

			// color2
			if (_job.ProcDef.AnalyzesColor2)
			{
				CubeColor cc = _job.ProcDef.Cube.Color2;
				string desc2 = GetPhaseCoincidentColorDescription(_job.ProcDef.PhaseDescription, cc);
				MetricDescriptionSet d2 = new MetricDescriptionSet(MetricMode, desc2, cc.Units);
				string groupName2 = GetPhaseCoincidentColorMetricGroupName(_job.ProcDef.PhaseDescription, cc);
				CustomTreeGroup group2 = CreateMetricTreeGroup(groupName2, true);

				// mean intensity
				yield return new DelegateJobTimePlotMetric(d2.AvgMeanIntensity, null, typical, "F1",
					_job, scanDateTime, null, UserPrefs, (i) => C2MeanIntensity_au(i),
					group2, true, d2.AvgMeanIntensityShort);

				// mean integrated intensity
				yield return new DelegateJobTimePlotMetric(MetricDescriptionSet.GetJobAvgIntegratedIntensity(_job.ProcDef.PhaseDescription, cc.Name, cc.Units), null, typical, "F1",
					_job, scanDateTime, null, UserPrefs, (i) => C2MeanIntegratedIntensity_au(i),
					group2, true);

				// total intensity
				yield return new DelegateJobTimePlotMetric(MetricDescriptionSet.GetJobTotalIntegratedIntensity(_job.ProcDef.PhaseDescription, cc.Name, cc.Units, MetricMode), null, typical, "F1",
					 _job, scanDateTime, null, UserPrefs, (i) => C2TotalIntegratedIntensity_au(i),
					 group2, true);
			}
		}

		/// <summary>
		/// These overloads return the inherited generic builders' metrics, not the list assembled
		/// in GetTimePlotMetrics.
		/// </summary>
		public IEnumerable<ITimePlotMetric> GetTimePlotMetricsEx()
		{
			return GetTimePlotMetricsForAllScans(_job);
		}

		public IEnumerable<ITimePlotMetric> GetTimePlotMetricsEx(ScanDateTime scanDateTime)
		{
			return GetTimePlotMetricsForSingleScan(_job, scanDateTime);
		}

		/// <summary>
		/// A null color gives the phase description followed by a trailing space, because the
		/// null-conditional yields null and string concatenation treats it as empty.
		/// </summary>
		public static string GetPhaseCoincidentColorDescription(string phaseDescription, CubeColor c)
		{
			return phaseDescription + " " + c?.Name;
		}

		/// <summary>
		/// For "Phase" and "Red" this gives "Red Metrics within Phase Boundary". A null color gives
		/// a name starting with " Metrics".
		/// </summary>
		public static string GetPhaseCoincidentColorMetricGroupName(string phaseDescription, CubeColor c)
		{
			return (c?.Name) + " Metrics within " + phaseDescription + " Boundary";
		}

		#region metrics

		/// <summary>
		/// Each scalar helper below routes through this lookup by scan time, swell and site; the
		/// identifier's vessel is not part of the key here.
		/// </summary>
		private SubPopMetrics GetSubPopMetrics(ScanVesselImageStackIdentifier i)
		{
			return _job.GetSubPopMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
		}

		/// <summary>
		/// Like every helper in this region, it returns NaN when the job has no metrics for the
		/// stack, and plots and derived values carry that NaN forward.
		/// </summary>
		private float MeanEccentricity(ScanVesselImageStackIdentifier i)
		{
			SubPopMetrics metrics = GetSubPopMetrics(i);

			if (metrics != null)
				return metrics.MeanEccentricity;

			return float.NaN;
		}

		private float MeanArea_umSq(ScanVesselImageStackIdentifier i)
		{
			SubPopMetrics metrics = GetSubPopMetrics(i);

			if (metrics != null)
				return metrics.MeanArea_umSq;

			return float.NaN;
		}

		private float TotalArea_umSq(ScanVesselImageStackIdentifier i)
		{
			SubPopMetrics metrics = GetSubPopMetrics(i);

			if (metrics != null)
				return metrics.TotalArea_umSq;

			return float.NaN;
		}

		/// <summary>
		/// Computes confluence as a percentage: 100 × object area / processed area. For example,
		/// 250,000 µm² of objects in 1,000,000 µm² processed gives 25. Either input being NaN
		/// returns NaN. Division by zero is handled by IcMath.MetricDivideByZeroBehavior.
		/// </summary>
		private float PhaseConfluence(ScanVesselImageStackIdentifier i)
		{
			float total = TotalArea_umSq(i);
			float processed = ProcessedArea_umSq(i);

			if (float.IsNaN(total) || float.IsNaN(processed))
				return float.NaN;

			return IcMath.MetricDivideByZeroBehavior(100f * total, processed);
		}

		private float ProcessedArea_umSq(ScanVesselImageStackIdentifier i)
		{
			SubPopMetrics metrics = GetSubPopMetrics(i);

			if (metrics == null)
				return float.NaN;

			return metrics.ProcessedArea_umSq;
		}

		/// <summary>
		/// Gives the processed area in mm² for the per-mm² densities. For example, 1,000,000 µm²
		/// becomes 1 mm².
		/// </summary>
		private float ProcessedArea_mmSq(ScanVesselImageStackIdentifier i)
		{
			SubPopMetrics metrics = GetSubPopMetrics(i);

			if (metrics == null)
				return float.NaN;

			return new ImageAreaMicronsSq(metrics.ProcessedArea_umSq).ToArea_mmSq().Value;
		}

		/// <summary>
		/// The count is returned as a float so that NaN can mark a missing record.
		/// </summary>
		private float ObjectCount(ScanVesselImageStackIdentifier i)
		{
			SubPopMetrics metrics = GetSubPopMetrics(i);

			if (metrics != null)
				return metrics.Count;

			return float.NaN;
		}

		private float C1MeanIntensity_au(ScanVesselImageStackIdentifier i)
		{
			SubPopMetrics metrics = GetSubPopMetrics(i);

			if (metrics != null)
				return metrics.MeanFLR1Intensity_au;

			return float.NaN;
		}

		private float C1MeanIntegratedIntensity_au(ScanVesselImageStackIdentifier i)
		{
			SubPopMetrics metrics = GetSubPopMetrics(i);

			if (metrics != null)
				return metrics.MeanFLR1IntegratedIntensity_au;

			return float.NaN;
		}

		private float C1TotalIntegratedIntensity_au(ScanVesselImageStackIdentifier i)
		{
			SubPopMetrics metrics = GetSubPopMetrics(i);

			if (metrics != null)
				return metrics.TotalFLR1IntegratedIntensity_au;

			return float.NaN;
		}

		private float C2MeanIntensity_au(ScanVesselImageStackIdentifier i)
		{
			SubPopMetrics metrics = GetSubPopMetrics(i);

			if (metrics != null)
				return metrics.MeanFLR2Intensity_au;

			return float.NaN;
		}

		private float C2MeanIntegratedIntensity_au(ScanVesselImageStackIdentifier i)
		{
			SubPopMetrics metrics = GetSubPopMetrics(i);

			if (metrics != null)
				return metrics.MeanFLR2IntegratedIntensity_au;

			return float.NaN;
		}

		private float C2TotalIntegratedIntensity_au(ScanVesselImageStackIdentifier i)
		{
			SubPopMetrics metrics = GetSubPopMetrics(i);

			if (metrics != null)
				return metrics.TotalFLR2IntegratedIntensity_au;

			return float.NaN;
		}

		#endregion

		#region histogram metrics

		/// <summary>
		/// Concatenates the histograms of each scan time in the job's order.
		/// </summary>
		public IEnumerable<IHistogramMetric> GetHistogramMetrics()
		{
			foreach (ScanDateTime sdt in _job.ScanDateTimes)
			{
				foreach (IHistogramMetric tpm in GetHistogramMetrics(sdt))
				{
					yield return tpm;
				}
			}
		}

		/// <summary>
		/// The site range runs from 0 to ImagesPerSwell - 1, inclusive, using this scan's pattern.
		/// With 9 images per swell, that is sites 0 to 8.
		/// </summary>
		public IEnumerable<IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
		{
			SwellSite min = new SwellSite(0);
			SwellSite max = new SwellSite(_job.ScanPattern(scanDateTime).ImagesPerSwell - 1);

			// Shared factory. The metric name is the description, a space, then the value name.
			// Its values come from the objects that pass the job's sub-population filter at the
			// identifier's vessel, scan, swell and site, each mapped through the selector lazily
			// by Select.
			var funcCreateJobHistogramMetric = new Func<string, string, string, Func<SubPopObject, float>, CustomTreeGroup, JobHistogramMetric>((string description, string valueName, string units, Func<SubPopObject, float> funcReturnVal, CustomTreeGroup treeGroup) =>
			{
				return new JobHistogramMetric(description + " " + valueName, units, _job, scanDateTime, min, max, (identifier) =>
				{
					return _job.GetSubPopPassFilterObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(
						o => funcReturnVal(o));
				}, treeGroup);
			});

			// Call with Phase, color1 and color2
			{
				string desc = _job.ProcDef.PhaseDescription;
				CustomTreeGroup group = CreateMetricTreeGroup(_job.ProcDef.PhaseDescription, false);

				// Binds the phase description and tree group, so each call supplies only the value
				// name, units and selector.
				var funcCreate_Phase = new Func<string, string, Func<SubPopObject, float>, JobHistogramMetric>((string valueName, string units, Func<SubPopObject, float> funcReturnVal) =>
				{
					return funcCreateJobHistogramMetric.Invoke(desc, valueName, units, funcReturnVal, group);
				});

				// Area is in µm². Eccentricity is passed empty units, since it has none.
				yield return funcCreate_Phase.Invoke("Area", "µm²", (SubPopObject o) => o.Area);
				yield return funcCreate_Phase.Invoke("Eccentricity", "", (SubPopObject o) => o.Eccentricity);
			}

			// Color1
			{
				// Color histograms depend on the analysis flags. The phase histograms above do not
				// check AnalyzesPhase.
				if (_job.ProcDef.AnalyzesColor1)
				{
					string desc = GetPhaseCoincidentColorDescription(_job.ProcDef.PhaseDescription, _job.ProcDef.Cube.Color1);
					string groupName1 = GetPhaseCoincidentColorMetricGroupName(_job.ProcDef.PhaseDescription, _job.ProcDef.Cube.Color1);
					CustomTreeGroup group = CreateMetricTreeGroup(groupName1, false);
					string colorUnits = _job.ProcDef.Cube.Color1.Units;

					var funcCreate_Color1 = new Func<string, Func<SubPopObject, float>, JobHistogramMetric>((string valueName, Func<SubPopObject, float> funcReturnVal) =>
					{
						return funcCreateJobHistogramMetric.Invoke(desc, valueName, colorUnits, funcReturnVal, group);
					});

					yield return funcCreate_Color1.Invoke("Mean Intensity", (SubPopObject o) => o.FLR1MeanIntensity);
					yield return funcCreate_Color1.Invoke("Integrated Intensity", (SubPopObject o) => o.FLR1IntegratedIntensity);
				}

				// Color2
				if (_job.ProcDef.AnalyzesColor2)
				{
					string desc = GetPhaseCoincidentColorDescription(_job.ProcDef.PhaseDescription, _job.ProcDef.Cube.Color2);
					string groupName2 = GetPhaseCoincidentColorMetricGroupName(_job.ProcDef.PhaseDescription, _job.ProcDef.Cube.Color2);
					CustomTreeGroup group = CreateMetricTreeGroup(groupName2, false);
					string colorUnits = _job.ProcDef.Cube.Color2.Units;

					// Binds the Color2 description, group and units. The selectors below read the
					// FLR2 object fields.
					var funcCreate_Color1 = new Func<string, Func<SubPopObject, float>, JobHistogramMetric>((string valueName, Func<SubPopObject, float> funcReturnVal) =>
					{
						return funcCreateJobHistogramMetric.Invoke(desc, valueName, colorUnits, funcReturnVal, group);
					});

					yield return funcCreate_Color1.Invoke("Mean Intensity", (SubPopObject o) => o.FLR2MeanIntensity);
					yield return funcCreate_Color1.Invoke("Integrated Intensity", (SubPopObject o) => o.FLR2IntegratedIntensity);
				}
			}
		}

		#endregion

		/// <summary>
		/// Builds a smaller default set for one scan. Unlike GetTimePlotMetrics, phase output here
		/// depends on AnalyzesPhase. All values use the shorter constructor with format "F1",
		/// including the count.
		/// </summary>
		protected internal override IEnumerable<ITimePlotMetric> GetDefaultMetrics(ScanDateTime scanDateTime)
		{
			// phase
			if (_job.ProcDef.AnalyzesPhase)
			{
				MetricDescriptionSet metricDesc = new MetricDescriptionSet(MetricMode, _job.ProcDef.PhaseDescription, null);
				CustomTreeGroup phaseMetricGroup = CreateMetricTreeGroup(_job.ProcDef.PhaseTitle, true);

				yield return new DelegateJobTimePlotMetric(metricDesc.CountPrimary, "F1", _job, scanDateTime, UserPrefs, (i) => ObjectCount(i),
					phaseMetricGroup, true, metricDesc.CountPrimaryShort);

				yield return new DelegateJobTimePlotMetric(metricDesc.AvgArea, "F1", _job, scanDateTime, UserPrefs, (i) => MeanArea_umSq(i),
					phaseMetricGroup, true, metricDesc.AvgAreaShort);
			}

			// color1
			if (_job.ProcDef.AnalyzesColor1)
			{
				// Names and titles here come from the channel info, which reads them from ProcDef.
				// GetTimePlotMetrics instead uses the phase-coincident text, so the two lists can
				// label the same values differently.
				var p = new SubPopColorMetricChannelInfo(ScanVesselColorImageTypeCode.Color1, UserPrefs, _job, MetricMode);
				string title = p.ColorDescription;
				string units = p.ColorUnits;
				MetricDescriptionSet metricDesc = new MetricDescriptionSet(p.MetricMode, title, units);
				CustomTreeGroup phaseMetricGroup = CreateMetricTreeGroup(p.ColorTitle, true);

				// mean intensity
				yield return new DelegateJobTimePlotMetric(metricDesc.AvgMeanIntensity, "F1", _job, scanDateTime, UserPrefs, (i) => C1MeanIntensity_au(i),
					phaseMetricGroup, true, metricDesc.AvgMeanIntensityShort);

				// total intensity
				yield return new DelegateJobTimePlotMetric(metricDesc.TotalIntegratedIntensity, "F1", _job, scanDateTime, UserPrefs, (i) => C1TotalIntegratedIntensity_au(i),
					phaseMetricGroup, true, metricDesc.TotalIntegratedIntensityShort);
			}

			// color2
			if (_job.ProcDef.AnalyzesColor2)
			{
				var p = new SubPopColorMetricChannelInfo(ScanVesselColorImageTypeCode.Color2, UserPrefs, _job, MetricMode);
				string title = p.ColorDescription;
				string units = p.ColorUnits;
				MetricDescriptionSet metricDesc = new MetricDescriptionSet(p.MetricMode, title, units);
				CustomTreeGroup phaseMetricGroup = CreateMetricTreeGroup(p.ColorTitle, true);

				// mean intensity
				yield return new DelegateJobTimePlotMetric(metricDesc.AvgMeanIntensity, "F1", _job, scanDateTime, UserPrefs, (i) => C2MeanIntensity_au(i),
					phaseMetricGroup, true, metricDesc.AvgMeanIntensityShort);

				// total intensity
				yield return new DelegateJobTimePlotMetric(metricDesc.TotalIntegratedIntensity, "F1", _job, scanDateTime, UserPrefs, (i) => C2TotalIntegratedIntensity_au(i),
					phaseMetricGroup, true, metricDesc.TotalIntegratedIntensityShort);
			}
		}

		#region FundamentalMetrics

		/// <summary>
		/// Yields in the order phase, Color1, Color2, each only if the ProcDef analyzes it. Each
		/// color builds its own channel info from the current mode.
		/// </summary>
		public IEnumerable<FundamentalMetric> GetFundamentalMetrics()
		{
			if (_job.ProcDef.AnalyzesPhase)
			{
				var phaseMetrics = GetFundamentalPhaseMetrics();
				foreach (var withinPhase in phaseMetrics) yield return withinPhase;
			}

			if (_job.ProcDef.AnalyzesColor1)
			{
				var p = new SubPopColorMetricChannelInfo(ScanVesselColorImageTypeCode.Color1, UserPrefs, _job, MetricMode);
				var color1Metrics = GetFundamentalColor1Metrics(p);
				foreach (var withinPhase in color1Metrics) yield return withinPhase;
			}

			if (_job.ProcDef.AnalyzesColor2)
			{
				var p = new SubPopColorMetricChannelInfo(ScanVesselColorImageTypeCode.Color2, UserPrefs, _job, MetricMode);
				var color2Metrics = GetFundamentalColor2Metrics(p);
				foreach (var withinPhase in color2Metrics) yield return withinPhase;
			}
		}

		IEnumerable<FundamentalMetric> GetFundamentalPhaseMetrics()
		{
			var metricDesc = GetPhaseDescriptionSet();

			// Confluence is stored as a fraction, so 25 percent becomes 0.25. Each fundamental
			// metric here ends with an empty normalization list.
			var area = new FundamentalMetric().WithDescription(metricDesc)
				.WithMetricChannel(MetricChannel.Phase, "Phase")
				.WithMetricType(MetricTypeCode.Area)
				.WithMetricValue(MetricValue.Confluence, (i) => PhaseConfluence(i) / 100f)
				.WithMetricValue(MetricValue.Average, (i) => MeanArea_umSq(i))
				.WithMetricValue(MetricValue.PerImage, (i) => TotalArea_umSq(i))
				.WithNormalizationMetrics(new FundamentalMetricIdentifier[] { });

			// The projected well area is the fraction times the swell area in µm². For example,
			// 0.25 × 32,000,000 µm² (32 mm²) gives 8,000,000 µm².
			if (this.MetricMode.IncludeScaledPerWellValue)
				area = area.WithMetricValue(MetricValue.PerWellProjected, (i) => PhaseConfluence(i) / 100f * SwellAreaMicronsSq(_job));

			yield return area;

			// Density per mm² is count / processed mm². For example, 300 objects over 0.5 mm²
			// gives 600. A zero area is handled by IcMath.MetricDivideByZeroBehavior.
			var count = new FundamentalMetric().WithDescription(metricDesc)
				.WithMetricChannel(MetricChannel.Phase, "Phase")
				.WithMetricType(MetricTypeCode.Count)
				.WithMetricValue(MetricValue.PerImage, (i) => ObjectCount(i))
				.WithMetricValue(MetricValue.PerMmSq, (i) => IcMath.MetricDivideByZeroBehavior(ObjectCount(i), ProcessedArea_mmSq(i)))
				.WithNormalizationMetrics(new FundamentalMetricIdentifier[] { });

			// The projected count is truncated toward zero, as in the time plots. Here, though,
			// the scale factor is re-read on each evaluation rather than captured once.
			if (this.MetricMode.IncludeScaledPerWellValue)
				count = count.WithMetricValue(MetricValue.PerWellProjected, (i) => (float)Math.Truncate(ObjectCount(i) * ImageToSwellScaleFactor(_job)));

			yield return count;

			var ecc = new FundamentalMetric().WithDescription(metricDesc)
				.WithMetricChannel(MetricChannel.Phase, "Phase")
				.WithMetricType(MetricTypeCode.Eccentricity)
				.WithMetricValue(MetricValue.Average, (i) => MeanEccentricity(i))
				.WithNormalizationMetrics(new FundamentalMetricIdentifier[] { });

			yield return ecc;
		}

		private MetricDescriptionSet GetPhaseDescriptionSet() => new MetricDescriptionSet(this.MetricMode, _job.ProcDef.PhaseDescription, null);

		/// <summary>
		/// Each call queries the vessel again, so a later change to the vessel affects values that
		/// have not yet been evaluated.
		/// </summary>
		static float ImageToSwellScaleFactor(BaseSubPopJob job) => job.Vessel.GetNonAcquiresEntireSwellImageToSwellScaleFactor();
		/// <summary>
		/// Converts the vessel type's swell area from mm² to µm² so it matches the area metrics.
		/// For example, 32 mm² becomes 32,000,000 µm².
		/// </summary>
		static float SwellAreaMicronsSq(BaseSubPopJob job) => job.Vessel.VesselType().SwellArea_mmSq.ToMicronsSq().Value;

		/// <summary>
		/// Yields a mean-intensity metric, then an integrated-intensity metric with average,
		/// per-image and per-mm² values, all read from the FLR2 fields. Unlike the count, the
		/// projected per-well intensity is not truncated.
		/// </summary>
		IEnumerable<FundamentalMetric> GetFundamentalColor2Metrics(SubPopColorMetricChannelInfo p)
		{
			var metricDesc = p.GetColorDescriptionSet();

			yield return new FundamentalMetric().WithDescription(metricDesc)
				.WithMetricChannel(p.ColorMetricChannel, p.ColorTitle)
				.WithMetricType(MetricTypeCode.Intensity)
				.WithMetricValue(MetricValue.Average, (i) => C2MeanIntensity_au(i))
				.WithNormalizationMetrics(new FundamentalMetricIdentifier[] { });

			var iiMetric = new FundamentalMetric().WithDescription(metricDesc)
				.WithMetricChannel(p.ColorMetricChannel, p.ColorTitle)
				.WithMetricType(MetricTypeCode.IntegratedIntensity)
				.WithMetricValue(MetricValue.Average, (i) => C2MeanIntegratedIntensity_au(i))
				.WithMetricValue(MetricValue.PerImage, (i) => C2TotalIntegratedIntensity_au(i))
				.WithMetricValue(MetricValue.PerMmSq, (i) => IcMath.MetricDivideByZeroBehavior(C2TotalIntegratedIntensity_au(i), ProcessedArea_mmSq(i)))
				.WithNormalizationMetrics(new FundamentalMetricIdentifier[] { });

			if (this.MetricMode.IncludeScaledPerWellValue)
				iiMetric = iiMetric.WithMetricValue(MetricValue.PerWellProjected, (i) => C2TotalIntegratedIntensity_au(i) * ImageToSwellScaleFactor(_job));

			yield return iiMetric;
		}

		/// <summary>
		/// Mirrors GetFundamentalColor2Metrics using the FLR1 fields; the two methods must be
		/// changed together to keep the colors consistent.
		/// </summary>
		IEnumerable<FundamentalMetric> GetFundamentalColor1Metrics(SubPopColorMetricChannelInfo p)
		{
			var metricDesc = p.GetColorDescriptionSet();

			yield return new FundamentalMetric().WithDescription(metricDesc)
				.WithMetricChannel(p.ColorMetricChannel, p.ColorTitle)
				.WithMetricType(MetricTypeCode.Intensity)
				.WithMetricValue(MetricValue.Average, (i) => C1MeanIntensity_au(i))
				.WithNormalizationMetrics(new FundamentalMetricIdentifier[] { });

			var iiMetric = new FundamentalMetric().WithDescription(metricDesc)
				.WithMetricChannel(p.ColorMetricChannel, p.ColorTitle)
				.WithMetricType(MetricTypeCode.IntegratedIntensity)
				.WithMetricValue(MetricValue.Average, (i) => C1MeanIntegratedIntensity_au(i))
				.WithMetricValue(MetricValue.PerImage, (i) => C1TotalIntegratedIntensity_au(i))
				.WithMetricValue(MetricValue.PerMmSq, (i) => IcMath.MetricDivideByZeroBehavior(C1TotalIntegratedIntensity_au(i), ProcessedArea_mmSq(i)))
				.WithNormalizationMetrics(new FundamentalMetricIdentifier[] { });

			if (this.MetricMode.IncludeScaledPerWellValue)
				iiMetric = iiMetric.WithMetricValue(MetricValue.PerWellProjected, (i) => C1TotalIntegratedIntensity_au(i) * ImageToSwellScaleFactor(_job));

			yield return iiMetric;
		}

		#endregion

		/// <summary>
		/// Returns the ProcDef's own metric list directly, with no filtering or copying here.
		/// </summary>
		public IEnumerable<ProcDefMetric> GetCustomMetrics() => _job.ProcDef.Metrics;
	}
}
