using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Http.Results;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Metrics;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Tests;
using Solletra.IncuCyte.Web.Controllers.Api.Jobs;
using Solletra.IncuCyte.WebServices.WebApiRequests;
using Xunit;

namespace Solletra.IncuCyte.Web.Tests
{
    /// <summary>
    /// On the device: a finished Basic Analyzer job's metrics as its time plot reads them
    /// through the site's Jobs GetMetrics route.
    /// </summary>
    public class DeviceJobMetricsTests
    {
        public DeviceJobMetricsTests()
        {
            DeviceSite.Start();
            var templates = Path.Combine(Environment.CurrentDirectory, "C:", "ProgSolletra", "DB");
            if (!File.Exists(Path.Combine(templates, "AlysJobDB.sdf")))
                SdfTemplates.MakeAll(templates);
        }

        [Fact]
        public void Job_phase_metrics_are_served_per_well_at_their_scan()
        {
            int vessel = DeviceSite.ScannedVessel();
            var scan = new DateTime(2026, 12, 1, 10, 0, 0);
            var scope = new JobScopeState
            {
                TimeScope = new JobTimeScopeState { ScanTimes = new List<DateTime> { scan } },
                SpaceScope = new List<SwellState> { new SwellState(0, 0) }
            };
            var added = new Standard().AddNewJob(new NewJob(JobTypeCode.BasicAnalyzer, JobTypeCode.BasicAnalyzer.ToJobType().CurrentEngineVersion,
                2, "Counts", null, scope, 1, vessel, new List<VesselUnmixPairState>(), null, DateTime.Now));
            Assert.True(added.Status == "Succeeded", added.ShortMessage + added.LongMessage);
            int jobID = added.Value;
            // The job's one image-analysis task (ID 1) as its processor saved it.
            SdfTemplates.Execute(Path.Combine(Environment.CurrentDirectory, "D:", "SolletraFiles", "Jobs", jobID.ToString(), "AlysJobDB.sdf"),
                "INSERT INTO BaPhaseMetrics (JobTaskID, Confluence_Percent, Count, FitScore, MeanBrightness, MeanEccentricity, MeanEntropy, ProcessedArea_umSq) VALUES (1, 12.5, 37, 1, 30, 0.1, 0, 1464320)");

            var result = (OkNegotiatedContentResult<WebResponse<List<MetricSetState>>>)new JobsController().GetMetrics(
                new GetMetricsReqParams(jobID, scan, AlysChannelTypeCode.Phase));
            Assert.Equal("Succeeded", result.Content.Status);
            var metrics = MetricSetState<IPhaseMetrics>.ToDictionary(result.Content.Data).Single();
            Assert.Equal(new Swell(0, 0), metrics.Key.Swell);
            Assert.Equal(37, metrics.Value.Count);
            Assert.Equal(12.5f, metrics.Value.Confluence_Percent);

            var later = (OkNegotiatedContentResult<WebResponse<List<MetricSetState>>>)new JobsController().GetMetrics(
                new GetMetricsReqParams(jobID, scan.AddHours(4), AlysChannelTypeCode.Phase));
            Assert.Empty(later.Content.Data);
        }
    }
}
