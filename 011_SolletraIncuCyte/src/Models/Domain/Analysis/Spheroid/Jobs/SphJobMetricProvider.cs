/*
 * Builds the time-plot and histogram metrics for a spheroid analysis job, either for one scan time
 * or for every scan time in turn. Both paths read the job's processing definition in a fixed
 * order: bright-field metrics first, then the Color 1 and Color 2 metrics measured inside the
 * bright-field boundary, then the metrics of each color mask. Every metric is yielded lazily by an
 * iterator. Each one carries a lambda that maps an image-stack identifier to a value read from the
 * job's stored results. Color-mask time plots are handed to the nested per-channel provider, which
 * creates its groups through the base class's group factory, passed in as a delegate.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Jobs
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
	using Solletra.IncuCyte.Models.Domain.Analysis.Metrics;
	using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Metrics.Descriptions;
	using Solletra.IncuCyte.Models.Domain.Graphing;
	using Solletra.IncuCyte.Models.Domain.Images;
	using Solletra.IncuCyte.Models.Devices.Optics;
	using Solletra.IncuCyte.Models.Domain.Jobs;
	using Solletra.IncuCyte.Models.Domain.Metrics;
	using Solletra.IncuCyte.Models.Domain.UIs;
	using Solletra.IncuCyte.Models.Domain.Vessels;
	using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
	using Solletra.IncuCyte.Models.Domain.Images.ColorImages.BasicChannelTypes;
	using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;

	/// <summary>
	/// Jobs::MetricProvider
	/// </summary>
	public class SphJobMetricProvider : AlysJobMetricProvider, IMetricProvider
	{
		#region Regenerated...

		/// <summary>
		/// Stores the job and derives the description mode from it once. Every description set, and
		/// the scaled-per-well check, later reads this same MetricMode.
		/// </summary>
		public SphJobMetricProvider(SphJob job, IncuCyteUserPreferences userPrefs) : base(userPrefs)
		{
			_job = job;
			MetricMode = MetricDescriptionMode.CreateMode(job);
		}

		#endregion

		/// <summary>
		/// The job whose processing definition decides which metric blocks are produced, and whose
		/// stored per-image results every lambda reads.
		/// </summary>
		SphJob _job;

		/// <summary>
		/// Starts as null but is replaced in the constructor. It is passed to each
		/// SphMetricDescriptionSet and to the nested color provider.
		/// </summary>
		MetricDescriptionMode MetricMode = null;

		/// <summary>
		/// Flattens the per-scan sequences over the job's scan times, in the order ScanDateTimes
		/// yields them. Because this is an iterator, ScanDateTimes is read when enumeration starts,
		/// not when the method is called.
		/// </summary>
		public IEnumerable<ITimePlotMetric> GetTimePlotMetrics()
		{
			foreach (ScanDateTime scanDateTime in _job.ScanDateTimes) {
				foreach (ITimePlotMetric plotMetricProvider in GetTimePlotMetrics(scanDateTime)) {
					yield return plotMetricProvider;
				}
			}
		}

		/// <summary>
		/// Yields the bright-field block, then the coincident Color 1 and Color 2 blocks, then the
		/// Color 1 and Color 2 mask blocks, each gated by flags on ProcDef. Nothing is built until
		/// the caller enumerates. Every enumeration constructs new metric objects and calls
		/// CreateMetricTreeGroup again.
		/// </summary>
		public IEnumerable<ITimePlotMetric> GetTimePlotMetrics(ScanDateTime scanDateTime)
		{
			// Every metric formats with the current culture's number format, so decimal separators
			// follow the user's locale. "F0", "F1" and "F2" are standard fixed-point formats with
			// 0, 1 or 2 decimals.
			IFormatProvider typical = System.Globalization.CultureInfo.CurrentCulture.NumberFormat;

			#region Bright Field
			if (_job.ProcDef.AnalyzesBrightField) {
				string bfDesc = _job.ProcDef.BrightFieldDescription;

				// This set labels the plain bright-field block from the bright-field description
				// alone. The variable is reassigned inside each coincident-color block below.
				SphMetricDescriptionSet metricDesc = new SphMetricDescriptionSet(MetricMode, bfDesc);
				// The plain bright-field group is created with false, while the coincident-color
				// groups pass true.
				CustomTreeGroup bfMetricGroup = CreateMetricTreeGroup(_job.ProcDef.BrightFieldTitle, false);

				// Object count per image stack, shown as a whole number by F0.
				yield return new DelegateJobTimePlotMetric(
					metricDesc.CountPrimary,
					null, 
					typical, 
					"F0", 
					_job, 
					scanDateTime, 
					null, 
					UserPrefs,
					(i) => BfObjectCount(i),
					bfMetricGroup);

				// Density is the count divided by the processed area in mm². For example, 30
				// objects over 1.5 mm² shows as 20.00. A missing result makes both operands NaN,
				// so the point is NaN. A zero area with a nonzero count gives float infinity.
				yield return new DelegateJobTimePlotMetric(
					metricDesc.Count_mmSq,
					null, 
					typical, 
					"F2", 
					_job, 
					scanDateTime, 
					null, 
					UserPrefs,
					(i) => BfObjectCount(i) / BfProcessedArea_mmSq(i),
					bfMetricGroup);

				// Largest object area, read as stored and shown with one decimal.
				yield return new DelegateJobTimePlotMetric(
					metricDesc.LargestObjectArea, 
					null, 
					typical, 
					"F1", 
					_job, 
					scanDateTime, 
					null, 
					UserPrefs,
					(i) => BfLargestObjectArea(i),
					bfMetricGroup);

				// Mean object area, read from the same per-image result as the other bright-field
				// accessors.
				yield return new DelegateJobTimePlotMetric(
					metricDesc.AvgArea, 
					null, 
					typical, 
					"F1", 
					_job, 
					scanDateTime, 
					null, 
					UserPrefs,
					(i) => BfMeanArea(i),
					bfMetricGroup);

				// Total object area in µm², taken directly from the stored results with no
				// conversion to mm².
				yield return new DelegateJobTimePlotMetric(
					metricDesc.TotalAreaPrimary, 
					null, 
					typical, 
					"F1", 
					_job, 
					scanDateTime, 
					null, 
					UserPrefs,
					(i) => BfTotalArea_umSq(i),
					bfMetricGroup);

				if (MetricMode.IncludeScaledPerWellValue) {
					double magScaleFactor = _job.Vessel.GetNonAcquiresEntireSwellImageToSwellScaleFactor();
				}

				// Mean eccentricity uses two decimals (F2), unlike the one-decimal area metrics.
				yield return new DelegateJobTimePlotMetric(
					metricDesc.AvgEccentricity, 
					null, 
					typical, 
					"F2", 
					_job, 
					scanDateTime, 
					null, 
					UserPrefs,
					(i) => BfMeanEccentricity(i),
					bfMetricGroup);

				#region Requires specific cube, filters, settings

				// Color 1 measured inside bright-field objects needs both AnalyzesColor1 and the
				// job's BrightFieldColorMetricsAble. If either is false, this whole block,
				// including its group, is skipped.
				if (_job.ProcDef.AnalyzesColor1 && _job.BrightFieldColorMetricsAble) {
					CubeColor cubeColor = _job.ProcDef.Cube.Color1;
					// The label joins the bright-field description and the color name. For
					// example, "BF" and a color named "Red" give "BF Red".
					string bfc1Desc = GetBrightFieldCoincidentColorDescription(_job.ProcDef.BrightFieldDescription, cubeColor);
					// metricDesc now carries the coincident label and the cube color's units,
					// replacing the bright-field set used above.
					metricDesc = new SphMetricDescriptionSet(MetricMode, bfc1Desc, cubeColor.Units);
					string groupName = GetBrightFieldCoincidentColorMetricGroupName(_job.ProcDef.BrightFieldDescription, cubeColor);
					// For the example above, the group name is "Red Metrics within BF Boundary".
					// It is created with true, unlike the plain bright-field group.
					CustomTreeGroup bfc1MetricGroup = CreateMetricTreeGroup(groupName, true);
					

					// Mean summed intensity within the bright-field objects for Color 1.
					yield return new DelegateJobTimePlotMetric(
						metricDesc.MeanSummedIntensity, 
						null, 
						typical, 
						"F1", 
						_job, 
						scanDateTime, 
						null, 
						UserPrefs,
						(i) => BfC1MeanSummedIntensity(i),
						bfc1MetricGroup);

					// The average and total integrated-intensity descriptions come from
					// MetricDescriptionSet's static builders. They receive the bright-field
					// description and color name separately, not the joined label. Only the total
					// variant also takes MetricMode.
					yield return new DelegateJobTimePlotMetric(
						MetricDescriptionSet.GetJobAvgIntegratedIntensity(_job.ProcDef.BrightFieldDescription, cubeColor.Name, cubeColor.Units), 
						null, 
						typical, 
						"F1", 
						_job, 
						scanDateTime, 
						null, 
						UserPrefs,
						(i) => BfC1MeanIntegratedIntensity(i),
						bfc1MetricGroup);

					yield return new DelegateJobTimePlotMetric(
						MetricDescriptionSet.GetJobTotalIntegratedIntensity(_job.ProcDef.BrightFieldDescription, cubeColor.Name, cubeColor.Units, MetricMode), 
						null, 
						typical, 
						"F1", 
						_job, 
						scanDateTime, 
						null, 
						UserPrefs,
						(i) => BfC1TotalIntegratedIntensity(i),
						bfc1MetricGroup);

					// Mean Color 1 intensity of the largest bright-field object.
					yield return new DelegateJobTimePlotMetric(
						metricDesc.LargestObjectMeanIntensity, 
						null, 
						typical, 
						"F1", 
						_job, 
						scanDateTime, 
						null, 
						UserPrefs,
						(i) => BfLargestObjectC1MeanIntensity(i),
						bfc1MetricGroup);

					// Labelled as largest-object integrated intensity; the value read is
					// LargestObjectColor1TotalIntegratedIntensity.
					yield return new DelegateJobTimePlotMetric(
						metricDesc.LargestObjectIntegratedIntensity, 
						null, 
						typical, 
						"F1", 
						_job, 
						scanDateTime, 
						null, 
						UserPrefs,
						(i) => BfLargestObjectC1IntegratedIntensity(i),
						bfc1MetricGroup);
				}
				#endregion

				#region Requires specific cube, filters, settings

				// Mirrors the Color 1 block using Cube.Color2 and the Color 2 fields. A metric
				// added to one block is not added to the other.
				if (_job.ProcDef.AnalyzesColor2 && _job.BrightFieldColorMetricsAble) {
					CubeColor cubeColor = _job.ProcDef.Cube.Color2;
					string bfc2Desc = GetBrightFieldCoincidentColorDescription(_job.ProcDef.BrightFieldDescription, cubeColor);
					metricDesc = new SphMetricDescriptionSet(MetricMode, bfc2Desc, cubeColor.Units);
					string groupName = GetBrightFieldCoincidentColorMetricGroupName(_job.ProcDef.BrightFieldDescription, cubeColor);
					CustomTreeGroup bfc2MetricGroup = CreateMetricTreeGroup(groupName, true);

					yield return new DelegateJobTimePlotMetric(
						metricDesc.MeanSummedIntensity, 
						null, 
						typical, 
						"F1", 
						_job, 
						scanDateTime, 
						null, 
						UserPrefs,
						(i) => BfC2MeanSummedIntensity(i),
						bfc2MetricGroup);

					yield return new DelegateJobTimePlotMetric(
						MetricDescriptionSet.GetJobAvgIntegratedIntensity(_job.ProcDef.BrightFieldDescription, cubeColor.Name, cubeColor.Units), 
						null, 
						typical, 
						"F1", 
						_job, 
						scanDateTime, 
						null, 
						UserPrefs,
						(i) => BfC2MeanIntegratedIntensity(i),
						bfc2MetricGroup);

					yield return new DelegateJobTimePlotMetric(
						MetricDescriptionSet.GetJobTotalIntegratedIntensity(_job.ProcDef.BrightFieldDescription, cubeColor.Name, cubeColor.Units, MetricMode), 
						null, 
						typical, 
						"F1", 
						_job, 
						scanDateTime, 
						null, 
						UserPrefs,
						(i) => BfC2TotalIntegratedIntensity(i),
						bfc2MetricGroup);

					yield return new DelegateJobTimePlotMetric(
						metricDesc.LargestObjectMeanIntensity, 
						null, 
						typical, 
						"F1", 
						_job, 
						scanDateTime, 
						null, 
						UserPrefs,
						(i) => BfLargestObjectC2MeanIntensity(i),
						bfc2MetricGroup);

					yield return new DelegateJobTimePlotMetric(
						metricDesc.LargestObjectIntegratedIntensity, 
						null, 
						typical, 
						"F1", 
						_job, 
						scanDateTime, 
						null, 
						UserPrefs,
						(i) => BfLargestObjectC2IntegratedIntensity(i),
						bfc2MetricGroup);
				}
				#endregion
			}
			#endregion

			#region Color 1
			// Color 1 mask time plots depend only on AnalyzesC1MakesMask here, whereas the
			// histogram path also requires AnalyzesColor1. The nested provider builds its own
			// descriptions and group for the channel, and this loop re-yields its metrics.
			if (_job.ProcDef.AnalyzesC1MakesMask) {
				var colorHandler = new SphColorTimePlotMetricProvider(
					ScanVesselColorImageTypeCode.Color1, 
					UserPrefs,
					_job, 
					scanDateTime,
					MetricMode);

				// CreateMetricTreeGroup is passed as a method group, so the nested class can
				// create groups through the base-class method without holding a reference to this
				// provider.
				var plots = colorHandler.GetTimePlotMetrics(scanDateTime, typical, CreateMetricTreeGroup);
				foreach (var plot in plots) {
					yield return plot;
				}
			}
			#endregion

			#region Color 2
			// Same as the Color 1 block, but with the Color 2 image type code selecting the
			// channel.
			if (_job.ProcDef.AnalyzesC2MakesMask) {
				var colorHandler = new SphColorTimePlotMetricProvider(
					ScanVesselColorImageTypeCode.Color2, 
					UserPrefs,
					_job, 
					scanDateTime,
					MetricMode);

				var plots = colorHandler.GetTimePlotMetrics(scanDateTime, typical, CreateMetricTreeGroup);
				foreach (var plot in plots) {
					yield return plot;
				}
			}
			#endregion			
		}

		/// <summary>
		/// Forwards unchanged; both names return the same lazy sequence.
		/// </summary>
		public IEnumerable<ITimePlotMetric> GetTimePlotMetricsEx()
		{
			return GetTimePlotMetrics();
		}

		/// <summary>
		/// Forwards unchanged to the per-scan overload.
		/// </summary>
		public IEnumerable<ITimePlotMetric> GetTimePlotMetricsEx(ScanDateTime scanDateTime)
		{
			return GetTimePlotMetrics(scanDateTime);
		}

		/// <summary>
		/// Because of the null-conditional, a null color does not throw. Concatenating null adds
		/// nothing, so "BF" with no color gives "BF " with a trailing space.
		/// </summary>
		public static string GetBrightFieldCoincidentColorDescription(string bfDescription, CubeColor c)
		{
			return bfDescription + ' ' + c?.Name;
		}

		/// <summary>
		/// "BF" and a color named "Red" give "Red Metrics within BF Boundary". A null color gives "
		/// Metrics within BF Boundary".
		/// </summary>
		public static string GetBrightFieldCoincidentColorMetricGroupName(string bfDescription, CubeColor c)
		{
			return c?.Name + " Metrics within " + bfDescription + " Boundary";
		}

		#region Bright Field

		/// <summary>
		/// Every bright-field accessor below goes through this lookup, which passes the
		/// identifier's scan time, swell and swell site to the job. A null result is treated as
		/// missing data.
		/// </summary>
		ISphBfMetrics GetBrightFieldMetrics(ScanVesselImageStackIdentifier i)
		{
			return _job.GetBrightFieldMetrics(i.ScanDateTime, i.Swell, i.SwellSite);
		}

		/// <summary>
		/// This accessor and the others below return NaN when no bright-field metrics exist for the
		/// image stack, so a missing stack never reads as zero.
		/// </summary>
		float BfLargestObjectArea(ScanVesselImageStackIdentifier i)
		{
			var m = GetBrightFieldMetrics(i);
			return m == null ? float.NaN : m.LargestObjectArea;
		}

		float BfTotalArea_umSq(ScanVesselImageStackIdentifier i)
		{
			var m = GetBrightFieldMetrics(i);
			return m == null ? float.NaN : m.TotalArea_umSq;
		}

		float BfMeanEccentricity(ScanVesselImageStackIdentifier i)
		{
			var m = GetBrightFieldMetrics(i);
			return m == null ? float.NaN : m.MeanEccentricity;
		}

		float BfMeanArea(ScanVesselImageStackIdentifier i)
		{
			var m = GetBrightFieldMetrics(i);
			return m == null ? float.NaN : m.MeanArea;
		}

		float BfC1MeanIntensity(ScanVesselImageStackIdentifier i)
		{
			var m = GetBrightFieldMetrics(i);
			return m == null ? float.NaN : m.Color1MeanIntensity;
		}

		float BfLargestObjectC1MeanIntensity(ScanVesselImageStackIdentifier i)
		{
			var m = GetBrightFieldMetrics(i);
			return m == null ? float.NaN : m.LargestObjectColor1MeanIntensity;
		}

		float BfC1MeanIntegratedIntensity(ScanVesselImageStackIdentifier i)
		{
			var m = GetBrightFieldMetrics(i);
			return m == null ? float.NaN : m.Color1MeanIntegratedIntensity;
		}

		float BfC1TotalIntegratedIntensity(ScanVesselImageStackIdentifier i)
		{
			var m = GetBrightFieldMetrics(i);
			return m == null ? float.NaN : m.Color1TotalIntegratedIntensity;
		}

		/// <summary>
		/// Supplies the Color 1 mean summed intensity time plot.
		/// </summary>
		float BfC1MeanSummedIntensity(ScanVesselImageStackIdentifier i)
		{
			var m = GetBrightFieldMetrics(i);
			return m == null ? float.NaN : m.Color1MeanSummedIntensity;
		}

		/// <summary>
		/// Backs the Color 1 largest-object integrated-intensity plot by reading the total
		/// integrated-intensity field.
		/// </summary>
		float BfLargestObjectC1IntegratedIntensity(ScanVesselImageStackIdentifier i)
		{
			var m = GetBrightFieldMetrics(i);
			return m == null ? float.NaN : m.LargestObjectColor1TotalIntegratedIntensity;
		}

		float BfC2MeanIntensity(ScanVesselImageStackIdentifier i)
		{
			var m = GetBrightFieldMetrics(i);
			return m == null ? float.NaN : m.Color2MeanIntensity;
		}

		float BfLargestObjectC2MeanIntensity(ScanVesselImageStackIdentifier i)
		{
			var m = GetBrightFieldMetrics(i);
			return m == null ? float.NaN : m.LargestObjectColor2MeanIntensity;
		}

		float BfC2MeanIntegratedIntensity(ScanVesselImageStackIdentifier i)
		{
			var m = GetBrightFieldMetrics(i);
			return m == null ? float.NaN : m.Color2MeanIntegratedIntensity;
		}

		float BfC2TotalIntegratedIntensity(ScanVesselImageStackIdentifier i)
		{
			var m = GetBrightFieldMetrics(i);
			return m == null ? float.NaN : m.Color2TotalIntegratedIntensity;
		}

		float BfC2MeanSummedIntensity(ScanVesselImageStackIdentifier i)
		{
			var m = GetBrightFieldMetrics(i);
			return m == null ? float.NaN : m.Color2MeanSummedIntensity;
		}

		/// <summary>
		/// Backs the Color 2 largest-object integrated-intensity plot by reading the total
		/// integrated-intensity field.
		/// </summary>
		float BfLargestObjectC2IntegratedIntensity(ScanVesselImageStackIdentifier i)
		{
			var m = GetBrightFieldMetrics(i);
			return m == null ? float.NaN : m.LargestObjectColor2TotalIntegratedIntensity;
		}


		/// <summary>
		/// Returned as float so that missing data can be NaN and the density lambda divides in
		/// floating point.
		/// </summary>
		float BfObjectCount(ScanVesselImageStackIdentifier i)
		{
			var m = GetBrightFieldMetrics(i);
			return m == null ? float.NaN : m.Count;
		}

		/// <summary>
		/// Converts the processed area from µm² through ImageAreaMicronsSq, so density is objects
		/// per mm². For example, 1,500,000 µm² becomes 1.5 mm².
		/// </summary>
		float BfProcessedArea_mmSq(ScanVesselImageStackIdentifier i)
		{
			var m = GetBrightFieldMetrics(i);
			return m == null ? float.NaN : new ImageAreaMicronsSq(m.ProcessedArea_umSq).ToArea_mmSq().Value;
		}

		#endregion

		/// <summary>
		/// Flattens the per-scan histogram sequences over every scan time, lazily, like the
		/// time-plot overload.
		/// </summary>
		public IEnumerable<IHistogramMetric> GetHistogramMetrics()
		{
			foreach (ScanDateTime scanDateTime in _job.ScanDateTimes) {
				foreach (IHistogramMetric x in GetHistogramMetrics(scanDateTime)) {
					yield return x;
				}
			}
		}

		/// <summary>
		/// Yields histograms in the same block order as the time plots. Each histogram collects one
		/// value per pass-filter object, not one per image, within the site range computed first.
		/// </summary>
		public IEnumerable<Graphing.IHistogramMetric> GetHistogramMetrics(ScanDateTime scanDateTime)
		{
			#region Plate View
			// Every histogram spans swell sites 0 through ImagesPerSwell − 1 of this scan's
			// pattern. With 4 images per swell, that is sites 0 to 3.
			SwellSite startSwellSite = new SwellSite(0);
			SwellSite endSwellSite = new SwellSite(_job.ScanPattern(scanDateTime).ImagesPerSwell - 1);
			#endregion

			#region Bright Field
			if (_job.ProcDef.AnalyzesBrightField) {
				string bfDesc = _job.ProcDef.BrightFieldDescription;
				CustomTreeGroup bfMetricGroup = CreateMetricTreeGroup(_job.ProcDef.BrightFieldTitle, false);

				// The lambda looks up the pass-filter bright-field objects for the identifier's
				// vessel, scan time, swell and site, and projects each object's area.
				yield return new JobHistogramMetric(
					bfDesc + " Area", 
					"µm²",
					_job,
					scanDateTime,
					startSwellSite,
					endSwellSite,
					identifier => _job.GetPassFilterBrightFieldObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.Area),
					bfMetricGroup);

				// Eccentricity has no unit, so its unit label is empty.
				yield return new JobHistogramMetric(
					bfDesc + " Eccentricity", 
					"", 
					_job,
					scanDateTime,
					startSwellSite,
					endSwellSite,
					identifier => _job.GetPassFilterBrightFieldObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.Eccentricity),
					bfMetricGroup);

				#region Requires specific cube, filters, settings
				// Uses the same gate as the coincident Color 1 time plots, so the histograms and
				// time plots for this block appear together.
				if (_job.ProcDef.AnalyzesColor1 && _job.BrightFieldColorMetricsAble) {
					string color1Units = _job.ProcDef.Cube.Color1.Units;
					CubeColor cubeColor = _job.ProcDef.Cube.Color1;
					string bfc1Desc = GetBrightFieldCoincidentColorDescription(_job.ProcDef.BrightFieldDescription, cubeColor);
					SphMetricDescriptionSet metricDesc = new SphMetricDescriptionSet(MetricMode, bfc1Desc, cubeColor.Units);
					string groupName = GetBrightFieldCoincidentColorMetricGroupName(_job.ProcDef.BrightFieldDescription, cubeColor);

					CustomTreeGroup bfc1MetricGroup = CreateMetricTreeGroup(groupName, true);

					// Per-object Color 1 mean intensity inside bright-field objects, labelled with
					// the cube color's units.
					yield return new JobHistogramMetric(
						bfc1Desc + " Mean Intensity", 
						"{0}".FormatSafe(color1Units), 
						_job,
						scanDateTime,
						startSwellSite,
						endSwellSite,
						identifier => _job.GetPassFilterBrightFieldObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.Color1MeanIntensity),
						bfc1MetricGroup);

					// The unit label is the cube color's units followed by " x µm²".
					yield return new JobHistogramMetric(
						bfc1Desc + " Integrated Intensity", 
						color1Units + " x µm²", 
						_job,
						scanDateTime,
						startSwellSite,
						endSwellSite,
						identifier => _job.GetPassFilterBrightFieldObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.Color1IntegratedIntensity),
						bfc1MetricGroup);
				}
				#endregion

				#region Requires specific cube, filters, settings
				// Color 2 counterpart of the block above, reading the Color 2 fields of the same
				// bright-field objects.
				if (_job.ProcDef.AnalyzesColor2 && _job.BrightFieldColorMetricsAble) {
					string color2Units = _job.ProcDef.Cube.Color2.Units;
					CubeColor cubeColor = _job.ProcDef.Cube.Color2;
					string bfc2Desc = GetBrightFieldCoincidentColorDescription(_job.ProcDef.BrightFieldDescription, cubeColor);
					SphMetricDescriptionSet metricDesc = new SphMetricDescriptionSet(MetricMode, bfc2Desc, cubeColor.Units);
					string groupName = GetBrightFieldCoincidentColorMetricGroupName(_job.ProcDef.BrightFieldDescription, cubeColor);

					CustomTreeGroup bfc2MetricGroup = CreateMetricTreeGroup(groupName, true);

					yield return new JobHistogramMetric(
						bfc2Desc + " Mean Intensity", 
						"{0}".FormatSafe(color2Units), 
						_job,
						scanDateTime,
						startSwellSite,
						endSwellSite,
						identifier => _job.GetPassFilterBrightFieldObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.Color2MeanIntensity),
						bfc2MetricGroup);

					yield return new JobHistogramMetric(
						bfc2Desc + " Integrated Intensity", 
						color2Units + " x µm²", 
						_job,
						scanDateTime,
						startSwellSite,
						endSwellSite,
						identifier => _job.GetPassFilterBrightFieldObjects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.Color2IntegratedIntensity),
						bfc2MetricGroup);
				}
				#endregion
			}
			#endregion

			#region Color 1
			// Requires both AnalyzesColor1 and AnalyzesC1MakesMask. Objects come from the Color 1
			// pass-filter list, not the bright-field list.
			if (_job.ProcDef.AnalyzesColor1 && _job.ProcDef.AnalyzesC1MakesMask) {
				string color1Units = _job.ProcDef.Cube.Color1.Units;
				string c1Desc = _job.ProcDef.Color1Description;
				CustomTreeGroup c1MetricGroup = CreateMetricTreeGroup(_job.ProcDef.Color1Title, false);

				// Area, mean intensity, integrated intensity and eccentricity follow, each
				// projected from the same per-identifier object list.
				yield return new JobHistogramMetric(
					c1Desc + " Area", 
					"µm²", 
					_job,
					scanDateTime,
					startSwellSite,
					endSwellSite,
					identifier => _job.GetPassFilterColor1Objects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.Area),
					c1MetricGroup);
				yield return new JobHistogramMetric(
					c1Desc + " Mean Intensity", 
					"{0}".FormatSafe(color1Units), 
					_job,
					scanDateTime,
					startSwellSite,
					endSwellSite,
					identifier => _job.GetPassFilterColor1Objects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.MeanIntensity),
					c1MetricGroup);

				yield return new JobHistogramMetric(
					c1Desc + " Integrated Intensity", 
					color1Units + " x µm²", 
					_job,
					scanDateTime,
					startSwellSite,
					endSwellSite,
					identifier => _job.GetPassFilterColor1Objects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.IntegratedIntensity),
					c1MetricGroup);

				yield return new JobHistogramMetric(
					c1Desc + " Eccentricity", 
					"", 
					_job,
					scanDateTime,
					startSwellSite,
					endSwellSite,
					identifier => _job.GetPassFilterColor1Objects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.Eccentricity),
					c1MetricGroup);
			}
			#endregion


			#region Color 2
			// Requires both AnalyzesColor2 and AnalyzesC2MakesMask, and reads the Color 2
			// pass-filter objects.
			if (_job.ProcDef.AnalyzesColor2 && _job.ProcDef.AnalyzesC2MakesMask) {
				string c2Desc = _job.ProcDef.Color2Description;

				CustomTreeGroup c2MetricGroup = CreateMetricTreeGroup(_job.ProcDef.Color2Title, false);
				string color2Units = _job.ProcDef.Cube.Color2.Units;

				yield return new JobHistogramMetric(
					c2Desc + " Area", 
					"µm²", 
					_job,
					scanDateTime,
					startSwellSite,
					endSwellSite,
					identifier => _job.GetPassFilterColor2Objects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.Area),
					c2MetricGroup);
				yield return new JobHistogramMetric(
					c2Desc + " Mean Intensity", 
					"{0}".FormatSafe(color2Units), 
					_job,
					scanDateTime,
					startSwellSite,
					endSwellSite,
					identifier => _job.GetPassFilterColor2Objects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.MeanIntensity),
					c2MetricGroup);

				yield return new JobHistogramMetric(
					c2Desc + " Integrated Intensity", 
					color2Units + " x µm²", 
					_job,
					scanDateTime,
					startSwellSite,
					endSwellSite,
					identifier => _job.GetPassFilterColor2Objects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.IntegratedIntensity),
					c2MetricGroup);

				yield return new JobHistogramMetric(
					c2Desc + " Eccentricity", 
					"", 
					_job,
					scanDateTime,
					startSwellSite,
					endSwellSite,
					identifier => _job.GetPassFilterColor2Objects(identifier.VesselID, identifier.ScanDateTime, identifier.Swell, identifier.SwellSite).Select(o => o.Eccentricity),
					c2MetricGroup);
			}
			#endregion
		}

		#region Private - Color Time Plot Metric Provider

		/// <summary>
		/// Builds the time-plot metrics for one color-mask channel of one job. The channel type is
		/// fixed at construction, and it selects which stored metrics, description, title and cube
		/// color are read.
		/// </summary>
		class SphColorTimePlotMetricProvider
		{
			/// <summary>
			/// Derived from the image type code; every per-image lookup and label goes through it.
			/// </summary>
			private ColorBasicImageChannelType ChannelType;

			private IncuCyteUserPreferences UserPrefs;

			private SphJob Job;
			private ScanDateTime ScanDateTime;
			MetricDescriptionMode MetricMode;

			public SphColorTimePlotMetricProvider(
				ScanVesselColorImageTypeCode type,
				IncuCyteUserPreferences prefs,
				SphJob j, 
				ScanDateTime sdt,
				MetricDescriptionMode aMode)
			{
				// Checks prefs, job and scan time before they are stored. The type code and mode
				// are not part of this check.
				SnAssert.NotNull(prefs, j, sdt);

				UserPrefs = prefs;
				Job = j; 
				ScanDateTime = sdt;
				// Reduces the scan-vessel type code to its basic channel type, which is all later
				// lookups need.
				ChannelType = type.ToColorImageType().BasicChannelType;
				MetricMode = aMode;
			}

			/// <summary>
			/// Fetches this channel's stored metrics for one image stack. A null result is mapped
			/// to NaN, or to 0 for the count, by the helpers below.
			/// </summary>
			ISphColorMetrics GetMetrics(IScanVesselImageStackIdentifier i)
			{
				return ChannelType.GetSphMetrics(Job, i);
			}

			/// <summary>
			/// Recomputed on each access from the job's current processing definition.
			/// GetTimePlotMetrics reads it once per enumeration.
			/// </summary>
			string ColorDescription {
				get {
					return ChannelType.GetSphProcDefColorDescription(Job.ProcDef);
				}
			}

			string ColorTitle {
				get {
					return ChannelType.GetSphProcDefColorTitle(Job.ProcDef);
				}
			}

			string ColorUnits {
				get {
					return ChannelType.CubeColor(Job.ProcDef.Cube).Units;
				}
			}

			/// <summary>
			/// Each metric receives the scanDateTime argument, not the stored ScanDateTime field.
			/// The outer provider passes the same value to both.
			/// </summary>
			public IEnumerable<ITimePlotMetric> GetTimePlotMetrics(
				ScanDateTime scanDateTime, 
				IFormatProvider typical,
				Func<string, bool, CustomTreeGroup> createMetricTreeGroup)
			{
				string colorDesc = ColorDescription;
				string colorUnits = ColorUnits;

				SphMetricDescriptionSet metricDesc = new SphMetricDescriptionSet(MetricMode, colorDesc, colorUnits);
				// Created with false, like the plain bright-field group.
				CustomTreeGroup colorMetricGroup = createMetricTreeGroup(ColorTitle, false);

				// The count uses ObjectCount, which yields 0 rather than NaN for a missing result,
				// unlike the bright-field count.
				yield return new DelegateJobTimePlotMetric(
					metricDesc.CountPrimary,
					null, 
					typical, 
					"F0", 
					Job, 
					scanDateTime, 
					null, 
					UserPrefs,
					(i) => ObjectCount(GetMetrics(i)),
					colorMetricGroup);

				// Queries the channel metrics twice per identifier. Missing data gives 0 / NaN =
				// NaN. For example, 12 objects over 0.5 mm² gives 24.00.
				yield return new DelegateJobTimePlotMetric(
					metricDesc.Count_mmSq,
					null, 
					typical, 
					"F2", 
					Job, 
					scanDateTime, 
					null, 
					UserPrefs,
					(i) => ObjectCount(GetMetrics(i)) / ProcessedArea_mmSq(GetMetrics(i)),
					colorMetricGroup);

				yield return new DelegateJobTimePlotMetric(
					metricDesc.LargestObjectArea, 
					null, 
					typical, 
					"F1", 
					Job, 
					scanDateTime, 
					null, 
					UserPrefs,
					(i) => LargestObjectArea(GetMetrics(i)),
					colorMetricGroup);

				yield return new DelegateJobTimePlotMetric(
					metricDesc.AvgArea, 
					null, 
					typical, 
					"F1", 
					Job, 
					scanDateTime, 
					null, 
					UserPrefs,
					(i) => MeanArea(GetMetrics(i)),
					colorMetricGroup);

				yield return new DelegateJobTimePlotMetric(
					metricDesc.TotalAreaPrimary, 
					null, 
					typical, 
					"F1", 
					Job, 
					scanDateTime, 
					null, 
					UserPrefs,
					(i) => TotalArea_umSq(GetMetrics(i)),
					colorMetricGroup);

				if (MetricMode.IncludeScaledPerWellValue) {
					double magScaleFactor = Job.Vessel.GetNonAcquiresEntireSwellImageToSwellScaleFactor();
				}

				// Average mean intensity of the channel's objects, labelled with the cube color's
				// units through metricDesc.
				yield return new DelegateJobTimePlotMetric(
					metricDesc.AvgMeanIntensity, 
					null, 
					typical, 
					"F1", 
					Job, 
					scanDateTime, 
					null, 
					UserPrefs,
					(i) => MeanIntensity(GetMetrics(i)),
					colorMetricGroup);

				yield return new DelegateJobTimePlotMetric(
					metricDesc.AvgIntegratedIntensity, 
					null, 
					typical, 
					"F1", 
					Job, 
					scanDateTime, 
					null, 
					UserPrefs, 
					(i) => MeanIntegratedIntensity(GetMetrics(i)),
					colorMetricGroup);

				// Total integrated intensity over all objects in the image stack.
				yield return new DelegateJobTimePlotMetric(
					metricDesc.TotalIntegratedIntensity, 
					null, 
					typical, 
					"F1", 
					Job, 
					scanDateTime, 
					null, 
					UserPrefs,
					(i) => TotalIntegratedIntensity(GetMetrics(i)),
					colorMetricGroup);

				// Eccentricity again uses two decimals.
				yield return new DelegateJobTimePlotMetric(
					metricDesc.AvgEccentricity, 
					null, 
					typical, 
					"F2", 
					Job, 
					scanDateTime, 
					null, 
					UserPrefs,
					(i) => MeanEccentricity(GetMetrics(i)),
					colorMetricGroup);
			}



			/// <summary>
			/// Like the other helpers below, this returns NaN for a null metrics object so that
			/// missing stacks stay distinguishable from real zeros.
			/// </summary>
			float LargestObjectArea(ISphColorMetrics m)
			{
				return m == null ? float.NaN : m.LargestObjectArea;
			}

			float TotalArea_umSq(ISphColorMetrics m)
			{
				return m == null ? float.NaN : m.TotalArea_umSq;
			}

			float TotalIntegratedIntensity(ISphColorMetrics m)
			{
				return m == null ? float.NaN : m.TotalIntegratedIntensity;
			}

			float MeanIntegratedIntensity(ISphColorMetrics m)
			{
				return m == null ? float.NaN : m.MeanIntegratedIntensity;
			}

			float MeanEccentricity(ISphColorMetrics m)
			{
				return m == null ? float.NaN : m.MeanEccentricity;
			}

			float MeanIntensity(ISphColorMetrics m)
			{
				return m == null ? float.NaN : m.MeanIntensity;
			}

			float MeanArea(ISphColorMetrics m)
			{
				return m == null ? float.NaN : m.MeanArea;
			}

			/// <summary>
			/// Returns int 0 when data is missing. In the density lambda it is promoted to float
			/// before division.
			/// </summary>
			int ObjectCount(ISphColorMetrics m)
			{
				return m == null ? 0 : m.Count;
			}

			float ProcessedArea_umSq(ISphColorMetrics m)
			{
				return m == null ? float.NaN : m.ProcessedArea_umSq;
			}

			/// <summary>
			/// Same µm² to mm² conversion as the bright-field helper, so both density metrics share
			/// one unit.
			/// </summary>
			float ProcessedArea_mmSq(ISphColorMetrics m)
			{
				return m == null ? float.NaN : new ImageAreaMicronsSq(m.ProcessedArea_umSq).ToArea_mmSq().Value;
			}
		}

		#endregion
	}
}
