/*
 * Runs an ordered list of CleanerMoverStep objects and logs the run. DoIt raises StepStarting with
 * progress counted from one before each step, runs the step, and stops at the first step whose
 * Error is set, so later steps report that they have not run. WriteLog then rebuilds the log from
 * every step's status and puts a summary of all vessel-deletion steps before the first of them. It
 * adds a header with the type name, assembly version, error flag and run times, and writes the log
 * to a file in the device's logs folder named from the start time. Subclasses supply the steps, a
 * name and whether data is deleted, which shapes the consent message.
 */
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Supporting.CleanerMovers.Steps;
using Microsoft.VisualBasic.ApplicationServices;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace Solletra.IncuCyte.Supporting.ClearMovers
{
    public abstract class CleanerMover
    {
        CleanerMoverStep[] _Steps;

        public abstract string FriendlyName { get; }

        public abstract bool DeletesData { get; }

        /// <summary>
        /// As an iterator it reads the vessels only when enumerated, and the repository set is
        /// disposed once enumeration ends or stops.
        /// </summary>
        protected static IEnumerable<DeleteVesselFromDbStep> CreateDeleteVesselsSteps()
        {
            using (DeviceRepositorySet r = new DeviceRepositorySet())
            {
                IEnumerable<Models.Domain.Vessels.SearchVessel> all = r.Vessels.GetAllSearchVessels();
                foreach (Models.Domain.Vessels.SearchVessel a in all)
                {
                    yield return new DeleteVesselFromDbStep(a.VesselID);
                }
            }
        }

        protected CleanerMover(IEnumerable<CleanerMoverStep> aSteps)
        {
            // The steps are copied into an array once, so Steps and the count in DoIt see a fixed
            // list; null gives an empty run.
            _Steps = aSteps == null ? new CleanerMoverStep[0] : aSteps.ToArray();
            _Log = new StringBuilder();
        }

        public string UserConsentMessage
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.AppendLine("Are you sure you want to run the '" + FriendlyName + "'?");
                if (this.DeletesData)
                {
                    sb.AppendLine();
                    sb.AppendLine("DATA WILL BE DELETED.");
                }
                return sb.ToString();
            }
        }

        public event Action<StepProgressInfo> StepStarting;

        protected virtual void OnStepStarting(StepProgressInfo info)
        {
            if (this.StepStarting != null)
            {
                this.StepStarting(info);
            }
        }

        public IEnumerable<CleanerMoverStep> Steps { get { return this._Steps; } }

        public string Log { get { return _Log.ToString(); } }

        DateTime StartAt;
        DateTime StopAt;
        StringBuilder _Log;

        public void DoIt()
        {
            StartAt = DateTime.Now;
            int i = 1;
            int stepCount = Steps.Count();
            foreach (CleanerMoverStep x in Steps)
            {
                StepProgressInfo p = new StepProgressInfo(x.FriendlyName, i, stepCount);
                this.OnStepStarting(p);
                x.DoIt();
                if (x.Error != null)
                {
                    // The failed step is not followed by any other, but its status still appears
                    // in the log.
                    break;
                }
                i++;
            }
            StopAt = DateTime.Now;
            // Reached even after a failure, because each step catches its own exceptions.
            WriteLog();
        }

        void WriteLog()
        {
            // The log is rebuilt on every run and replaces the builder made in the constructor.
            _Log = new StringBuilder();
            bool anyErrors = false;
            bool seenDeleteVesselFromDbStep = false;
            foreach (CleanerMoverStep x in Steps
                .ToArray())
            {
                // The summary goes before the first delete step only; the flag keeps it from
                // repeating at later ones.
                if (x is DeleteVesselFromDbStep
                    && !seenDeleteVesselFromDbStep)
                {
                    var sum = GetDeleteVesselSummary();
                    if (sum != null)
                    {
                        _Log.AppendLine(sum);
                        _Log.AppendLine();
                    }
                    seenDeleteVesselFromDbStep = true;
                }
                _Log.AppendLine(x.GetStatusDescription());
                _Log.AppendLine();
                if (x.Error != null)
                {
                    anyErrors = true;
                }
            }
            AssemblyInfo a = new AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly());
            string s2 = (anyErrors ? "with" : "without");
            // These inserts at position 0 run in reverse order, so the file starts with a dashed
            // line, the summary line, another dashed line and a blank line, followed by the step
            // statuses.
            _Log.Insert(0, Environment.NewLine);
            _Log.Insert(0, "----- ----- ----- ----- ----- - ----- ----- ----- ----- ----- - ----- ----- ----- ----- -----" + Environment.NewLine);
            _Log.Insert(0, string.Format("{0} {1} ran {2} errors. {3}->{4}={5}.{6}",
                this.GetType().Name,
                a.Version,
                s2,
                this.StartAt,
                this.StopAt,
                this.StopAt - this.StartAt,
                Environment.NewLine));
            _Log.Insert(0, "----- ----- ----- ----- ----- - ----- ----- ----- ----- ----- - ----- ----- ----- ----- -----" + Environment.NewLine);
            // discourage seeing just the date, reducing breakage when user varies local/UTC settings
            string yyyy_mm_dd_hh_mm = StartAt.ToUnambiguousYear2MonthDayHour24MinString();
            // The file name is the start-time stamp, a hyphen and the concrete type's name, plus
            // .txt.
            string pathName = Path.Combine(SpecialFolders.CreateForLocalDevice().SolletraFilesLogs,
                yyyy_mm_dd_hh_mm + "-" + this.GetType().Name + ".txt");
            try
            {
                System.IO.File.WriteAllText(pathName, _Log.ToString());
            }
            catch (Exception ex)
            {
                // The failure is traced and also appended to the in-memory Log, which callers can
                // still read.
                SnTrace.WriteLine(ex);
                // The important thing is that we've done all the cleaning needed.
                _Log.AppendLine();
                _Log.AppendLine("Failed writing log. Error: " + ex.GetFullReport());
            }
        }

        /// <summary>
        /// Counts every delete step (nv) and those with both times set (nv1), and sums the
        /// durations of the latter; with three delete steps and a run that stopped before the
        /// third, it reports 3 total and 2 attempted. It returns null when there are no delete
        /// steps.
        /// </summary>
        private string GetDeleteVesselSummary()
        {
            TimeSpan duration = TimeSpan.Zero;
            int nv = 0;
            int nv1 = 0;
            foreach (CleanerMoverStep x in Steps
                .ToArray())
            {
                DeleteVesselFromDbStep y = x as DeleteVesselFromDbStep;
                if (y == null)
                {
                    continue;
                }
                if (y.StartAt.HasValue && y.StopAt.HasValue)
                {
                    nv1++;
                    duration += (y.StopAt.Value - y.StartAt.Value);
                }
                nv++;
            }
            if (nv > 0)
            {
                return String.Format("Deleting Vessel ∑: {0} total vessel{1}, {2} delete-attempted vessel{3}: duration {4}",
                    nv,
                    nv.s(),
                    nv1,
                    nv1.s(),
                    duration);
            }
            return null;
        }
    }
}
