using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.PyramidLevels;
using Solletra.IncuCyte.Models.Domain.Scans.NewScans;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Converter = Solletra.IncuCyte.Models.Data.EntityFramework.IncuCyteDbTypeConverter;
using ImagePyramidLevel = Solletra.IncuCyte.Models.Data.EntityFramework.ImagePyramidLevel;
using TrayType = Solletra.IncuCyte.Models.Domain.VesselWares.TrayType;
namespace Solletra.IncuCyte.Models.Data.PreEntityFramework
{
	/// <summary>
	/// Keep this pre-EntityFramework framework between Repositories/Locals/Scans and EntityFramework.
	/// 
	/// In older code, before EF (which is already based on a DataContext) both Repo and
	/// DataContext worked closely to implemenet a 'Pattern Data' pattern similar
	/// to 'Unit of Work'.
	/// 
	/// Some of those collaborations are migrated here.
	/// </summary>
	/// <remarks>
	/// The members of other derived ResourcesTable classes are queries considered
	/// comfortable inside a using block of either a connection (SqlConnection, SqlCeConnection)
	/// or a context (NOT IncuCyteDataContext).  ResourcesTable methods can't take the DI IncuCyteDataContext,
	/// instead ResourcesTable can only use a provided IDbConnection and instantiate its own disposable IncuCyteDataContext.
	/// </remarks>
	public class ScansTables : PreEntityFrameworkTable
	{
		public ScansTables(PreEntityFrameworkDataContext aContext) : base(aContext) { }
		
		/// <summary>
		/// Records one scan. The reference layout must already have a matching ScheduleGroup and
		/// Schedule, because each lookup below uses First() and throws when nothing matches.
		/// </summary>
		public void AddScan(NewScan s)
		{
			var indb = Context.DbContext.RepositorySet;
			var opticsConfig = indb.Schedules.CurrentOpticsConfig;
			var dbCtx = this.MainEntityDB;


			var hardwareConfig = this.Context.DbContext.MainDbContext.TableWraps.HardwareConfigs.GetCurrentHardwareConfig();	// use for assigning hardwareConfig to scan
			var scanEntity = new global::Solletra.IncuCyte.Models.Data.EntityFramework.Scan
			{
				ReferenceLayoutID = s.ReferenceLayoutID,
				ScanDateTime = s.ScanDateTime,
				HardwareConfigID = hardwareConfig.HardwareConfigID
			};

			// Layout, schedule group and schedule are all looked up by the reference layout ID.
			// The schedule's cube is then reused for every scan optics configuration created
			// below.
			var layoutEntity = dbCtx.Layouts.Where(l => l.LayoutID == s.ReferenceLayoutID).First();
			var refSchedGroupEntity = dbCtx.ScheduleGroups.Where(
				schedGroup => schedGroup.LayoutID == s.ReferenceLayoutID
			).First();
			var scheduleEntity = dbCtx.Schedules.Where(
				sched => sched.ScheduleID == refSchedGroupEntity.ScheduleID
			).First();

			var cubeEntity = this.Converter.Convert(scheduleEntity.ScheduleOpticsConfig.Cube);

			ApplyScheduleLayoutState dbLayoutApplyState;
			ApplyScheduleLayoutState userEditedApplyState;

			// On-demand schedules are the only ones that hand vessel documentation over to the
			// scheduling user further down.
			bool scheduleIsOnDemand = Converter.ConvertScheduleTypeID(scheduleEntity.ScheduleTypeID) == ScheduleTypeCode.OnDemand;
			if (s.LayoutOverride != null)	// layout was user edited
			{
				// let it be resolved:
				var referenceLayout = refSchedGroupEntity.Layout;
				Func<int, int, int, float> getFocusOffset = this.Context.DbContext.RepositorySet.Vessels.GetFocusOffset;
				var validObjectiveIDs = this.Context.DbContext.RepositorySet.Licenses.ValidObjectiveIDs;
				dbLayoutApplyState = new ScheduleLayout(Converter.ConvertScheduleLayout(cubeEntity, layoutEntity, getFocusOffset, validObjectiveIDs)).ToApplyState();
				// This is the same object, not a copy. Tray replacements below change
				// dbLayoutApplyState as well.
				userEditedApplyState = dbLayoutApplyState;
				for (int trayIndex = 0; trayIndex < s.LayoutOverride.Trays.Count; trayIndex++)
				{
					var userTray = s.LayoutOverride.Trays[trayIndex];
					// dbLayout also has the same number of trays; see ValidateLayoutOverride.

					var dbLayoutTray = dbLayoutApplyState.Trays[trayIndex];	// same number of trays

					// A different tray type replaces the whole tray with an empty one of the
					// user's type, so none of the old cutouts carry over.
					if( userTray.ID != dbLayoutTray.ID )
					{
						var newScheduleTray = new global::Solletra.IncuCyte.Models.Domain.Schedules.ScheduleTray( new TrayType(indb.ReferenceData.GetTrayTypeByID(userTray.ID) ));
						userEditedApplyState.Trays[trayIndex] = newScheduleTray.ToApplyState();
						continue;
					}

					// Only the cutouts both trays share are compared. Extra cutouts on either side
					// are left as they are.
					int count = Math.Min(dbLayoutTray.Cutouts.Count, userTray.Cutouts.Count);
					for( int slotPos = 0; slotPos < count; slotPos++)
					{
						var userCutout = userTray.Cutouts[slotPos];
						var dbCutout = dbLayoutTray.Cutouts[slotPos];

						if( userCutout.Vessel != null )
						{
							if( dbCutout.Vessel == null ) continue;	// user edited!

							if( userCutout.Vessel.ID == dbCutout.Vessel.ID ) continue;	// not user edited
						}
						// A cutout is cleared when the user emptied it or put a different vessel
						// there. It is kept only when both sides hold the same vessel ID, or when
						// the stored cutout is already empty.
						dbCutout.Vessel = null;	// user edited!
					}
				}

				// The edited layout is inserted and submitted first, so that it has a LayoutID
				// before the scan refers to it.
				var layout = this.Context.Layouts.CreateInsertLayout(userEditedApplyState, scheduleEntity.User.UserID);

				this.MainEntityDB.Layouts.InsertOnSubmit(layout);
				this.MainEntityDB.SubmitChanges();

				scanEntity.LayoutID = layout.LayoutID;	// user edited
			}
			else	// layout was not edited by user, so can just take the ID:
			{
				scanEntity.LayoutID = layoutEntity.LayoutID;
			}

			dbCtx.Scans.InsertOnSubmit(scanEntity);
			dbCtx.SubmitChanges();

			// The scan is read back by its ScanDateTime. This relies on no other scan having the
			// same timestamp.
			var insertedScan = dbCtx.Scans.Where(existingScan => existingScan.ScanDateTime == s.ScanDateTime).First();

			var layoutVessels = dbCtx.LayoutVessels.Where(existingLayoutVessels => existingLayoutVessels.LayoutID == insertedScan.LayoutID);

			// Each vessel in the layout needs an entry in VesselScanInfoByVesselID. A missing
			// entry throws in Make_VesselScan_ImagePyramidLevels.
			foreach (LayoutVessel layoutVessel in layoutVessels)	// there is one present for each LayoutVessel, that's how VesselScanInfoByVesselID scheme works
			{
				// Only a vessel that has no optics configuration gets one here, built from its
				// objective and the schedule's cube.
				if( layoutVessel.Vessel.ScanOpticsConfigID == null )
				{
					var scanOpticsConfigID = this.Context.DbContext.RepositorySet.Scans.CreateScannedOpticsConfigIfAbsent(layoutVessel.Vessel.ObjectiveID, cubeEntity.ID, s.CubeRevision, s.CubeCreatedAt);
					layoutVessel.Vessel.ClearScanOpticsConfig();
					layoutVessel.Vessel.ScanOpticsConfigID = scanOpticsConfigID;
				}

				var itemVal2 = Make_VesselScan_ImagePyramidLevels(layoutVessel.VesselID, layoutVessel.Vessel.ObjectiveID, s);

				scanEntity.VesselScans.Add(itemVal2.Item1);

				// Pyramid levels are stored only on a vessel's first scan. Later scans only move
				// LastScanDateTime forward.
				if (layoutVessel.Vessel.FirstScanDateTime == null)
				{
					layoutVessel.Vessel.FirstScanDateTime = s.ScanDateTime;
					dbCtx.ImagePyramidLevels.InsertAllOnSubmit(itemVal2.Item2);
				}

				layoutVessel.Vessel.LastScanDateTime = s.ScanDateTime;

				if (scheduleIsOnDemand)
				{
					// User ID 2 marks documentation that no user has claimed yet. The schedule's
					// user becomes its owner from this scan on.
					if( layoutVessel.Vessel.VesselDocumentation.UserID == 2 )	// user not previously applied; start identifing editors from HERE
						layoutVessel.Vessel.VesselDocumentation.User = scheduleEntity.User;
				}
			}

		}

