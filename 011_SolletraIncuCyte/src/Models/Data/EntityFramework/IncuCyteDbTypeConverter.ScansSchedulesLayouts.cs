/*
 * Turns Entity Framework rows for scans, schedules, layouts, vessels, documentation and users into
 * domain state objects. For a scan, Convert(Scan) calls ConvertScanLayout. That method builds each
 * tray with empty cutouts from its TrayType, then fills each cutout by the vessel's CutoutPosition
 * index through ConvertScanVessel. Repeating and on-demand schedules follow the same
 * tray-then-vessel pattern through their group converters and ConvertScheduleLayout. The caller's
 * getFocusOffset delegate and validObjectiveIDs are passed down unchanged to every vessel. Several
 * small members only cast enum codes to and from byte IDs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using Solletra.Drawing.Sizes;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals;
using Solletra.IncuCyte.Models.Domain.Images.PyramidLevels;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Scans.ReferenceLayouts;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;


namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
	public partial class IncuCyteDbTypeConverter
	{
		/// <summary>
		/// Builds one channel state per LayoutVesselColors row, keyed by its channel code. A null
		/// acquisition time, stare time or frame count becomes 0. For example, a row with
		/// AcquisitionTime_ms 200 and no StareTime_sec gets AcquisitionTime 200 and StareTime 0.
		/// </summary>
		public ColorImageChannelStateSet ToColorImageChannelStateSet(LayoutVessel lv, Solletra.IncuCyte.Models.Devices.Optics.CubeState cubeState)
		{
			ColorImageChannelStateSet result = new ColorImageChannelStateSet();
			Solletra.IncuCyte.Models.Devices.Optics.Cube cube = cubeState.ToCube();
			AcquisitionType acquisition = (lv.Vessel.AcquisitionTypeID.ToAcquisitionTypeCode()).ToAcquisitionType();
			foreach (LayoutVesselColors lvc in lv.LayoutVesselColors)
			{
				ColorChannelTypeCode colorChannelTypeCode = DbEnumTypeConverter.ToColorChannelTypeCode(lvc.ColorChannelTypeID);
				ColorChannelType color = colorChannelTypeCode.ToColorChannelType();
				// The cube converted from cubeState has to contain an entry for every color the
				// layout vessel lists.
				Solletra.IncuCyte.Models.Devices.Optics.CubeColor cubeColor = cube.Colors[color];
				// A color with no display name for this acquisition type gets an empty string
				// rather than null.
				string colorName = acquisition.GetCubeColorDisplayName(cubeColor) ?? "";
				bool lvcCollected = lv.Vessel.CollectsColor(colorChannelTypeCode);
				// A collected color must have an acquisition time and an uncollected one must not.
				// For example, a collected color whose AcquisitionTime_ms is null throws here, so
				// no half-filled set is returned.
				if (lvcCollected != lvc.AcquisitionTime_ms.HasValue)
					throw new IncuCyteException(String.Format("{0} table 'Color{1}On' inconsistent with {2} table AcquisitionTime_ms", "Vessel", lvc.ColorChannelTypeID, "LayoutVesselColors"));
				ColorImageChannelState state = new ColorImageChannelState()
				{
					ChannelType = colorChannelTypeCode,
					ColorName = colorName,
					Collected = lv.Vessel.CollectsColor(colorChannelTypeCode),
					AcquisitionTime = lvc.AcquisitionTime_ms ?? 0,
					StareTime = lvc.StareTime_sec ?? 0,
					FrameCount = lvc.FrameCount ?? 0
				};


				result[colorChannelTypeCode] = state;
			}
			return result;
		}


		/// <summary>
		/// Converts the vessel type for the given magnification, then drops acquisition types
		/// missing from licensedAcquisitionTypes before returning it.
		/// </summary>
		public VesselTypeState ConvertRemovingInvalidAcquisitionTypes(VesselTypeObjectiveMagnificationType magVal, IEnumerable<AcquisitionTypeCode> licensedAcquisitionTypes)
		{
			VesselTypeState vesselType = ConvertVesselType(magVal);
			vesselType.RemoveInvalidAcquisitionTypes(licensedAcquisitionTypes);
			return vesselType;
		}


		public byte Convert(VesselTypeCategoryCode value)
		{
			return (byte)value;
		}


		public DeviceActivityTypeCode ConvertDeviceActivityTypeCodeID(byte value)
		{
			return (DeviceActivityTypeCode)value;
		}

		/// <summary>
		/// The byte is the enum's numeric value, the reverse of ConvertDeviceActivityTypeCodeID.
		/// </summary>
		public byte Convert(DeviceActivityTypeCode onesBasedCode)
		{
			return (byte)onesBasedCode;
		}

		/// <summary>
		/// A null documentation is an error here, unlike Convert(User), which maps null to null.
		/// value.User is dereferenced without a check, so it must be loaded.
		/// </summary>
		public VesselDocumentationState Convert(VesselDocumentation value)
		{
			if (value == null) throw new UnexpectedCaseException("Vessel Documentation cannot be  null");
			PlateMapState plateMapState = null;
			// A plate map state is built only when the row references plate map info; otherwise
			// PlateMap stays null.
			if (value.PlateMapInfoID != null)
			{
				plateMapState = new PlateMapState
							{
								Info = new PlateMapInfoState
										{
											ID = value.PlateMapInfo.PlateMapInfoID,
											MapHash = value.PlateMapInfo.MapHash,
											MapHasCellType = value.PlateMapInfo.MapHasCellType
										}
							};
			}
			// Text fields pass through FilterOutCharsInvalidForXml. The ?. keeps null strings null
			// instead of turning them into empty text.
			return new VesselDocumentationState
					{
						ID = value.VesselDocumentationID,
						Label = value.Name?.FilterOutCharsInvalidForXml(),
						Notes = value.Notes?.FilterOutCharsInvalidForXml(),
						CellType = value.CellType?.FilterOutCharsInvalidForXml(),
						Passage = value.Passage,
						UserID = value.UserID,
						UserName = value.User.UserName?.FilterOutCharsInvalidForXml(),
						PlateMap = plateMapState,
						Version = value.Version,
					};
		}


		public BrightFieldImageChannelState CreateBrightFieldImageChannelState(LayoutVessel slv)
		{
			Vessel v = slv.Vessel;
			return new BrightFieldImageChannelState()
					{
						Collected = v.CollectsPhase
					};
		}

		/// <summary>
		/// Phase collection comes straight from the vessel's CollectsPhase flag.
		/// </summary>
		public PhaseImageChannelState CreatePhaseImageChannelState(LayoutVessel slv)
		{
			Vessel v = slv.Vessel;
			return new PhaseImageChannelState()
					{
						Collected = v.CollectsPhase
					};
		}

		/// <summary>
		/// The scan date is passed through Ensure once, and that same value is handed down. Vessel
		/// image infos, cal values and metrics are matched against it by equality.
		/// ReferenceLayoutID is read with .Value, so a scan without one throws
		/// InvalidOperationException.
		/// </summary>
		public ScanState Convert(Scan s, Func<int, int, int, float> getFocusOffset, IEnumerable<int> validObjectiveIDs)
		{
			DateTime ensuredScanDateTime = Ensure(s.ScanDateTime);
			ScanLayoutState scanLayoutState = ConvertScanLayout(s.HardwareConfig, s.Layout, ensuredScanDateTime, getFocusOffset, validObjectiveIDs);
			return new ScanState()
					{
						ScanDateTime = ensuredScanDateTime,
						ScanLayout = scanLayoutState,
						ReferenceScanLayoutID = s.ReferenceLayoutID.Value,
					};
		}
		/// <summary>
		/// Converts one vessel placed in a scan layout. Image infos, the vessel scan and the
		/// "current" metric flag are all filtered to ensuredScanDateTime, so they must be stored
		/// with exactly that time.
		/// </summary>
		public ScanVesselState ConvertScanVessel(HardwareConfigState hc, LayoutVessel lv, int totalTrayCount, string cutoutName, DateTime ensuredScanDateTime, Func<int, int, int, float> getFocusOffset, IEnumerable<int> validObjectiveIDs)
		{
			Vessel v = lv.Vessel;

			// The optics config's cube and objective are reused below for channels, unmix sorting,
			// vessel type magnification and focus offsets.
			ScanOpticsConfigState osc = Convert(v.ScanOpticsConfig, validObjectiveIDs);

			VesselDocumentation vd = v.VesselDocumentation;
			VesselDocumentationState vdState = Convert(vd);
			// True if any metric for this vessel, at any scan time, has swells. The later flag
			// limits the same test to the current scan time.
			bool hasMetrics = v.ScanVesselMetrics.Where(m => m.ScanVesselMetricSwells.Any())
							.Any();

			// If no VesselScan matches this time, null is passed on to ConvertColorCalValSets.
			VesselScan vesselScanForCurrentScanTime = v.VesselScans
												.Where(vs => vs.ScanDateTime == ensuredScanDateTime)
												.FirstOrDefault();
			ColorCalValSetsState calValSets = ConvertColorCalValSets(vesselScanForCurrentScanTime);
			ColorCalValSets calVals = new ColorCalValSets(calValSets);

			// Each image info is converted with the calibration values of this scan time and the
			// vessel's image size.
			List<ScanVesselImageInfoState> svis = v.ScanVesselImageInfos
				.Where(ii => ii.ScanDateTime == ensuredScanDateTime)
				.Select(ii => Convert(ii, calVals, v.ImageSize))
				.ToList();
			// Stored pyramid levels come first and are then shifted back by the full-size level
			// inserted below.
			List<ImagePyramidLevelState> pyramidLevels = v.ImagePyramidLevels.Select(ipl => ConvertImagePyramidLevel(ipl))
													.ToList();
			// Adds level 0 at index 0 with the vessel's full pixel size. For example, a 1408x1040
			// vessel with two stored levels yields three entries, the first being Level0 0 at
			// 1408x1040.
			pyramidLevels.Insert(0, new ImagePyramidLevelState()
			{
				Level0 = 0,
				Size_pixels = new SnSizeState(v.Width_pixels, v.Height_pixels)
			});

			// Unmixes below are built only from the colors this channel set marks as collected,
			// then ordered by the cube.
			var channels = ToImageChannelStateSet(lv, osc.Cube, true);

			return new ScanVesselState()
					{
						AcquisitionType = v.AcquisitionTypeID.ToAcquisitionTypeCode(),
						Channels = channels,
						ColorUnmixes = SortVesselUnmixesByCube(ToVesselUnmixes(v, channels.Colors.Collected), osc.Cube),
						ImageSize = new ImageSizeState(v.Width_pixels, v.Height_pixels, v.MicronsPerPixel),
						CutoutName = cutoutName,
						CutoutPositionIndex = (int)lv.CutoutPosition,
						Documentation = vdState,
						HardwareConfig = hc,
						HasScanVesselMetrics = hasMetrics,
						HasSvMetricsForCurrentScanDateTime = v.ScanVesselMetrics.Where(m => m.ScanDateTime == ensuredScanDateTime && m.ScanVesselMetricSwells.Any()).Any(),
						ID = v.VesselID,
						ImageInfos = svis,
						ImagePreSaveClockwiseRotation = v.ImageRotation,
						ImagePyramidLevels = pyramidLevels,
						Metrics = null,
						OpticsConfig = osc,
						PostScanDelaySeconds = lv.PostScanDelaySeconds,
						ScanTime = ensuredScanDateTime,
						ScanOrderIndex = lv.ScanOrderIndex,
						ScanPattern = Convert(lv.ScanPattern),
						TotalTrayCount = totalTrayCount,
						TrayPositionIndex = lv.TrayPosition,
						VesselType = Convert(v.VesselType, osc.Objective.MagnificationCode),
						WideMode = v.WideMode,
						AdherentCellByCell = v.AdherentCellByCell,
						NonAdherentCellByCell = v.NonAdherentCellByCell,
						ScheduleDurationMode = (Solletra.IncuCyte.Models.Domain.Vessels.ScheduleDuration.ScheduleDurationModeCode)v.ScheduleDurationMode,
						StopAfterScanCount = v.StopAfterScanCount,
						StopAfterDateTime = v.StopAfterDateTime,
						StopAfterHours = v.StopAfterHours,
						IsScheduleDurationExpired = v.IsScheduleDurationExpired,
						FocusOffsets = ToFocusOffsetSetState(osc.Objective.ID, osc.Cube, getFocusOffset)
					};

		}

		public ImagePyramidLevelState ConvertImagePyramidLevel(ImagePyramidLevel val)
		{
			return new ImagePyramidLevelState(val.Level0, new SnSizeState(val.Width_pixels, val.Height_pixels));
		}

		/// <summary>
		/// The schedule's cube is converted once and shared by every group's layout. Each
		/// ScheduleGroup becomes one repeating group.
		/// </summary>
		public RepeatingScheduleState ConvertRepeatingSchedule(Schedule value, Func<int, int, int, float> getFocusOffset, IEnumerable<int> validObjectiveIDs)
		{
			CubeState cube = Convert(value.ScheduleOpticsConfig.Cube);

			return new RepeatingScheduleState()
					{
						CreatedAt = Ensure(value.CreatedAt),
						ID = value.ScheduleID,
						OpticsConfig = Convert(value.ScheduleOpticsConfig, validObjectiveIDs),
						ScheduleGroups = value.ScheduleGroups
												.Select(sg => ConvertRepeatingScheduleGroup(sg, cube, getFocusOffset, validObjectiveIDs))
												.ToList(),
						User = Convert(value.User),
					};
		}
		/// <summary>
		/// Every stored scan time is passed through Ensure, in the order the group yields them.
		/// </summary>
		public RepeatingScheduleGroupState ConvertRepeatingScheduleGroup(ScheduleGroup value, CubeState cube, Func<int, int, int, float> getFocusOffset, IEnumerable<int> validObjectiveIDs)
		{

			return new RepeatingScheduleGroupState()
			{
				ID = value.ScheduleGroupID,
				Layout = ConvertScheduleLayout(cube, value.Layout, getFocusOffset, validObjectiveIDs),
				ScanTimes = value.ScheduleGroupScanTimes.Select(st => Ensure(st.ScanDateTime))
					.ToList()
			};
		}

		public byte Convert(ScheduleTypeCode value)
		{
			return (byte)value;
		}
		public byte Convert(ProcDefUsageTypeCode value)
		{
			return (byte)value;
		}
		public byte Convert(UserPermissionLevelTypeCode value)
		{
			return (byte)value;
		}

		/// <summary>
		/// Reverse of Convert(ScheduleTypeCode), a plain cast of the stored byte.
		/// </summary>
		public ScheduleTypeCode ConvertScheduleTypeID(byte value)
		{
			return ((ScheduleTypeCode)value);
		}

		/// <summary>
		/// Only the first ScheduleGroup is converted; any others are ignored. A schedule with no
		/// groups makes First throw InvalidOperationException.
		/// </summary>
		public OnDemandScheduleState ConvertOnDemandSchedule(Schedule value, Func<int, int, int, float> getFocusOffset, IEnumerable<int> validObjectiveIDs)
		{
			CubeState cube = Convert(value.ScheduleOpticsConfig.Cube);

			return new OnDemandScheduleState()
			{
				CreatedAt = Ensure(value.CreatedAt),
				ID = value.ScheduleID,
				OpticsConfig = Convert(value.ScheduleOpticsConfig, validObjectiveIDs),
				ScheduleGroup = value.ScheduleGroups
					.Select(sg => ConvertOnDemandScheduleGroup(sg, cube, getFocusOffset, validObjectiveIDs))
					.First(),
				User = Convert(value.User),
			};
		}
		public OnDemandScheduleGroupState ConvertOnDemandScheduleGroup(ScheduleGroup value, CubeState cube, Func<int, int, int, float> getFocusOffset, IEnumerable<int> validObjectiveIDs)
		{
			// With no stored scan times, FirstOrDefault gives default(DateTime), which the
			// initializer turns into a null ScanTime. Unlike the repeating path, this time is not
			// passed through Ensure.
			DateTime scheduleScanTime = value.ScheduleGroupScanTimes.Select(st => st.ScanDateTime).FirstOrDefault();

			return new OnDemandScheduleGroupState()
			{
				ID = value.ScheduleGroupID,
				Layout = ConvertScheduleLayout(cube, value.Layout, getFocusOffset, validObjectiveIDs),
				ScanTime = scheduleScanTime == default(DateTime) ? (DateTime?)null : scheduleScanTime
			};
		}

		/// <summary>
		/// Null maps to null. The permission level byte is cast straight to
		/// UserPermissionLevelTypeCode.
		/// </summary>
		public UserState Convert(User value)
		{
			if (value == null) return null;
			UserPermissionLevelTypeCode userPermissionsLevelType = ConvertUserPermissionsLevelTypeCodeID(value.UserPermissionLevelTypeID);
			return new UserState(value.UserID, value.UserName, value.Password, userPermissionsLevelType, value.Available, value.Cloaked);
		}
		public UserPermissionLevelTypeCode ConvertUserPermissionsLevelTypeCodeID(byte id)
		{
			return (UserPermissionLevelTypeCode)id;
		}
		/// <summary>
		/// For each tray, builds the empty cutouts from its TrayType, then puts each vessel into
		/// the cutout at its CutoutPosition. The tray and cutout lists come from the same
		/// TrayType.Cutouts, so one index serves both. A vessel placed at an already filled
		/// position replaces the earlier one. totalTrayCount is the layout's tray count, shared by
		/// every vessel.
		/// </summary>
		public ScheduleLayoutState ConvertScheduleLayout(CubeState c, Layout value, Func<int, int, int, float> getFocusOffset, IEnumerable<int> validObjectiveIDs)
		{
			List<ScheduleTrayState> trays = new List<ScheduleTrayState>();
			int totalTrayCount = value.LayoutTrays.Count;
			foreach (LayoutTray lty in value.LayoutTrays)
			{
				ScheduleTrayState ssTray = ConvertScheduleTrayVesselless(lty);
				foreach (LayoutVessel lv in lty.LayoutVessels)
				{
					string cutoutName = lty.TrayType.Cutouts[(int)lv.CutoutPosition].Name;
					ScheduleVesselState ssVessel = ConvertScheduleVessel(c, lv, totalTrayCount, cutoutName, getFocusOffset, validObjectiveIDs);
					ssTray.Cutouts[(int)lv.CutoutPosition].Vessel = ssVessel;
				}
				trays.Add(ssTray);
			}
			return new ScheduleLayoutState()
					{
						ID = value.LayoutID,
						Trays = trays
					};
		}

		/// <summary>
		/// Keeps only each vessel's ID, scan order and post-scan delay, placed in the cutout at its
		/// CutoutPosition. The tray is added to the result before its vessels are set.
		/// </summary>
		public ReferenceLayout ConvertReferenceLayout(Layout l)
		{
			ReferenceLayout res = new ReferenceLayout();
			foreach (LayoutTray lty in l.LayoutTrays)
			{
				ReferenceTray rTray = ConvertReferenceTrayVesselless(lty.TrayType);
				res.Trays.Add(rTray);
				foreach (LayoutVessel lv in lty.LayoutVessels)
				{
					ReferenceVessel vr = new ReferenceVessel();

					vr.PostScanDelaySeconds = lv.PostScanDelaySeconds;
					vr.ScanOrderIndex = lv.ScanOrderIndex;
					vr.VesselID = lv.VesselID;

					rTray.Cutouts[(int)lv.CutoutPosition].Vessel = vr;
				}
			}
			return res;
		}


		/// <summary>
		/// Creates one empty ReferenceCutout per TrayType cutout, in the same order, so a
		/// CutoutPosition indexes both lists the same way.
		/// </summary>
		public ReferenceTray ConvertReferenceTrayVesselless(TrayType value)
		{
			ReferenceTray res = new ReferenceTray();
			res.Cutouts.AddRange(value.Cutouts.Select(c => new ReferenceCutout()));
			res.TrayID = value.TrayTypeID;
			return res;
		}

		/// <summary>
		/// The hardware config is converted once and the same state is passed to every vessel in
		/// the layout.
		/// </summary>
		public ScanLayoutState ConvertScanLayout(HardwareConfig hc, Layout value, DateTime ensuredScanDateTime, Func<int, int, int, float> getFocusOffset, IEnumerable<int> validObjectiveIDs)
		{
			HardwareConfigState hcState = ConvertHardwareConfig(hc);
			List<ScanTrayState> trays = new List<ScanTrayState>();

			int totalTrayCount = value.LayoutTrays.Count;
			foreach (LayoutTray lty in value.LayoutTrays)
			{
				ScanTrayState ssTray = ConvertScanTrayVesselless(lty);
				foreach (LayoutVessel slv in lty.LayoutVessels)
				{
					string cutoutName = lty.TrayType.Cutouts[(int)slv.CutoutPosition].Name;
					ScanVesselState ssVessel = ConvertScanVessel(hcState, slv, totalTrayCount, cutoutName, ensuredScanDateTime, getFocusOffset, validObjectiveIDs);
					ssTray.Cutouts[(int)slv.CutoutPosition].Vessel = ssVessel;
					// The cutout's offset comes from its CutoutVesselType entry that matches the
					// vessel's type. First throws if that cutout lists no such type.
					CutoutVesselType ctv = lty.TrayType.Cutouts[(int)slv.CutoutPosition].CutoutVesselTypes.Where(x => x.VesselTypeID == slv.Vessel.VesselTypeID).First();
					ssTray.Cutouts[(int)slv.CutoutPosition].Offset = new PointF(ctv.OffsetX, ctv.OffsetY);
				}
				trays.Add(ssTray);
			}
			return new ScanLayoutState()
					{
						ID = value.LayoutID,
						Trays = trays
					};
		}
		/// <summary>
		/// Uses only the tray's TrayType; the layout tray's vessels are added afterwards by the
		/// caller.
		/// </summary>
		public ScheduleTrayState ConvertScheduleTrayVesselless(LayoutTray value)
		{
			return ConvertScheduleTrayVesselless(value.TrayType);
		}
		public ScanTrayState ConvertScanTrayVesselless(LayoutTray value)
		{
			return ConvertScanTrayVesselless(value.TrayType);
		}
		/// <summary>
		/// Unlike the scan tray version, this also copies IDBits. Cutouts keep the TrayType order
		/// that CutoutPosition indexes into.
		/// </summary>
		public ScheduleTrayState ConvertScheduleTrayVesselless(TrayType value)
		{
			List<ScheduleCutoutState> cutouts = value.Cutouts
				.Select(c => ConvertScheduleCutoutVesselless(c))
				.ToList();
			return new ScheduleTrayState()
					{
						ID = value.TrayTypeID,
						IdBits = value.IDBits,
						Name = value.Name,
						Size = new SizeF(value.SizeWidth, value.SizeHeight),
						Cutouts = cutouts
					};
		}
		public ScanTrayState ConvertScanTrayVesselless(TrayType value)
		{
			List<ScanCutoutState> cutouts = value.Cutouts
				.Select(c => ConvertScanCutoutVesselless(c))
				.ToList();
			return new ScanTrayState()
					{
						ID = value.TrayTypeID,
						Name = value.Name,
						Size = new SizeF(value.SizeWidth, value.SizeHeight),
						Cutouts = cutouts
					};
		}
		/// <summary>
		/// Copies name, orientation, allowed vessel types and the cutout's vertices as PointF
		/// values in stored order. Vessel stays unset until ConvertScheduleLayout fills it.
		/// </summary>
		public ScheduleCutoutState ConvertScheduleCutoutVesselless(Cutout c)
		{
			return new ScheduleCutoutState()
					{
						CutoutVesselTypes = c.CutoutVesselTypes
							.Select(cvt => ScheduleCutoutVesselTypeState(cvt))
							.ToList(),
						Name = c.Name,
						Orientation = c.Orientation,
						Vertices = c.CutoutVertices
								.Select(v => new PointF(v.VertexX, v.VertexY))
								.ToList()
					};
		}
	}

}
