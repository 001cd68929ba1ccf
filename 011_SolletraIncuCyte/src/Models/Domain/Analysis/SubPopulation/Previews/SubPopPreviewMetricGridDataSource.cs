/*
 * Builds the metric table shown in a sub-population analysis preview. The constructor creates the
 * header set, honouring per-well terminology, and then fills the grid. Filling adds nine fixed
 * columns and then rows from the stack's single-plane phase image. There is one summary row for
 * the cell-by-cell mask plus one intensity row per enabled fluorescence channel; any cell a row
 * does not set keeps its value from GetDefaultVals.
 */
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System.Collections.Generic;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Previews
{
	[DesignerCategory("Code")]
	public class SubPopPreviewMetricGridDataSource : AnalysisPreviewMetricGridDataSource
	{
		/// <summary>
		/// Supplies the header strings used both to create the columns and to locate cells by name,
		/// so both steps must read the same instance.
		/// </summary>
		private MetricDescriptionSet MetricDesc;
		/// <summary>
		/// First column's header, also used as the key to find that column's index.
		/// </summary>
		private const string ImageChannel = "Image Channel";

		public SubPopPreviewMetricGridDataSource(ISubPopMetrics p,
			bool aIncludesC1Metrics, bool aIncludesC2Metrics, bool aIncludesC3Metrics,
			PreviewResult result, IProcDefObjectNameContext context)
		{
			// Must be assigned before InitGrid, because AddColumns reads it.
			// GetDefaultHiddenColumnNames reads it later as well.
			MetricDesc = new MetricDescriptionSet(result.UsePerWellTerminology);

			InitGrid(p, aIncludesC1Metrics, aIncludesC2Metrics, aIncludesC3Metrics, 
				result.Stack, context);
		}

		private void InitGrid(ISubPopMetrics p, bool aIncludesC1Metrics, 
				bool aIncludesC2Metrics, bool aIncludeC3Metrics, 
				ImageStack imageStack, IProcDefObjectNameContext context)
		{
			// Columns must exist before any row is built, since NewRow takes its shape from them
			// and every cell is found through Columns.IndexOf.
			AddColumns(MetricDesc);

			AddPhaseRow(imageStack.Images.PhaseSinglePlane(), p, MetricDesc, 
				context, aIncludesC1Metrics, aIncludesC2Metrics, aIncludeC3Metrics);
		}

		private void AddColumns(MetricDescriptionSet metricDesc)
		{
			// Order here only sets display position; cells are placed by header name, not by
			// position.
			Columns.Add(ImageChannel);
			Columns.Add(metricDesc.CountPrimary);
			Columns.Add(metricDesc.Count_mmSq);
			Columns.Add(metricDesc.AvgArea);
			Columns.Add(metricDesc.TotalAreaPrimary);
			Columns.Add(metricDesc.AvgEccentricity);
			Columns.Add(metricDesc.AvgMeanIntensity);
			Columns.Add(metricDesc.AvgIntegratedIntensity);
			Columns.Add(metricDesc.TotalIntegratedIntensity);
		}

		private void AddPhaseRow(IPhaseContrastImage i, ISubPopMetrics p, MetricDescriptionSet metricDesc,
				IProcDefObjectNameContext context, bool analyzesC1, bool analyzesC2, bool analyzesC3)
		{
			// Without a phase image or metrics the table keeps its columns but gets no rows.
			if (i == null || p == null) { return; }

			var row = NewRow();
			var vals = GetDefaultVals();

			// Rows are added only when the default value list has one entry per column; otherwise
			// the indexing below would not line up and nothing is added.
			if (vals.Count == Columns.Count)
			{
				string imageDescription = JobImageTypeCode.SubPopPhaseMask.ToJobImageType()
					.ResolveObjectNameWithProcDef(context);

				vals[Columns.IndexOf(ImageChannel)] = imageDescription;
				vals[Columns.IndexOf(metricDesc.CountPrimary)] = p.Count.ToFormattedString();
				vals[Columns.IndexOf(metricDesc.AvgArea)] = p.MeanArea_umSq.ToFormattedString(true);
				vals[Columns.IndexOf(metricDesc.TotalAreaPrimary)] = p.TotalArea_umSq.ToFormattedString(true);
				vals[Columns.IndexOf(metricDesc.AvgEccentricity)] = p.MeanEccentricity.ToFormattedString(true);

				if (i.Info != null)
				{
					// Converts the processed area from µm² to mm² to give a density. For example,
					// 2,000,000 µm² is 2 mm², so a count of 100 shows as 50. Without image Info
					// this cell keeps its default.
					ImageAreaMillimetersSq mm = new ImageAreaMicronsSq(p.ProcessedArea_umSq).ToArea_mmSq();
					// A zero processed area divides by zero in float and yields infinity or NaN rather
					// than throwing.
					vals[Columns.IndexOf(metricDesc.Count_mmSq)] = (p.Count / mm.Value).ToFormattedString(true);
				}

				row.ItemArray = vals.ToArray();
				Rows.Add(row);


				// Each channel row combines the phase mask's description with that cube colour's
				// display name, and fills only the three intensity columns. A missing colour
				// passes a null name into the group-name call.
				if (analyzesC1)
				{
					var row2 = NewRow();
					var vals1 = GetDefaultVals();
					string imageDescription1 = context.Cube.Colors.Color1?.GetDisplayName(true);

					vals1[Columns.IndexOf(ImageChannel)] = SubPopPhaseMetricProvider.GetPhaseCoincidentColorMetricGroupName(imageDescription, imageDescription1);
					vals1[Columns.IndexOf(metricDesc.AvgMeanIntensity)] = p.MeanFLR1Intensity_au.ToFormattedString(true);
					vals1[Columns.IndexOf(metricDesc.AvgIntegratedIntensity)] = p.MeanFLR1IntegratedIntensity_au.ToFormattedString(true);
					vals1[Columns.IndexOf(metricDesc.TotalIntegratedIntensity)] = p.TotalFLR1IntegratedIntensity_au.ToFormattedString(true);

					row2.ItemArray = vals1.ToArray();
					Rows.Add(row2);
				}

				// Same layout as the first channel, using the second channel's metrics and Color2.
				if (analyzesC2)
				{
					var row2 = NewRow();
					var vals1 = GetDefaultVals();
					string imageDescription2 = context.Cube.Colors.Color2?.GetDisplayName(true);

					vals1[Columns.IndexOf(ImageChannel)] = SubPopPhaseMetricProvider.GetPhaseCoincidentColorMetricGroupName(imageDescription, imageDescription2);
					vals1[Columns.IndexOf(metricDesc.AvgMeanIntensity)] = p.MeanFLR2Intensity_au.ToFormattedString(true);
					vals1[Columns.IndexOf(metricDesc.AvgIntegratedIntensity)] = p.MeanFLR2IntegratedIntensity_au.ToFormattedString(true);
					vals1[Columns.IndexOf(metricDesc.TotalIntegratedIntensity)] = p.TotalFLR2IntegratedIntensity_au.ToFormattedString(true);

					row2.ItemArray = vals1.ToArray();
					Rows.Add(row2);
				}

				// Same layout again, using the third channel's metrics and Color3.
				if (analyzesC3)
				{
					var row2 = NewRow();
					var vals1 = GetDefaultVals();
					string imageDescription3 = context.Cube.Colors.Color3?.GetDisplayName(true);

					vals1[Columns.IndexOf(ImageChannel)] = SubPopPhaseMetricProvider.GetPhaseCoincidentColorMetricGroupName(imageDescription, imageDescription3);
					vals1[Columns.IndexOf(metricDesc.AvgMeanIntensity)] = p.MeanFLR3Intensity_au.ToFormattedString(true);
					vals1[Columns.IndexOf(metricDesc.AvgIntegratedIntensity)] = p.MeanFLR3IntegratedIntensity_au.ToFormattedString(true);
					vals1[Columns.IndexOf(metricDesc.TotalIntegratedIntensity)] = p.TotalFLR3IntegratedIntensity_au.ToFormattedString(true);

					row2.ItemArray = vals1.ToArray();
					Rows.Add(row2);
				}
			}
		}

		public override List<string> GetDefaultHiddenColumnNames()
		{
			// Count per mm² and total area start hidden; both must match headers added in
			// AddColumns to take effect.
			return new List<string> { MetricDesc.Count_mmSq, MetricDesc.TotalAreaPrimary };
		}

		public override JobType JobType
		{
			get { return JobTypeCode.SubPopulation.ToJobType(); }
		}
	}
}
