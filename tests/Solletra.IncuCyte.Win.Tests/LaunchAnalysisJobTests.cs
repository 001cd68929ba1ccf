/*
 * Checks the order of calls made by the analysis launch service in an archive session, how it
 * handles a failed launch, and how the donor vessel wizard step filters its vessels. Recorder is
 * at the center. Its constructor registers a recorded message service and a Status implementation
 * in the default service container. Every proxy it makes appends the called method's name to Calls
 * and keeps that call's arguments in Args. Each test, or each loop pass, makes a new Recorder
 * before it acts, so the services registered then write into that Recorder's lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.XtraGrid;
using Solletra.IncuCyte.Analysis;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Models.Vessels;
using Solletra.IncuCyte.Client.Mvvm.Services.Status;
using Solletra.IncuCyte.Models.Devices.Models;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Analysis.Creation.Views;
using Solletra.IncuCyte.Models.Domain.Analysis.ArchiveDemos;
using Solletra.IncuCyte.Win.Mvvm.Services.Jobs;
using Solletra.Mvvm.Services;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// The launch-analysis wizard's last step hands its launch to the LaunchAnalysisJobService
    /// that the main form registers. In an archive the job is added, the archive's own analysis
    /// processor is started, the user is told and the job status view opens; a failed launch
    /// starts nothing and reports the failure.
    /// </summary>
    public class LaunchAnalysisJobTests
    {
        [Fact]
        public void ArchiveLaunchAddsTheJobStartsTheProcessorAndShowsStatus()
        {
            // The Recorder is created first so its message and status services are in the
            // container before the launch runs.
            var rec = new Recorder();
            var st = new ArchiveSessionType();
            var api = rec.Fake<ILaunchAnalysisJobApi>(new Dictionary<string, Func<object>>
            {
                ["SessionType"] = () => st,
                ["GetArchiveDemoAlysJobProcessor"] = () => rec.Fake<IArchiveDemoAlysJobProcessor>(),
            });

            // The launch action records "launch" so its place among the proxy calls can be
            // checked. The test instance is passed as the owner argument.
            new LaunchAnalysisJobService().Launch(() => rec.Calls.Add("launch"), api, rec.Fake<IWaitService>(), this, LaunchAlysJobFlowType.CreateNew);

            // FindAll keeps only these names, in recorded order. Other calls, such as SessionType,
            // may appear in between, but these six must occur exactly once each and in this order.
            // A recorded ShowIndicator, SessionType, launch… compares as ShowIndicator, launch….
            var order = new[] { "ShowIndicator", "launch", "StartAfterLaunch", "HideIndicator", "ArchiveDemoAnalysis_JobCreated", "ShowAnalysisJobStatus" };
            Assert.Equal(order, rec.Calls.FindAll(c => Array.IndexOf(order, c) >= 0));
            // Args holds the arguments of the last call by each name. Index 1 is the second
            // argument, which must be the same session type instance the API returned.
            Assert.Same(st, rec.Args["ArchiveDemoAnalysis_JobCreated"][1]);
        }

        [Fact]
        public void FailedLaunchStartsNoProcessorAndReportsATimeoutAsSuch()
        {
            // A timeout must reach CreateJobTimeout. Any other exception must be passed as the
            // second argument of AnalysisJobCreationFailed.
            foreach (var failure in new Exception[] { new TimeoutException(), new InvalidOperationException("db") })
            {
                // A new Recorder per pass keeps the first failure's calls out of the second pass's
                // assertions.
                var rec = new Recorder();
                var api = rec.Fake<ILaunchAnalysisJobApi>(new Dictionary<string, Func<object>>
                {
                    ["SessionType"] = () => new ArchiveSessionType(),
                    ["GetArchiveDemoAlysJobProcessor"] = () => rec.Fake<IArchiveDemoAlysJobProcessor>(),
                });

                // Unlike the first test this uses the UseExisting flow, and the launch action
                // throws the exception for this pass.
                new LaunchAnalysisJobService().Launch(() => throw failure, api, rec.Fake<IWaitService>(), this, LaunchAlysJobFlowType.UseExisting);

                Assert.DoesNotContain("StartAfterLaunch", rec.Calls);
                Assert.DoesNotContain("ShowAnalysisJobStatus", rec.Calls);
                // The indicator must be hidden even though the launch threw.
                Assert.Contains("HideIndicator", rec.Calls);
                if (failure is TimeoutException)
                    Assert.Contains("CreateJobTimeout", rec.Calls);
                else
                    Assert.Same(failure, rec.Args["AnalysisJobCreationFailed"][1]);
            }
        }

        /// <summary>
        /// The add-images step of the wizard offers the definition's donor vessels without the
        /// vessel the definition already takes its images from.
        /// </summary>
        [Fact]
        public void DonorVesselStepLeavesOutTheDefinitionsOwnVessel()
        {
            var rec = new Recorder();
            // The step gets only its API through LoadContext, so the wait service is put in the
            // container directly.
            ServiceContainer.Default.RegisterService(rec.Fake<IWaitService>());
            // Vessels 1, 2 and 3, each with an empty channel state set.
            var vessels = new[] { 1, 2, 3 }.Select(id => new SearchVessel { VesselID = id, Channels = new ImageChannelOnStateSet() }).ToList();
            var api = rec.Fake<ISelectProcDefImageStackDonorVesselApi>(new Dictionary<string, Func<object>>
            {
                ["GetAllProcDefImageStackDonorVessels"] = () => vessels,
                ["CurrentUser"] = () => new User(new UserState { ID = 3, UserName = "ann" }),
                ["GetIcModel"] = () => IcModel.All.First(),
            });

            using (var step = new SelectVesselWizardStepControl())
            {
                // 2 is the definition's own vessel, so the grid must list only 1 and 3, in their
                // original order.
                step.LoadContext(api, 2);
                // Single requires exactly one grid anywhere in the step's control tree.
                var grid = Descendants(step).OfType<GridControl>().Single();
                Assert.Equal(new[] { 1, 3 }, ((IEnumerable<GridSearchVessel>)grid.DataSource).Select(v => v.VesselID));
            }
        }

        /// <summary>
        /// Walks the tree depth first, yielding each child before its own descendants.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
        }

        /// <summary>
        /// Records every call made on the interfaces it fakes, in order, and registers the message
        /// and status services in the program's service container.
        /// </summary>
        private class Recorder
        {
            public readonly List<string> Calls = new List<string>();
            /// <summary>
            /// Keyed by method name, so a repeated call overwrites the earlier arguments.
            /// </summary>
            public readonly Dictionary<string, object[]> Args = new Dictionary<string, object[]>();

            public Recorder()
            {
                // The message service is itself a recorded proxy, so calls such as
                // CreateJobTimeout and AnalysisJobCreationFailed land in Calls and Args.
                ServiceContainer.Default.RegisterService(Fake<IAnalysisJobMessageService>());
                // Status records only ShowAnalysisJobStatus. Its other members do nothing, and it
                // reports the job status view as not open.
                ServiceContainer.Default.RegisterService(new Status(this));
            }

            /// <summary>
            /// A null answers argument becomes an empty dictionary, so every call then returns a
            /// default.
            /// </summary>
            public T Fake<T>(Dictionary<string, Func<object>> answers = null)
            {
                return (T)new Proxy(typeof(T), this, answers ?? new Dictionary<string, Func<object>>()).GetTransparentProxy();
            }

            private class Status : IStatusService
            {
                private readonly Recorder _rec;
                public Status(Recorder rec) { _rec = rec; }
                public void ShowAnalysisJobStatus(IAlysJobStatusApi api) { _rec.Calls.Add("ShowAnalysisJobStatus"); }
                public bool IsAnalysisJobStatusOpen => false;
                public void ShowArchiveJobStatus(IArchJobStatusApi api) { }
                public void ShowTemperatureMonitor(ITemperatureMonitorApi api) { }
                public void HandleSessionClosed() { }
            }

            private class Proxy : RealProxy
            {
                private readonly Recorder _rec;
                private readonly Dictionary<string, Func<object>> _answers;

                public Proxy(Type t, Recorder rec, Dictionary<string, Func<object>> answers) : base(t)
                {
                    _rec = rec;
                    _answers = answers;
                }

                public override IMessage Invoke(IMessage msg)
                {
                    var call = (IMethodCallMessage)msg;
                    var method = (System.Reflection.MethodInfo)call.MethodBase;
                    // The name and arguments are recorded before the answer runs, so a call is
                    // logged even if its answer throws.
                    _rec.Calls.Add(method.Name);
                    _rec.Args[method.Name] = call.Args;
                    // Answers here take no arguments. Value-type returns other than void get their
                    // zeroed default, and all reference types, Task included, get null.
                    object result = _answers.TryGetValue(method.Name, out var answer) ? answer()
                        : method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
                    return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
                }
            }
        }
    }
}
