/*
 * Reads and writes vessel data in the IncuCyte database by way of entity tables (MainEntityDB),
 * the pre-entity helpers (MainPreEntityDB), raw SQL commands and sibling repositories reached
 * through RepositorySet, turning rows into domain states with IcDbTypeConverter. Scan lookups
 * locate a vessel by matching Scans to LayoutVessels on LayoutID. Search queries yield
 * SearchVessels lazily, newest first scan time first, all through ConvertSearchVessel. Deleting
 * takes two calls in order: GetDeleteVesselInfo gathers scan times and folders and refuses
 * scheduled vessels, then DeleteVesselAndAlysJobsFromDB removes dependent rows in batches, deletes
 * the vessel's jobs and marks the vessel with DeletedAt. Entity changes made here (DeletedAt,
 * CellType, unmix rows) are left on the context; no SubmitChanges call appears in this class.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Solletra.DateTimeManagement;
using Solletra.IncuCyte.Activities.Vessels;
using Solletra.IncuCyte.Activities.Vessels.DiskSizes;
using Solletra.IncuCyte.Activities.Vessels.Deletes;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Data;
using Solletra.IncuCyte.Models.Data.AdoNets.IncuCyteDBs.Commands;
using Solletra.IncuCyte.Models.Data.EntityFramework;
using Solletra.IncuCyte.Models.Data.EntityFramework.Specialties;
using Solletra.IncuCyte.Models.Data.EntityFramework.TableWraps;
using Solletra.IncuCyte.Models.Data.Interfaces;
using Solletra.IncuCyte.Models.Data.TableRows;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Metrics;
using Solletra.IncuCyte.Models.Domain.Metrics.MetricTypes;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Schedules;
using Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Vessels.Exceptions;
using Solletra.IncuCyte.Models.Domain.Vessels.Specialties;
using Solletra.IncuCyte.Models.Domain.Vessels.VesselScans;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IO.Deleting;
using Vessel = Solletra.IncuCyte.Models.Data.EntityFramework.Vessel;

namespace Solletra.IncuCyte.Repositories.Locals
{
	public class VesselRepository : LocalRepository
	{
		public VesselRepository(LocalRepositorySet aRepository) : base(aRepository)
		{
		}

		/// <summary>
		/// Exposes the shared Vessels table wrap; the not-deleted and scanned-vessel lookups below
		/// go through it.
		/// </summary>
		public VesselsTableWrap TableWrap
		{
			get { return IcDbTableWraps.Vessels; }
		}

		/// <summary>
		/// Builds one vessel's state within the scan at sdt: finds the scan row, finds the vessel's
		/// LayoutVessel among the layout's trays together with its cutout name, converts it, then
		/// attaches metrics and image-mark metrics. Throws ScanNotFoundException for a time below
		/// Scan.ZoomMin or an unknown scan, and ScanVesselNotFoundException when the scan's layout
		/// lacks the vessel.
		/// </summary>
		public ScanVesselState GetScanVessel(int vesselID, DateTime sdt, bool includeDiagnosticMetrics)
		{
			// The lower-bound check comes before any query, so times below ZoomMin never reach the
			// database.
			if (sdt < Models.Domain.Scans.Scan.ZoomMin)
				throw new ScanNotFoundException("Did not look for scan below min Zoom SDT '{0}'.", sdt);

			// Scans are matched by exact ScanDateTime, which serves as the scan's key throughout
			// this class.
			var scan = MainEntityDB.Scans.Where(s => s.ScanDateTime == sdt).FirstOrDefault();

			if (scan == null)
				throw new ScanNotFoundException("Scan for '{0}' was not found.", sdt);

			Tuple<LayoutVessel, string> scanVesselSpec = null;
			// The tray count of the whole layout, not of the matching tray, is passed to the
			// converter.
			int trayCount = scan.Layout.LayoutTrays.Count;

			foreach (var tray in scan.Layout.LayoutTrays)
			{
				foreach (var layoutVessel in tray.LayoutVessels)
					if (layoutVessel.VesselID == vesselID)
					{
						// Cutouts is indexed by the vessel's CutoutPosition; the cutout name
						// travels with the LayoutVessel in the tuple.
						var cutoutName = tray.TrayType.Cutouts[layoutVessel.CutoutPosition].Name;
						scanVesselSpec = new Tuple<LayoutVessel, string>(layoutVessel, cutoutName);
						// This break ends only the inner loop over vessels; the outer loop still
						// visits the remaining trays.
						break;
					}
			}
			if (scanVesselSpec != null)
			{
				var hardwareConfig = IcDbTypeConverter.ConvertHardwareConfig(scan.HardwareConfig);
				// The normalised sdt is used for the conversion and for both metric lookups below.
				sdt = IcDbTypeConverter.Ensure(sdt);
				// GetFocusOffset is handed over as a delegate so the converter can look up offsets
				// by objective, cube and cube-colour ID as it needs them.
				Func<int,int,int,float> getFocusOffset = RepositorySet.Vessels.GetFocusOffset;
				var validObjectiveIDs = RepositorySet.Licenses.ValidObjectiveIDs;
				var result = IcDbTypeConverter.ConvertScanVessel(hardwareConfig, scanVesselSpec.Item1, trayCount, scanVesselSpec.Item2, sdt, getFocusOffset, validObjectiveIDs);

				// Diagnostic metrics are included only when the caller asks; image-mark metrics
				// are materialised into a list.
				result.Metrics = MainPreEntityDB.Metrics.GetMetrics(sdt, vesselID, includeDiagnosticMetrics);
				result.ImageMarkMetrics = RepositorySet.ImageMarks.GetImageMarkMetrics(sdt, vesselID).ToList();
				return result;
			}

			throw new ScanVesselNotFoundException("Vessel ID='{0}' in existing scan '{1}' was not found.", vesselID, sdt);
		}

		/// <summary>
		/// Resolves a zero-based scan index to a scan time and delegates to the time-based
		/// overload. The index is clamped into range, e.g. with 5 scan times an index of -3 becomes
		/// 0 and 9 becomes 4. No ordering is applied to the scan times, so the index follows the
		/// order the query returns.
		/// </summary>
		public ScanVesselState GetScanVessel(int vesselID, int scanIndex0, bool includeDiagnosticMetrics)
		{
			// ToArray runs the query once, so the emptiness check, the length and the indexing all
			// see the same result.
			var scanDateTimes = GetVesselScanTimes(vesselID).ToArray();

			if (!scanDateTimes.Any())
				throw new ScanVesselNotFoundException(string.Format("There were no scans found for Vessel ID={0}", vesselID));

			var maxScanIndex0 = scanDateTimes.Length - 1;

			scanIndex0 = Math.Max(scanIndex0, 0);
			scanIndex0 = Math.Min(scanIndex0, maxScanIndex0);

			var sdt = scanDateTimes[scanIndex0];

			return GetScanVessel(vesselID, sdt, includeDiagnosticMetrics);
		}

		/// <summary>
		/// Returns null when the job or the scanned, not-deleted vessel is missing. Uses the
		/// vessel's first scan time when the job covers it, otherwise the job's first listed scan
		/// time, e.g. a vessel first scanned at T1 with a job over T3 and T5 gives T3.
		/// </summary>
		public ScanVesselState GetScanVesselForAlysJob(int vesselID, bool includeDiagnosticMetrics, int jobID)
		{
			var job = RepositorySet.Jobs.TableWrap.GetJobNotDeleted(jobID);

			if (job == null)
				return null;
			var vessel = TableWrap.GetScannedVesselNotDeleted(vesselID);

			if (vessel == null)
				return null;
			// Value requires the vessel to have a first scan time.
			var sdt = vessel.FirstScanDateTime.Value;

			var jobSdts = job.AlysJobScanDateTimes.Select(s => s.ScanDateTime);

			if (!jobSdts.Contains(sdt))
				sdt = jobSdts.First();

			var res = GetScanVessel(vesselID, sdt, includeDiagnosticMetrics);

			return res;
		}

		/// <summary>
		/// Reads the VesselScans row for this vessel and time and converts its colour calibration
		/// value sets; GetVesselScanSeed below reads the same row for the seed.
		/// </summary>
		public ColorCalValSetsState GetColorCalValSets(int vesselID, DateTime sdt)
		{
			var entity = IcDbTableWraps.VesselScans.GetVesselScan(vesselID, sdt);
			return IcDbTypeConverter.ConvertColorCalValSets(entity);
		}

		public VesselScanSeed GetVesselScanSeed(int vesselID, DateTime sdt)
		{
			var entity = IcDbTableWraps.VesselScans.GetVesselScan(vesselID, sdt);
			return IcDbTypeConverter.ConvertVesselScanSeed(entity);
		}

		/// <summary>
		/// Returns null when no scanned, not-deleted vessel has this ID; otherwise the conversion
		/// may throw SearchVesselLoadException.
		/// </summary>
		public SearchVessel GetSearchVessel(int vesselID)
		{
			var vessel = TableWrap.GetScannedVesselNotDeleted(vesselID);

			if (vessel == null)
				return null;

			var result = ConvertSearchVessel(vessel);

			return result;
		}

		/// <summary>
		/// Every search result passes through here, so one vessel without a ScanOpticsConfig throws
		/// and stops the enumeration that was yielding it.
		/// </summary>
		private SearchVessel ConvertSearchVessel(Vessel v)
		{
			if (v.ScanOpticsConfig == null)
				throw new SearchVesselLoadException("Unable to load ScanOpticsConfig (from table) for SearchVessel ID={0}. Is there a scan for the Vessel's FirstScanDateTime?", v.VesselID);

			var result = IcDbTypeConverter.ConvertSearchVessel(v);

			return result;
		}

		public VesselDocumentationState GetDocumentation(int vesselDocId)
		{
			// FirstOrDefault yields null when no documentation row has this ID, and that null goes
			// to the converter.
			var entity = MainEntityDB.VesselDocumentations.FirstOrDefault(v => v.VesselDocumentationID == vesselDocId);
			var result = IcDbTypeConverter.Convert(entity);

			return result;
		}

		public void UpdateDocumentation(VesselDocumentationState theUpdate, VesselDocumentationState theUpdateBaseline)
		{
			MainPreEntityDB.Vessels.UpdateDocumentation(theUpdate, theUpdateBaseline);
		}

		public void UpdateVesselImmutablesFlag(int vesselId, bool immutablesOn)
		{
			MainPreEntityDB.Vessels.UpdateVesselImmutablesFlag(vesselId, immutablesOn);
		}

		/// <summary>
		/// A scan counts for the vessel when its layout holds a LayoutVessel for it. The query is
		/// deferred and unordered, and each time is normalised with Ensure.
		/// </summary>
		public IEnumerable<DateTime> GetVesselScanTimes(int vesselID)
		{
			var res = MainEntityDB.Scans.Join(MainEntityDB.LayoutVessels, s => s.LayoutID, lv => lv.LayoutID, (s, lv) => new { s, lv })
				.Where(h => h.lv.VesselID == vesselID).Select(h => IcDbTypeConverter.Ensure(h.s.ScanDateTime));

			return res;
		}

		/// <summary>
		/// Returns per scan the layout, reference layout, normalised scan time, optics config ID
		/// and scan pattern ID. A null or empty selectedScans means every scan of the vessel; a
		/// null ScanOpticsConfigID comes back as 0 through GetValueOrDefault.
		/// </summary>
		public IEnumerable<LayoutID_ReferenceLayoutID_ScanDateTime_ScanOpticsConfigID_ScanPatternID>
			Get_LayoutID_ReferenceLayoutID_ScanDateTime_ScanOpticsConfigID_ScanPatternID(int vesselID, IEnumerable<DateTime> selectedScans = null)
		{
			// Any enumerates selectedScans once; Contains then filters the scans by those times.
			if (selectedScans != null && selectedScans.Any())
			{
				return MainEntityDB.Scans.Join(MainEntityDB.LayoutVessels, s => s.LayoutID, lv => lv.LayoutID,
						(s, lv) => new { s, lv }).Where(h => (h.lv.VesselID == vesselID) && (selectedScans.Contains(h.s.ScanDateTime)))
					.Select(h => new
					LayoutID_ReferenceLayoutID_ScanDateTime_ScanOpticsConfigID_ScanPatternID(h.s.LayoutID,
						h.s.ReferenceLayoutID,
						this.IcDbTypeConverter.Ensure(h.s.ScanDateTime), h.lv.Vessel.ScanOpticsConfigID.GetValueOrDefault(),
						h.lv.ScanPatternID));
			}

			return MainEntityDB.Scans.Join(MainEntityDB.LayoutVessels, s => s.LayoutID, lv => lv.LayoutID,
					(s, lv) => new { s, lv }).Where(h => (h.lv.VesselID == vesselID))
				.Select(h => new
				LayoutID_ReferenceLayoutID_ScanDateTime_ScanOpticsConfigID_ScanPatternID(h.s.LayoutID, h.s.ReferenceLayoutID,
					this.IcDbTypeConverter.Ensure(h.s.ScanDateTime), h.lv.Vessel.ScanOpticsConfigID.GetValueOrDefault(), h.lv.ScanPatternID));
		}

		/// <summary>
		/// Returns null when no scan has this time or its layout holds no LayoutVessel for the
		/// vessel; otherwise converts that LayoutVessel's scan pattern.
		/// </summary>
		public ScanPatternState GetScanPattern(int vesselID, DateTime scanDateTime)
		{
			var scan = MainEntityDB.Scans.Where(s => s.ScanDateTime == scanDateTime).FirstOrDefault();

			if (scan == null)
				return null;

			var layoutVessel = MainEntityDB.LayoutVessels.FirstOrDefault(lv => (lv.LayoutID == scan.LayoutID) && (lv.VesselID == vesselID));

			if (layoutVessel == null)
				return null;

			return IcDbTypeConverter.Convert(layoutVessel.ScanPattern);
		}

		/// <summary>
		/// Pairs each scan time of the vessel with the scan pattern its LayoutVessel used in that
		/// scan's layout, by joining the scan times back to Scans by time and then to LayoutVessels
		/// by layout, keeping only this vessel's rows.
		/// </summary>
		public IEnumerable<DateTimeScanPatternPair> GetTimeRangeScanPatterns(int vesselId)
		{
			return GetVesselScanTimes(vesselId)
				.Join(MainEntityDB.Scans, vst => vst, s => s.ScanDateTime, (vst, s) => new { vst, s.LayoutID })
				.Join(MainEntityDB.LayoutVessels, lt => lt.LayoutID, lv => lv.LayoutID, (lt, lv) => new { lt, lv })
				.Where(a => a.lv.VesselID == vesselId)
				.Select(a => new { a.lt.vst, a.lv.ScanPattern })
				.Select(pit => new DateTimeScanPatternPair(IcDbTypeConverter.Ensure(pit.vst), IcDbTypeConverter.Convert(pit.ScanPattern)));
		}

		/// <summary>
		/// Returns the distinct zero-based swell column and row pairs from every scan pattern the
		/// vessel used in any scanned layout; the SQL column aliases are what ExecuteQuery maps
		/// onto SwellState.
		/// </summary>
		public IEnumerable<SwellState> GetMaximumScanPatternForVessel(int vesselId)
		{
			var swellDummy = new ScanPatternSwell()
			{
				SwellColumn = 0,
				SwellRow = 0,
				ScanPatternID = 0
			};

			var layoutVesselDummy = new LayoutVessel()
			{
				LayoutID = 0,
				ScanPatternID = 0,
				VesselID = 0
			};

			var scanDummy = new Models.Data.EntityFramework.Scan()
			{
				LayoutID = 0
			};

			var query = "SELECT DISTINCT SwellColumn as ColumnZeroBased, SwellRow as RowZeroBased FROM ScanPatternSwells JOIN "
				+ $@"LayoutVessels on ScanPatternSwells.ScanPatternID = LayoutVessels.ScanPatternID JOIN Scans on Scans.LayoutID = LayoutVessels.LayoutID WHERE LayoutVessels.VesselID = {vesselId}";

			var swellMetrics = this.MainEntityDB.ExecuteQuery<SwellState>(query);

			return swellMetrics;
		}

		/// <summary>
		/// Same swell query restricted to the given scan times, each formatted with
		/// ToStringInvariant, quoted and joined with ", " into the IN list.
		/// </summary>
		public IEnumerable<SwellState> GetMaximumScanPatternForVesselScans(int vesselID, IEnumerable<DateTime> scans)
		{
			var swellDummy = new ScanPatternSwell()
			{
				SwellColumn = 0,
				SwellRow = 0,
				ScanPatternID = 0
			};

			var layoutVesselDummy = new LayoutVessel()
			{
				LayoutID = 0,
				ScanPatternID = 0,
				VesselID = 0
			};

			var scanDummy = new Models.Data.EntityFramework.Scan()
			{
				LayoutID = 0,
				ScanDateTime = DateTime.Now
			};

			var scansStr = SnStr.Delimit(scans.Select(sdt => $@"'{sdt.ToStringInvariant()}'"), ", ");

			var query = "SELECT DISTINCT SwellColumn as ColumnZeroBased, SwellRow as RowZeroBased FROM ScanPatternSwells JOIN "
				+ $@"LayoutVessels on ScanPatternSwells.ScanPatternID = LayoutVessels.ScanPatternID JOIN Scans on Scans.LayoutID = LayoutVessels.LayoutID WHERE LayoutVessels.VesselID = {vesselID} "
				+ $@"AND Scans.ScanDateTime in ({scansStr})";

			var swellMetrics = this.MainEntityDB.ExecuteQuery<SwellState>(query);

			return swellMetrics;
		}

		/// <summary>
		/// Returns the largest ImagesPerSwell among scan patterns the vessel used in scanned
		/// layouts, read as a byte and widened to int.
		/// </summary>
		public int GetMaxImagesPerSwellCountForVessel(int vesselID)
		{
			var query = "SELECT MAX(ImagesPerSwell) as ImagesPerWell FROM ScanPatterns JOIN "
				+ $@"LayoutVessels on LayoutVessels.ScanPatternID = ScanPatterns.ScanPatternID JOIN Scans on Scans.LayoutID = LayoutVessels.LayoutID WHERE LayoutVessels.VesselID = {vesselID}";

			var ImagesPerSwellMetrics = MainEntityDB.ExecuteQuery<byte>(query);

			return ImagesPerSwellMetrics.First();
		}

		/// <summary>
		/// For each pair, sets Value_ratio on the existing rows for this vessel, contributor and
		/// recipient, or queues a new row with InsertOnSubmit when none exists; queued rows reach
		/// the database only on a later SubmitChanges.
		/// </summary>
		public void SaveUnmix(int vesselID, IEnumerable<VesselUnmixPairState> unmixPairs)
		{
			// Current behavior is that no attempt will be made to save Unmix data if the vessel does not exist.
			if (MainEntityDB.Vessels.Where(ve => ve.VesselID == vesselID).FirstOrDefault() == null)
				return;

			foreach (var u in unmixPairs)
			{
				var array = MainEntityDB.VesselUnmixes.Where(vu =>
					(vu.VesselID == vesselID) && (vu.ContributorColorChannelTypeID == u.Contributor.ToValue()) &&
					(vu.RecipientColorChannelTypeID == u.Recipient.ToValue()));

				// The query runs here and its tracked rows are updated in place.
				foreach (var r in array)
					r.Value_ratio = u.ValueRatio;

				// Any re-runs the query against the database, so a new row is queued only when the
				// database holds no matching row.
				if (!array.Any())
				{
					VesselUnmix o = new VesselUnmix();
					o.VesselID = vesselID;
					o.ContributorColorChannelTypeID = u.Contributor.ToValue();
					o.RecipientColorChannelTypeID = u.Recipient.ToValue();
					o.Value_ratio = u.ValueRatio;
					this.MainEntityDB.VesselUnmixes.InsertOnSubmit(o);
				}
			}
		}

		/// <summary>
		/// Returns metrics for the vessel across all its scans, with diagnostic metrics only when
		/// asked.
		/// </summary>
		public List<Gen1ServerMetric> GetVesselMetrics(int vesselID, bool includeDiagnosticMetrics)
		{
			return this.MainPreEntityDB.Metrics.GetMetrics(vesselID, includeDiagnosticMetrics);
		}

		public ScanOpticsConfigState GetScanOpticsConfig(int vesselID)
		{
			// The vessel's optics config is converted with the licensed objective IDs.
			var entityConfig = TableWrap.GetScanOpticsConfig(vesselID);
			var validObjectiveIDs = RepositorySet.Licenses.ValidObjectiveIDs;
			var config = IcDbTypeConverter.Convert(entityConfig, validObjectiveIDs);
			return config;
		}



		#region Specialties:  Yielding search and restore queries - make fast - restrict reusability

		/// <summary>
		/// Yield all scanned vessels.
		/// </summary>
		/// <returns></returns>
		public IEnumerable<SearchVessel> GetAllSearchVessels()
		{
			// Deferred and ordered newest first scan time first; each vessel is converted only as
			// the caller enumerates.
			var vessels = TableWrap.GetAllScannedVesselNotDeleted().OrderByDescending(v => v.FirstScanDateTime);
			foreach (var vessel in vessels) // cannot yield from lambda expression
			{
				yield return ConvertSearchVessel(vessel);
			}
		}

		/// <summary>
		/// Yield scanned vessels that match the cube (and the objective, when one is specified) and whose
		/// acquisition type is licensed.
		/// </summary>
		/// <param name="oc">Specifies the cube and may specify the Objective.</param>
		/// <returns>Scanned vessels</returns>
		public IEnumerable<SearchVessel> GetAllRestorableVessels(OpticsConfigState oc)
		{
			var cubeID = oc.Cube.ID;
			// magID stays 0 when there is no objective, and the objective test below is then
			// skipped altogether.
			byte magID = 0;

			if (oc.Objective != null)
				magID = oc.Objective.MagnificationCode.ToObjectiveMagnificationCodeValue();

			// Licensed acquisition types as raw byte values, to compare with
			// Vessel.AcquisitionTypeID.
			var validAcqTs = RepositorySet.Licenses.ValidAcquisitionTypes.Select(val => val.ToValue()).ToArray();

			// When an optics configuration is specified with objective null (important for quick scans), then a null-Objective may pass the valid conditions.
			// Check for SubPop licensing.
			var allowsSubPop = RepositorySet.Licenses.ValidJobTypes.Contains(JobTypeCode.SubPopGating);

			// A vessel passes when the objective matches or none was given, the cube matches, and
			// IsVesselValidAcquisition accepts it.
			var vessels = TableWrap.GetAllScannedVesselNotDeleted().Where(v =>
				((oc.Objective == null) || (v.ScanOpticsConfig.Objective.ObjectiveMagnificationTypeID == magID)) &&
				(v.ScanOpticsConfig.CubeID == cubeID) &&
				IsVesselValidAcquisition(v, validAcqTs, allowsSubPop)).OrderByDescending(v => v.FirstScanDateTime);

			foreach (var vessel in vessels) // cannot yield from lambda expression
			{
				yield return ConvertSearchVessel(vessel);
			}
		}

		/// <summary>
		/// The acquisition type must be licensed; a cell-by-cell vessel (adherent or non-adherent)
		/// also needs the SubPopGating job type, e.g. a licensed cell-by-cell vessel without
		/// SubPopGating gives false.
		/// </summary>
		private bool IsVesselValidAcquisition(Vessel v, Byte[] validAcqTs, bool allowsSubPop)
		{
			if (!validAcqTs.Contains(v.AcquisitionTypeID))
				return false;

			if (IsVesselCellByCell(v))
				return allowsSubPop;

			return true;
		}

		private bool IsVesselCellByCell(Vessel v)
		{
			return (v.AdherentCellByCell || v.NonAdherentCellByCell);
		}
		#endregion



		/// <summary>
		/// Returns null for an unknown vessel. A scanned vessel is placed by its LayoutVessel in
		/// its first scan's reference layout; a never-scanned vessel by the most recent schedule
		/// layout holding it. Positions, tray type and the schedule-vessel conversion then follow,
		/// using the cube of the schedule that owns that layout. Each missing link throws
		/// OnDemandException.
		/// </summary>
		public OnDemandRescanScheduleVesselState GetOnDemandRescanScheduleVessel(int vesselID)
		{
			var vessel = MainEntityDB.Vessels.Where(v => (v.VesselID == vesselID)).FirstOrDefault();

			if (vessel == null)
				return null;

			LayoutLayoutVesselEntityPair layoutItem;

			if (vessel.FirstScanDateTime.HasValue)
			{
				var scan = this.RepositorySet.Scans.TableWrap.GetScan(vessel.FirstScanDateTime.Value);

				if (scan == null)
					throw new OnDemandException("Vessel [ID={0}] cannot be loaded for Scan Once Now because the last scan ({1}) for it does not exist.", vesselID, vessel.LastScanDateTime.Value);
				// Matched on the scan's ReferenceLayoutID, not its LayoutID, so the result is
				// paired with scan.ReferenceLayout.
				var layoutVessel = MainEntityDB.LayoutVessels.Where(lv => (lv.VesselID == vesselID) && (lv.LayoutID == scan.ReferenceLayoutID)).FirstOrDefault();

				if (layoutVessel == null)
					throw new OnDemandException("LayoutVessel [VesselID={0}] cannot be loaded for Scan Once Now for scan ({1}) because it does not exist.", vesselID, vessel.LastScanDateTime.Value);
				layoutItem = new LayoutLayoutVesselEntityPair()
				{
					Layout = scan.ReferenceLayout,
					LayoutVessel = layoutVessel
				};
			}
			else
			{
				layoutItem = RepositorySet.Schedules.GetMostRecentLayoutContainingVessel(vesselID);

				if (layoutItem == null)
					throw new OnDemandException("Vessel [ID={0}] cannot be loaded for Scan Once Now because the most recent schedule layout does not exist.", vesselID);
			}

			var result = new OnDemandRescanScheduleVesselState();
			result.CutoutPositionIndex = layoutItem.LayoutVessel.CutoutPosition;
			result.TrayPositionIndex = layoutItem.LayoutVessel.TrayPosition;
			result.TrayTypeID = layoutItem.LayoutVessel.LayoutTray.TrayTypeID;
			// The cutout name is taken by CutoutPosition from the tray type's cutouts, as in
			// GetScanVessel.
			var cutoutName = layoutItem.LayoutVessel.LayoutTray.TrayType.Cutouts[layoutItem.LayoutVessel.CutoutPosition].Name;
			var entityScheduleCurrent = this.RepositorySet.Schedules.GetScheduleEntityForLayoutID(layoutItem.Layout.LayoutID);

			if (entityScheduleCurrent == null)
				throw new OnDemandException("Cannot load schedule to LayoutID={0}.", layoutItem.Layout.LayoutID);

			Func<int,int,int,float> getFocusOffset = RepositorySet.Vessels.GetFocusOffset;
			var cube = IcDbTypeConverter.Convert(entityScheduleCurrent.ScheduleOpticsConfig.Cube);
			var validObjectiveIDs = RepositorySet.Licenses.ValidObjectiveIDs;
			result.Vessel = IcDbTypeConverter.ConvertScheduleVessel(cube, layoutItem.LayoutVessel, layoutItem.Layout.LayoutTrays.Count, cutoutName, getFocusOffset, validObjectiveIDs);

			return result;
		}

		/// <summary>
		/// First throws when no FocusOffsets row matches the objective, cube and cube-colour
		/// triple.
		/// </summary>
		public float GetFocusOffset(int objectiveID, int cubeID, int cubeColorID)
		{
			var fo = MainEntityDB.FocusOffsets.First(a => a.CubeColorID == cubeColorID && a.CubeID == cubeID && a.ObjectiveID == objectiveID);

			var result = fo.FocusPosition_um;

			return result;
		}

		/// <summary>
		/// Returns null for a missing or already deleted vessel and throws
		/// RefuseDeleteVesselInScheduleException while it sits in the repeating or on-demand
		/// schedule. For each of the vessel's scans, a layout whose only LayoutVessel is this
		/// vessel queues the whole scan time and scan folder; otherwise only the vessel's folder
		/// inside that scan.
		/// </summary>
		public DeleteVesselInfo GetDeleteVesselInfo(int vesselID)
		{
			var result = new DeleteVesselInfo(vesselID);

			var vessel = TableWrap.GetVessel(vesselID);

			if (vessel == null)
				return null;
			if (vessel.DeletedAt != null)
				return null;
			// Existing schedules will be compromised: LayoutVessel(s) exist for nonexistent Vessel(s)
			if (RepositorySet.Schedules.IsVesselInRepeatingSchedule(vesselID))
				throw new RefuseDeleteVesselInScheduleException("Vessel ID={0} may not be deleted while it is in the '{1}' schedule.", vesselID, "24-Hour Repeating");
			if (RepositorySet.Schedules.IsVesselInOnDemandSchedule(vesselID))
				throw new RefuseDeleteVesselInScheduleException("Vessel ID={0} may not be deleted while it is in the '{1}' schedule.", vesselID, "Scan Once Now");

			// ToList materialises the scans so each Layout's LayoutVessels can be counted per
			// scan.
			IEnumerable<Models.Data.EntityFramework.Scan> scans = RepositorySet.Scans.GetScanEntitiesOfVessel(vessel).ToList();

			var dirSet = new DeleteDirSet();
			dirSet.AttemptCountMax = RepositorySet.AppSettings.DeleteVesselScanDirAttemptCountMax;
			dirSet.SleepBetweenAttempts_ms = RepositorySet.AppSettings.DeleteVesselScanDirSleepBetweenAttempts_ms;

			string path;
			foreach (var scan in scans)
			{
				var layoutVesselCount = scan.Layout.LayoutVessels.Count();

				if (layoutVesselCount == 1)
				{
					// The scan time is quoted and formatted invariantly to milliseconds so it can
					// be placed straight into the SQL IN lists of the delete.
					result.DeleteSdtList.Add(string.Format("'{0}'", scan.ScanDateTime.ToString("yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture)));
					path = this.RepositorySet.SpecialIO.FormScanFolderPath(scan.ScanDateTime);
					result.DeleteVesselScanDirs.Dirs.Add(path);
				}
				else
				{
					path = this.RepositorySet.SpecialIO.FormScanVesselFolderPath(scan.ScanDateTime, vesselID);
					result.DeleteVesselScanDirs.Dirs.Add(path);
				}
			}

			return result;
		}

		/// <summary>
		/// Returns null for null info or an unknown vessel. After AssertDeleteAttempt, deletes
		/// children before parents: metric swells then metrics, unused image infos, layout vessel
		/// colours, layout vessels, then cal val sets and vessel scans not kept by
		/// ProcDefImageStacks. Jobs follow, DeletedAt is set, and queued scan times are purged in
		/// batches. Returns the deletion log line and an analyses message.
		/// </summary>
		public Tuple<string,string> DeleteVesselAndAlysJobsFromDB(DeleteVesselInfo deleteInfo, int deletingUserID)
		{
			if (deleteInfo == null)
				return null;

			var vesselID = deleteInfo.VesselID;
			var vessel = TableWrap.GetVessel(vesselID);

			if (vessel == null)
				return null;

			// Runs before any rows are deleted, so a blocked vessel throws here with its data intact.
			AssertDeleteAttempt(vesselID);

			// The user is read for its UserName in the log line built below.
			var user = RepositorySet.Users.TableWrap.GetUser(deletingUserID);

			// IDs are loaded into a list so they can be removed from the front in chunks.
			var metricsIds = MainEntityDB.ScanVesselMetrics.Where(m => m.VesselID == vesselID).Select(m => m.ScanVesselMetricID).ToList();

			string imageInfosText = $@"delete ScanVesselImageInfos where VesselID = {vesselID} and ProcDefImageStackUses = 0";
			string layoutVesselsText = $@"delete LayoutVessels where VesselID = {vesselID}";
			string layoutVesselColors = $@"delete LayoutVesselColors where VesselID = {vesselID}";

			// Subquery of the vessel's scan times still referenced by ProcDefImageStacks; rows at
			// those times are kept.
			string remainingPairsStr = $@"SELECT ScanDateTime FROM ProcDefImageStacks WHERE VesselID = {vesselID}";
			string vesselScanCalValSetsText = $@"delete VesselScanColorCalValSets where VesselID = {vesselID} and ScanDateTime not in ({remainingPairsStr})";

			string vesselScansText = $@"delete from VesselScans where VesselID = {vesselID} and ScanDateTime not in ({remainingPairsStr})";


			// Chunks of at most 1000 IDs, e.g. 2500 IDs give 1000, 1000 and 500, with each chunk's
			// swells removed before its metrics.
			while (metricsIds.Any())
			{
				var chunk = metricsIds.Take(1000).ToArray();
				metricsIds.RemoveRange(0, chunk.Length);
				var join = SnStr.Delimit(chunk);
				var metricsSwellText = $@"delete ScanVesselMetricSwells where ScanVesselMetricID in ({join})";
				var metricsText = $@"delete ScanVesselMetrics where ScanVesselMetricID in ({join})";
				MainEntityDB.ExecuteCommand(metricsSwellText);
				MainEntityDB.ExecuteCommand(metricsText);
			}

			MainEntityDB.ExecuteCommand(imageInfosText);
			// Colours are removed before the LayoutVessels rows.
			MainEntityDB.ExecuteCommand(layoutVesselColors);
			MainEntityDB.ExecuteCommand(layoutVesselsText);

			MainEntityDB.ExecuteCommand(vesselScanCalValSetsText);

			MainEntityDB.ExecuteCommand(vesselScansText);
			// Job IDs of the vessel's not-deleted jobs, read after its layout rows are gone and
			// handed to the jobs repository with false.
			var aids = RepositorySet.Jobs.TableWrap.GetAllJobsForVesselNotDeleted(vesselID).Select(j => j.AlysJobID).ToArray();

			RepositorySet.Jobs.DeleteJobsFromDbByJobIDs(aids, false);
			// Built before DeletedAt is set, from the vessel's first and last scan times and its
			// documentation name.
			var logQueryHdorImgRezoomVessel = string.Format
				(
					"User '{0}' deleted Vessel ID {1}, FirstScanDateTime '{2}', LastScanDateTime '{3}', Label '{4}'.",
					user.UserName, vesselID, vessel.FirstScanDateTime, vessel.LastScanDateTime, vessel.VesselDocumentation.Name
				);

			// The vessel row itself stays, marked by DeletedAt, which GetDeleteVesselInfo later
			// treats as already deleted.
			vessel.DeletedAt = DateTime.Now;

			if (deleteInfo.DeleteSdtList.Count() > 0)
			{
				var warning = new StringBuilder();

				// Remove data deriving from the specified vessel for scan date times that are not present in the LayoutVessels remaining after the delete.
				var deleteSdtList = deleteInfo.DeleteSdtList.ToList();

				// Scan times are handled in batches of at most 1000, each batch making one IN
				// list.
				while (deleteSdtList.Any())
				{
					var batchSdts = deleteSdtList.Take(1000).ToArray();
					deleteSdtList.RemoveRange(0, batchSdts.Length);
					var deleteSdtBatchJoined = SnStr.Delimit(batchSdts);
					// Keeps a metric row in play only when its scan time is in no scanned layout
					// still holding the metric's vessel, or when it belongs to this vessel.
					var notScanInAnotherLayoutVesselSnippet = "(ScanDateTime not in (select ScanDateTime from Scans, LayoutVessels "
						+ $@" where Scans.LayoutID = LayoutVessels.LayoutID and LayoutVessels.VesselID = ScanVesselMetrics.VesselID) or VesselID = {vesselID})";
					// LogEntries stay but lose their link to the scan times being removed.
					var updateMetricsForNonScansInOtherVesselsText = $@"update LogEntries set ScanDateTime = null where ScanDateTime in (" + deleteSdtBatchJoined + ")";
					var deleteMetricSwellsText = "delete from ScanVesselMetricSwells where ScanVesselMetricID in (select ScanVesselMetricID from ScanVesselMetrics where "
						+ notScanInAnotherLayoutVesselSnippet + $@"  and ScanDateTime in (" + deleteSdtBatchJoined + $@"))";
					var deleteMetricsText = $@"delete from ScanVesselMetrics where "
						+ notScanInAnotherLayoutVesselSnippet + $@"  and ScanDateTime in (" + deleteSdtBatchJoined + $@")";
					var deleteImageInfosText = $@"delete from ScanVesselImageInfos where ProcDefImageStackUses = 0 and ScanDateTime in (" + deleteSdtBatchJoined + $@")";
					// Scans rows go last in each batch, after their dependent rows.
					var deleteSascansText = $@"delete Scans where ScanDateTime in (" + deleteSdtBatchJoined + $@")";
					
					var updatedLogEntries = MainEntityDB.ExecuteCommand(updateMetricsForNonScansInOtherVesselsText);
					var deletedMetricSwells = MainEntityDB.ExecuteCommand(deleteMetricSwellsText);
					var deletedMetrics = MainEntityDB.ExecuteCommand(deleteMetricsText);
					var deletedImageInfos = MainEntityDB.ExecuteCommand(deleteImageInfosText);
					var deletedScans = MainEntityDB.ExecuteCommand(deleteSascansText);

					// A batch is reported only when metric swells, metrics or image infos were
					// removed; LogEntries updates and scan deletes alone do not start a report.
					if (deletedMetricSwells > 0 || deletedMetrics > 0 || deletedImageInfos > 0)
					{
						if (warning.Length == 0)
						{
							warning.AppendLine($@"First Batch of ScanDateTimes for VesselID = {vesselID}");
						}
						else
						{
							// A run of dashes framing each later batch in the report.
							string middleSplit = string.Join("-", Enumerable.Repeat('-', 15).ToArray());
							warning.AppendLine($@"{middleSplit} Next Batch {middleSplit}");
						}
						warning.AppendLine(updateMetricsForNonScansInOtherVesselsText);
						warning.AppendLine($@"{updatedLogEntries} records updated.");
						warning.AppendLine(deleteMetricSwellsText);
						warning.AppendLine($@"{deletedMetricSwells} records deleted.");
						warning.AppendLine(deleteMetricsText);
						warning.AppendLine($@"{deletedMetrics} records deleted.");
						warning.AppendLine(deleteImageInfosText);
						warning.AppendLine($@"{deletedImageInfos} records deleted.");
						warning.AppendLine(deleteSascansText);
						warning.AppendLine($@"{deletedScans} records deleted.");
					}
				}

				// The report goes to a timestamped file under SolletraFilesLogs; a failure to
				// write is traced and swallowed, so the delete result is unaffected.
				if (warning.Length > 0)
				{
					try
					{
						var fileNameToLog = $@"{DateTime.Now.ToUnambiguousYear2MonthDayHour24MinString()}-DeleteVessel-UnexpectedAdditionalDeletes.txt";
						
						System.IO.Directory.CreateDirectory(SIO.Folders.SolletraFilesLogs);
						IncuCyteFile.Write(System.IO.Path.Combine(SIO.Folders.SolletraFilesLogs, fileNameToLog), warning.ToString(), true);
					}
					catch (Exception ex)
					{ SnTrace.WriteLine("Failed to log report: {0} ERR: {1}", warning.ToString(), ex.Message);}
				}
			}

			string analysesMessage;
			// The message lists the deleted analysis IDs, or says there were none.
			if (aids != null && aids.Any())
				analysesMessage = string.Format("Deleted Vessel ID {0} had Analysis ID{1} {2}.", vesselID, aids.Count().s(), SnStr.Delimit(aids));
			else
				analysesMessage = string.Format("Deleted Vessel ID {0} had no Analyses.", vesselID);

			return new Tuple<string,string>(logQueryHdorImgRezoomVessel, analysesMessage);
		}

		/// <summary>
		/// Throws IncuCyteException for an unknown vessel. Measures the vessel's folder for each
		/// scan time and the folder of each not-deleted job, timing each measurement with a reset
		/// stopwatch. A failure stores the exception message in that entry's Error and the loop
		/// goes on.
		/// </summary>
		public VesselSizeOnDisk GetVesselSizeOnDisk(int vesselID)
		{
			var ipum = this.RepositorySet.ResUriMaker.Pather;
			var stopwatch = new SnStopwatch();
			var vessel = TableWrap.GetVessel(vesselID);

			if (vessel == null)
				throw new IncuCyteException("Vessel ID={0} was not found.", vesselID);
			var result = new Solletra.IncuCyte.Activities.Vessels.DiskSizes.VesselSizeOnDisk();
			result.VesselID = vessel.VesselID;
			var scanDateTimes = GetVesselScanTimes(vessel.VesselID).ToArray();

			foreach (var sdt in scanDateTimes)
			{
				var si = new Solletra.IncuCyte.Activities.Vessels.DiskSizes.VesselSdtDirSize();
				si.Sdt = sdt;
				si.Path = ipum.ScanVessel(sdt, vessel.VesselID).LocalPath;

				try
				{
					stopwatch.Reset();
					si.Size_bytes = Solletra.IO.SnIO.GetDirSize_bytes(si.Path, true);
					si.GetSizeDuration = stopwatch.TotalElapsed;
				}
				catch (Exception e)
				{
					si.Error = e.Message;
				}
				result.SdtDirSizes.Add(si);
			}
			var jobs = RepositorySet.Jobs.TableWrap.GetAllJobsForVesselNotDeleted(vesselID).ToArray();

			foreach (var job in jobs)
			{
				var ji = new Solletra.IncuCyte.Activities.Vessels.DiskSizes.AlysJobDirSize();
				ji.AlysJobID = job.AlysJobID;
				ji.Path = ipum.Job(job.AlysJobID).LocalPath;

				try
				{
					stopwatch.Reset();
					ji.Size_bytes = Solletra.IO.SnIO.GetDirSize_bytes(ji.Path, true);
					ji.GetSizeDuration = stopwatch.TotalElapsed;
				}
				catch (Exception e)
				{
					ji.Error = e.Message;
				}
				result.AlysJobs.Add(ji);
			}

			return result;
		}

		public VesselTypeObjectiveMagnificationType GetObjectiveMagTypeForVesselType(short vesselTypeID, ObjectiveMagnificationCode magCode)
		{
			// Returns null when the vessel type has no row for this magnification.
			return MainEntityDB.VesselTypeObjectiveMagnificationTypes.Where(v => v.VesselTypeID == vesselTypeID && v.ObjectiveMagnificationTypeID == Convert.ToByte(magCode)).FirstOrDefault();
		}

		/// <summary>
		/// The frames the vessel's colour acquisition takes per image (activity scans), from its
		/// latest layout; 0 when none is set.
		/// </summary>
		public int GetFrameCount(int vesselID)
		{
			return MainEntityDB.LayoutVesselColors
				.Where(c => c.VesselID == vesselID && c.FrameCount != null)
				.OrderByDescending(c => c.LayoutID)
				.Select(c => c.FrameCount)
				.FirstOrDefault() ?? 0;
		}

		/// <summary>
		/// Wraps the scan-time and scan-pattern pairs from GetTimeRangeScanPatterns.
		/// </summary>
		public TimeRangeScanPatternSet GetScanPatternSetForVessel(int vesselID)
		{
			return new TimeRangeScanPatternSet(RepositorySet.Vessels.GetTimeRangeScanPatterns(vesselID));
		}

		public VesselDataRow GetVesselRow(int vesselID)
		{
			var vessel = TableWrap.GetVessel(vesselID);

			// Null when no vessel row has this ID.
			if (vessel == null)
				return null;
			return new VesselDataRow(vessel);
		}

		/// <summary>
		/// Yields not-deleted vessels whose optics match the current schedule's cube, and its
		/// objective when one is set, optionally only those in a tray of the given type. With an
		/// objective set, the vessel type must also offer that magnification as Available. Vessels
		/// in the current repeating schedule's layouts are skipped.
		/// </summary>
		public IEnumerable<SearchVessel> GetFilteredScannedVessels(int? trayTypeID)
		{
			var conf = RepositorySet.Schedules.CurrentOpticsConfig;
			IEnumerable<LayoutVessel> layoutVessels;

			if (trayTypeID.HasValue)
			{
				// Convert.ToByte throws OverflowException for a tray type ID outside 0 to 255.
				var trayType_byte = Convert.ToByte(trayTypeID.Value);
				layoutVessels = MainEntityDB.LayoutVessels.Where(lv => lv.Vessel.ScanOpticsConfig.CubeID == conf.Cube.ID && (conf.Objective == null || conf.Objective.ID == lv.Vessel.ScanOpticsConfig.ObjectiveID) && lv.LayoutTray.TrayTypeID == trayType_byte);
			}
			else
			{
				layoutVessels = MainEntityDB.LayoutVessels.Where(lv => lv.Vessel.ScanOpticsConfig.CubeID == conf.Cube.ID && (conf.Objective == null || conf.Objective.ID == lv.Vessel.ScanOpticsConfig.ObjectiveID));
			}

			layoutVessels = layoutVessels.Where(l => !l.Vessel.DeletedAt.HasValue);
			// The magnification filter applies only when the current configuration has an objective.
			if (conf.Objective != null)
			{
				byte magTypeID = IcDbTypeConverter.Convert(conf.Objective.MagnificationCode);

				layoutVessels = layoutVessels.Join(MainEntityDB.VesselTypeObjectiveMagnificationTypes, l => l.Vessel.VesselTypeID, v => v.VesselTypeID, (l, v) => new { l, v }).Where(a => (a.v.ObjectiveMagnificationTypeID == magTypeID) && a.v.Available == true).Select(a => a.l);
			}


			// Vessels are projected from their layout rows, so Distinct collapses a vessel that
			// appears in several layouts.
			var vesselses = layoutVessels.OrderByDescending(l => l.Vessel.FirstScanDateTime).Select(l => l.Vessel).Distinct();

			var defSchedule = RepositorySet.Schedules.GetCurrentScheduleEntity(ScheduleTypeCode.Repeating);
			// IDs of every vessel laid out in any group of the current repeating schedule.
			var currentIds = defSchedule.ScheduleGroups.SelectMany(g => g.Layout.LayoutVessels, (g, v) => v.VesselID).Distinct();


			foreach (var vessel in vesselses)
			{
				if (!currentIds.Contains(vessel.VesselID))
				{
					yield return ConvertSearchVessel(vessel);
				}
			}
		}

		public VesselArchivalInfo GetVesselArchivalInfo(IEnumerable<int> deleteVesselIds)
		{
			// Delegates to the archive-jobs repository for the given vessel IDs.
			return RepositorySet.ArchiveJobs.AnyNotArchivedOrArchivedWithErrors(deleteVesselIds);
		}

		/// <summary>
		/// Only QC acquisition types are allowed, otherwise ArgumentException. The upper-cased
		/// passFail is stored in VesselDocumentation.CellType, and the method returns true whenever
		/// it does not throw.
		/// </summary>
		public bool UpdateQcVesselResult(int vesselId, string passFail)
		{
			Vessel vessel = TableWrap.GetVessel(vesselId);
			var acqType = ((AcquisitionTypeCode)vessel.AcquisitionTypeID).ToAcquisitionType();

			if (!acqType.IsQcType())
			{
				const string fmtsMessage = "Vessel ID: {0} is not a QC Vessel.";
				throw new ArgumentException(String.Format(fmtsMessage, vesselId));
			}

			var modPassFail = passFail.ToUpper();
			vessel.VesselDocumentation.CellType = modPassFail;

			return true;
		}

		/// <summary>
		/// Runs HasVesselDeleteBlockCommand against the main database command and throws
		/// IncuCyteException when it reports a block; DeleteVesselAndAlysJobsFromDB calls this
		/// before deleting any rows.
		/// </summary>
		public void AssertDeleteAttempt(int vesselID)
		{
			var q = new HasVesselDeleteBlockCommand(DbContext.MainDbContext.MainDbCommand);

			if (q.Execute(vesselID))
			{
				throw new IncuCyteException($@"Delete is not allowed for Vessel ID={vesselID}.");
			}
		}
	}
}
