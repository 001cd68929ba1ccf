/*
 * Runs Organoid QC analysis on one image stack for preview and shows its brightfield metrics in a
 * grid. PreviewStack loads the brightfield single-plane and z-max images and processes them as an
 * OqcTask through the base TaskProcessor. When processing succeeds, it adds the resulting mask and
 * corrected image to a display stack, then reports a PreviewResult. OqcPreviewMetricGridDataSource
 * turns a result's brightfield metrics into at most one grid row, under columns fixed in its
 * constructor.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Metrics.Descriptions;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.Factories;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.OrganoidQC;
using System.Linq;
using System.ComponentModel;
using System.Collections.Generic;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Tasks;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Sets;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.Previews
{
    public class OqcPreviewer : JobPreviewer
    {
        public OqcPreviewer(IPreviewerServices aServices, Domain.Jobs.ITaskProcessorFactory aProcessorFactory, Domain.Jobs.IJobImageFactory aImageFactory, IScanVesselImageServices scanVesselImageServices)
            : base(aProcessorFactory, aServices, aImageFactory)
        {
            ScanVesselImageServices = scanVesselImageServices;
        }

        public override JobType JobType => JobTypeCode.OrganoidQC.ToJobType();

        public IScanVesselImageServices ScanVesselImageServices { get; }

        /// <summary>
        /// Casts the base configuration, so the config given to this previewer must be an
        /// OqcTaskProcessorConfig; its ProcDef.Cube goes into each image and result built below.
        /// </summary>
        public OqcTaskProcessorConfig Config => (OqcTaskProcessorConfig)base.Config;

        protected override void PreviewStack(Domain.Jobs.ProcDefs.ImageStacks.ProcDefImageStack stack)
        {
            ScanOpticsConfig optics = ScanVesselImageServices.GetScanOpticsConfig(stack.Identifier.VesselID);

            // Display stack for the result, sized from the stack set and carrying the vessel's
            // optics; the mask and corrected image are added to it only on success.
            var isnp = new Domain.Images.ImageStack(stack, this.ImageStackSet.ImageSize, optics);

            var acqType = stack.StackVessel.AcquisitionType.TypeCode;

            this.OnProcessingProgressChanged("Loading next task.");

            BrightFieldSinglePlaneImage bfImageSinglePlane = null;
            BrightFieldZMaxImage bfZMaxImage = null;

            this.OnProcessingProgressChanged("Loading Phase + Brightfield Image");
            // Both images are loaded before the task is built, so the task receives loaded images;
            // their payloads are cleared near the end, after the result has been added.
            bfImageSinglePlane = stack.Images.BrightFieldSinglePlaneImage();
            bfImageSinglePlane.LoadImage();

            var zMaxImage = stack.Images.BrightFieldZMaxImage();
            zMaxImage.LoadImage();
            bfZMaxImage = zMaxImage; 

            // Previews pass false for rejecting injected images, whereas job tasks take the flag
            // from their spec.
            var task = new OqcTask(stack.Identifier,
                bfImageSinglePlane,
                bfZMaxImage,
                false);

            this.OnProcessingProgressChanged("Processing Images");
            // A cancellation before or after processing returns at once: no result is added and
            // OnPreviewTaskCompleted is not raised.
            if (this.Cancelled)
                return;

            this.TaskProcessor.Process(task, null, this.ScanVesselImageServices.GetScanOpticsConfig(task.Identifier.VesselID));

            if (this.Cancelled)
                return;

            var result = task.Result.Status;
            var res = task.Result;

            PreviewResult pr;

            // On failure the display stack holds only what it was built with, but a PreviewResult
            // carrying the task's result is still built and reported.
            if (result.Succeeded)
                {
                var bfMask = new OqcBrightFieldMask(
                    bfImageSinglePlane.Info,
                    task.Result.Status,
                    task.Result.ChannelTaskResults.BrightField,
                    this.Config.ProcDef.Cube,
                    new OqcBrightFieldMaskType());

                isnp.Images.Add(bfMask); 

                var image = new CorrectedBrightFieldImage(task.Result, task.Result.Status, bfImageSinglePlane.Info,new CorrectedBrightFieldImageType(), this.Config.ProcDef.Cube);
                isnp.Images.Add(image);
                }

            pr = new PreviewResult(
                    isnp,
                    stack.StackVessel.AcquisitionType,
                    task.Result,
                    this.Config.ProcDef.Cube);

            this.OnProcessingProgressChanged("Processing completed.");
            this.Add(pr);

            bfImageSinglePlane.ClearPayload();
            bfZMaxImage.ClearPayload();

            this.OnPreviewTaskCompleted(pr);
            }
        }

    [DesignerCategory("Code")]
    public class OqcPreviewMetricGridDataSource : AnalysisPreviewMetricGridDataSource
        {
        public override JobType JobType => JobTypeCode.OrganoidQC.ToJobType();

        // ReSharper disable once StyleCop.SA1201
        private const string ImageChannel = "Image Channel";
        /// <summary>
        /// Builds the columns, then at most one row from the brightfield metrics only; the metric
        /// titles follow the result's per-well terminology flag.
        /// </summary>
        public OqcPreviewMetricGridDataSource(OqcAlysChannelTaskResultSet channelTaskResults, PreviewResult result,
            IProcDefObjectNameContext context)
            {
            this.MetricDesc = new Spheroid.Metrics.Descriptions.SphMetricDescriptionSet(result.UsePerWellTerminology);
            this.AddColumns(this.MetricDesc);

            this.AddBfRow(channelTaskResults.BrightField.Metrics, this.MetricDesc, context, JobImageTypeCode.OqcBrightFieldMask);
            }

        protected Spheroid.Metrics.Descriptions.SphMetricDescriptionSet MetricDesc { get; }

        /// <summary>
        /// The order of these calls sets the display order: Image Channel, count, mean area, mean
        /// eccentricity, intensity, count per mm² and total area.
        /// </summary>
        private void AddColumns(SphMetricDescriptionSet metricDesc)
            {
            this.Columns.Add(ImageChannel);
            this.Columns.Add(metricDesc.CountPrimary);
            this.Columns.Add(metricDesc.AvgArea);
            this.Columns.Add(metricDesc.AvgEccentricity);

            this.Columns.Add(metricDesc.Intensity);
            this.Columns.Add(metricDesc.Count_mmSq);
            this.Columns.Add(metricDesc.TotalAreaPrimary);
            }

        private void AddBfRow(Spheroid.SegmentBrightField.ISphBfMetrics m, SphMetricDescriptionSet metricDesc, IProcDefObjectNameContext context, JobImageTypeCode maskType)
            {
            // Without brightfield metrics the grid has its columns but no rows.
            if (m == null)
                {
                return;
                }

            var dataRow = this.NewRow();
            var vals = this.GetDefaultVals();
            // Each value is placed by looking up its column's index, so values are written only
            // when the default list has one slot per column; otherwise no row is added.
            if (vals.Count == this.Columns.Count)
                {
                var subtypeCode = maskType.ToJobImageType();

                // The channel cell shows the mask type's object name, resolved through the proc
                // def context.
                var n = subtypeCode.ResolveObjectNameWithProcDef(context);

                vals[this.Columns.IndexOf(ImageChannel)] = n;
                vals[this.Columns.IndexOf(metricDesc.CountPrimary)] = m.Count.ToFormattedString();
                vals[this.Columns.IndexOf(metricDesc.AvgArea)] = m.MeanArea.ToFormattedString();
                vals[this.Columns.IndexOf(metricDesc.AvgEccentricity)] = m.MeanEccentricity.ToFormattedString();
                // Count per mm² divides the object count by the processed area after ToArea_mmSq.
                // For example, 50 objects over an area that converts to 2 mm² gives 25.
                var cnt_mmSq = new ImageAreaMicronsSq(m.ProcessedArea_umSq).ToArea_mmSq();

                vals[this.Columns.IndexOf(metricDesc.Count_mmSq)] = (m.Count / cnt_mmSq.Value).ToFormattedString();
                vals[this.Columns.IndexOf(metricDesc.TotalAreaPrimary)] = m.TotalArea_umSq.ToFormattedString();

                vals[this.Columns.IndexOf(metricDesc.Intensity)] = m.BrightfieldIntensity.ToFormattedString();

                dataRow.ItemArray = vals.ToArray();
                this.Rows.Add(dataRow);
                }
            }

        public override List<string> GetDefaultHiddenColumnNames()
            {
            // Count per mm² and total area start hidden; the other five columns show by default.
            return new List<string> { MetricDesc.Count_mmSq, MetricDesc.TotalAreaPrimary  };
            }
        }
    }
