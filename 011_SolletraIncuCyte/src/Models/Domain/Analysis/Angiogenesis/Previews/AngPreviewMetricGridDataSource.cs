/*
 * Builds a one-row metrics table for an angiogenesis preview, turning tube metrics and, when
 * present, nucleus metrics into formatted strings under fixed column captions. The constructor
 * picks one of two column layouts: eight tube-only columns, or twelve columns when nucleus metrics
 * are supplied. Each value lands at the index of its caption, so the order of the `Columns.Add`
 * calls decides the column order. The layout chosen sets `is2Channel`, which
 * `GetDefaultHiddenColumnNames` reads later to decide which columns start hidden. With no metrics
 * at all, the table has no columns and no rows.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentNucleus;
using Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.SegmentTube;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Images;
using System.Collections.Generic;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Angiogenesis.Previews
{
    /// <summary>
    /// `DesignerCategory("Code")` makes Visual Studio open this class in the code editor rather
    /// than the component designer.
    /// </summary>
    [DesignerCategory("Code")]
    public class AngPreviewMetricGridDataSource : AnalysisPreviewMetricGridDataSource
    {
        /// <summary>
        /// Each caption is both the column name and the key passed to `Columns.IndexOf` and to the
        /// hidden-column list, so editing its text changes all three uses together.
        /// </summary>
        public const string CellArea = "Cell Area (mm²/mm²)";

        public const string AvgTubeWidthUniformity = "Avg Tube Width Uniformity";

        /// <summary>
        /// These captions are instance fields rather than constants, but they are used only inside
        /// this class, the same way as the public constants.
        /// </summary>
        private string BranchPoints_mmSq = "Network Branch Points (Per mm²)";
        private string Networks = "Networks (Per mm²)";

        public const string AvgNetworkLength = "Avg Network Length (mm)";

        public const string ExtraNetworkNucleusCount_mmSq = "Extra-Network Nucleus Count (Per mm²)";
        public const string NetworkLength_IntraNetworkNucleus = "Network Length (mm/[Intra-Network Nucleus])";

        private string NetworkArea = "Network Area (mm²/mm²)";
        private string NetworkLength = "Network Length (mm/mm²)";
        private string AvgTubeWidth = "Avg Tube Width (µm)";
        private string NucleusCount = "Nucleus Count (Per mm²)";
        private string IntraNetworkNucleusCount_mmSq = "Intra-Network Nucleus Count (Per mm²)";

        /// <summary>
        /// Stays false for the tube-only layout and when both metrics are null. It becomes true
        /// only when nucleus metrics were given.
        /// </summary>
        public bool is2Channel = false;

        public AngPreviewMetricGridDataSource(
            IAngTubeMetrics tubeMetrics,
            IAngNucleusMetrics nucleusMetrics, ImageStack stack)
        {
            // Returning here leaves the table with no columns and no rows.
            if (tubeMetrics == null && nucleusMetrics == null)
            {
                return;
            }

            // The row is created before any column exists. Its values are set through `ItemArray`
            // after the columns are added, and it is added to `Rows` only at the end.
            var r = NewRow();
            is2Channel = false;

            // Tube-only layout. It requires nucleus metrics to be null, so it never runs together
            // with the nucleus block below, and columns are added only once.
            if (tubeMetrics != null && nucleusMetrics == null)
            {
                Columns.Add(Networks);
                Columns.Add(AvgNetworkLength);
                Columns.Add(NetworkLength);
                Columns.Add(NetworkArea);
                Columns.Add(AvgTubeWidth);
                Columns.Add(AvgTubeWidthUniformity);
                Columns.Add(BranchPoints_mmSq);
                Columns.Add(CellArea);

                var metrics = GetDefaultVals();

                // Metrics are written only when the default list is exactly as long as the column
                // list. Otherwise the row keeps the default values unchanged.
                if (metrics.Count == Columns.Count)
                {
                    metrics[Columns.IndexOf(Networks)] = tubeMetrics.NetworkCount_perMmSq.ToFormattedString();
                    metrics[Columns.IndexOf(AvgNetworkLength)] = tubeMetrics.MeanNetworkLength_mm.ToFormattedString();
                    metrics[Columns.IndexOf(NetworkLength)] = tubeMetrics.TubeLength_mmPerMmSq.ToFormattedString();
                    metrics[Columns.IndexOf(NetworkArea)] = tubeMetrics.TubeArea_mmSqPerMmSq.ToFormattedString();
                    metrics[Columns.IndexOf(AvgTubeWidth)] = tubeMetrics.NominalTubeWidth_um.ToFormattedString();
                    metrics[Columns.IndexOf(AvgTubeWidthUniformity)] = tubeMetrics.MeanWidthUniformity.ToFormattedString();
                    metrics[Columns.IndexOf(BranchPoints_mmSq)] = tubeMetrics.BranchPointCount_perMmSq.ToFormattedString();
                    metrics[Columns.IndexOf(CellArea)] = tubeMetrics.CellArea_mmSqPerMmSq.ToFormattedString();
                }
                r.ItemArray = metrics.ToArray();
            }

            // Two-channel layout with twelve columns. `CellArea` moves behind the two nucleus
            // count columns, and the two derived nucleus columns come last.
            if (nucleusMetrics != null)
            {
                is2Channel = true;

                Columns.Add(Networks);
                Columns.Add(AvgNetworkLength);
                Columns.Add(NetworkLength);
                Columns.Add(NetworkArea);
                Columns.Add(AvgTubeWidth);
                Columns.Add(AvgTubeWidthUniformity);
                Columns.Add(BranchPoints_mmSq);
                Columns.Add(NucleusCount);
                Columns.Add(IntraNetworkNucleusCount_mmSq);
                Columns.Add(CellArea);
                Columns.Add(ExtraNetworkNucleusCount_mmSq);
                Columns.Add(NetworkLength_IntraNetworkNucleus);

                var metrics = GetDefaultVals();

                if (metrics.Count == Columns.Count)
                {
                    metrics[Columns.IndexOf(Networks)] = tubeMetrics.NetworkCount_perMmSq.ToFormattedString();
                    metrics[Columns.IndexOf(AvgNetworkLength)] = tubeMetrics.MeanNetworkLength_mm.ToFormattedString();
                    metrics[Columns.IndexOf(NetworkLength)] = tubeMetrics.TubeLength_mmPerMmSq.ToFormattedString();
                    metrics[Columns.IndexOf(NetworkArea)] = tubeMetrics.TubeArea_mmSqPerMmSq.ToFormattedString();
                    metrics[Columns.IndexOf(AvgTubeWidth)] = tubeMetrics.NominalTubeWidth_um.ToFormattedString();
                    metrics[Columns.IndexOf(AvgTubeWidthUniformity)] = tubeMetrics.MeanWidthUniformity.ToFormattedString();
                    metrics[Columns.IndexOf(BranchPoints_mmSq)] = tubeMetrics.BranchPointCount_perMmSq.ToFormattedString();
                    metrics[Columns.IndexOf(CellArea)] = tubeMetrics.CellArea_mmSqPerMmSq.ToFormattedString();
                    metrics[Columns.IndexOf(NucleusCount)] = nucleusMetrics.NucleusCount_perMmSq.ToFormattedString();
                    metrics[Columns.IndexOf(IntraNetworkNucleusCount_mmSq)] = nucleusMetrics.TubeNucleusCount_perMmSq.ToFormattedString();
                    metrics[Columns.IndexOf(ExtraNetworkNucleusCount_mmSq)] = nucleusMetrics.NonTubeNucleusCount_perMmSq.ToFormattedString();
                    metrics[Columns.IndexOf(NetworkLength_IntraNetworkNucleus)] = nucleusMetrics.TubeLengthPerTubeNuclei.ToFormattedString();
                }
                r.ItemArray = metrics.ToArray();
            }

            // This line is reached only when at least one metrics object was supplied, so the
            // table then holds exactly one row.
            Rows.Add(r);
        }

        /// <summary>
        /// A two-channel table hides three columns: `CellArea`, the extra-network count and length
        /// per intra-network nucleus. A tube-only table hides only the width uniformity, which
        /// leaves `CellArea` visible there.
        /// </summary>
        public override List<string> GetDefaultHiddenColumnNames()
        {
            if (is2Channel == true)
            {
                return new List<string>() { CellArea, ExtraNetworkNucleusCount_mmSq, NetworkLength_IntraNetworkNucleus };
            }
            return new List<string>() { AvgTubeWidthUniformity };
        }

        public override JobType JobType
        {
            get { return JobTypeCode.Angiogenesis.ToJobType(); }
        }

    }
}
