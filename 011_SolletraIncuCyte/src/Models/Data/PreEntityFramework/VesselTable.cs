/*
 * Persists vessel schedule edits from an ApplyScheduleVesselState into entity Vessel rows, along
 * with their documentation, plate map and optional schedule analysis job. InsertVessel and
 * UpdateVessel both copy settings through ApplyNonrecursive, then reconcile the job with
 * HandleInsertOrUpdateScheduleJob. UpdateVessel finds the stored vessel through the
 * restored-vessel lookup or by letting the predecessor schedule's type call back into this class.
 * It refuses immutable-setting changes once the vessel has scanned or the device is busy.
 * UpdateDocumentation checks a version baseline and reconciles plate map info and bytes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Domain.Vessels.Exceptions;
using Schedule = Solletra.IncuCyte.Models.Data.EntityFramework.Schedule;
using Vessel = Solletra.IncuCyte.Models.Data.EntityFramework.Vessel;
using VesselDocumentation = Solletra.IncuCyte.Models.Data.EntityFramework.VesselDocumentation;
using PlateMapInfo = Solletra.IncuCyte.Models.Data.EntityFramework.PlateMapInfo;

namespace Solletra.IncuCyte.Models.Data.PreEntityFramework
{
	public class VesselTable : PreEntityFrameworkTable, IGetAllInScheduleVesselEntities
	{
		public VesselTable(PreEntityFrameworkDataContext aContext) : base(aContext)
		{}

        /// <summary>
        /// Creates the vessel and its documentation, then submits so the database assigns VesselID
        /// and PlateMapInfoID. It then attaches the schedule job and plate map bytes under those
        /// IDs and writes the new ID back into v. ApplyNonrecursive runs first, so a state with no
        /// collected channel throws before anything is inserted.
        /// </summary>
        public void InsertVessel(ApplyScheduleVesselState v, int applyingUserID)
	    {
	        var mdb = MainEntityDB;
            Vessel vessel = new Vessel();
            ApplyNonrecursive(v, vessel);

	        vessel.CreatedAt = DateTime.Now;
	        vessel.IsAutomation = v.IsAutomation;
	        var d = v.Documentation;
	        // Convert.ToInt16 throws if Passage does not fit a 16-bit integer, stopping the insert
	        // before anything is queued.
	        vessel.VesselDocumentation = new VesselDocumentation()
                                        {
	                                        CellType = d.CellType,
	                                        Name = d.Label,
	                                        Notes = d.Notes,
	                                        Passage = Convert.ToInt16(d.Passage),
                                            UserID = applyingUserID   // b/c we aren't setting an object we must set the userid fk
	                                    };
            if (v.Documentation.PlateMap != null)
            {
                var i = d.PlateMap.Info;
                vessel.VesselDocumentation.PlateMapInfo = new PlateMapInfo()
                                                  {
                                                      MapHasCellType = i.MapHasCellType,
                                                      MapHash = i.MapHash,
                                                  };
            }

            mdb.Vessels.InsertOnSubmit(vessel);
	        // Submitting here is required because the job insert and the plate map bytes below
	        // both need the database-generated VesselID and PlateMapInfoID.
	        mdb.SubmitChanges();
            // The job step's ApplyScheduleJobResult is not returned by InsertVessel.
            HandleInsertOrUpdateScheduleJob(v, vessel.VesselID, applyingUserID);
	        v.ID = vessel.VesselID;

            // PlateMapInfoID has a value at this point because the PlateMapInfo created above was
            // saved by SubmitChanges.
            if (v.Documentation.PlateMap != null)
                Context.DbContext.RepositorySet.PlateMaps.SaveNewPlateMapBytes(vessel.VesselDocumentation.PlateMapInfoID.Value, v.Documentation.PlateMap.Bytes);
	    }

	    /// <summary>
	    /// Copies acquisition, optics, channel, unmix and schedule-duration settings onto the
	    /// entity; documentation and the schedule job are left to the callers. It throws
	    /// UnexpectedCaseException when the state has no collected channel.
	    /// </summary>
	    private void ApplyNonrecursive(ApplyScheduleVesselState source, Vessel dest)
		{
            if (source.Channels.Collected(false).Any() == false)
            {
                throw new UnexpectedCaseException("Must have at least 1 channel on.");
            }

			dest.AcquisitionTypeID = Convert.ToByte(source.AcquisitionType);
			dest.ImageMirrored = source.SavedImageMirrored; 
			dest.ImageRotation = Convert.ToInt16(source.SavedImageClockwiseRotation);
			dest.ObjectiveID = source.ObjectiveID;
			dest.VesselTypeID = Convert.ToInt16(source.VesselTypeID);
			dest.WideMode = source.WideMode;
			dest.AdherentCellByCell = source.AdherentCellByCell;
			dest.NonAdherentCellByCell = source.NonAdherentCellByCell;
			dest.ImageSize = new Domain.Images.ImageSize(source.ImageSize);
			dest.PhaseOn = source.Channels.Phase.Collected;
			ApplyVesselColors(source.Channels.Colors, dest);
			dest.ScheduleDurationMode = Convert.ToByte(source.ScheduleDurationModeCode);
            // Enum.IsDefined throws when the value's type differs from the enum's underlying type,
            // so the stored byte is cast to int first. A value that is not a declared
            // ScheduleDurationModeCode member is traced with a stack trace and replaced by
            // Indefinite instead of being saved.
            if (Enum.IsDefined(typeof(ScheduleDurationModeCode), (int)dest.ScheduleDurationMode) == false)
            {
                SnTrace.WriteLine(string.Format("Invalid value {0} stored in ScheduleDurationMode", dest.ScheduleDurationMode));
                SnTrace.WriteLine(new StackTrace().ToString());
                dest.ScheduleDurationMode = Convert.ToByte(ScheduleDurationModeCode.Indefinite);
            }

            dest.StopAfterScanCount = source.StopAfterScanCount;
			dest.StopAfterDateTime = source.StopAfterDateTime;
			dest.StopAfterHours = source.StopAfterHours;
            dest.IsScheduleDurationExpired = source.IsScheduleDurationExpired;
			ApplyVesselUnmixes(source.ColorUnmixes, dest);
		}

		private void ApplyVesselUnmixes(VesselUnmixPairState[] source, Vessel dest)
		{
			foreach (var p in source)
				dest.SetUnmixValue(p);
		}

	    private void ApplyVesselColors(ColorImageChannelStateSet source, Vessel dest)
		{
			// Every channel in All is written with its Collected flag, false included, so a
			// channel switched off in the state is carried onto the entity rather than skipped.
			foreach (var s in source.All)
				dest.SetVesselColor(s.ChannelType, s.Collected);
		}

        /// <summary>
        /// Loads the stored vessel, guards immutable settings, applies the state and reconciles the
        /// schedule job, returning that step's conflict messages. v.ID must have a value. A vessel
        /// that cannot be found throws UpdateVesselNotInScheduleException.
        /// </summary>
        public ApplyScheduleJobResult UpdateVessel(ApplyScheduleVesselState v, Schedule predecessor, int applyingUserID, bool updateDocumentation = false)
		{
			var db = MainEntityDB;
            var e = GetInScheduleVesselEntity(v.ID.Value, predecessor, v.IsRestored);
			if (e == null)
				throw new UpdateVesselNotInScheduleException(StringExtensions.FormatSafe("Vessel (ID={0}) was not found for update.", new object[] { v.ID }));

            var deviceActivity = Context.DbContext.RepositorySet.DeviceStatuses.CurrentDeviceActivity.ToDeviceActivity();
            var hasScanned = e.FirstScanDateTime.HasValue;
            var isScanningOrProcessing = deviceActivity.IsScanningOrProcessing;

            // Immutables are compared only when the vessel has a first scan time or the device is
            // scanning or processing. If they differ, a scanned vessel throws the detailed
            // per-field exception; otherwise the scanning exception is thrown. When all values are
            // equal, or the vessel is unscanned and the device idle, the update proceeds.
            if (hasScanned || isScanningOrProcessing)
		    {
                var comparer = ScheduleVesselImmutablesEqualityReporter.Create(e, v);
                if (!comparer.AllEqual)
                {   
                    if (hasScanned)
		                throw comparer.GetUnequalExceptionSafe(Context.DbContext.RepositorySet.ReferenceData.GetVesselTypeName, Context.DbContext.RepositorySet.ReferenceData.GetObjectiveName);
                    throw new UpdateVesselWhileScanningException("Cannot update a vessel while scanning");
                }
		    }

		    ApplyNonrecursive(v, e);
			if (updateDocumentation) 
				UpdateDocumentation(v.Documentation, null);
			
		    // v.ID was already read with .Value above, so GetValueOrDefault returns the real ID
		    // here.
		    return HandleInsertOrUpdateScheduleJob(v, v.ID.GetValueOrDefault(), applyingUserID);
		}

        /// <summary>
        /// Retrieve the Vessel object that this schedule either affected (if a repeating schedule) or is for (if a on-demand
        /// schedule). The steps are different for the two schedule types.
        /// </summary>
        /// <param name="vesselID"></param>
        /// <param name="predecessor"></param>
        /// <param name="isRestored"></param>
        /// <returns>the scanned vessel that is associated with the args</returns>
        private Vessel GetInScheduleVesselEntity(int vesselID, Schedule predecessor, bool isRestored)
        {
            // A restored vessel is looked up directly as a scanned, non-deleted vessel. The
            // predecessor is read only on the other path, where its schedule type chooses which
            // interface method below is called.
            if (isRestored)
                return Context.DbContext.MainDbContext.TableWraps.Vessels.GetScannedVesselNotDeleted(vesselID);

            return Converter.ConvertScheduleTypeID(predecessor.ScheduleTypeID).ToScheduleType().GetInScheduleVesselEntity(this, vesselID, predecessor);
        }

        #region IGetAllInScheduleVesselEntities Members

        Vessel IGetAllInScheduleVesselEntities.GetInRepeatingScheduleVesselEntity(int vesselID, Schedule previousRepeatingSchedule)
        {
            // For a repeating schedule, the vessel is looked up inside the previous schedule
            // itself.
            return previousRepeatingSchedule.FindVessel(vesselID);
        }

        Vessel IGetAllInScheduleVesselEntities.GetInOnDemandScheduleVessel(int vesselID)
        {
            // For an on-demand schedule, the vessel is fetched by ID from the vessel repository
            // without reference to the schedule.
            return Context.DbContext.RepositorySet.Vessels.TableWrap.GetVessel(vesselID); 
        }

        #endregion

		/// <summary>
		/// Handle updating or adding the optional ScheduleJob with the Vessel update, or deleting it if it is absent.
		/// </summary>
		private ApplyScheduleJobResult HandleInsertOrUpdateScheduleJob(ApplyScheduleVesselState v, int vesselID, int userID)
		{
            // There are three cases. No job state deletes the vessel's schedule jobs. A state with
            // ID 0 deletes them and then inserts the new job. Any other ID goes to
            // UpdateScheduleJob, whose result may carry conflict messages.
            var j = v.ScheduleJob;
            if (j == null)
            {
                DeleteScheduleJobsByVesselID(vesselID);
                return new ApplyScheduleJobResult();    // No issues!  It was/is deleted.
            }

			if (j.ID == 0)
			{
				DeleteScheduleJobsByVesselID(vesselID);
                InsertNewScheduleJob(j, vesselID, userID);
			    return new ApplyScheduleJobResult();    // No issues!  It was inserted.
            }
			
            return UpdateScheduleJob(j);
		}


        /// <summary>
        /// Remove any schedule jobs that are assoiciate with the given vessel ID and are not initiated.  Additionally, delete any
        /// 'swells' that are on that job.
        /// </summary>
        /// <param name="vesselID"></param>
        private void DeleteScheduleJobsByVesselID(int vesselID)
        {
            Context.DbContext.RepositorySet.Schedules.DeleteScheduleJobByVesselID(vesselID);
        }

        /// <summary>
        /// ApplyScheduleJob throws ApplyScheduleJobException for an unknown proc def, in which case
        /// the repository insert is never reached.
        /// </summary>
        private void InsertNewScheduleJob(ScheduleJobState scheduleJobState, int vesselID, int applyingUserID)
        {
            var job = new ScheduleAlysJob();
            job.VesselID = vesselID;
            job.UserID = applyingUserID;
            ApplyScheduleJob(job, scheduleJobState);
            Context.DbContext.RepositorySet.Schedules.InsertNewScheduleJob(job);
        }

        /// <summary>
        /// A job missing from the table throws ScheduleJobNotUpdateableException, and an unchanged
        /// job, swells included, returns an empty result without writing. A changed job with
        /// AlysJobID 0 is overwritten from the state. A changed job with a nonzero AlysJobID is
        /// rechecked ignoring swells: an empty result comes back when only swells differ, and those
        /// swells are not applied; otherwise conflict messages are returned.
        /// </summary>
        private ApplyScheduleJobResult UpdateScheduleJob(ScheduleJobState scheduleJobState)
        {
            var entityJob = MainEntityDB.ScheduleAlysJobs.Where(j => j.ScheduleAlysJobID == scheduleJobState.ID).FirstOrDefault();
            if (entityJob != null && TryingToUpdateJob(entityJob, scheduleJobState, true) == false)     
            {
                return new ApplyScheduleJobResult();
            }

            if (entityJob != null && entityJob.AlysJobID == 0)
            {
                ApplyScheduleJob(entityJob, scheduleJobState);
                return new ApplyScheduleJobResult();    // No issues!  It was /is updated.
            }

            if (entityJob != null && entityJob.AlysJobID != 0)
            {
                if (TryingToUpdateJob(entityJob, scheduleJobState, false) == false)
                {
                    return new ApplyScheduleJobResult();
                }
                return CreateScheduleJobResultErrorDetails(entityJob, scheduleJobState);
            }

            throw new ScheduleJobNotUpdateableException();
		}

        /// <summary>
        /// If you end up here, we're in trouble because the user tried to do an unsupported action on the ScheduleJobs table.
        /// Let's list out the issues the user might have run into but let's do it in no particular order for now.
        /// </summary>
        /// <param name="job"></param>
        /// <param name="scheduleJobState"></param>
        /// <returns></returns>
        private ApplyScheduleJobResult CreateScheduleJobResultErrorDetails(ScheduleAlysJob job, ScheduleJobState scheduleJobState)
        {
            var applyingJobtype = scheduleJobState.JobType.ToJobType();
            var applyingJobProcDef = Context.DbContext.RepositorySet.ProcDefs.GetProcDef(scheduleJobState.ProcDefID);

            var currentJobType = DbEnumTypeConverter.ToJobTypeCode(job.AlysJobTypeID);
            int currentJobProceDefId = job.ProcDefID.GetValueOrDefault();
            var currentJobProceDef = Context.DbContext.RepositorySet.ProcDefs.GetProcDef(currentJobProceDefId);
            // One message is added per differing field among name, notes, analysis definition and
            // job type, with the stored job's values passed as the unchangeable ones; a null
            // stored ProcDefID is compared and looked up as 0.
            var messages = new List<string>();

            if (job == null)
            {
                messages.Add("   - An Analysis cannot be added now. Use the vessel View to add an 'Analyze Future Scans' job.");
                return new ApplyScheduleJobResult(messages);
            }

            if (job.Name != scheduleJobState.Name)
            {
                messages.Add(GetIssueString("Name", job.Name, scheduleJobState.Name));
            }

            if (job.Notes != scheduleJobState.Notes)
            {
                messages.Add(GetIssueString("Notes", job.Notes, scheduleJobState.Notes));
            }

            if (currentJobProceDefId != scheduleJobState.ProcDefID)
            {
                string quiteTooBigToDieFromXml = "NONE!!";
                if (applyingJobProcDef != null)
                {
                    quiteTooBigToDieFromXml = applyingJobProcDef.Name;
                }

                messages.Add(GetIssueString("Analysis Definition", currentJobProceDef.Name, quiteTooBigToDieFromXml));
            }

            if (currentJobType != applyingJobtype.TypeCode)
            {
                // The stored type is shown by its enum member name, while the requested type uses
                // its display name.
                string man = Enum.GetName(typeof(JobTypeCode), currentJobType);  
                messages.Add(GetIssueString("Job Type", man, applyingJobtype.DisplayName)); 
            }

            return new ApplyScheduleJobResult(messages);
        }

        /// <summary>
        /// Formats one indented line with both values quoted. For example, fieldName Name,
        /// immutableVal A and currentVal B give: - Name: "B" conflicts with unchangeable value "A".
        /// </summary>
        private string GetIssueString(string fieldName, string immutableVal, string currentVal)
        {
            return StringExtensions.FormatSafe("   - {0}: {1}{2}{1} conflicts with unchangeable value {1}{3}{1}", new object[] { fieldName, "\"", currentVal, immutableVal });
        }

        /// <summary>
        /// Determine from the passed in schedule job state and the job currently in the database whether or not they are
        /// trying to update a job that cannot be updated.
        /// 
        /// right side = current state values, in other words, somewhere in the data tier
        /// left side = passed in state, could be from UI, and thus not valid
        /// </summary>
        /// <returns></returns>
        private Boolean TryingToUpdateJob(
            ScheduleAlysJob job, 
            ScheduleJobState scheduleJobState,
            bool compareSwells)
        {
            // Returns true when name, notes, proc def or job type differs. Strings use ordinal
            // equality, so null and empty notes count as different. A stored null ProcDefID
            // differs from every requested ID because the lifted int? comparison is never equal
            // there.
            var applyingJobtype = scheduleJobState.JobType.ToJobType();
            var currentJobType = DbEnumTypeConverter.ToJobTypeCode(job.AlysJobTypeID);
            int? currentJobProceDefId = job.ProcDefID;

            if (job.Name != scheduleJobState.Name ||
               job.Notes != scheduleJobState.Notes ||
               currentJobProceDefId != (int?)scheduleJobState.ProcDefID ||
               currentJobType != applyingJobtype.TypeCode)
            {
                return true;
            }

            if (compareSwells && JobScheduleSwellsChanged(job.ScheduleAlysJobSwells, scheduleJobState.Swells))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Reports no change when the counts match and every requested row and column position
        /// exists among the stored swells. Each state is matched on its own, so stored (0,0),(0,1)
        /// against requested (0,0),(0,0) has equal counts and both positions found, and reports no
        /// change.
        /// </summary>
        private bool JobScheduleSwellsChanged(
            System.Data.Linq.EntitySet<ScheduleAlysJobSwell> swells, 
            List<SwellState> states)
        {
            if (swells.Count != states.Count)
            {
                return true;
            }
            foreach (SwellState st in states)
            {
                if(swells.Where(s => s.Row0 == st.RowZeroBased && s.Column0 == st.ColumnZeroBased).Any() == false)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The proc def is checked before any field is touched, so a missing one throws and leaves
        /// the job unchanged.
        /// </summary>
        private void ApplyScheduleJob(ScheduleAlysJob job, ScheduleJobState state)
		{

            if (Context.DbContext.RepositorySet.ProcDefs.GetProcDef(state.ProcDefID) == null)
            {
                throw new ApplyScheduleJobException();
            }

			job.ProcDefID = state.ProcDefID;
			job.AlysJobTypeID = Converter.Convert(state.JobType);
			job.Name = state.Name;
			job.Notes = state.Notes;
            if (job.ScheduleAlysJobSwells.Count() > 0)
            {
                // DeleteAllOnSubmit must run while the collection still holds the old swells, so
                // the next SubmitChanges removes their rows; Clear alone would only detach them.
                // The state's swells are then added as new entities.
                MainEntityDB.ScheduleAlysJobSwells.DeleteAllOnSubmit(job.ScheduleAlysJobSwells);
                job.ScheduleAlysJobSwells.Clear();
            }
            job.ScheduleAlysJobSwells.AddRange(state.Swells.Select(s => Converter.Convert(s)));
		}

        /// <summary>
        /// Applies label, notes, cell type and passage, then reconciles the plate map. source.ID
        /// must have a value and a matching row must exist, since .Value and First() throw
        /// otherwise. When a baseline is given, its Version bytes must equal the stored ones, or
        /// VesselDocumentationStaleException is thrown before anything changes.
        /// </summary>
        public void UpdateDocumentation(VesselDocumentationState source, VesselDocumentationState optionalSourceBaseline)
        {
            var db = MainEntityDB;

            var myDocID = source.ID.Value;  // per pattern in method this can't be null
            VesselDocumentation vDoc = db.VesselDocumentations.Where(pd => pd.VesselDocumentationID == myDocID).First();
            if(optionalSourceBaseline != null && vDoc.Version.SequenceEqual(optionalSourceBaseline.Version) == false)
            {
                throw new Solletra.IncuCyte.Models.Domain.Vessels.Exceptions.VesselDocumentationStaleException();
            }

            vDoc.CellType = source.CellType;
            vDoc.Name = source.Label;
            vDoc.Notes = source.Notes;
            vDoc.Passage = Convert.ToInt16(source.Passage);

            bool docDoesContainPlateMapReference = source.PlateMap != null;
            
            if (docDoesContainPlateMapReference )
            {
                // Only a positive incoming info ID is checked for exclusive use by this
                // documentation.
                var plateMapInfoToApply_ID = source.PlateMap.Info.ID;
                if(plateMapInfoToApply_ID > 0)
                    Context.DbContext.RepositorySet.PlateMaps.AssertPlateMapInfoExclusiveUse(plateMapInfoToApply_ID, myDocID);
            }

            // With an existing info and an incoming map but no bytes, the method stops after the
            // scalar fields. The stored plate map is then left as it is, even when the incoming
            // info ID differs.
            if (vDoc.PlateMapInfo != null && docDoesContainPlateMapReference && source.PlateMap.Bytes == null)
            {
                // plate map bytes are not supplied so don't do anything
                return;
            }

            // No stored info with a map sent creates a new info. A stored info with no map sent is
            // deleted and the reference cleared. A stored info whose ID differs from the sent one
            // is deleted and replaced. Matching IDs update the hash, cell-type flag and bytes in
            // place.
            bool noUnderlyingPlateMapInfo_but_shouldHaveOne = vDoc.PlateMapInfo == null && docDoesContainPlateMapReference;
            bool underlyingPlateMapInfoExists_and_shouldntHaveOne_scalar = vDoc.PlateMapInfoID.HasValue && docDoesContainPlateMapReference == false;
            bool underlyingPlateMapInfoDifferentClientSends_scalar = vDoc.PlateMapInfoID.HasValue && docDoesContainPlateMapReference && vDoc.PlateMapInfoID.Value != source.PlateMap.Info.ID;

            // blow away the underlying one if not initially
            if (underlyingPlateMapInfoExists_and_shouldntHaveOne_scalar || underlyingPlateMapInfoDifferentClientSends_scalar)
            {
                Context.DbContext.RepositorySet.PlateMaps.DeletePlateMap(vDoc.PlateMapInfo);

            }

            if (docDoesContainPlateMapReference)
            {
                if (noUnderlyingPlateMapInfo_but_shouldHaveOne || underlyingPlateMapInfoDifferentClientSends_scalar)
                {
                    // if no underlying or the underlying plate map is different
                    vDoc.PlateMapInfo = new PlateMapInfo()
                    {
                        MapHasCellType = source.PlateMap.Info.MapHasCellType,
                        MapHash = source.PlateMap.Info.MapHash,
                    };

                    // The submit creates the new PlateMapInfoID before bytes are saved under it.
                    // It also writes every other change pending in this db, such as the scalar
                    // fields set above.
                    db.SubmitChanges();     // get the ID

                    Context.DbContext.RepositorySet.PlateMaps.SaveNewPlateMapBytes(vDoc.PlateMapInfo.PlateMapInfoID, source.PlateMap.Bytes);
                }
                else
                {
                    vDoc.PlateMapInfo.MapHasCellType = source.PlateMap.Info.MapHasCellType;
                    vDoc.PlateMapInfo.MapHash = source.PlateMap.Info.MapHash;
                    Context.DbContext.RepositorySet.PlateMaps.UpdatePlateMapBytes(vDoc.PlateMapInfo.PlateMapInfoID, source.PlateMap.Bytes);
                }
            }
            else
            {
                // Here the document/vessel doesn't want a plate map so remove the underlying reference if any
                vDoc.PlateMapInfo = null;
            }
        }

		public void UpdateVesselImmutablesFlag(int vesselId, bool immutablesOn)
		{
			// Single throws unless exactly one vessel has this ID. The flag is only set on the
			// tracked entity and reaches the database on a later SubmitChanges.
			MainEntityDB.Vessels.Where(v => v.VesselID == vesselId).Single().ImmutablesOn = immutablesOn;
		}
	}
}
