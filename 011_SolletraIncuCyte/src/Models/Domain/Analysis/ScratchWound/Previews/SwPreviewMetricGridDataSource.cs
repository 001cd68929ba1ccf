/*
 * Builds the scratch-wound preview metric table from a task result. It first adds the columns that
 * the present channels need, then adds one row for each present channel: phase first, then colors
 * 1 to 3. Columns are added under the constant header names, and each cell is later placed by
 * looking up that name's index, so the order in which columns are added sets the display order.
 * The vessel-view flag must be stored before the phase columns are added, because it decides
 * whether the relative wound density column exists.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Previews
{
    /// <summary>
    /// Keeps the designer from opening this class in design view; it opens as code.
    /// </summary>
    [DesignerCategory("Code")]
    public class SwPreviewMetricGridDataSource : AnalysisPreviewMetricGridDataSource
    {
        public SwPreviewMetricGridDataSource(SwTaskResult r, ImageStack stack, bool isVesselViewMetrics, IProcDefObjectNameContext context)
        {
            // A null result or a null channel set stops here, so the table keeps zero columns and
            // zero rows.
            if (r?.ChannelTaskResults == null)
                return;
            // Whether each channel result is present decides both the columns and the rows below,
            // so a channel gets cells only when its result object is set.
            var phase = r.ChannelTaskResults.Phase != null;
            var c1 = r.ChannelTaskResults.Color1 != null;
            var c2 = r.ChannelTaskResults.Color2 != null;
            var c3 = r.ChannelTaskResults.Color3 != null;
            // Stored before AddPhaseColumns runs, because that method reads it.
            vesselViewMetrics = isVesselViewMetrics;

            // base columns
            Columns.Add(ImageChannel);
            // Image Channel and Wound Confluence are shared by every row: the phase row fills
            // Wound Confluence from Confluence, and the color rows fill it from their own
            // WoundConfluence.
            Columns.Add(WoundConfluence);

            // phase columns
            if (phase)
            {
                AddPhaseColumns();
            }

            // color columns
            if (c1 || c2 || c3)
            {
                // The color columns are added once if any color channel is present. Example: phase
                // plus color 1, without vessel view, gives 2 base + 1 phase + 6 color = 9 columns
                // and 2 rows.
                AddColorColumns();
            }

            // phase data
            if (phase)
            {
                DataRow row = NewRow();
                // The row starts from the default values list. Cells are set by index only when
                // that list's length matches the column count; otherwise the defaults are stored
                // unchanged. Columns this channel doesn't report, such as the color counts on the
                // phase row, keep their defaults.
                List<object> defaultVals = GetDefaultVals();
                if (defaultVals.Count == Columns.Count)
                {
                    defaultVals[Columns.IndexOf(ImageChannel)] = "Phase";
                    defaultVals[Columns.IndexOf(WoundConfluence)] = r.ChannelTaskResults.Phase.Metrics.Confluence.ToFormattedString();
                    defaultVals[Columns.IndexOf(WoundWidth)] = r.ChannelTaskResults.Phase.Metrics.Width.ToFormattedString();
                    // Checked because this column exists only in vessel-view mode.
                    if (Columns.Contains(RelativeWoundDensity))
                        defaultVals[Columns.IndexOf(RelativeWoundDensity)] = r.ChannelTaskResults.Phase.Metrics.RelativeWoundDensity.ToFormattedString();

                }
                // ItemArray takes the whole list at once, so it needs one value per column, in
                // column order.
                row.ItemArray = defaultVals.ToArray();
                Rows.Add(row);
            }

            // color1
            if (c1)
            {
                DataRow row = NewRow();

                List<object> defaultVals = GetDefaultVals();
                var m = r.ChannelTaskResults.Color1.Metrics;
                if (defaultVals.Count == Columns.Count)
                {
                    // The channel label is the mask image type's object name resolved through the
                    // proc-def context, rather than a fixed string as for phase.
                    defaultVals[Columns.IndexOf(ImageChannel)] = JobImageTypeCode.SwColor1Mask.ToJobImageType().ResolveObjectNameWithProcDef(context);
                    defaultVals[Columns.IndexOf(WoundConfluence)] = m.WoundConfluence.ToFormattedString();
                    // These lookups are valid because a present color channel means
                    // AddColorColumns ran. WoundWidth, when it exists, keeps its default on color
                    // rows.
                    defaultVals[Columns.IndexOf(WoundCount)] = m.WoundCount.ToFormattedString();
                    defaultVals[Columns.IndexOf(TotalCount)] = m.TotalCount.ToFormattedString();
                    defaultVals[Columns.IndexOf(WoundCellsArea)] = m.WoundCellsArea_umSq.ToFormattedString();
                    defaultVals[Columns.IndexOf(TotalCellsArea)] = m.TotalCellsArea_umSq.ToFormattedString();
                    defaultVals[Columns.IndexOf(WoundCountPercentage)] = m.WoundCountPercentage.ToFormattedString();
                    defaultVals[Columns.IndexOf(WoundCellsAreaPercentage)] = m.WoundCellsAreaPercentage.ToFormattedString();
                }
                row.ItemArray = defaultVals.ToArray();
                Rows.Add(row);
            }

            // color2
            if (c2)
            {
                DataRow row = NewRow();

                // Filled the same way as the color 1 row, using the color 2 metrics and the color
                // 2 mask name.
                List<object> defaultVals = GetDefaultVals();
                var m = r.ChannelTaskResults.Color2.Metrics;
                if (defaultVals.Count == Columns.Count)
                {
                    defaultVals[Columns.IndexOf(ImageChannel)] = JobImageTypeCode.SwColor2Mask.ToJobImageType().ResolveObjectNameWithProcDef(context);
                    defaultVals[Columns.IndexOf(WoundConfluence)] = m.WoundConfluence.ToFormattedString();
                    defaultVals[Columns.IndexOf(WoundCount)] = m.WoundCount.ToFormattedString();
                    defaultVals[Columns.IndexOf(TotalCount)] = m.TotalCount.ToFormattedString();
                    defaultVals[Columns.IndexOf(WoundCellsArea)] = m.WoundCellsArea_umSq.ToFormattedString();
                    defaultVals[Columns.IndexOf(TotalCellsArea)] = m.TotalCellsArea_umSq.ToFormattedString();
                    defaultVals[Columns.IndexOf(WoundCountPercentage)] = m.WoundCountPercentage.ToFormattedString();
                    defaultVals[Columns.IndexOf(WoundCellsAreaPercentage)] = m.WoundCellsAreaPercentage.ToFormattedString();
                }
                row.ItemArray = defaultVals.ToArray();
                Rows.Add(row);
            }

            // color3
            if (c3)
            {
                DataRow row = NewRow();

                // Filled the same way as the color 1 row, using the color 3 metrics and the color
                // 3 mask name.
                List<object> defaultVals = GetDefaultVals();
                var m = r.ChannelTaskResults.Color3.Metrics;
                if (defaultVals.Count == Columns.Count)
                {
                    defaultVals[Columns.IndexOf(ImageChannel)] = JobImageTypeCode.SwColor3Mask.ToJobImageType().ResolveObjectNameWithProcDef(context);
                    defaultVals[Columns.IndexOf(WoundConfluence)] = m.WoundConfluence.ToFormattedString();
                    defaultVals[Columns.IndexOf(WoundCount)] = m.WoundCount.ToFormattedString();
                    defaultVals[Columns.IndexOf(TotalCount)] = m.TotalCount.ToFormattedString();
                    defaultVals[Columns.IndexOf(WoundCellsArea)] = m.WoundCellsArea_umSq.ToFormattedString();
                    defaultVals[Columns.IndexOf(TotalCellsArea)] = m.TotalCellsArea_umSq.ToFormattedString();
                    defaultVals[Columns.IndexOf(WoundCountPercentage)] = m.WoundCountPercentage.ToFormattedString();
                    defaultVals[Columns.IndexOf(WoundCellsAreaPercentage)] = m.WoundCellsAreaPercentage.ToFormattedString();
                }
                row.ItemArray = defaultVals.ToArray();
                Rows.Add(row);
            }
        }

        /// <summary>
        /// Adds the six color columns in display order. It runs once even when several color
        /// channels are present.
        /// </summary>
        private void AddColorColumns()
        {
            Columns.Add(WoundCount);
            Columns.Add(TotalCount);
            Columns.Add(WoundCellsArea);
            Columns.Add(TotalCellsArea);
            Columns.Add(WoundCountPercentage);
            Columns.Add(WoundCellsAreaPercentage);
        }

        /// <summary>
        /// Adds Wound Width always, and Relative Wound Density only when vesselViewMetrics is true.
        /// </summary>
        private void AddPhaseColumns()
        {
            Columns.Add(WoundWidth);
            if(vesselViewMetrics)
                Columns.Add(RelativeWoundDensity);
        }

        /// <summary>
        /// Returns a new empty list, so no column is hidden by default.
        /// </summary>
        public override List<string> GetDefaultHiddenColumnNames()
        {
            List<string> colsHidden = new List<string>();

            return colsHidden;
        }

        public override JobType JobType => JobTypeCode.ScratchWound.ToJobType();

        /// <summary>
        /// Set only in the constructor; SwTaskResult passes false for its previews.
        /// </summary>
        private bool vesselViewMetrics;

        /// <summary>
        /// The header texts double as column keys for Columns.IndexOf, so renaming one changes both
        /// the header shown and the lookup.
        /// </summary>
        private const string ImageChannel = "Image Channel";
        private const string WoundConfluence = "Wound Confluence (%)";
        private const string WoundWidth = "Wound Width (µm)";
        private const string WoundCount = "Wound Count (Per Image)";
        private const string TotalCount = "Total Count (Per Image)";
        private const string TotalCellsArea = "Total Cells Area (µm²)";
        private const string WoundCellsArea = "Wound Cells Area (µm²)";

        public const string RelativeWoundDensity = "Relative Wound Density (%)";
        private const string WoundCountPercentage = "Percentage Count within the wound (%)";
        private const string WoundCellsAreaPercentage = "Percentage Area within the wound (%)";
    }
}
