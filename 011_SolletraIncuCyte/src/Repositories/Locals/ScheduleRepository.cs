/*
 * Reads, rebuilds and saves the instrument's two scan schedules, repeating and on-demand, along
 * with their optics settings and the analysis jobs scheduled per vessel, through the LINQ to SQL
 * contexts of the shared repository set. Reads pick the newest schedule row of a type, convert it
 * to a domain state, attach each vessel's scheduled job and strip items the current licenses or
 * vessel types do not allow. Writes go the other way: callers build an apply state, often by
 * wrapping a loaded state, and pass it to one of the Apply overloads, which all funnel into a
 * single method locked across instances. Changing the cube or objective inserts a new optics
 * config row, then clears both schedules so they point at it. Most deletes and inserts are only
 * queued, and a later SubmitChanges commits them; only a few methods here submit themselves.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using Solletra.IncuCyte.LicenseValidation;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.Specialties;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Schedules.Specialties;
using Solletra.IncuCyte.Models.Domain.Schedules.VesselScheduling;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Devices.Editions;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Devices.Optics.Cubes;
using ScanPattern = Solletra.IncuCyte.Models.Data.EntityFramework.ScanPattern;
using Schedule = Solletra.IncuCyte.Models.Data.EntityFramework.Schedule;
using ScheduleOpticsConfig = Solletra.IncuCyte.Models.Data.EntityFramework.ScheduleOpticsConfig;
using Drawer = Solletra.IncuCyte.Models.Devices.Drawer;
using Cube = Solletra.IncuCyte.Models.Data.EntityFramework.Cube;
using ScheduleGroup = Solletra.IncuCyte.Models.Data.EntityFramework.ScheduleGroup;
using Scan = Solletra.IncuCyte.Models.Data.EntityFramework.Scan;
using Vessel = Solletra.IncuCyte.Models.Data.EntityFramework.Vessel;

namespace Solletra.IncuCyte.Repositories.Locals {
	public class ScheduleRepository : LocalRepository, IGetAllScheduleApplyStates {
		public ScheduleRepository(LocalRepositorySet aRepository)
            : base(aRepository) {
        }
        
        public ScheduleSetState GetScheduleSet() {
            ScheduleSetState scheduleSet = new ScheduleSetState();

            scheduleSet.Repeating = this.GetRepeatingSchedule();
            scheduleSet.OnDemand = this.GetOnDemandSchedule();

            return scheduleSet;

        }
        
        /// <summary>
        /// Passing 0 as the lower ID bound makes GetCurrentScheduleEntity return the newest
        /// repeating schedule, with license pruning on.
        /// </summary>
        public RepeatingScheduleState GetRepeatingSchedule() {
            return this.GetRepeatingSchedule(0);
        }
        
        /// <summary>
        /// Only schedules with an ID above currentId are considered, so a caller holding the
        /// current ID gets null unless a newer schedule exists. Job attachment runs before pruning
        /// so that RemoveInvalids can drop analysis jobs whose type is no longer licensed; pruning
        /// changes only the returned state and saves nothing. The vessel-type pass always runs,
        /// even when removeScheduleInvalids is false.
        /// </summary>
        public RepeatingScheduleState GetRepeatingSchedule(int currentId, bool removeScheduleInvalids = true) {
            Schedule entity = this.GetCurrentScheduleEntity(ScheduleTypeCode.Repeating, currentId);
            if (entity == null) return null;
            
            Func<int, int, int, float> getFocusOffsetFn = this.RepositorySet.Vessels.GetFocusOffset;
            
            IEnumerable<int> validObjectiveIDs= this.RepositorySet.Licenses.ValidObjectiveIDs;
            
            RepeatingScheduleState state = IcDbTypeConverter.ConvertRepeatingSchedule(entity, getFocusOffsetFn, validObjectiveIDs);
            
            IEnumerable<ScheduleVesselState> scheduleVessels = state.GetVessels();
            this.ApplyScheduleJobsTo(scheduleVessels);

            if (removeScheduleInvalids) {
                IEnumerable<AcquisitionTypeCode> validAcqTs = this.RepositorySet.Licenses.ValidAcquisitionTypes;
                IEnumerable<JobTypeCode> validAlysTs = this.RepositorySet.Licenses.ValidJobTypes;
                ExposedForTest.RemoveInvalids(state, validAcqTs, validAlysTs);                
            }

            this.RemoveVesselTypeInvalidAcquisitionTypes(state);
            return state;
        }
        
        private void ApplyScheduleJobsTo(IEnumerable<ScheduleVesselState> scheduledVesselsThatWereScanned) {
            foreach(var scheduleVessel in scheduledVesselsThatWereScanned) {
                this.ApplyScheduleJobTo(scheduleVessel);
            }
        }
        
        public void ApplyScheduleJobTo(ScheduleVesselState v) {
            // Takes the first ScheduleAlysJob row for the vessel; a vessel without an ID is looked
            // up as ID 0.
            var scheduleJob = MainEntityDB.ScheduleAlysJobs.Where(sj=>sj.VesselID == v.ID.GetValueOrDefault()).FirstOrDefault();
            // With no matching row, any job the state already carried is cleared, so the result
            // mirrors the database.
            if(scheduleJob == null) {
                v.ScheduleJob = null;
                return;
            }
            
            // A missing ProcDefID is handed to the converter as 0.
            int procDefID = scheduleJob.ProcDefID.GetValueOrDefault();
            v.ScheduleJob = IcDbTypeConverter.Convert(scheduleJob, procDefID);
        }
        
        /// <summary>
        /// Returns the highest-ID schedule of the type whose ID is above currentId. Example: if
        /// repeating schedules 5 and 8 exist, currentId 0 or 5 gives 8, and currentId 8 gives null.
        /// </summary>
        public Schedule GetCurrentScheduleEntity(ScheduleTypeCode type, int currentId = 0) {
            byte efType = IcDbTypeConverter.Convert(type);
            return MainEntityDB.Schedules.Where(s => s.ScheduleTypeID == efType && s.ScheduleID > currentId)
                    .OrderByDescending(s => s.ScheduleID)
                    .FirstOrDefault();
        }
        
        public OnDemandScheduleState GetOnDemandSchedule() {
            return this.GetOnDemandSchedule(0);
        }

        /// <summary>
        /// Unlike the repeating read, no scheduled jobs are attached and no license pruning
        /// happens; only acquisition types invalid for the vessel type are removed.
        /// </summary>
        public OnDemandScheduleState GetOnDemandSchedule(int currentId) {
            Schedule entity = this.GetCurrentScheduleEntity(ScheduleTypeCode.OnDemand, currentId);

            if (entity == null) {
                return null;
            }

            Func<int, int, int, float> getFocusOffsetFn = this.RepositorySet.Vessels.GetFocusOffset;

            IEnumerable<int> validObjectiveIDs = this.RepositorySet.Licenses.ValidObjectiveIDs;

            OnDemandScheduleState state = IcDbTypeConverter.ConvertOnDemandSchedule(entity, getFocusOffsetFn, validObjectiveIDs);

            this.RemoveVesselTypeInvalidAcquisitionTypes(state);
            return state;
        }
                
        /// <summary>
        /// The licensed acquisition types are passed as the set the schedule's vessels may keep.
        /// </summary>
        private void RemoveVesselTypeInvalidAcquisitionTypes(ScheduleState s) {
            var vesselTypeBuildTypes = this.RepositorySet.Licenses.ValidAcquisitionTypes;
            s.RemoveVesselTypeInvalidAcquisitionTypes(vesselTypeBuildTypes);
        }
        
        /// <summary>
        /// DateTime.MinValue stands for "no next scan" on either side. When requireNextScan is true
        /// and neither schedule has a next scan, the result is null. Otherwise the schedule with
        /// the earlier next scan wins, and ties go to the repeating one. Example: repeating next at
        /// 10:00 and on-demand at 09:30 gives the on-demand schedule.
        /// </summary>
        public ScheduleState GetNextToScan(bool requireNextScan = true) {
			RepeatingScheduleState repeat = this.GetRepeatingSchedule();
			
            DateTime nextDateTimeOfRepeat = DateTime.MinValue;
            if (repeat != null) {
            	nextDateTimeOfRepeat = repeat.GetNextScanDateTime();
			}

            OnDemandScheduleState onD = this.GetOnDemandSchedule();

            DateTime nextDateTimeOfOnD = DateTime.MinValue;
            if (onD != null) {
            	nextDateTimeOfOnD = onD.GetNextScanDateTime();
			}
			
	    	if (requireNextScan && nextDateTimeOfRepeat == DateTime.MinValue && nextDateTimeOfOnD == DateTime.MinValue) {
	    		return null;
	    	}

			//If either is null then return the other (which isn't null if reached).
			if (nextDateTimeOfOnD == DateTime.MinValue) {
				return repeat;
			}
			if (nextDateTimeOfRepeat == DateTime.MinValue) {
				return onD;
			}

			//If equal then return either, lets just return repeating.
			if (nextDateTimeOfRepeat == nextDateTimeOfOnD) {
				return repeat;
			}

			//Repeat sooner.
			if (nextDateTimeOfRepeat < nextDateTimeOfOnD) {
				return repeat;
			}
			
			//On demand sooner.
			if (nextDateTimeOfOnD < nextDateTimeOfRepeat) {
				return onD;
			}
			
			// The three comparisons above cover every ordering of two DateTime values, so this
			// throw is reached by none of them.
			throw new UnexpectedCaseException();
		}
		
		/// <summary>
		/// Timing is computed from the local clock at the time of the call. The result is null when
		/// the repeating schedule has no vessels.
		/// </summary>
		public ScanBlockAbsoluteTiming GetNextScanBlockTiming(BuildType buildType) {
			DateTime now = DateTime.Now;
			RepeatingSchedule repeat = new RepeatingSchedule(this.GetRepeatingSchedule());
			if (repeat.GetVessels().Any() == false) {
				return null;
			}
			
			return repeat.GetScanBlockTiming(now, buildType);
		}
		
		/// <summary>
		/// The vessel being edited is forwarded so the apply step can treat it specially. Cleanup
		/// runs only after the result type reports the schedule as applied, so a rejected apply
		/// leaves the scheduled jobs untouched.
		/// </summary>
		public ApplyScheduleResult Apply(RepeatingScheduleApplyState s, bool applyEvenOutdated) {
			ApplyScheduleResult result = this.ApplySchedule(s, applyEvenOutdated, s.EditingVesselId);

			if (result.ResultType.ScheduleApplied()) {
				// Vessels without an ID are skipped, because they cannot match any ScheduleAlysJob
				// row.
				var repeatingScheduleVesselIDs = s.GetVessels()
					.Where(v => v.ID.HasValue)
					.Select(v => v.ID.Value)
					.ToArray();

				this.CleanUpScheduleAlysJobs(repeatingScheduleVesselIDs);
			}

			return result;
		}
			
		/// <summary>
		/// Both schedules are cleared against the same optics config, which keeps them consistent
		/// after a cube or objective change.
		/// </summary>
		public void ClearSchedule(int userID, int? newOpticsConfigID = null) {
			this.ClearRepeatingSchedule(userID, newOpticsConfigID);
			this.ClearOnDemandSchedule(userID, newOpticsConfigID);
		}

		/// <summary>
		/// Builds one group with three empty trays and no scan times. The optics config comes from
		/// the argument if given, else from the expected config, else 1. It is applied even if
		/// outdated, so a stale schedule version never blocks the reset. Because Apply for
		/// repeating schedules also runs job cleanup, clearing removes scheduled jobs for vessels
		/// no longer in the schedule.
		/// </summary>
		public void ClearRepeatingSchedule(int userID, int? newOpticsConfigID = null) {
			 RepeatingScheduleApplyState s = new RepeatingScheduleApplyState { 
				ApplyingUserID = userID, 
				
				OpticsConfigID = newOpticsConfigID ?? this.ExpectedOpticsConfig?.ID ?? 1, /*1 should be NULL without cubes*/
				
				ScheduleGroups = new List<RepeatingScheduleGroupApplyState> {
				 	new RepeatingScheduleGroupApplyState {
				 		Layout = new ApplyScheduleLayoutState {
							Trays = new List<ApplyScheduleTrayState> {
								Drawer.EmptyScheduleTray.ToApplyState(),
								Drawer.EmptyScheduleTray.ToApplyState(),
								Drawer.EmptyScheduleTray.ToApplyState()
							}
				 		},
						ScanTimes = new List<DateTime>()
				 	}
			 	}
			};

			this.Apply(s, true);
		}
		
		public void ClearOnDemandSchedule(int userID, int? newOpticsConfigID = null) {
	        // Same shape as the repeating clear, but with a single on-demand group and no scan
	        // time.
	        OnDemandScheduleApplyState s = new OnDemandScheduleApplyState { 
		        ApplyingUserID = userID, 

		        OpticsConfigID = newOpticsConfigID ?? this.ExpectedOpticsConfig?.ID ?? 1, /*1 should be NULL without cubes*/

				ScheduleGroup = new OnDemandScheduleGroupApplyState {
					Layout = new ApplyScheduleLayoutState {
						Trays = new List<ApplyScheduleTrayState> {
							Drawer.EmptyScheduleTray.ToApplyState(),
							Drawer.EmptyScheduleTray.ToApplyState(),
							Drawer.EmptyScheduleTray.ToApplyState()
						}
					}
				}
			};

			this.Apply(s, true);
		}

		/// <summary>
		/// Deletes ScheduleAlysJobs, and their swells, for vessels outside the given repeating
		/// schedule. Automation vessels younger than the unscanned max age whose job has not yet
		/// launched (AlysJobID below 1) are kept. Example: a 48 hour max age at noon on day 3
		/// protects such a vessel created after noon on day 1. Deletes are queued only.
		/// </summary>
		private void CleanUpScheduleAlysJobs(IEnumerable<int> repeatingScheduleVesselIDs)
		{
			var scheduleAlysJobDeleteProtectedVesselIDs = new List<int>();
			scheduleAlysJobDeleteProtectedVesselIDs.AddRange(repeatingScheduleVesselIDs);

			int unscannedMaxAge_hours = this.RepositorySet.AppSettings.AutomationVesselUnscannedMaxAge_hours;
			TimeSpan unscannedMaxAge = TimeSpan.FromHours(unscannedMaxAge_hours);
			DateTime unscannedDeleteThreshold = DateTime.Now - unscannedMaxAge;

			// The comparison keeps vessels created after the threshold, meaning younger than the
			// max age.
			var unscannedDeleteProtectedVesselIDs = MainEntityDB.ScheduleAlysJobs
				.Where(j => j.Vessel.IsAutomation && 1 > j.AlysJobID && unscannedDeleteThreshold < j.Vessel.CreatedAt)
				.Select(j => j.VesselID)
				.ToArray();

			scheduleAlysJobDeleteProtectedVesselIDs.AddRange(unscannedDeleteProtectedVesselIDs);

			// LINQ to SQL translates Contains on this in-memory list into an IN clause against
			// VesselID.
			var orphanedScheduleAlysJobs = MainEntityDB.ScheduleAlysJobs
				.Where(j => !scheduleAlysJobDeleteProtectedVesselIDs.Contains(j.VesselID))
				.ToArray();

			// Swells are queued for deletion alongside their parent jobs so no swell row is left
			// pointing at a deleted job.
			MainEntityDB.ScheduleAlysJobSwells.DeleteAllOnSubmit(orphanedScheduleAlysJobs.SelectMany(j => j.ScheduleAlysJobSwells));
			MainEntityDB.ScheduleAlysJobs.DeleteAllOnSubmit(orphanedScheduleAlysJobs);
		}

		/// <summary>
		/// When the on-demand save means "start scanning" and a scan time is present, that time is
		/// replaced with the current scan time, so the scan runs now rather than at the time the
		/// caller sent.
		/// </summary>
		public ApplyScheduleResult Apply(OnDemandScheduleApplyState s, bool applyEvenOutdated) {
			if (s.ScheduleGroup.ScanTime.HasValue && s.SaveIsStartScanNotUpdateCurrent) {
				s.ScheduleGroup.ScanTime = ScanDateTime.Now.ToDateTime();
			}
			return this.ApplySchedule(s, applyEvenOutdated);
		}
		
		/// <summary>
		/// ApplyLock is static, so applies from every repository instance in the process run one at
		/// a time. A ScheduleDurationException is logged as a client entry and its embedded result
		/// is returned instead of rethrown, so callers always get an ApplyScheduleResult.
		/// </summary>
		private ApplyScheduleResult ApplySchedule(ScheduleApplyState s, bool applyEvenOutdated, int? editVesselId = null) {
            lock (ApplyLock) {
                try {
                    var schedules = this.MainPreEntityDB.Schedules;
                    return schedules.Apply(s, applyEvenOutdated, editVesselId, true);
                }
                catch (ScheduleDurationException ex) {
                    string message = "Unknown schedule duration mode detected";
                    this.RepositorySet.Logs.AddClientEntry(message);

                    return ex.Result;
                }
            }
		}
		
		
		/// <summary>
		/// Reads the optics config stored on the newest repeating schedule; a repeating schedule
		/// must exist, since its entity is dereferenced directly.
		/// </summary>
		public Solletra.IncuCyte.Models.Devices.Optics.ScheduleOpticsConfigState CurrentOpticsConfig {
			get {
				Schedule repeating = this.GetCurrentScheduleEntity(ScheduleTypeCode.Repeating);
				IEnumerable<int> validObjectiveIDs= this.RepositorySet.Licenses.ValidObjectiveIDs;
				return IcDbTypeConverter.Convert(repeating.ScheduleOpticsConfig, validObjectiveIDs);
			}
		}

		/// <summary>
		/// Null when there is no expected optics config.
		/// </summary>
		public CubeState ExpectedCube {
			get {
				return this.ExpectedOpticsConfig?.Cube;
            }
        }
        
		/// <summary>
		/// The expected config comes from the table wrapper's GetExpected and is converted with the
		/// licensed objective IDs, so unlicensed objectives are handled in the converter.
		/// </summary>
		public ScheduleOpticsConfigState ExpectedOpticsConfig {
			get {
                IEnumerable<int> validObjectiveIDs = this.RepositorySet.Licenses.ValidObjectiveIDs;
                ScheduleOpticsConfig ec = IcDbTableWraps.ScheduleOpticsConfigs.GetExpected();
				return IcDbTypeConverter.Convert(ec, validObjectiveIDs);
			}
		}
		
        /// <summary>
        /// The null-conditional passes a null cube to the converter when no detected config exists.
        /// </summary>
        public CubeState DetectedCube {
			get {
                ScheduleOpticsConfig dc = IcDbTableWraps.ScheduleOpticsConfigs.GetDetected();
				return IcDbTypeConverter.Convert(dc?.Cube);
			}
        }
		
        /// <summary>
        /// A null ID from SetDetectedCubeAsActiveCube means no change was detected, and nothing
        /// happens. Otherwise both schedules are cleared onto the detected config before the log
        /// entry is written.
        /// </summary>
        public void AcceptCubeAndResetSchedule(int userID) {
            int? newScheduleOpticsConfigID = this.SetDetectedCubeAsActiveCube();
            if (newScheduleOpticsConfigID.HasValue == false) return;
            
			this.ClearSchedule(userID, newScheduleOpticsConfigID);

            try {
                UserState user = this.RepositorySet.Users.GetUser(userID);
                ScheduleOpticsConfig newSoc = IcDbTableWraps.ScheduleOpticsConfigs.Get(newScheduleOpticsConfigID.Value);

                string message = "User " + user.UserName + " changed the Optical Module to '" + newSoc.Cube.Name + "'.";
                this.RepositorySet.Logs.AddClientEntry(message);
            }
            catch { 
                //Do not break cube acceptance regardless of error!
            }
		}

        /// <summary>
        /// Clears DetectedChange on every flagged config and returns the ID of the newest one, or
        /// null if none are flagged. The flag changes are tracked by the context and saved at the
        /// next SubmitChanges.
        /// </summary>
        public int? SetDetectedCubeAsActiveCube() {
            List<ScheduleOpticsConfig> expireAllScheds = (
                from s in MainEntityDB.ScheduleOpticsConfigs
                where s.DetectedChange == true
                orderby s.ScheduleOpticsConfigID descending
                select s
            ).ToList();

            expireAllScheds.ForEach(
                (x => { x.DetectedChange = false; })
            );

            ScheduleOpticsConfig newConfig = expireAllScheds
                .FirstOrDefault();
	
			int? id = newConfig?.ScheduleOpticsConfigID;
			return id;
		}

        /// <summary>
        /// Records a cube reported by the device. It returns false for an unknown cube ID or when
        /// no expected config exists, and true otherwise. Nothing is submitted here.
        /// </summary>
        public bool UpdateDetectedCube(int cubeID) {
            Cube cube = IcDbTableWraps.Cubes.GetCube(cubeID);
            if (cube == null) return false;

            ScheduleOpticsConfigState expectedConfig = ExpectedOpticsConfig;
            if (expectedConfig == null) {
                return false;
            }
            
            if (expectedConfig.Cube.ID == cube.CubeID) {
                //If we are told about the expected cube id again then something stale happened.  
                //We are going to assume the staleness occurred later than what was read in the past and have the expected be the detected.  
                //This should be very rare!
                
                var allExpired = MainEntityDB.ScheduleOpticsConfigs.Where(s => s.DetectedChange == true).ToList();

                // Deleting the pending detected rows makes the expected config the current state
                // again.
                allExpired.ForEach((s)=> {
                    MainEntityDB.ScheduleOpticsConfigs.DeleteOnSubmit(s);
                });

                return true;
            }

            // The new detected config keeps the expected objective and only swaps the cube,
            // flagged as a detected change for AcceptCubeAndResetSchedule to pick up. The user ID
            // is the literal 2.
            var newConfig = new ScheduleOpticsConfig
            {
                CreatedAt = DateTime.Now,
                CubeID = cube.CubeID,
                DetectedChange = true,
                ObjectiveID = expectedConfig.Objective?.ID,
                UserID = 2
            };
            MainEntityDB.ScheduleOpticsConfigs.InsertOnSubmit(newConfig);
            return true;
        }

        /// <summary>
        /// With assertPreConditions on, the call throws unless the edition offers objective
        /// selection, the objective is licensed, and the current config is still the
        /// detected-or-expected one; the last check raises CubeChangedException. Setting the
        /// objective that is already active returns early with no new config and no log entry.
        /// </summary>
        public void SetActiveObjective(int objID, int userID, bool assertPreConditions = true, bool makeLogEntry = true) {
			ScheduleOpticsConfigState currentConfig = this.CurrentOpticsConfig;
			if (assertPreConditions) {
                IcEdition ed = this.RepositorySet.Licenses.IcEdition;
                if(ed.OffersSetActiveObjective == false) {
				    throw new InvalidOperationException($"You may not call {nameof(SetActiveObjective)} because the edition {ed} does not support it.");
			    }
			
			    IEnumerable<int> validObjectiveIDs= this.RepositorySet.Licenses.ValidObjectiveIDs;
			    if (validObjectiveIDs.Contains(objID) == false) {
				    throw new  InvalidOperationException($"You may not make objective ID {objID} active because it is not a valid objective.");
			    }
			
			    //Make sure the objective and cube we are applying to are valid for the current cube that we are connected to.
			    ScheduleOpticsConfig ec = IcDbTableWraps.ScheduleOpticsConfigs.GetDetectedOrExpected();
			    if (currentConfig.ID != ec.ScheduleOpticsConfigID) {
				    throw new CubeChangedException();
			
                }
			}

			if (currentConfig.Objective?.ID == objID) return;

			// The objective must exist in reference data before a config is created for it.
			ObjectiveState obj = this.RepositorySet.ReferenceData.GetObjective(objID);
			SnAssert.NotNull(obj);

            this.ClearScheduleWithNewScheduleOpticsConfig(
                currentConfig.Cube.ID, 
                objID, 
                userID
            ); //Creates and assigns to the new schedule new state.

            // The log entry names the new magnification, and the old one when an objective was
            // set.
            if (makeLogEntry) {
				UserState user = this.RepositorySet.Users.GetUser(userID);
				string newObjMag = obj.MagnificationCode.ToObjectiveMagnification().Description;
				string oldObjMagMsg = "";
				if (currentConfig.Objective != null) {
					string oldObjMag = currentConfig.Objective.MagnificationCode.ToObjectiveMagnification().Description;
					oldObjMagMsg= " from " + oldObjMag;
				}
				string message = "User " + user.UserName + " set the active objective to " + newObjMag + oldObjMagMsg + ".";
				this.RepositorySet.Logs.AddClientEntry(message);
			}

			//Force the vessel settings to be updated.
			this.DbContext.AddPostCommitTask(OS.Senior.SetActiveObjective);
		}

		/// <summary>
		/// Creates a config with the current cube and no objective, and clears both schedules. The
		/// cube-changed check always runs here, and an already empty objective makes this a no-op.
		/// </summary>
		private void ClearObjectiveAndSchedule() {
			ScheduleOpticsConfigState currentConfig = this.CurrentOpticsConfig;

			//Make sure the objective and cube we are applying to are valid for the current cube that we are connected to.
			ScheduleOpticsConfig ec = IcDbTableWraps.ScheduleOpticsConfigs.GetDetectedOrExpected();
			if (currentConfig.ID != ec.ScheduleOpticsConfigID) {
				throw new CubeChangedException();
			}
			
			//If already null do nothing.
			if (currentConfig.Objective?.ID == null) return;
			
			// The same autoTriggeredId literal 2 is used in the other automatic changes below.
			int autoTriggeredId = 2;
            this.ClearScheduleWithNewScheduleOpticsConfig(currentConfig.Cube.ID, null, autoTriggeredId);

            //Forces an update to the settings based on the active objective change.
            this.DbContext.AddPostCommitTask(OS.Senior.SetActiveObjective);
		}
		
		/// <summary>
		/// The new optics config must be submitted before the clear, because ClearSchedule needs
		/// its database-generated ScheduleOpticsConfigID.
		/// </summary>
		private void ClearScheduleWithNewScheduleOpticsConfig(int cubeID, int? objectiveID, int userID) {

            var newVal = new ScheduleOpticsConfig {
				CreatedAt = DateTime.Now,
				CubeID = cubeID,
				DetectedChange = false,
				ObjectiveID = objectiveID,
				UserID = userID
			};
			MainEntityDB.ScheduleOpticsConfigs.InsertOnSubmit(newVal);

			//Ensures we have a ScheduleOpticsConfigID for the optics configuration.
			MainEntityDB.SubmitChanges();

            this.ClearSchedule(
                userID, 
                newVal.ScheduleOpticsConfigID
            );
		}
		
		/// <summary>
		/// Builds an unsaved schedule entity with one group, whose layout has three trays at
		/// positions 0, 1 and 2, all with TrayTypeID 0.
		/// </summary>
		private Schedule CreateEmptySchedule(ScheduleTypeCode type, int scheduledOpticsConfigID, int userID) {
			var l = new Layout ();
			l.LayoutTrays.Add(new LayoutTray{TrayTypeID = 0, TrayPosition = 0});
			l.LayoutTrays.Add(new LayoutTray{TrayTypeID = 0, TrayPosition = 1});
			l.LayoutTrays.Add(new LayoutTray{TrayTypeID = 0, TrayPosition = 2});

			return new Schedule {
				CreatedAt = DateTime.Now,
				ScheduleOpticsConfigID = scheduledOpticsConfigID,
				ScheduleTypeID = IcDbTypeConverter.Convert(type),
				UserID = userID,

				ScheduleGroups = { new ScheduleGroup {
					Layout = l
				}
			}};
		}

		/// <summary>
		/// Both branches match on vessel type, magnification, sample flag and availability. They
		/// differ only in whether the name equals the whole-well sample pattern name, and each
		/// returns null when nothing matches.
		/// </summary>
		private ScanPattern FindSamplePatternHACK(bool allWell, int vesselTypeID, ObjectiveMagnificationCode magCode) {
			if (allWell == false) {
				//Find a sample pattern other than the whole well one since we are not whole well scanning.
				return  MainEntityDB.ScanPatterns
					.Where(s => 
						s.VesselTypeID == vesselTypeID && 
						s.IsSample == true && 
						s.ObjectiveMagnificationTypeID == Convert.ToByte(magCode) && 
						s.Available == true &&
						s.Name != IncuCyteConstants.WholeWellSampleScanPatternName
					)
					.FirstOrDefault();
			} else {
				//Otherwise find the whole well scan pattern.
				return  MainEntityDB.ScanPatterns
					.Where(s => 
                         s.VesselTypeID == vesselTypeID && 
                         s.IsSample == true && 
                         s.ObjectiveMagnificationTypeID == Convert.ToByte(magCode) && 
                         s.Available == true && 
                         s.Name == IncuCyteConstants.WholeWellSampleScanPatternName
                     )
					.FirstOrDefault();
			}
		}
		
		/// <summary>
		/// Reset happens only when the completed scan time equals the on-demand group's scan time,
		/// so a completion for some other scan time is ignored. An on-demand schedule must exist.
		/// </summary>
		public void OnDemandScanCompleted(DateTime sdt) {
			OnDemandScheduleState onD = this.GetOnDemandSchedule();
			if (onD.ScheduleGroup.ScanTime.GetValueOrDefault() != sdt) return;

            this.OnDemandScheduleReset(onD);
        }

		/// <summary>
		/// Skipped while the device is scanning, so an on-demand scan in progress is never treated
		/// as orphaned.
		/// </summary>
		public void DeleteOrphanedOnDemandScan() {
			if (this.RepositorySet.DeviceStatuses.CurrentDeviceActivity == Models.Devices.DeviceActivityTypeCode.Scanning) return;

			OnDemandScheduleState onD = this.GetOnDemandSchedule();
			if (OnDemandScheduleGroupState.IsOrphanedScanDateTime(onD.ScheduleGroup.ScanTime) == false) return;

			this.OnDemandScheduleReset(onD);
		}

		/// <summary>
		/// Clears the scan time and each vessel's on-demand state, then saves the result through
		/// the on-demand Apply with applyEvenOutdated set.
		/// </summary>
		private void OnDemandScheduleReset(OnDemandScheduleState onD) {
			onD.ScheduleGroup.ScanTime = null;

			foreach (var vessel in onD.GetVessels()) {
				vessel.OnDemandReset();
			}

			var resetter = new OnDemandSchedule(onD);
			OnDemandScheduleApplyState onDs = resetter.ToApplyState(false, 2);
			this.Apply(onDs, true);
		}

		/// <summary>
		/// Delete the schedule analysis settings (jobs and their swells) for the vessel ID.
		/// 
		/// This method should *BE CALLED BEFORE* the vessel gets deleted so the vessel is still 
		/// in and able to be joined in the DB when executing because the 
		/// MainEntityDB.ScheduleAlysJobs.DeleteOnSubmit(sj) doesn't perform a 
		/// cascading delete against vessel because this isn't supported by the DB.
		/// </summary>
		public void DeleteScheduleJobByVesselID(int vesselID) {
			// This is a deferred query; it is enumerated once by the loop and again by
			// DeleteAllOnSubmit.
			var sjs = MainEntityDB.ScheduleAlysJobs.Where(j => j.VesselID == vesselID);
			foreach(var j in sjs ) {
				// Swells are queued per job, so every swell of a matched job is removed with it.
				var swells = MainEntityDB.ScheduleAlysJobSwells.Where(s => s.ScheduleAlysJobID == j.ScheduleAlysJobID);
				MainEntityDB.ScheduleAlysJobSwells.DeleteAllOnSubmit(swells);
			}

			MainEntityDB.ScheduleAlysJobs.DeleteAllOnSubmit(sjs);
		}

		/// <summary>
		/// Queued only; it is inserted at the next SubmitChanges.
		/// </summary>
		public void InsertNewScheduleJob(ScheduleAlysJob job)
		{
			MainEntityDB.ScheduleAlysJobs.InsertOnSubmit(job);
		}
		
		public ScheduleOpticsConfig GetScheduleOpticsConfigEntity(int id) {
			return MainEntityDB.ScheduleOpticsConfigs.Where(oc => oc.ScheduleOpticsConfigID == id).FirstOrDefault();
		}
		
		/// <summary>
		/// Returns the first schedule that has a group using the layout, or null.
		/// </summary>
		public Schedule GetScheduleEntityForLayoutID(int layoutID) {
			return MainEntityDB.Schedules.SelectMany(s => s.ScheduleGroups, (s, g) => new {s, g})
				.Where(h => h.g.LayoutID == layoutID)
				.Select(h => h.s)
				.FirstOrDefault();
		}
		/// <summary>
		/// Lists scan patterns on the current on-demand schedule's first-group layout that are
		/// marked unavailable. An on-demand schedule with at least one group is required. The query
		/// is deferred until enumerated.
		/// </summary>
		public IEnumerable<ScanPatternState> GetOnDemandScheduleUnavailableScanPatterns() {
			Schedule scheduleEntity = this.GetCurrentScheduleEntity(ScheduleTypeCode.OnDemand);
			ScheduleGroup scheduleGroup = scheduleEntity.ScheduleGroups.First();

            var unavailableScanPatterns = MainEntityDB.LayoutVessels.Where(lv => lv.LayoutID == scheduleGroup.LayoutID && lv.ScanPattern.Available == false)
				.Select(lv => IcDbTypeConverter.Convert(lv.ScanPattern));

            return unavailableScanPatterns;
		}
		
		/// <summary>
		/// Resolves the scan at the time given, then the schedule that owns the scan's reference
		/// layout. That layout is converted with the schedule's cube, and only vessels that carry a
		/// scheduled job are returned. A missing scan or schedule raises
		/// LaunchScheduleJobException.
		/// </summary>
		public IEnumerable<ScheduleVesselState> GetLaunchJobVessels(DateTime scanDateTime) {
            Scan scan = this.RepositorySet.Scans.TableWrap.GetScan(scanDateTime);
			if (scan == null) {
				throw new LaunchScheduleJobException("Couldn't find the scan for the scan time (SDT={0}).", scanDateTime);
			}
			
			var state = this.MainEntityDB.Schedules.SelectMany(s => s.ScheduleGroups, (s, g) => new {s, g})
				.Where(h => h.g.LayoutID == scan.ReferenceLayoutID)
				.Select(h => h.s)
				.FirstOrDefault();
				
			if (state == null) {
				throw new LaunchScheduleJobException("Couldn't get the schedule for the layout of the scan (SDT={0}, ReferenceLayoutID={1})", scanDateTime, scan.ReferenceLayoutID);
			}
			
			CubeState cube = IcDbTypeConverter.Convert(state.ScheduleOpticsConfig.Cube);
			Func<int, int, int, float> getFocusOffset = this.RepositorySet.Vessels.GetFocusOffset;
			IEnumerable<int> validObjectiveIDs = this.RepositorySet.Licenses.ValidObjectiveIDs;
			var scheduleLayout = IcDbTypeConverter.ConvertScheduleLayout(cube, scan.Layout, getFocusOffset, validObjectiveIDs);
			
			IEnumerable<ScheduleVesselState> scheduledVesselsThatWereScanned = scheduleLayout.Vessels;
			
			//Handle *with* scheduling jobs.
			this.ApplyScheduleJobsTo(scheduledVesselsThatWereScanned);
			
			return scheduledVesselsThatWereScanned.Where(v => v.ScheduleJob != null);
		}
		
		/// <summary>
		/// Returns without a launch when the vessel has no job, was not scanned, is missing from
		/// the database, or its job already has an AlysJobID.
		/// </summary>
		public void TryToLaunchJobFor(ScheduleVesselState v) {
			if (v.ScheduleJob == null || v.Scanned == false) return;

			Vessel scanVessel = (from vessel in MainEntityDB.Vessels
							  where vessel.VesselID == v.ID
							  select vessel)
					  .FirstOrDefault();
            if (scanVessel == null || this.JobAlreadyCreated(v.ScheduleJob.ID)) {
				return;
			}
			
			UserState user = IcDbTypeConverter.Convert(
				(from u in MainEntityDB.Users
			     where u.UserID == v.ScheduleJob.UserID
			     select u)
				.FirstOrDefault()
			);
			
			JobType jt = v.ScheduleJob.JobType.ToJobType();
			
			// The job is open-ended and seeded with the vessel's first scan time, so later scans
			// are added to it; its space scope is the scheduled swells.
			var js = new JobScopeState();
			js.TimeScope = new JobTimeScopeState();
			js.TimeScope.IsOpenEnded = true;
			js.TimeScope.ScanTimes = new List<DateTime>() { scanVessel.FirstScanDateTime.Value };
			js.SpaceScope = v.ScheduleJob.Swells;

			NewJob job = new NewJob(
				jt.TypeCode, 
				jt.CurrentEngineVersion, 
				new Models.Domain.Users.User(user), 
				v.ScheduleJob.Name, 
				v.ScheduleJob.Notes,
				js, 
				v.ScheduleJob.ProcDefID,
				v.ID.GetValueOrDefault(),
				v.ColorUnmixes.ToList(),
				null,
				scanVessel.FirstScanDateTime.Value
			);
			
			// After the job is created, automation vessels lose their scheduled job and swells,
			// while other vessels keep the row with the new job ID. That ID is what
			// JobAlreadyCreated checks, so the job is not launched again. Both changes commit in
			// the SubmitChanges below.
			int jobID = this.RepositorySet.Jobs.AddAlysJobFromSchedule(job);
			var scheduleJob = (from sj in MainEntityDB.ScheduleAlysJobs
			              where sj.ScheduleAlysJobID == v.ScheduleJob.ID
			              select sj)
			              .FirstOrDefault();
			if (scheduleJob != null) {
				if (scheduleJob.Vessel.IsAutomation) {
					MainEntityDB.ScheduleAlysJobSwells.DeleteAllOnSubmit(
						scheduleJob.ScheduleAlysJobSwells.Select(sw => sw)
					);
					MainEntityDB.ScheduleAlysJobs.DeleteOnSubmit(scheduleJob);					
				} else {
					scheduleJob.AlysJobID = jobID;
				}
			}
            MainEntityDB.SubmitChanges();
		}
		
		/// <summary>
		/// An AlysJobID of 0 means not launched, and so does a missing row.
		/// </summary>
		private bool JobAlreadyCreated(int scheduleJobId) {
			ScheduleAlysJob scheduleJob = (from j in MainEntityDB.ScheduleAlysJobs
			                              where j.ScheduleAlysJobID == scheduleJobId
			                              select j)
				.FirstOrDefault();
			return scheduleJob != null && scheduleJob.AlysJobID != 0;
		}

        /// <summary>
        /// Reloads the current repeating schedule and writes it straight back through Apply with
        /// applyEvenOutdated set, which also runs scheduled job cleanup.
        /// </summary>
        public void ReapplyRepeatingSchedule() {
            RepeatingSchedule schCurr = new RepeatingSchedule(this.GetRepeatingSchedule());
            RepeatingScheduleApplyState schCurrState = schCurr.ToApplyState(2, null);
            this.Apply(schCurrState, true);
        }

		/// <summary>
		/// The highest LayoutID that contains the vessel counts as most recent. The result is null
		/// if the vessel is in no layout or that layout row is missing.
		/// </summary>
		public LayoutLayoutVesselEntityPair GetMostRecentLayoutContainingVessel(int vesselID) {
			LayoutVessel layoutVessel = (from lv in MainEntityDB.LayoutVessels
								  where lv.VesselID == vesselID
								  orderby lv.LayoutID descending
								  select lv).FirstOrDefault();
			
			if (layoutVessel == null) return null;

			Models.Data.EntityFramework.Layout layout = (from l in MainEntityDB.Layouts
								   where l.LayoutID == layoutVessel.LayoutID
								   select l).FirstOrDefault();
			
			if (layout == null) return null;
			
			return new LayoutLayoutVesselEntityPair {
				Layout = layout,
				LayoutVessel = layoutVessel
			};
		}

		public bool IsVesselInRepeatingSchedule(int vesselID) {
			return this.GetInRepeatingScheduleVessels(new [] { vesselID }).Any();
		}
		
		private IEnumerable<int> GetInRepeatingScheduleVessels(IEnumerable<int> vesselIDsOfInterest) {
			Schedule os = this.GetCurrentScheduleEntity(ScheduleTypeCode.Repeating);
			
			return this.GetInScheduleVessels(vesselIDsOfInterest, os);
		}

		/// <summary>
		/// First throws when no repeating schedule has this ID. Vessels with unlicensed acquisition
		/// types are skipped, and IDs with no search vessel are dropped. The result is deferred.
		/// </summary>
		public IEnumerable<SearchVessel> GetRepeatingScheduleScannedVessels(int scheduleId) {
			byte efType = IcDbTypeConverter.Convert(ScheduleTypeCode.Repeating);
			Schedule sch = MainEntityDB.Schedules.Where(s => s.ScheduleTypeID == efType && s.ScheduleID == scheduleId).First();
			
			byte[] validAcqTs = this.RepositorySet.Licenses.ValidAcquisitionTypes.Select(val => val.ToValue()).ToArray();
			
			return sch.ScheduleGroups.SelectMany(sg=>sg.Layout.LayoutVessels, (sg, lv) => new {sg, lv})
					.Where(a=>validAcqTs.Contains(a.lv.Vessel.AcquisitionTypeID))
					.Select(a => this.RepositorySet.Vessels.GetSearchVessel(a.lv.VesselID))
					.Where(sv => sv != null);
		}

		/// <summary>
		/// Same filtering as GetRepeatingScheduleScannedVessels, but materialized into arrays
		/// together with the licensed acquisition types.
		/// </summary>
		public CopyFromCurrentScheduleInfo GetCopyFromCurrentScheduleInfo(int scheduleId) {
			var rv = new CopyFromCurrentScheduleInfo();
			rv.ValidAcquisitionTypes = this.RepositorySet.Licenses.ValidAcquisitionTypes.ToArray();
			
			byte efType = IcDbTypeConverter.Convert(ScheduleTypeCode.Repeating);
			Schedule sch = MainEntityDB.Schedules.Where(s => s.ScheduleTypeID == efType && s.ScheduleID == scheduleId).First();
			
			byte[] validAcqTs = rv.ValidAcquisitionTypes.Select(val => val.ToValue()).ToArray();
			
			var searchVessels = sch.ScheduleGroups.SelectMany(sg=>sg.Layout.LayoutVessels, (sg, lv) => new {sg, lv})
					.Where(a=>validAcqTs.Contains(a.lv.Vessel.AcquisitionTypeID))
					.Select(a => this.RepositorySet.Vessels.GetSearchVessel(a.lv.VesselID));
					
			rv.ScannedVessels = searchVessels.Where(sv => sv != null).ToArray();
			return rv;
		}

		public bool IsVesselInOnDemandSchedule(int vesselID) {
			return this.GetInOnDemandScheduleVessels(new [] { vesselID }).Any();
		}
		
		public IEnumerable<int> GetInOnDemandScheduleVessels(IEnumerable<int> vesselIDsOfInterest) {
			Schedule os = this.GetCurrentScheduleEntity(ScheduleTypeCode.OnDemand);
			
			return this.GetInScheduleVessels(vesselIDsOfInterest, os);
		}

		/// <summary>
		/// Returns an empty sequence for a null or empty ID list or a null schedule. Otherwise it
		/// returns each given ID that appears in any of the schedule's group layouts.
		/// </summary>
		public IEnumerable<int> GetInScheduleVessels(IEnumerable<int> vesselIDsOfInterest, Schedule s) {
			if (vesselIDsOfInterest == null || vesselIDsOfInterest.Any() == false || s == null) return Enumerable.Empty<int>();
			
			return s.ScheduleGroups.SelectMany(sg=>sg.Layout.LayoutVessels, (sg, lv) => new {sg, lv})
					.Where(a=>vesselIDsOfInterest.Contains(a.lv.VesselID))
					.Select(a => a.lv.VesselID);
		}

		/// <summary>
		/// The vessel must already have first and last scan times, because .Value throws on null.
		/// Its last scan decides the scan pattern and the optics.
		/// </summary>
		public Restore24ScheduleVesselState GetRestoredScheduleVessel(int vesselID) {
			Vessel entityVessel = this.RepositorySet.Vessels.TableWrap.GetVessel(vesselID);
			DateTime vesselFirstScanDateTime = entityVessel.FirstScanDateTime.Value;
			DateTime vesselLastScanDateTime = entityVessel.LastScanDateTime.Value;
			int scansCount = entityVessel.VesselScans.Count;
			
			ScanVesselState scanVesselState = this.RepositorySet.Vessels.GetScanVessel(vesselID, vesselLastScanDateTime, false);
			
			ScanPattern entityScanPattern = (from s in MainEntityDB.ScanPatterns
			                                 where s.ScanPatternID == scanVesselState.ScanPattern.ID
			                                 select s)
				.FirstOrDefault();
			
			Restore24ScheduleVesselState rsvs = new Restore24ScheduleVesselState();
			
			rsvs.RevertedScanPattern = false;
			rsvs.HasContinuingJobs = this.RepositorySet.Jobs.TableWrap.GetOpenEndedJobsForVesselNotDeleted(scanVesselState.ID).Any();
			
			// When the saved pattern is gone or unavailable, the default sample pattern of the
			// same vessel type and magnification is used instead. It is the whole-well one for
			// all-well acquisition types, and the original is kept in the result for display.
			if(entityScanPattern == null || entityScanPattern.Available == false) {
				byte magTypeID = IcDbTypeConverter.Convert(scanVesselState.OpticsConfig.Objective.MagnificationCode);
				string targetSamplePatternName = scanVesselState.AcquisitionType.ToAcquisitionType().AllWell
					? IncuCyteConstants.WholeWellSampleScanPatternName
					: IncuCyteConstants.SamplePatternName;
				
				ScanPattern spEntity = (from s in MainEntityDB.ScanPatterns
				                        where s.VesselTypeID == scanVesselState.VesselType.ID
				                        && s.ObjectiveMagnificationTypeID == magTypeID
				                        && s.IsSample == true
				                        && s.Available == true
				                        && s.Name == targetSamplePatternName
				                        select s)
					.FirstOrDefault();
				
				if (spEntity == null) {
					throw new UnexpectedCaseException("A vessel that is being restored should always have a scan pattern (at least the default).");
				}
				
				scanVesselState.ScanPattern = IcDbTypeConverter.Convert(spEntity);
				rsvs.OriginalScanPattern = IcDbTypeConverter.Convert(entityScanPattern);
				rsvs.RevertedScanPattern = true;
			}
			
			ScheduleJobState sj = null;
			// Scheduled jobs are looked up only for a DeviceRepositorySet. The lookup throws if
			// the scan or its schedule cannot be found.
			if (this.RepositorySet is DeviceRepositorySet) { //Passes ONLY when that *is* the entity from the Vessels Restore page.
				sj = this.RepositorySet.Schedules.GetLaunchJobVessels(vesselLastScanDateTime)?.FirstOrDefault(sv => sv.ID.GetValueOrDefault() == vesselID)?.ScheduleJob;
			}

			rsvs.ScheduleVesselState = RestoredScheduleVessel.CreateRestoredScheduleVesselState(
				scanVesselState, 
				sj,
				scansCount,
				vesselFirstScanDateTime,
				entityVessel.AllUnmixPairs
			);

			return rsvs;
		}
		
		/// <summary>
		/// Loads the repeating schedule without pruning, so RemoveInvalids here produces the report
		/// of what was dropped. Only when something was dropped is the schedule saved and the
		/// report logged. A result other than Ok throws with the report attached.
		/// </summary>
		public bool PruneInvalidLicenseScheduleItems() {
			var acqTs = this.RepositorySet.Licenses.ValidAcquisitionTypes.ToArray();
			var analysis = this.RepositorySet.Licenses.ValidJobTypes.ToArray();
			
			RepeatingScheduleState repeating = this.RepositorySet.Schedules.GetRepeatingSchedule(0, false);
			
			RemoveScheduleInvalidsReport report = ExposedForTest.RemoveInvalids(repeating, acqTs, analysis);

			if (report.DroppedAny) {
				RepeatingSchedule scheduleDiag = new RepeatingSchedule(repeating);
				RepeatingScheduleApplyState saveState = scheduleDiag.ToApplyState(2, null);
				ApplyScheduleResult result = this.RepositorySet.Schedules.Apply(saveState, false);
		
				string auditTrailMsg = report.GetReport();
		
				if(result.ResultType != ApplyScheduleResultTypeCode.Ok) {
					throw new ScheduleException($"The system failed to apply the schedule to remove invalid licenses with reason: {result.ResultType}. Details: {auditTrailMsg}");
				}
		
				this.RepositorySet.Logs.AddDeviceEntry(auditTrailMsg);
			}
			
			return report.DroppedAny;
		}
		
		/// <summary>
		/// Builds one entry for each CubeAcquisitionTypes row of the expected cube, carrying its
		/// internal-only flag; an expected cube must exist.
		/// </summary>
		public AcquisitionTypeSupportData[] GetValidAcquisitionTypes() {
            int currentCubeId = this.ExpectedCube.ID;

            List<byte> validAcquisitionTypes = (
                from t in MainEntityDB.CubeAcquisitionTypes
                where t.CubeID == currentCubeId
            select t.AcquisitionTypeID).ToList();

            List<AcquisitionTypeSupportData> rv = new List<AcquisitionTypeSupportData>();

            foreach (byte validAcq in validAcquisitionTypes) {
                // The full table is enumerated for every acquisition type ID, and the filter keeps
                // only the rows for the current cube and that type.
                foreach (var dbItem in MainEntityDB.CubeAcquisitionTypes) {
                    if(dbItem.CubeID != currentCubeId || dbItem.AcquisitionTypeID != validAcq) {
                        continue;
                    }

                    var item = new AcquisitionTypeSupportData {
                        TypeCode = (AcquisitionTypeCode)validAcq, 
                        IsInternalOnly = dbItem.IsInternalOnly
                    };
                    rv.Add(item);
                }
            }

            return rv.ToArray();
		}
		
		/// <summary>
		/// Marks the vessel as expired, either by clearing its group's scan times when it is alone
		/// in the group or by moving it to its own group, and saves the schedule.
		/// </summary>
		public ApplyScheduleResult UpdateScheduleForExpiredVessel(int vesselId) {

            RepeatingSchedule scheduleCheck = new RepeatingSchedule(this.GetRepeatingSchedule());
            ScheduleVessel vessel = scheduleCheck.GetVessel(vesselId);
            this.UpdateExpiredVessel(scheduleCheck, vessel);
            
            vessel.IsScheduleDurationExpired = true; //Includes the case where there is small group with only this vessel---just disable it and be done.

            RepeatingScheduleApplyState schState = scheduleCheck.ToApplyState(2, null);
            return this.Apply(schState, true);
        }
        
        /// <summary>
        /// Returns null when no vessel has hit its limit, and saves nothing in that case.
        /// </summary>
        public ApplyScheduleResult UpdateScheduleForScanCountLimits() {
            RepeatingSchedule repeating = new RepeatingSchedule(this.GetRepeatingSchedule());
            List<ScheduleVessel> vesselsScanLimitReached = repeating.GetVessels()
                .Where(v => {
                    // Only vessels that have not expired and use scan-count mode are checked.
                    // Example: a stop-after count of 10 with 10 scans completed has reached its
                    // limit, while a missing count never does, since the lifted comparison with
                    // null is false.
                    if (v.IsScheduleDurationExpired == false 
                        && v.ScheduleDurationMode.Code == ScheduleDurationModeCode.NumberOfScans) {
                            
                        int scansScanned = v.NumberOfScansCompleted;
                        int? stopAfter = v.StopAfterScanCount;
                    
                        return (scansScanned >= stopAfter) && stopAfter.HasValue;                        
                    }
                    return false;
                })
            .ToList();

            if (vesselsScanLimitReached.Count == 0) {
                return null;
            }

            vesselsScanLimitReached.ForEach(vessel => {
                    this.UpdateExpiredVessel(repeating, vessel);
                }
            );
            
            RepeatingScheduleApplyState schState = repeating.ToApplyState(2, null);
            return this.Apply(schState, true);
        }
        
        /// <summary>
        /// Logs the duration summary and flags the vessel as expired. A vessel alone in its group
        /// has the group's scan times cleared. Otherwise it moves to a new group whose ID is one
        /// above the highest; for example, groups 1, 2 and 4 give group 5.
        /// </summary>
        private void UpdateExpiredVessel(RepeatingSchedule repeating, ScheduleVessel vessel) {
            string durationText = vessel.ScheduleDurationMode.GetSummaryPageText(vessel.GetScheduleDurationSettings());
            string message = $"Experiment duration completed for Vessel {vessel.ID()} - {durationText}";
            this.RepositorySet.Logs.AddDeviceEntry(message);
            vessel.IsScheduleDurationExpired = true;

            RepeatingScheduleGroup vesselGroup = repeating.FindGroupForVessel(vessel) as RepeatingScheduleGroup;
            if (vesselGroup.Layout.Vessels.Count() == 1) {
                vesselGroup.ScanTimes.Clear();
                return;
            }

            int newGroupId = repeating.ScheduleGroups.Max(g => g.ID) + 1;
            repeating.MoveVesselToGroup(vessel, newGroupId);
        }
        
        /// <summary>
        /// For editions that license objectives explicitly, the lowest valid objective ID becomes
        /// active, with no precondition checks and no log entry. First throws if no objective is
        /// valid. Other editions get their objective cleared.
        /// </summary>
        public void AlignWithLicenseSet(IcLicenseSet licenseSet) {
			IcEdition ed = licenseSet.Edition.ToIcEdition();

			if (ed.ExplicitlyLicensesObjectives) {
				IEnumerable<int> availableIDs =
					from obj in this.RepositorySet.ReferenceData.AllObjectives()
					select obj.ID;
					
				IEnumerable<int> selectableObjIDs = licenseSet.LicensedObjectiveIDs;
				var validObjectives = ed.GetValidObjectiveIDs(availableIDs, selectableObjIDs);
				
				var order = validObjectives.ToList();
				order.Sort();

				int first = order.First();
				this.SetActiveObjective(first, 2, false, false);
			} else {
				this.ClearObjectiveAndSchedule();
			}
		}

		/// <summary>
		/// Switches to cube 9 when the build type supports a 3-color cube but the current cube is
		/// not 3-color, and to cube 1 in the reverse case. Any other combination leaves the optics
		/// unchanged. The target cube must exist in the Cubes table, or an IncuCyteException is
		/// thrown.
		/// </summary>
		public void AlignCubeWithBuildType(BuildTypeCode code) {
			var current = this.CurrentOpticsConfig;
			
			var bt = code.ToBuildType();
			int? cubeID = null;
			
			if (bt.Supports3ColorCube && current.Cube.Colors.Has3Colors == false) {
				cubeID = 9;
			} else if (bt.Supports3ColorCube == false && current.Cube.Colors.Has3Colors == true) {
				cubeID = 1;
			}

			if (cubeID == null) {
				return;
			}
			
			int autoTriggeredId = 2;
			
			bool isIdValid = MainEntityDB.Cubes.Where(c => c.CubeID == cubeID).Take(1).Any();
			if (isIdValid) {
                this.ClearScheduleWithNewScheduleOpticsConfig(
                    cubeID.Value, 
                    current.Objective?.ID, 
                    autoTriggeredId
                );
				return;
			}
			
			throw new IncuCyteException($"The default Cube ID of {cubeID} for a {bt} was not found!");
		}

		/// <summary>
		/// Static, so one lock covers every ScheduleRepository instance.
		/// </summary>
		private static object ApplyLock = new object();

		public static class ExposedForTest {
			/// <summary>
			/// Edits the state in place and reports which vessels and analyses were dropped. Groups
			/// are walked from last to first so that removing a group does not shift the indices
			/// still to be visited.
			/// </summary>
			public static RemoveScheduleInvalidsReport RemoveInvalids(
				RepeatingScheduleState s,
				IEnumerable<AcquisitionTypeCode> validAcqTs,
				IEnumerable<JobTypeCode> validAlysTs
			) {
				var rv = new RemoveScheduleInvalidsReport();

				for (int i = s.ScheduleGroups.Count - 1; -1 < i; i--) {
					bool allVesselsInGroupDropped = false;
					bool keptValidVesselInGroup = false;

					RepeatingScheduleGroupState group = s.ScheduleGroups[i];
					var tray = group.Layout.Trays;
				
					foreach (var item in tray) {
						var cutout = item.Cutouts;

						foreach (var c in cutout) {
							if(c.Vessel == null) {
								continue;
							}

							if (IsVesselValid(c.Vessel, validAcqTs, validAlysTs)) {
								keptValidVesselInGroup = true;

								// This reads as "the job type is not licensed": the vessel stays,
								// and only its scheduled analysis is dropped.
								if (c.Vessel.ScheduleJob != null && true == validAlysTs.Contains(c.Vessel.ScheduleJob.JobType) == false) {
									rv.VesselIDsDroppingAnalysis.Add(c.Vessel.ID.GetValueOrDefault());
									c.Vessel.ScheduleJob = null;
								}
							} else {
								rv.DroppedVesselIDs.Add(c.Vessel.ID.GetValueOrDefault());
								c.Vessel = null;
								allVesselsInGroupDropped = true;
							}
						}
					}

					//Drop both the vessel (which is *always* a no-op) and the vessel's scan time.
					if (allVesselsInGroupDropped && !keptValidVesselInGroup) {
						if (s.ScheduleGroups.Count > 1) {
							s.ScheduleGroups.Remove(group);
						} else {
							group.ScanTimes.Clear();
						}
					}

					var helper = new RepeatingScheduleHelper(s);
					helper.ConvertVessellessTraysToEmpty();
				}

				return rv;
			}
			
			/// <summary>
			/// A vessel is valid when its acquisition type is licensed and, for adherent or
			/// non-adherent cell-by-cell vessels, SubPopGating is licensed too.
			/// </summary>
			private static bool IsVesselValid(
				ScheduleVesselState v,
				IEnumerable<AcquisitionTypeCode> validAcqTs,
				IEnumerable<JobTypeCode> validAlysTs
			) {

				if (validAcqTs.Contains(v.AcquisitionType) == false) {
					return false;
				}

				bool isVesselTypeNeedingSubpop = v.AdherentCellByCell || v.NonAdherentCellByCell;
				bool canPerformSubpop = validAlysTs.Contains(JobTypeCode.SubPopGating);

				if (isVesselTypeNeedingSubpop) {
					return canPerformSubpop;
				}

				return true;
			}
		}
	}
}
