/*
 * Turns chemotaxis analysis metrics into a grid of rows, one row per image that produced metrics,
 * for the job type's images in a stack. The constructor adds the four visible columns first. It
 * then walks the filtered images in a fixed order: phase, then color 1, 2 and 3. For each image it
 * looks up that image's metrics and passes them to an AddPhase or AddColor overload. Each overload
 * resolves a top or bottom mask object name through the proc-def context. It then fills a row from
 * the base class's default values, keyed by column name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Metrics;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.Interfaces;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Previews {
    /// <summary>
    /// Marks the class for Visual Studio so the file opens in the code view rather than the
    /// component designer.
    /// </summary>
    [DesignerCategory("Code")]
    public class ChemoPreviewMetricGridDataSource : AnalysisPreviewMetricGridDataSource {
        /// <summary>
        /// Header texts double as the keys passed to Columns.IndexOf when rows are filled, so a
        /// header and its lookup must stay the same string.
        /// </summary>
        private const string ImageChannel = "Image Channel";
        private const string TotalArea = "Total Area (µm²/Well)";
        private const string Count = "Count (Per Well)";
        private const string AvgArea = "Avg Area (µm²)";
        private const string CountNormalizedToInitialTopValue = "Count Normalized to Initial Top Value";
        private const string TotalAreaNormalizedToInitialTopValue = "Total Area Normalized to Initial Top Value";
        /// <summary>
        /// Set only after the metrics null check, so it stays null when the constructor returns
        /// early.
        /// </summary>
        private ChemoJobType _JobType;

        public ChemoPreviewMetricGridDataSource(ChemoMetrics allChemoMetrics, ImageStack stack, ChemoJobType jobTypeNeverNull, IProcDefObjectNameContext context) {
            // With no metrics the grid is left with no columns and no rows, and JobType returns
            // null.
            if (allChemoMetrics == null) return;
            SnAssert.NotNull(jobTypeNeverNull);
            _JobType = jobTypeNeverNull;

            AddColumns();

            // Only images whose type implements IChemoProducesMetricsImageType are kept, which
            // makes the casts in the loops below succeed.
            var myImages = _JobType.GetMyImages(stack.Images).Where(i => i.ImageType is IChemoProducesMetricsImageType);
            // Row order follows loop order: all phase rows come first, then the color 1, color 2
            // and color 3 rows.
            foreach (var phase in myImages.AllPhases()) {
                // Images with no metrics are skipped; a metrics object that does not implement the
                // cast interface throws InvalidCastException.
                var m = ((IChemoProducesMetricsImageType)phase.ImageType).GetMyMetrics(allChemoMetrics);
                if (m != null) AddPhase(phase, (IPhaseMetrics)m, context);
            }

            foreach (var c1 in myImages.AllC1s()) {
                var m = ((IChemoProducesMetricsImageType)c1.ImageType).GetMyMetrics(allChemoMetrics);
                // The AddColor overload is picked from the static element type, which selects the
                // color 1 top or bottom mask name.
                if (m != null) AddColor(c1, (IBasicColorMetrics)m, context);
            }

            foreach (var c2 in myImages.AllC2s()) {
                var m = ((IChemoProducesMetricsImageType)c2.ImageType).GetMyMetrics(allChemoMetrics);
                if (m != null) AddColor(c2, (IBasicColorMetrics)m, context);
            }

            foreach (var c3 in myImages.AllC3s()) {
                var m = ((IChemoProducesMetricsImageType)c3.ImageType).GetMyMetrics(allChemoMetrics);
                if (m != null) AddColor(c3, (IBasicColorMetrics)m, context);
            }
        }



        /// <summary>
        /// Must run before any row is built, because AddPhase and AddColor compare the default
        /// value count against Columns.Count.
        /// </summary>
        void AddColumns() {
            Columns.Add(ImageChannel);
            Columns.Add(TotalArea);
            Columns.Add(Count);
            Columns.Add(AvgArea);
        }

        void AddPhase(IPhaseContrastImage i, IPhaseMetrics m, IProcDefObjectNameContext context) {
            // Top images take the phase top mask's object name and all others take the bottom
            // mask's name; that name becomes the Image Channel cell.
            var objectName = i.ImageType.IsTop
                                 ? JobImageTypeCode.ChemoPhaseTopMask.ToJobImageType().ResolveObjectNameWithProcDef(context)
                                 : JobImageTypeCode.ChemoPhaseBottomMask.ToJobImageType().
                                     ResolveObjectNameWithProcDef(context);
            AddPhase(i, m, objectName);
        }

        void AddPhase(IPhaseContrastImage i, IPhaseMetrics m, string objectName) {
            if (m == null) return;
            var r = NewRow();
            var defaultValList = GetDefaultVals();
            // If the base default values do not match the column count, the row is silently
            // dropped rather than filled partly.
            if (defaultValList.Count == Columns.Count) {
                defaultValList[Columns.IndexOf(ImageChannel)] = objectName;
                // Total area is derived as count times mean area. For example, 40 objects with a
                // mean area of 25.5 µm² give 1020.
                defaultValList[Columns.IndexOf(TotalArea)] =
                    (m.Count * m.MeanArea).ToFormattedString();
                defaultValList[Columns.IndexOf(Count)] = m.Count.ToFormattedString();
                defaultValList[Columns.IndexOf(AvgArea)] = m.MeanArea.ToFormattedString();
                r.ItemArray = defaultValList.ToArray();
                Rows.Add(r);
            }
        }

        void AddColor(IColor1Image i, IBasicColorMetrics m, IProcDefObjectNameContext context) {
            var objectName = i.ImageType.IsTop
                                 ? JobImageTypeCode.ChemoColor1TopMask.ToJobImageType().ResolveObjectNameWithProcDef(context)
                                 : JobImageTypeCode.ChemoColor1BottomMask.ToJobImageType().
                                     ResolveObjectNameWithProcDef(context);
            AddColor(i, m, objectName);
        }

        void AddColor(IColor2Image i, IBasicColorMetrics m, IProcDefObjectNameContext context) {
            var objectName = i.ImageType.IsTop
                                 ? JobImageTypeCode.ChemoColor2TopMask.ToJobImageType().ResolveObjectNameWithProcDef(context)
                                 : JobImageTypeCode.ChemoColor2BottomMask.ToJobImageType().
                                     ResolveObjectNameWithProcDef(context);
            AddColor(i, m, objectName);
        }

        void AddColor(IColor3Image i, IBasicColorMetrics m, IProcDefObjectNameContext context) {
            var objectName = i.ImageType.IsTop
                                 ? JobImageTypeCode.ChemoColor3TopMask.ToJobImageType().ResolveObjectNameWithProcDef(context)
                                 : JobImageTypeCode.ChemoColor3BottomMask.ToJobImageType().
                                     ResolveObjectNameWithProcDef(context);
            AddColor(i, m, objectName);
        }

        /// <summary>
        /// Shared by all three color overloads once the mask name is known; it fills the cells the
        /// same way AddPhase does.
        /// </summary>
        void AddColor(IColorImage i, IBasicColorMetrics m, string objectName) {
            if (m == null) return;
            var r = NewRow();
            var defaultValList = GetDefaultVals();
            if (defaultValList.Count == Columns.Count) {
                defaultValList[Columns.IndexOf(ImageChannel)] = objectName;
                defaultValList[Columns.IndexOf(TotalArea)] =
                    (m.Count * m.MeanArea).ToFormattedString();
                defaultValList[Columns.IndexOf(Count)] = m.Count.ToFormattedString();
                defaultValList[Columns.IndexOf(AvgArea)] = m.MeanArea.ToFormattedString();
                r.ItemArray = defaultValList.ToArray();
                Rows.Add(r);
            }
        }

        public override Solletra.IncuCyte.Models.Domain.Jobs.JobType JobType{
            get { return _JobType; }
        }

        /// <summary>
        /// No column is reported as hidden by default.
        /// </summary>
        public override List<string> GetDefaultHiddenColumnNames() {
            return new List<string>();
        }
    }
}