		/// <summary>
		/// Builds the VesselScan row and its pyramid levels for one vessel. It throws when the scan
		/// has no info for that vessel.
		/// </summary>
		Tuple<VesselScan, List<ImagePyramidLevel>> Make_VesselScan_ImagePyramidLevels(int vesselID, int objectiveID, NewScan val)
		{
			VesselScanInfo itemVal;
			if (!val.VesselScanInfoByVesselID.TryGetValue(vesselID, out itemVal)) { throw new UnexpectedCaseException("Expected to find VesselScanInfo for VesselID = {0} but did not.", vesselID); }
			var vesselScanEntity = new VesselScan
			{
				DataLocationID = 1,
				ScanDateTime = val.ScanDateTime,
				ScanOpticsConfigID = this.Context.DbContext.RepositorySet.Scans.CreateScannedOpticsConfigIfAbsent(objectiveID, val.CubeID, val.CubeRevision, val.CubeCreatedAt),
				VesselID = vesselID,
			};

			this.Context.DbContext.MainDbContext.TypeConverter.ApplyColorCalValSetsToVesselScan(itemVal.ColorCalValSets, vesselScanEntity);
			this.Context.DbContext.MainDbContext.TypeConverter.ApplySeedToVesselScan(itemVal.Seed, vesselScanEntity);

			vesselScanEntity.VesselScanDirSize_bytes = itemVal.VesselScanDirSize_bytes;

			//Create ImagePyramidLevels:
			var imagePyramidLevelEntities = new List<ImagePyramidLevel>();
			// Only levels with Level0 of 1 or more are kept. With Level0 of 0, no statistics were
			// calculated and no row is written.
			foreach (var pyramidState in itemVal.PyramidLevels)
			{
				//If the image statistics was calculated means if Level0 is greater than 0 then insert
				if (pyramidState.Level0 >= 1)
				{
					var pyramidEntity = new ImagePyramidLevel
					{
						Height_pixels = pyramidState.Size_pixels.Height,
						Level0 = pyramidState.Level0,
						VesselID = itemVal.VesselID,
						Width_pixels = pyramidState.Size_pixels.Width
					};
					imagePyramidLevelEntities.Add(pyramidEntity);
				}
			}

			return new Tuple<VesselScan, List<ImagePyramidLevel>>(vesselScanEntity, imagePyramidLevelEntities);
		}
	}
}
