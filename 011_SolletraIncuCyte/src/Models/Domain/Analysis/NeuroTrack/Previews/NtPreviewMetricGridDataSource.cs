/*
 * Builds the metric preview grid for a NeuroTrack task result, with one column per metric and one
 * row per channel result that is present. The constructor reads the phase-neurite, color-neurite
 * and nucleus metrics. It adds the neurite column block if either neurite result exists and the
 * nucleus block if nucleus metrics exist. It then fills rows for phase neurites, color neurites
 * and nuclei, in that order. Each cell is a formatted string placed by looking up its column
 * header, so the header fields also act as lookup keys. A null task result leaves the grid with no
 * columns and no rows.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.SegmentNeurites;
using Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.NeuroTrack.Previews
{
	[DesignerCategory("Code")]
	public class NtPreviewMetricGridDataSource : AnalysisPreviewMetricGridDataSource
	{
		/// <summary>
		/// Label column. It is added only with the neurite block, so a grid built from nucleus
		/// metrics alone has no such column.
		/// </summary>
		private const string ImageChannel = "Image Channel";

		/// <summary>
		/// Neurite column headers. Each string is both the visible header and the key passed to
		/// Columns.IndexOf when cells are filled, so changing one text changes both.
		/// </summary>
		private string NeuriteLength_mmSq = "Neurite Length (mm/mm²)";
		private string BranchPoints_mmSq = "Neurite Branch Points (Per mm²)";
		private string CellCount_mmSq = "Cell-Body Clusters (Per mm²)";
		private string CellArea_mmSq = "Cell-Body Cluster Area (mm²/mm²)";
		private string NeuriteLenth_CellCount = "Neurite Length (mm/[Cell-Body Cluster])";
		private string NeuriteLength_CellArea = "Neurite Length per Cell-Body Cluster Area (mm/mm²)";
		private string BranchPoints_CellCount = "Neurite Branch Points (Per [Cell-Body Cluster])";
		private string BranchPoints_CellArea = "Neurite Branch Points per Cell-Body Cluster Area (Per mm²)";

		/// <summary>
		/// Nucleus column headers, added after the neurite block. The two per-nucleus neurite
		/// columns belong to this block and are filled only on the nuclei row.
		/// </summary>
		private string NucleusCount = "Nucleus Count (Per mm²)";
		private string NeuriteLength_Nucleus = "Neurite Length (mm/Nucleus)";
		private string BranchPoints_Nucleus = "Neurite Branch Points (Per Nucleus)";
		private string Confluence = "Confluence (%)";
		private string AvgArea = "Avg Area (µm²)";
		private string AvgIntegratedIntensity = "Avg Integrated Intensity (CU x µm²)";
		private string TotalIntegratedIntensity = "Total Integrated Intensity (CU x µm²/mm²)";
		private string AvgEccentricity = "Avg Eccentricity";
		private string AvgMeanIntensity = "Avg Mean Intensity (CU)";

		public NtPreviewMetricGridDataSource(NtTaskResult taskResult, ImageStack stack)
		{
			if (taskResult != null)
			{
				INtNeuriteMetrics phaseNeuriteMetrics = taskResult.ChannelTaskResults.PhaseNeurite?.Metrics;
				INtNeuriteMetrics colorNeuriteMetrics = taskResult.ChannelTaskResults.ColorNeurite?.Metrics;
				INtNucleusMetrics nucleusMetrics = taskResult.ChannelTaskResults.Nucleus?.Metrics;

				// Both column blocks must exist before any row is created, so every row gets the
				// full width. With phase neurites and nuclei, for example, the grid has 9 neurite
				// plus 9 nucleus columns, 18 in all.
				if (phaseNeuriteMetrics != null || colorNeuriteMetrics != null)
					AddNeuriteColumns();

				if (nucleusMetrics != null)
					AddNucleusColumns();


				if (phaseNeuriteMetrics != null)
				{
					var row = NewRow();
					var rowValues = GetDefaultVals();
					// Cells are filled only when the default value list matches the column count.
					// Otherwise the row is still added, holding the defaults as they came.
					if (rowValues.Count == Columns.Count)
					{
						rowValues[Columns.IndexOf(ImageChannel)] = "Phase Neurites";
						rowValues[Columns.IndexOf(NeuriteLength_mmSq)] = phaseNeuriteMetrics.NeuriteLength_mmPerMmSq.ToFormattedString();
						rowValues[Columns.IndexOf(BranchPoints_mmSq)] = phaseNeuriteMetrics.BranchPointCount_perMmSq.ToFormattedString();
						rowValues[Columns.IndexOf(CellCount_mmSq)] = phaseNeuriteMetrics.CellCount_perMmSq.ToFormattedString();
						rowValues[Columns.IndexOf(CellArea_mmSq)] = phaseNeuriteMetrics.CellArea_mmSqPerMmSq.ToFormattedString();
						rowValues[Columns.IndexOf(NeuriteLenth_CellCount)] = phaseNeuriteMetrics.NeuriteLengthPerCellCount.ToFormattedString();
						rowValues[Columns.IndexOf(NeuriteLength_CellArea)] = phaseNeuriteMetrics.NeuriteLengthPerCellArea.ToFormattedString();
						rowValues[Columns.IndexOf(BranchPoints_CellCount)] = phaseNeuriteMetrics.BranchPointCountPerCellCount.ToFormattedString();
						rowValues[Columns.IndexOf(BranchPoints_CellArea)] = phaseNeuriteMetrics.BranchPointCountPerCellArea.ToFormattedString();
					}

					// Any nucleus columns keep their default values in this row.
					row.ItemArray = rowValues.ToArray();
					Rows.Add(row);
				}


				// Uses the same neurite columns as the phase row; only the Image Channel label
				// tells the two rows apart.
				if (colorNeuriteMetrics != null)
				{
					var row = NewRow();
					var rowValues = GetDefaultVals();
					if (rowValues.Count == Columns.Count)
					{

						rowValues[Columns.IndexOf(ImageChannel)] = "Color Neurites";
						rowValues[Columns.IndexOf(NeuriteLength_mmSq)] = colorNeuriteMetrics.NeuriteLength_mmPerMmSq.ToFormattedString();
						rowValues[Columns.IndexOf(BranchPoints_mmSq)] = colorNeuriteMetrics.BranchPointCount_perMmSq.ToFormattedString();
						rowValues[Columns.IndexOf(CellCount_mmSq)] = colorNeuriteMetrics.CellCount_perMmSq.ToFormattedString();
						rowValues[Columns.IndexOf(CellArea_mmSq)] = colorNeuriteMetrics.CellArea_mmSqPerMmSq.ToFormattedString();
						rowValues[Columns.IndexOf(NeuriteLenth_CellCount)] = colorNeuriteMetrics.NeuriteLengthPerCellCount.ToFormattedString();
						rowValues[Columns.IndexOf(NeuriteLength_CellArea)] = colorNeuriteMetrics.NeuriteLengthPerCellArea.ToFormattedString();
						rowValues[Columns.IndexOf(BranchPoints_CellCount)] = colorNeuriteMetrics.BranchPointCountPerCellCount.ToFormattedString();
						rowValues[Columns.IndexOf(BranchPoints_CellArea)] = colorNeuriteMetrics.BranchPointCountPerCellArea.ToFormattedString();

					}
					row.ItemArray = rowValues.ToArray();
					Rows.Add(row);
				}

				if (nucleusMetrics != null)
				{
					var row = NewRow();
					var rowValues = GetDefaultVals();
					if (rowValues.Count == Columns.Count)
					{
						// Without this check, a grid that has no neurite block would make IndexOf
						// return -1, which is not a valid index.
						if (Columns.Contains(ImageChannel))
							rowValues[Columns.IndexOf(ImageChannel)] = "Nuclei";
						rowValues[Columns.IndexOf(NucleusCount)] = nucleusMetrics.NucleusCount_mmSq.ToFormattedString();
						rowValues[Columns.IndexOf(Confluence)] = nucleusMetrics.Confluence_Percent.ToFormattedString();
						rowValues[Columns.IndexOf(AvgArea)] = nucleusMetrics.MeanArea.ToFormattedString();
						rowValues[Columns.IndexOf(AvgIntegratedIntensity)] = nucleusMetrics.MeanIntegratedIntensity.ToFormattedString();
						rowValues[Columns.IndexOf(TotalIntegratedIntensity)] = nucleusMetrics.TotalIntegratedIntensity_auPerMmSq.ToFormattedString();
						rowValues[Columns.IndexOf(AvgEccentricity)] = nucleusMetrics.MeanEccentricity.ToFormattedString();
						rowValues[Columns.IndexOf(AvgMeanIntensity)] = nucleusMetrics.MeanIntensity.ToFormattedString();

						// NtJob combines the neurite metrics with the nucleus metrics to get the
						// per-nucleus values. When both phase and color neurites exist, the color
						// values are written second, so they are the ones left in the row.
						if (phaseNeuriteMetrics != null)
						{
							rowValues[Columns.IndexOf(NeuriteLength_Nucleus)] = NtJob.GetNeuriteLength(phaseNeuriteMetrics, nucleusMetrics).ToFormattedString();
							rowValues[Columns.IndexOf(BranchPoints_Nucleus)] = NtJob.GetBranchPoints(phaseNeuriteMetrics, nucleusMetrics).ToFormattedString();
						}

						if (colorNeuriteMetrics != null)
						{
							rowValues[Columns.IndexOf(NeuriteLength_Nucleus)] = NtJob.GetNeuriteLength(colorNeuriteMetrics, nucleusMetrics).ToFormattedString();
							rowValues[Columns.IndexOf(BranchPoints_Nucleus)] = NtJob.GetBranchPoints(colorNeuriteMetrics, nucleusMetrics).ToFormattedString();
						}

						// Unlike the neurite rows, this row is added only when the default values
						// matched the column count.
						row.ItemArray = rowValues.ToArray();
						Rows.Add(row);
					}
				}

			}
		}

		private void AddNeuriteColumns()
		{
			Columns.Add(ImageChannel);
			Columns.Add(NeuriteLength_mmSq);
			Columns.Add(BranchPoints_mmSq);
			Columns.Add(CellCount_mmSq);
			Columns.Add(CellArea_mmSq);
			Columns.Add(NeuriteLenth_CellCount);
			Columns.Add(NeuriteLength_CellArea);
			Columns.Add(BranchPoints_CellCount);
			Columns.Add(BranchPoints_CellArea);
		}

		private void AddNucleusColumns()
		{
			Columns.Add(NucleusCount);
			Columns.Add(Confluence);
			Columns.Add(AvgArea);
			Columns.Add(AvgIntegratedIntensity);
			Columns.Add(TotalIntegratedIntensity);
			Columns.Add(AvgEccentricity);
			Columns.Add(AvgMeanIntensity);
			Columns.Add(NeuriteLength_Nucleus);
			Columns.Add(BranchPoints_Nucleus);
		}

		/// <summary>
		/// These four per-cell-body-cluster ratios are still added and filled; they are only listed
		/// here as hidden by default.
		/// </summary>
		public override List<string> GetDefaultHiddenColumnNames()
		{
			return new List<string>
			{
				NeuriteLenth_CellCount,
				NeuriteLength_CellArea,
				BranchPoints_CellCount,
				BranchPoints_CellArea
			};
		}

		public override JobType JobType => JobTypeCode.NeuroTrack.ToJobType();
	}
}
