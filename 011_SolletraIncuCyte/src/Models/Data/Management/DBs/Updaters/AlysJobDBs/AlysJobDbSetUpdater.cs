using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.Eventing.EventArguments;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Repositories.Locals;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobDBs
{
    /// <summary>
    /// Updates the database file of each analysis job in turn, returning one result per job
    /// attempted; jobs after the first failure get no result.
    /// </summary>
    public class AlysJobDbSetUpdater
    {
        public AlysJobDbSetUpdater(LocalRepositorySet aRepoSet)
        {
            var typeConverter = new IncuCyteDbTypeConverter();

            // The ID list is built once here, so jobs added or deleted after construction are not
            // seen by a later update run.
            AlysJobIDs = (aRepoSet.Jobs.TableWrap.GetAllJobsNotDeleted()).Select(j => j.AlysJobID).ToArray();

            FormJobDbPath = aRepoSet.SpecialIO.FormAlysJobDbPath;
        }


        /// <summary>
        /// Takes the job IDs and the ID-to-path mapping directly instead of reading them from a
        /// repository set.
        /// </summary>
        public AlysJobDbSetUpdater(IEnumerable<int> aAlysJobIDs, Func<int, string> aFormJobDbPath)
        {
            AlysJobIDs = aAlysJobIDs;
            FormJobDbPath = aFormJobDbPath;
        }

        public event EventHandler<SnEventArgs<string>> ProgressUpdated;
        protected virtual void OnProgressUpdated(SnEventArgs<string> args)
        {
            // Copying the handler first means a subscriber removed on another thread between the
            // null check and the call cannot cause a null dereference.
            EventHandler<SnEventArgs<string>> updated = ProgressUpdated;
            if (updated != null)
                updated(this, args);
        }
        void OnProgressUpdated(string format, params object[] args)
        {
            var    sne = new SnEventArgs<string>(format.FormatSafe(args));

            OnProgressUpdated(sne);
        }


        /// <summary>
        /// A missing file is recorded as skipped and the loop moves on; any exception is recorded
        /// as failed and ends the loop, so the list may be shorter than the ID list.
        /// </summary>
        public List<AlysJobDbUpdateResult>    DoAllAbsentUpdates()
        {
            var                                    updateResultSet = new List<AlysJobDbUpdateResult>();

            foreach(var alysJobID in AlysJobIDs)
            {
                var                                updateInfo = new UpdateFileName(FormJobDbPath(alysJobID));
                using(var                          updater = new AlysJobDbUpdater(updateInfo))
                {
                    var                            thisResult = new AlysJobDbUpdateResult(alysJobID, updater.FileName);

                    var                            sourceFileName = updater.FileName.SourceFileName;
                    if(!sourceFileName.Exists)
                    {
                        var        fnfe = new System.IO.FileNotFoundException($"AlysJobDB.sdf is missing for ID {alysJobID}; skipping update for this job");

                        SnTrace.WriteLine(fnfe);

                        // The result is added before its status is set; it is the same object, so
                        // the list still sees the skipped status.
                        updateResultSet.Add(thisResult);

                        thisResult.SetSkippedBecauseFileMissing();

                        continue;
                    }


                    try
                    {
                        OnProgressUpdated("Updating Analysis Job ID {0}...", alysJobID);

                        var    updateNoFail = new AlysJobDbUpdateNoFail(updater.DoAllAbsentUpdates(), alysJobID);

                        thisResult.SetSuccess(updateNoFail);

                        updateResultSet.Add(thisResult);
                    }
                    catch(Exception ex)
                    {
                        // The exception is traced and kept in the result rather than rethrown, so
                        // callers learn of failures only through the returned list.
                        SnTrace.WriteLine(ex);

                        updateResultSet.Add(thisResult);

                        thisResult.SetFailed(ex);

                        // Stopping here leaves the remaining jobs untouched rather than reported
                        // as skipped.
                        break;
                    }
                }
            }

            return updateResultSet;
        }


        IEnumerable<int>            AlysJobIDs;
        Func<int, string>           FormJobDbPath;

    }
}
