/*
 * Runs the absent updates on the local device's IncuCyte DB and then its utility DB, and gathers
 * both outcomes into one LocalDeviceDbSetUpdateResult. Flags choose which steps run. Failures
 * inside an updater are recorded on that step's own result. Exceptions that escape a step are
 * traced and stored as totally unexpected exceptions, so neither step throws out of the method.
 * When the IncuCyte DB was requested, the base class's common after-step runs last.
 */
#region

using System;
using Solletra.Eventing.EventArguments;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.UtilityDBs;

#endregion

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.LocalDevices
{
    public class LocalDeviceDbSetUpdater : DbSetUpdater
    {
        public LocalDeviceDbSetUpdater(int? aJobIdStart = null)
            : base(SpecialIO.CreateForLocalDevice(), aJobIdStart)
        { }

        public LocalDeviceDbSetUpdateResult DoAllAbsentUpdates(bool updateIcdb, bool updateArchJobDb, bool updateUtilDb)
        {
            var result = new LocalDeviceDbSetUpdateResult();
            // StartAt is stamped before any step runs, so it covers the whole set.
            result.StartAt = DateTime.Now;

            LocalDeviceIncuCyteDbUpdateTaskResult taskResult = null;
            if (updateIcdb)
            {
                try
                {
                    OnProgressUpdated(new SnEventArgs<string>("Updating IncuCyteDB..."));

                    taskResult = UpdateIcDB();
                    result.UpdateIncuCyteDbResult = taskResult.IcDbResult;
                }
                catch (Exception x)
                {
                    SnTrace.WriteLine(x);
                    result.TotallyUnexpectedUpdateIncuCyteDbEx = x;
                }
            }

            // The utility step runs when the IncuCyte DB was not requested, or when its result
            // exists with no Ex. With all flags true and UpdateIcDB returning a result whose Ex is
            // set, the utility step is skipped. If the IncuCyte step threw, UpdateIncuCyteDbResult
            // stays null and the utility step is skipped too.
            if(updateUtilDb && (!updateIcdb || (result.GetUpdateIncuCyteDbResult() != null && result.GetUpdateIncuCyteDbResult().Ex == null)))
            {
                try
                {
                    OnProgressUpdated(new SnEventArgs<string>("Updating UtilityDB..."));

                    var utilityTaskResult = UpdateUtilityDB();
                    result.UpdateUtilityDBResult = utilityTaskResult.UtilityDbResult;
                }
                catch (Exception x)
                {
                    SnTrace.WriteLine(x);
                    result.TotallyUnexpectedUpdateUtilityDbEx = x;
                }
            }

            // Runs whether or not the IncuCyte update succeeded (taskResult is still null if the
            // exception came before UpdateIcDB returned, and no job IDs are passed), after the
            // utility DB so the report it logs holds that result too.
            if (updateIcdb)
            {
                DoAllAbsentUpdatesCommonAfterUpdateIcDbTask(result, taskResult?.AlysJobIDs);
            }

            return result;
        }

        public LocalDeviceDbSetUpdateResult DoAllAbsentUpdates()
        {
            // Requests every step.
            return DoAllAbsentUpdates(true, true, true);
        }

        private LocalDeviceIncuCyteDbUpdateTaskResult UpdateIcDB()
        {
            LocalDeviceIncuCyteDbUpdateTaskResult result = new LocalDeviceIncuCyteDbUpdateTaskResult();

            try
            {
                using (LocalDeviceIncuCyteDbUpdater updater = new LocalDeviceIncuCyteDbUpdater())
                {
                    DoUpdateIcDbUpdateTask(result, updater);
                }
            }
            catch (Exception x)
            {
                // Records the exception on the task's own result so UpdateIcDB returns normally.
                // The caller's catch then only sees exceptions raised outside this block.
                result.IcDbResult.SetOneNonNull(null, x);
            }

            return result;
        }

        private LocalDeviceUtilityDbUpdateTaskResult UpdateUtilityDB()
        {
            LocalDeviceUtilityDbUpdateTaskResult result = new LocalDeviceUtilityDbUpdateTaskResult();

            try
            {
                using (LocalDeviceUtilityDbUpdater updater = new LocalDeviceUtilityDbUpdater())
                {
                    DoUpdateUtilityDbUpdateTask(result, updater);
                }
            }
            catch (Exception x)
            {
                // Same pattern as UpdateIcDB: the updater's failure goes into the utility result.
                result.UtilityDbResult.SetOneNonNull(null, x);
            }

            return result;
        }
    }
}
