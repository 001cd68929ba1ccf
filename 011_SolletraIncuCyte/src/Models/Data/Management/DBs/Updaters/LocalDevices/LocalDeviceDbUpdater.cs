/*
 * Runs the local device database updates in order, IncuCyteDB first and then UtilityDB, and
 * gathers their results and exceptions into one LocalDeviceDbSetUpdateResult instead of letting
 * them escape. Each step creates and disposes its own updater inside a try/catch, so failures
 * inside a step become part of its result. Anything thrown outside that is stored as the step's
 * "totally unexpected" exception. A progress message is raised before each step.
 */
using System;
using Newtonsoft.Json.Linq;
using Solletra.Eventing.EventArguments;
using Solletra.IncuCyte.IO;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.LocalDevices
{
    public class LocalDeviceDbUpdater: Updater
    {
        /// <summary>
        /// The base updater gets the local device's IO and the optional starting job ID.
        /// </summary>
        public LocalDeviceDbUpdater(int? aJobIdStart = null) : base(SpecialIO.CreateForLocalDevice(), aJobIdStart)
        {
        }

        public LocalDeviceDbSetUpdateResult DoAllAbsentUpdates(bool updateIcdb, bool updateArchJobDb, bool updateUtilDb)
        {
            var result = new LocalDeviceDbSetUpdateResult();
            result.StartAt = DateTime.Now;

            if (updateIcdb)
            {
                LocalDeviceIncuCyteDbUpdateTaskResult icDbUpdateTaskResult = null;
                try
                {
                    this.OnProgressUpdated(new SnEventArgs<string>("Updating IncuCyteDB..."));
                    icDbUpdateTaskResult = this.UpdateIcDB();
                    result.UpdateIncuCyteDbResult = icDbUpdateTaskResult.IcDbResult;
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    result.TotallyUnexpectedUpdateIncuCyteDbEx = ex;
                }
                // The follow-up step runs whenever the IncuCyteDB task returned a result, using
                // the analysis job IDs it gathered, even when that result records an exception.
                if (icDbUpdateTaskResult != null)
                    this.DoAllAbsentUpdatesCommonAfterUpdateIcDbTask(result, icDbUpdateTaskResult.AlysJobIDs);
            }
            // UtilityDB is updated only when IncuCyteDB was not requested or its result reports no exception.
            if (updateUtilDb && (!updateIcdb || (result.GetUpdateIncuCyteDbResult() != null && result.GetUpdateIncuCyteDbResult().Ex == null)))
            {
                try
                {
                    this.OnProgressUpdated(new SnEventArgs<string>("Updating UtilityDB..."));
                    LocalDeviceUtilityDbUpdateTaskResult utilDbUpdateTaskResult = this.UpdateUtilityDB();
                    result.UpdateUtilityDBResult = utilDbUpdateTaskResult.UtilityDbResult;
                }
                catch (Exception ex)
                {
                    SnTrace.WriteLine(ex);
                    result.TotallyUnexpectedUpdateUtilityDbEx = ex;
                }
            }
            return result;
        }

        /// <summary>
        /// Convenience overload with all three flags set to true.
        /// </summary>
        public LocalDeviceDbSetUpdateResult DoAllAbsentUpdates() { return this.DoAllAbsentUpdates(true, true, true); }

        private LocalDeviceIncuCyteDbUpdateTaskResult UpdateIcDB()
        {
            var result = new LocalDeviceIncuCyteDbUpdateTaskResult();
            try
            {
                using (var icUpdater= new LocalDeviceIncuCyteDbUpdater(null))
                {
                    this.DoUpdateIcDbUpdateTask(result, icUpdater);
                }
            }
            catch (Exception ex)
            {
                // The exception is stored in the task result, so the caller sees it as an
                // IncuCyteDB result error rather than as an unexpected exception.
                result.IcDbResult.SetOneNonNull(null, ex);
            }
            return result;
        }
        private LocalDeviceUtilityDbUpdateTaskResult UpdateUtilityDB()
        {
            var result = new LocalDeviceUtilityDbUpdateTaskResult();

            try
            {
                using (var utilDbUpdater = new LocalDeviceUtilityDbUpdater())
                {
                    this.DoUpdateUtilityDbUpdateTask(result, utilDbUpdater);
                }
            }
            catch (Exception ex)
            {
                // As with IncuCyteDB, a failure inside the UtilityDB task ends up in its result
                // instead of propagating.
                result.UtilityDbResult.SetOneNonNull(null, ex);
            }
            return result;
        }
    }
}
