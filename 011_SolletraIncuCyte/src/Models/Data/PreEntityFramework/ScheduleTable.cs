/*
 * Validates an edited schedule and, if it passes, records it as the newest schedule of its type
 * along with its vessels, layouts and scan times. Apply first checks four things against the
 * latest stored schedule of the same type and the current optics configuration: the edited
 * vessel's schedule duration, staleness, tray consistency and the optics ID. Each failed check
 * returns an error result instead of throwing. On-demand schedules then have their vessels matched
 * to stored vessels. After that the vessels are saved, and a new Schedule entity is queued for
 * insert. Known schedule exceptions raised along the way become result codes on the same
 * ApplyScheduleResult object.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.PreEntityFramework;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration;
using Solletra.IncuCyte.Repositories.Locals;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Text;
using Schedule = Solletra.IncuCyte.Models.Data.EntityFramework.Schedule;
using ScheduleGroup = Solletra.IncuCyte.Models.Data.EntityFramework.ScheduleGroup;
using ScheduleOpticsConfig = Solletra.IncuCyte.Models.Data.EntityFramework.ScheduleOpticsConfig;

namespace Solletra.IncuCyte.Models.Data.PreEntityFramework
{
    /// <summary>
    /// Reads and writes schedules through the shared PreEntityFrameworkDataContext, which is passed
    /// to the base class and used for layouts, vessels, repositories and post-commit tasks.
    /// </summary>
    public class ScheduleTable : PreEntityFrameworkTable
    {
        public ScheduleTable(PreEntityFrameworkDataContext aContext) : base(aContext)
        { }

        /// <summary>
        /// applyEvenOutdated skips only the staleness check. editVesselId is passed on to
        /// SaveVessels. raiseScheduleChangeSignal controls whether a SchedulesChanged task is
        /// queued. Errors caught here come back in the result, but a ScheduleDurationException and
        /// any exception type not listed in the catches reach the caller.
        /// </summary>
        public ApplyScheduleResult Apply(ScheduleApplyState schedule, bool applyEvenOutdated, int? editVesselId = null, bool raiseScheduleChangeSignal = true)
        {
            // The same type ID is used to find the current schedule and is stamped on the new one,
            // so each schedule type keeps its own history.
            byte scheduleTypeId = Converter.Convert(schedule.ScheduleType);

            // Get current schedule
            //
            Schedule current = MainEntityDB.Schedules.Where(s => s.ScheduleTypeID == scheduleTypeId).OrderByDescending(s => s.ScheduleID).First();

            //Get current optics configuration.
            //
            ScheduleOpticsConfig opticsConfig = Context.DbContext.MainDbContext.TableWraps.ScheduleOpticsConfigs.GetDetectedOrExpected();

            // Verify we have no pending Edits that
            // would be lost by applying this Schedule
            //
            var repeatingSchedule = schedule as RepeatingScheduleApplyState;
            if (repeatingSchedule != null && repeatingSchedule.EditingVesselId.HasValue)
            {
                var edittedVessel = Context.DbContext.MainDbContext.TableWraps.Vessels.GetVessel(repeatingSchedule.EditingVesselId.Value);
                // A vessel whose schedule duration has expired cannot be edited, and this is
                // checked before staleness.
                if (edittedVessel.IsScheduleDurationExpired)
                {
                    return new ApplyScheduleResult
                    {
                        ResultType = ApplyScheduleResultTypeCode.UpdateImmutablesOnVesselError,
                    };
                }

            }

            // PreEditID is the schedule the edit started from. For example, if the edit began from
            // schedule 41 and another user has since applied 42, the result reports 42's user and
            // creation time.
            if (!applyEvenOutdated && schedule.PreEditID != current.ScheduleID)
            {
                return new ApplyScheduleResult
                {
                    ResultType = ApplyScheduleResultTypeCode.StaleScheduleError,
                    StaleScheduleApplyingUserName = current.User.UserName,
                    StaleScheduleAppliedAt = Converter.Ensure(current.CreatedAt),
                };
            }

            // Verify layouts are consistent w/ respect to trays
            //
            List<ApplyScheduleGroupState> scheduleGroups = schedule.GetScheduleGroups();
            // Compares every pair of groups (i < j). At each tray index k, both layouts must hold
            // the same tray ID, and no cutout position may carry a vessel in both groups. For
            // example, if groups 0 and 1 both place a vessel in tray 0, cutout 3, the result is
            // InvalidLayoutError.
            for (int i = 0; i < scheduleGroups.Count; i++)
            {
                var sg1 = scheduleGroups[i];
                for (int j = i + 1; j < scheduleGroups.Count; j++)
                {
                    var sg2 = scheduleGroups[j];
                    for (int k = 0; k < sg1.Layout.Trays.Count; k++)
                    {
                        var tray1 = sg1.Layout.Trays[k];
                        var tray2 = sg2.Layout.Trays[k];
                        if (tray1.ID != tray2.ID)
                        {
                            return new ApplyScheduleResult
                            {
                                ResultType = ApplyScheduleResultTypeCode.InvalidLayoutError,
                            };
                        }
                        for (int l = 0; l < tray1.Cutouts.Count; l++)
                        {
                            var cutout1 = tray1.Cutouts[l];
                            var cutout2 = tray2.Cutouts[l];

                            if (cutout1.Vessel != null && cutout2.Vessel != null)
                            {
                                return new ApplyScheduleResult
                                {
                                    ResultType = ApplyScheduleResultTypeCode.InvalidLayoutError,
                                };
                            }
                        }
                    }
                }
            }

            // Verify layouts have same optics config
            //
            if(opticsConfig.ScheduleOpticsConfigID != schedule.OpticsConfigID)
            {
                // The schedule must have been built against the optics configuration that is
                // detected or expected now.
                return new ApplyScheduleResult
                {
                    ResultType = ApplyScheduleResultTypeCode.InvalidOpticsConfigError,
                };
            }

            // Do stuff
            //
            var result = new ApplyScheduleResult
            {
                ResultType = ApplyScheduleResultTypeCode.Ok,
            };
            // Only the four schedule exception types caught below become result codes, and
            // anything else propagates.
            try
            {
                bool containsInvalidScheduleDuration = false;
                // Must run before SaveVessels because it rewrites vessel and documentation IDs,
                // setting stored IDs for existing vessels and 0 for new ones. It can also throw
                // immutables or optics mismatches.
                ConformToScanOnDemand(schedule);

                foreach (var vessel in schedule.GetVessels())
                {
                    // An undefined duration mode only sets a flag here. The throw is delayed to
                    // the end of the try, after the insert and the change signal have been queued.
                    if (!Enum.IsDefined(typeof(ScheduleDurationModeCode), vessel.ScheduleDurationModeCode))
                    {
                        containsInvalidScheduleDuration = true;
                    }
                }

                // Every layout is prepared before any vessel is saved.
                scheduleGroups.ForEach(g => g.Layout.UpdateBeforeSave());

                // The returned dictionary maps vessel item names to per-job issues. Any entry
                // turns an Ok result into ApplyScheduleJobIllegalError further down, but the
                // schedule is still queued.
                Dictionary<string, ApplyScheduleJobResult> applyScheduleJobResults =
                      Context.Layouts.SaveVessels(
                          scheduleGroups,
                          schedule.ApplyingUserID,
                          current,
                          editVesselId
                      );

                // CreatedAt uses local time.
                var entitySchedule = new Schedule
                {
                    CreatedAt = DateTime.Now,
                    ScheduleOpticsConfigID = schedule.OpticsConfigID,
                    ScheduleTypeID = scheduleTypeId,
                    UserID = schedule.ApplyingUserID,
                };

                foreach (var scheduleGroup in scheduleGroups)
                {
                    var entityScheduleGroup = new ScheduleGroup();
                    // Each group gets its own newly inserted layout record.
                    entityScheduleGroup.Layout = Context.Layouts.CreateInsertLayout(scheduleGroup.Layout, schedule.ApplyingUserID);

                    scheduleGroup.GetScanTimes().ForEach(t => entityScheduleGroup.ScheduleGroupScanTimes.Add(new ScheduleGroupScanTime { ScanDateTime = t }));

                    entitySchedule.ScheduleGroups.Add(entityScheduleGroup);
                }

                // InsertOnSubmit only queues the row, so nothing is written until the data context
                // submits its changes.
                this.MainEntityDB.Schedules.InsertOnSubmit(entitySchedule);

                if (applyScheduleJobResults.Any())
                {
                    HandleApplyScheduleJobIssues(applyScheduleJobResults, result);
                }

                if (raiseScheduleChangeSignal)
                {
                    // The signal is queued as a post-commit task, not run now.
                    Context.DbContext.AddPostCommitTask(Context.DbContext.RepositorySet.OS.Senior.SchedulesChanged);
                }

                if (containsInvalidScheduleDuration)
                {
                    // The exception carries the result built so far and is not caught by this
                    // method.
                    throw new ScheduleDurationException(result);
                }
            }
            catch (OutdatedScheduleException ex)
            {
                SnTrace.WriteLine(ex);
                // Fills the same fields as the early staleness check, but takes the user and time
                // from the exception.
                result.ResultType = ApplyScheduleResultTypeCode.StaleScheduleError;
                result.StaleScheduleApplyingUserName = ex.CurentScheduleApplier;
                result.StaleScheduleAppliedAt = ex.CurrentScheduleCreatedAt.EnsureLocal();
            }
            catch (UpdateVesselNotInScheduleException ex)
            {
                Handle(ex, ApplyScheduleResultTypeCode.VesselNotInScheduleError, result);
            }
            catch (UpdateVesselImmutablesOnException ex)
            {
                Handle(ex, ApplyScheduleResultTypeCode.UpdateImmutablesOnVesselError, result);
            }
            catch (UpdateVesselWhileScanningException ex)
            {
                Handle(ex, ApplyScheduleResultTypeCode.UpdateVesselWhileScanningError, result);
            }
            catch (ScheduleJobNotUpdateableException ex)
            {
                Handle(ex, ApplyScheduleResultTypeCode.NonUpdateableScheduleJobExceptionError, result);
            }

            return result;
        }

        /// <summary>
        /// Overwrites the Ok code. Message holds only the vessel names, while Details adds each
        /// vessel's issue lines.
        /// </summary>
        private void HandleApplyScheduleJobIssues(Dictionary<string, ApplyScheduleJobResult> applyScheduleJobResults, ApplyScheduleResult result)
        {
            result.ResultType = ApplyScheduleResultTypeCode.ApplyScheduleJobIllegalError;
            result.Message = GetBestMessageForApplyScheduleJobIssues(applyScheduleJobResults);
            result.Details = GetBestDetailsMessageForApplyScheduleJobIssues(applyScheduleJobResults);
        }


        /// <summary>
        /// For each key it writes the name, the line "  Issues:", one line per message and a blank
        /// line.
        /// </summary>
        private string GetBestDetailsMessageForApplyScheduleJobIssues(Dictionary<string, ApplyScheduleJobResult> applyScheduleJobResults)
        {

            StringBuilder sb = new StringBuilder();
            foreach (var appliedScheduleVesselItemName in applyScheduleJobResults.Keys)
            {
                sb.AppendLine(appliedScheduleVesselItemName);
                sb.AppendLine("  Issues:");
                foreach (var item in applyScheduleJobResults[appliedScheduleVesselItemName].ApplyErrorFieldMessages)
                {
                    sb.AppendLine(item);
                }
                sb.AppendLine("");
            }
            return sb.ToString();

        }

        /// <summary>
        /// For keys "A" and "B" this produces "A." on one line, then a line holding a single space,
        /// then "B.".
        /// </summary>
        private string GetBestMessageForApplyScheduleJobIssues(Dictionary<string, ApplyScheduleJobResult> applyScheduleJobResults)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var vesselKeyName in applyScheduleJobResults.Keys)
            {
                if (sb.Length > 0)
                {
                    sb.AppendLine(" ");
                }
                sb.AppendLine("{0}.".FormatSafe(vesselKeyName));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Logs the exception, then copies its message into the result along with the chosen code.
        /// </summary>
        private void Handle(ScheduleException ex, ApplyScheduleResultTypeCode typeCode, ApplyScheduleResult result)
        {
            SnTrace.WriteLine(ex);
            result.ResultType = typeCode;
            result.Message = ex.Message;
        }

        /// <summary>
        /// Only on-demand schedules are reconciled with stored vessels; other types pass through
        /// unchanged.
        /// </summary>
        private void ConformToScanOnDemand(ScheduleApplyState s)
        {
            if (s.ScheduleType == ScheduleTypeCode.OnDemand)
            {
                ConformOnDemandVesselsToScanOnDemand(s);
            }
        }

        /// <summary>
        /// Walks every vessel in every group's layout. A vessel with no ID, or whose ID is not
        /// found, is treated as new. A stored vessel gets its IDs copied across, and if it has
        /// already been scanned its immutable settings and optics must match.
        /// </summary>
        private void ConformOnDemandVesselsToScanOnDemand(ScheduleApplyState s)
        {
            var r = Context.DbContext.RepositorySet;

            // Verify existing vessels
            //
            foreach (var scheduleGroup in s.GetScheduleGroups())
            {
                foreach (var sv in scheduleGroup.Layout.Vessels)
                {
                    // A null ID means the vessel was never stored, so no lookup is made.
                    var vessel = (!sv.ID.HasValue) ? null : Context.DbContext.RepositorySet.Vessels.TableWrap.GetVessel(sv.ID.Value);
                    if (vessel != null)
                    {
                        if (vessel.FirstScanDateTime.HasValue)
                        {
                            var reporter = ScheduleVesselImmutablesEqualityReporter.Create(vessel, sv);
                            // Once a vessel has been scanned, its immutable fields must equal
                            // those in the edit. The exception text resolves vessel type and
                            // objective names through reference data.
                            if (!reporter.AllEqual)
                            {
                                throw reporter.GetUnequalExceptionSafe(r.ReferenceData.GetVesselTypeName, r.ReferenceData.GetObjectiveName);
                            }
                        }

                        // Update ids
                        //
                        sv.ID = vessel.VesselID;
                        // Keeping the stored IDs makes the later save update the existing vessel
                        // instead of inserting a duplicate.
                        sv.Documentation.ID = vessel.VesselDocumentationID;

                        // Verify optics config
                        // (need to support outdated/incomplete schedules' scan/images)
                        //
                        if (vessel.FirstScanDateTime.HasValue)
                        {
                            // The schedule's optics ID is looked up, not the current
                            // configuration, so an outdated schedule can still be checked against
                            // the vessel's scans.
                            var opticsConfig = r.Schedules.GetScheduleOpticsConfigEntity(s.OpticsConfigID);
                            if (opticsConfig == null)
                            {
                                throw new ScheduleException("ScanOnDemand: ScheduleOpticsConfig ID={0} required for 'optics config match verification' was not found.", s.OpticsConfigID);
                            }

                            // The filter cube used for earlier scans must match the applied
                            // configuration.
                            if (opticsConfig.CubeID != vessel.ScanOpticsConfig.CubeID)
                            {
                                throw new OpticsMismatchException(
                                    "ScanOnDemand: existing ScheduleOpticsConfig CubeID={0} does not match the applied CubeID={1}.",
                                    vessel.ScanOpticsConfig.CubeID, opticsConfig.CubeID
                                );
                            }

                            // If the applied configuration has no objective, this check is
                            // skipped. Otherwise the vessel must have an objective with the same
                            // magnification type.
                            if (opticsConfig.Objective != null && (vessel.ScanOpticsConfig.Objective == null || opticsConfig.Objective.ObjectiveMagnificationTypeID != vessel.ScanOpticsConfig.Objective.ObjectiveMagnificationTypeID))
                            {
                                throw new OpticsMismatchException(
                                    "ScanOnDemand: existing ScheduleOpticsConfig ObjectiveMagnificationTypeID={0} does not match the applied ObjectiveMagnificationTypeID={1}.",
                                    vessel.ScanOpticsConfig.Objective == null ? (object)null : vessel.ScanOpticsConfig.Objective.ObjectiveMagnificationTypeID, opticsConfig.Objective.ObjectiveMagnificationTypeID
                                );
                            }
                        }
                    }
                    else
                    {
                        // Create new vessel
                        //
                        sv.ID = 0;
                        // A zero ID marks the vessel and its documentation as new for the save
                        // step.
                        sv.Documentation.ID = 0;
                        if (sv.Documentation.PlateMap != null && sv.Documentation.PlateMap.Info != null)
                        {
                            // The plate-map info record is reset too, when it exists.
                            sv.Documentation.PlateMap.Info.ID = 0;
                        }
                    }
                }
            }
        }
    }
}
