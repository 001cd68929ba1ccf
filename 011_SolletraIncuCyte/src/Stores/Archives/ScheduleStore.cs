/*
 * Handles scan schedules for the archive store set. The upcoming workload comes from the device
 * status store, not the repository. Repeating and on-demand schedules are turned into apply states
 * and applied on the thread pool, committing only when the result says the schedule was applied.
 * Setting the active objective commits and then tells the shared cache that scheduled optics
 * changed. NextScan is only held in memory on this instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using System.Threading.Tasks;
using Solletra.Diagnostics;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Repositories.Locals;

namespace Solletra.IncuCyte.Stores.Archives
{
   public class ScheduleStore : ArchiveStoreBase, IScheduleStore
   {
      public ScheduleStore(ArchiveStoreSet aSet)
         : base(aSet) { }

      public async Task<UpcomingScanWorkload> GetScheduleSet()
      {
         // The workload is part of the device status update, so this awaits that store rather than
         // querying schedules.
         var status = await this.StoreSet.DeviceStatuses().GetDeviceStatusUpdate();
         return status.Workload;
      }

      public async Task<IApplyScheduleResult> Apply(RepeatingSchedule sched, User applier, bool applyEvenOutdated, 
                                                    int? editingVesselId = null)
      {
         return await Task.Run(() =>
         {
            // The apply state carries the applier's id and, when given, the id of the vessel being
            // edited.
            var applyState = sched.ToApplyState(applier.ID, editingVesselId);
            using (var rSet = this.CreateRepoSet())
            {
               var result = rSet.Schedules.Apply(applyState, applyEvenOutdated);
               // When the result says the schedule was not applied, the repository set is disposed
               // without a commit.
               if(result.ResultType.ScheduleApplied())
                  rSet.Commit();
               return result;
            }
         });
      }

      public async Task<IApplyScheduleResult> Apply(OnDemandSchedule sched, bool saveIsStartScanNotUpdateCurrent, User applier, bool applyEvenOutdated)
      {
         return await Task.Run(() =>
         {
            var applyState = sched.ToApplyState(saveIsStartScanNotUpdateCurrent, applier.ID);

            using (var rSet = this.CreateRepoSet())
            {
               var result = rSet.Schedules.Apply(applyState, applyEvenOutdated);
               if(result.ResultType.ScheduleApplied())
                  rSet.Commit();
               return result;
            }
         });
      }
      /// <summary>
      /// Held only in this instance; SetNextScan assigns the same property.
      /// </summary>
      public ScanDateTime NextScan { get; set; }

      public void SetNextScan(ScanDateTime value)
      {
         this.NextScan = value;
      }

      public ScheduleOpticsConfig CurrentScheduleOpticsConfig()
      {
         return this.StoreSet.Cache.ScheduleOpticsConfig;
      }

      public void SetActiveObjective(Objective o)
      {
         using (var rSet = this.CreateRepoSet())
         {
            var user = this.StoreSet.Users().Current;
            rSet.Schedules.SetActiveObjective(o.ID, user.ID, true, true);
            rSet.Commit();
            // The cache is told after the commit, so the optics change is already saved when the
            // cache learns of it.
            this.StoreSet.Cache.ScheduledOpticsChanged();
         }
      }

      public IEnumerable<JobType> GetValidJobTypes(ScheduleVessel v)
      {
         return CommonMembers.GetValidJobTypes(v).ToArray();
      }

      /// <summary>
      /// Created on first use over the store set's cache and reused by this store instance
      /// afterwards.
      /// </summary>
      private CachedScheduleQuerier _CurrentsInterrogator;

      public CachedScheduleQuerier CurrentCachedScheduleQuerier
      {
         get
         {
            if(_CurrentsInterrogator == null)
            {
               _CurrentsInterrogator = new CachedScheduleQuerier(this.StoreSet.Cache);
            }
            return _CurrentsInterrogator;
         }
      }

      public Task<RestoredScheduleVessel> GetRestoredVessel(int vesselId)
      {
         return Task.Run(() =>
         {
            using (var rSet = this.CreateRepoSet())
            {
               // The repository state is converted to a RestoredScheduleVessel on the worker
               // thread before the repository set is disposed.
               return RestoredScheduleVessel.CreateFromState(rSet.Schedules.GetRestoredScheduleVessel(vesselId));
            }
         });
      }
   }
}
