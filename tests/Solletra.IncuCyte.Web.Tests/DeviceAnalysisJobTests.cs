using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Http.Results;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs.Tasks;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Services;
using Solletra.IncuCyte.Tests;
using Solletra.IncuCyte.Web.Controllers.Api.Jobs;
using Solletra.IncuCyte.WebServices.WebApiRequests;
using Xunit;

namespace Solletra.IncuCyte.Web.Tests
{
    /// <summary>
    /// Analysis jobs on the device as the desktop launches, opens and deletes them through the
    /// site: a Basic Analyzer job of the scanned vessel with its definition.
    /// </summary>
    public class DeviceAnalysisJobTests
    {
        public DeviceAnalysisJobTests()
        {
            DeviceSite.Start();
            var templates = Path.Combine(Environment.CurrentDirectory, "C:", "ProgSolletra", "DB");
            if (!File.Exists(Path.Combine(templates, "AlysJobDB.sdf")))
                SdfTemplates.MakeAll(templates);
        }

        private static NewJob BasicAnalyzerJob(int vesselID, string name)
        {
            var scope = new JobScopeState
            {
                TimeScope = new JobTimeScopeState { ScanTimes = new List<DateTime> { new DateTime(2026, 12, 1, 10, 0, 0) } },
                SpaceScope = new List<SwellState> { new SwellState(0, 0) }
            };
            return new NewJob(JobTypeCode.BasicAnalyzer, JobTypeCode.BasicAnalyzer.ToJobType().CurrentEngineVersion, 2, name, null,
                scope, 1, vesselID, new List<VesselUnmixPairState>(), null, DateTime.Now);
        }

        private static T Data<T>(System.Web.Http.IHttpActionResult result)
        {
            var resp = ((OkNegotiatedContentResult<WebResponse<T>>)result).Content;
            Assert.Equal("Succeeded", resp.Status);
            return resp.Data;
        }

        // A launched job is listed with its one task waiting, opens with its details and
        // its first task, and once deleted is gone from the lists and the disk.
        [Fact]
        public void Launched_job_is_listed_opened_and_deleted()
        {
            int vessel = DeviceSite.ScannedVessel();
            var site = new Standard();

            var added = site.AddNewJob(BasicAnalyzerJob(vessel, "Confluence of A1"));
            Assert.True(added.Status == "Succeeded", added.ShortMessage + added.LongMessage);
            int jobID = added.Value;

            Assert.Contains(site.AllSearchJobs().Value, j => j.JobID == jobID && j.Name == "Confluence of A1");
            var status = site.GetAlysJobStatuses().Value.Single(s => s.SearchJob.JobID == jobID);
            Assert.Equal(1, status.RemainingTasks);

            var details = Data<JobDetailsState>(new JobsController().GetJobDetails(new JobIDReqParams(jobID)));
            Assert.Equal("Confluence of A1", details.Name);
            var task = Data<ImageAnalysisJobTaskSpecState>(
                new JobsController().GetTaskByTaskID(new GetTaskByTaskIDReqParams(jobID, 1)));
            Assert.Equal(0, task.RemainingJobTaskCount);
            Assert.Equal(AlysJobTaskTypeCode.ImageAnalysis, site.GetAlysJobTaskType(jobID, 1).Value);

            var jobDir = Path.Combine(Environment.CurrentDirectory, "D:", "SolletraFiles", "Jobs", jobID.ToString());
            Assert.True(Directory.Exists(jobDir));
            Assert.Equal("Succeeded", site.DeleteAlysJob(jobID, 2).Status);
            Assert.DoesNotContain(site.AllSearchJobs().Value, j => j.JobID == jobID);
            Assert.False(Directory.Exists(jobDir));
        }
    }
}
