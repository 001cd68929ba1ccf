/*
 * Deletes a list of vessels one at a time in its ThreadProc override by calling a caller-supplied
 * delete action with the deleting user, and reports progress messages as it goes. Each vessel ends
 * in exactly one of three result lists: deleted, still deleting after a web timeout, or failed
 * with its exception. When the loop ends, the process is reported as finished, or as aborted if
 * KeepGoing turned false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra;
using Solletra.FlowControl.Progresses;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Activities.Vessels.Deletes;


namespace Solletra.IncuCyte.Win.MainViews.Admin
{
    // ReSharper disable InconsistentNaming
    public class VesselSetDeleter : IncrementalProcess, IVesselSetDeleterResults
    {
        private List<SearchVessel> _Vessels;
        private User DeletingUser;
        private Action<SearchVessel, User> DeleteVessel;

        /// <summary>
        /// Result lists exposed through the read-only properties below; they only grow while
        /// ThreadProc runs.
        /// </summary>
        private List<SearchVessel> _DeletedVessels;
        private List<SearchVessel> _LongDeleteVessels;
        private List<Tuple<SearchVessel, Exception>> _DeleteFailuredVessels;

        public VesselSetDeleter(List<SearchVessel> aVessels, User aDeletingUser,
            Action<SearchVessel, User> aDeleteVessel)
        {
            // Only the vessel list and delete action are checked here; a null deleting user is
            // passed straight to the action.
            SnAssert.NotNull(new object[] {aVessels, aDeleteVessel});
            _Vessels = aVessels;
            DeletingUser = aDeletingUser;
            DeleteVessel = aDeleteVessel;

            // Created empty here so the result properties are never null, even before or without a
            // run.
            _DeletedVessels = new List<SearchVessel>();
            _DeleteFailuredVessels = new List<Tuple<SearchVessel, Exception>>();
            _LongDeleteVessels = new List<SearchVessel>();
        }

        public IEnumerable<SearchVessel> Vessels
        {
            get { return _Vessels; }
        }

        public IEnumerable<SearchVessel> DeletedVessels
        {
            get { return _DeletedVessels; }
        }

        public IEnumerable<SearchVessel> LongDeleteVessels
        {
            get { return _LongDeleteVessels; }
        }

        public IEnumerable<Tuple<SearchVessel, Exception>> DeleteFailedVessels
        {
            get { return _DeleteFailuredVessels; }
        }

        protected override void ThreadProc()
        {
            OnProcessUpdate(0f, "Initializing...");
            int nVessel = 0;
            // One-based counter for the messages, kept apart from the zero-based counter used for
            // the percentage.
            int nVesselProgress = 1;
            IEnumerator<SearchVessel> e = Vessels.GetEnumerator();
            // KeepGoing is checked once per vessel, so a cancel takes effect only after the
            // current delete call returns.
            while (KeepGoing && e.MoveNext())
            {
                SearchVessel vessel = e.Current;
                // Uses the count of vessels already handled, so the percentage stays below 100
                // inside the loop: with 4 vessels, the third gives 2/4*100 = 50. An empty list
                // never enters the loop, so there is no division by zero.
                float percentage = ((float) nVessel/((float) Vessels.Count()))*100f;

                OnProcessUpdate(percentage, "Deleting vessel {0} of {1} ...".FormatSafe(nVesselProgress, Vessels.Count()));
                try
                {
                    DateTime start = DateTime.Now;
                    DeleteVessel(vessel, DeletingUser);
                    var duration = DateTime.Now - start;
                    SnTrace.WriteLine("Delete Vessel: ID={0} Duration={1}.", vessel.VesselID, duration);
                    _DeletedVessels.Add(vessel);
                    OnProcessUpdate(percentage, "Deleted vessel {0} of {1}.".FormatSafe(nVesselProgress, Vessels.Count()));
                }
                catch (Exception exception)
                {
                    SnTrace.WriteLine(exception);
                    // A web timeout is not counted as a failure; the delete is assumed to finish
                    // on its own.
                    if (exception.IsWebExceptionTimeout())
                    {
                        _LongDeleteVessels.Add(vessel);
                        OnProcessUpdate(percentage, "Finishing vessel delete {0} of {1} unattended.".FormatSafe(nVesselProgress, Vessels.Count()));
                    }
                    else
                    {
                        _DeleteFailuredVessels.Add(new Tuple<SearchVessel, Exception>(vessel, exception));
                        OnProcessUpdate(percentage, "Failed deleting vessel {0} of {1}.".FormatSafe(nVesselProgress, Vessels.Count()));
                    }
                }
                finally
                {
                    // In finally, so both counters advance whether the delete succeeded or threw.
                    nVessel++;
                    nVesselProgress++;
                }
            }
            // After a cancel, the result lists hold only the vessels processed before the loop
            // stopped.
            if (KeepGoing)
            {
                if (_DeleteFailuredVessels.Any())
                {
                    OnProcessUpdate(100f, "Finished with Errors.");
                }
                else
                {
                    OnProcessUpdate(100f, "Finished.");
                }
                OnProcessFinished();
            }
            else
            {
                OnProcessUpdate(100f, "Canceled.");
                OnProcessAborted(AbortInitiator, AbortReason);
            }
        }

        public override bool CanAbort { get { return true; } }
        public override bool CanCancel { get { return true; } }
    }
}
