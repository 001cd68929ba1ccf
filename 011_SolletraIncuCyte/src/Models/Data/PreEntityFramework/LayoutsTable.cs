using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Linq;
using System.Linq;
using Solletra.Collections;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Devices.Drawers;
using Solletra.IncuCyte.Models.Data.EntityFramework;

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
	public class LayoutsTable : PreEntityFrameworkTable
	{
		public LayoutsTable(PreEntityFrameworkDataContext aContext) : base(aContext) { }

		/// <summary>
		/// Saves the vessels of every group. Results are keyed by a position description, so two
		/// groups that report the same position make Add throw.
		/// </summary>
		public Dictionary<string, ApplyScheduleJobResult> SaveVessels(List<ApplyScheduleGroupState> scheduleGroups, int applyingUserID, EntityFramework.Schedule predecessor, int? editVesselId = null)
		{
			Dictionary<string, ApplyScheduleJobResult> applyScheduleJobResults = new Dictionary<string, ApplyScheduleJobResult>();

			foreach (ApplyScheduleGroupState scheduleGroup in scheduleGroups)
			{
				SaveVessels(scheduleGroup.Layout, applyingUserID, predecessor, editVesselId).ForEach(r => applyScheduleJobResults.Add(r.Key, r.Value));
			}

			return applyScheduleJobResults;
		}

		public Dictionary<string, ApplyScheduleJobResult> SaveVessels(ApplyScheduleLayoutState layout, int applyingUserID, EntityFramework.Schedule predecessor, int? editVesselId = null)
		{
			Dictionary<string, ApplyScheduleJobResult> applyScheduleJobResults = new Dictionary<string, ApplyScheduleJobResult>();
			foreach (ApplyScheduleVesselState vessel in layout.Vessels)
			{
				// A missing or non-positive ID means the vessel is new. New vessels are inserted
				// and never report a result.
				if (vessel.ID == null || vessel.ID < 1)
				{
					this.Context.Vessels.InsertVessel(vessel, applyingUserID);
				}
				else
				{
					// At user's latest request, documentationToggle forced to 'true' if vessel scheduled for edit.  
					bool editingVessel = editVesselId != null && editVesselId == vessel.ID;
					ApplyScheduleJobResult applyScheduleJobResult = this.Context.Vessels.UpdateVessel(vessel, predecessor, applyingUserID, editingVessel);

					string vesselPosition = GetVesselPositionDescription(layout, vessel);
					// Only updates that came back with field errors are returned.
					if (applyScheduleJobResult.ApplyErrorFieldMessages != null && applyScheduleJobResult.ApplyErrorFieldMessages.Any())
					{
						applyScheduleJobResults.Add(vesselPosition, applyScheduleJobResult);
					}
				}
			}

			return applyScheduleJobResults;
		}

		/// <summary>
		/// Describes where a vessel sits by finding the first cutout that holds its ID. Tray
		/// indexes count from 0 in layout order.
		/// </summary>
		private string GetVesselPositionDescription(ApplyScheduleLayoutState layout, ApplyScheduleVesselState v)
		{
			int layoutTrayIdx = 0;
			foreach (ApplyScheduleTrayState tray in layout.Trays)
			{
				foreach (ApplyScheduleCutoutState cutout in tray.Cutouts)
				{
					if (cutout.Vessel != null && cutout.Vessel.ID == v.ID)
					{
						return "{0} Tray, {1} Position".FormatSafe(Drawer.GetTrayPositionDescription(layoutTrayIdx, layout.Trays.Count), cutout.Name);
					}
				}
				layoutTrayIdx++;
			}
			// When the vessel is in no cutout, this fixed text becomes the result key.
			return "Vessel not found in schedule";
		}

		/// <summary>
		/// Builds layout entities in memory and does not insert them. The caller submits them. Tray
		/// and cutout indexes are bytes, so more than 255 of either would overflow.
		/// </summary>
		public EntityFramework.Layout CreateInsertLayout(ApplyScheduleLayoutState layout, int applyingUserID)
		{
			global::Solletra.IncuCyte.Models.Data.EntityFramework.Layout layoutEntity = new EntityFramework.Layout
			{
				LayoutTrays = new EntitySet<LayoutTray>()
			};

			for (byte trayIdx = 0; trayIdx < layout.Trays.Count; trayIdx++)
			{
				LayoutTray layoutTrayEntity = new LayoutTray
				{
					TrayPosition = trayIdx,
					TrayTypeID = Convert.ToByte(layout.Trays[trayIdx].ID),
					LayoutVessels = new EntitySet<LayoutVessel>()
				};

				for (byte cutoutIdx = 0; cutoutIdx < layout.Trays[trayIdx].Cutouts.Count; cutoutIdx++)
				{
					if (layout.Trays[trayIdx].Cutouts[cutoutIdx].Vessel != null)
					{
						ApplyScheduleVesselState v = layout.Trays[trayIdx].Cutouts[cutoutIdx].Vessel;

						//if scan pattern doesn't exist, insert it, which will generate a new ID, which we'll use later down.
						if (v.ScanPattern.ID == 0)
						{
							Context.DbContext.RepositorySet.ReferenceData.SaveScanPattern(v.ScanPattern, applyingUserID);
						}

						LayoutVessel layoutVesselEntity = new LayoutVessel
						{
							CutoutPosition = cutoutIdx,
							PostScanDelaySeconds = v.PostScanDelaySeconds,
							ScanOrderIndex = Convert.ToByte(v.ScanOrderIndex),
							ScanPatternID = v.ScanPattern.ID,
							VesselID = v.ID.Value
						};

						//inserted channel
						foreach (ColorImageChannelState c in v.Channels.Colors.Collected)
						{
							// Only the colour channels that were collected get rows. For a layout
							// that is still new, layout.ID may not match the inserted layout's ID.
							LayoutVesselColors layoutVesselColorEntity = new LayoutVesselColors
							{
								LayoutID = layout.ID,
								VesselID = v.ID.Value,
								ColorChannelTypeID = c.ChannelType.ToValue(),
								AcquisitionTime_ms = c.AcquisitionTime,
								StareTime_sec = c.StareTime,
								FrameCount = c.FrameCount
							};

							layoutVesselEntity.LayoutVesselColors.Add(layoutVesselColorEntity);
						}

						layoutTrayEntity.LayoutVessels.Add(layoutVesselEntity);
					}
				}
				layoutEntity.LayoutTrays.Add(layoutTrayEntity);
			}

			return layoutEntity;
		}
	}	// end class LayoutsTable
}
