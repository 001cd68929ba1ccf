/*
 * Bundles the tray types, vessel types and sample scan patterns that describe available vessel
 * ware. It can be built from objects, from a serialized VesselWareState, or by merging several
 * VesselWare instances. Every path ends in Initialize, which wraps the inputs in a TrayTypeSet and
 * a HeterogeneousVesselTypeSet. Queries then find the tray for a vessel type or test whether a
 * tray holds plates. FilterTo returns a narrower VesselWare for one acquisition type and
 * magnification.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Schedules;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public class VesselWare
	{
		public VesselWare(IEnumerable<TrayType> aTrayTypes, IEnumerable<VesselType> aVesselTypes, ScanPatternDictionary aScanPatterns)
		{
			Initialize(aTrayTypes, aVesselTypes, aScanPatterns);
		}

		/// <summary>
		/// Each state entry is converted through the TrayType constructor, VesselType.Create and
		/// ScanPattern.Create. LastUpdated is not carried over.
		/// </summary>
		public VesselWare(VesselWareState aState)
			: this(aState.Trays.Select(t => new TrayType(t)),
				aState.VesselTypes.Select(vt => VesselType.Create(vt)),
				new ScanPatternDictionary(aState.SampleScanPatterns.Select(sp => ScanPattern.Create(sp))))
		{
		}

		public VesselWare(IEnumerable<VesselWare> aVesselWares)
		{
			SnAssert.NotNull(aVesselWares);

			var trayTypeList = new List<TrayType>();
			var vesselTypeList = new List<VesselType>();
			var scanPatternList = new List<ScanPattern>();

			foreach (var vw in aVesselWares)
			{
				trayTypeList.AddRange(vw.TrayTypes.All);
				vesselTypeList.AddRange(vw.VesselTypes.All);
				scanPatternList.AddRange(vw.SampleScanPatterns.Values.AsEnumerable());
			}

			// Scan patterns are deduplicated by ID, keeping the first one seen in input order.
			// Tray types and vessel types instead go through Distinct with their default equality.
			var uniqueScanPatterns = scanPatternList.GroupBy(scanPattern => scanPattern.ID).Select(scanPatternGroup => scanPatternGroup.First());
			Initialize(trayTypeList.Distinct(), vesselTypeList.Distinct(), new ScanPatternDictionary(uniqueScanPatterns));
		}

		private void Initialize(IEnumerable<TrayType> aTrayTypes, IEnumerable<VesselType> aVesselTypes, ScanPatternDictionary aSampleScanPatterns)
		{
			SnAssert.NotNull(aTrayTypes, aVesselTypes, aSampleScanPatterns);

			TrayTypes = new TrayTypeSet(aTrayTypes);
			VesselTypes = new HeterogeneousVesselTypeSet(aVesselTypes);
			SampleScanPatterns = aSampleScanPatterns;
		}

		public TrayTypeSet TrayTypes { get; private set; }

		public HeterogeneousVesselTypeSet VesselTypes { get; private set; }

		public ScanPatternDictionary SampleScanPatterns { get; private set; }

		public bool HoldsPlates(ScheduleTray t)
		{
			if (t == null) return false;
			// ID 0 means no tray and returns false. Any other ID that is missing from TrayTypes
			// throws TrayNotFoundException.
			if (t.ID == 0) return false;

			var trayType = TrayTypes.ByID(t.ID);
			if (trayType == null) throw new TrayNotFoundException(t.ID);
			return HoldsPlates(trayType);
		}
		public bool HoldsPlates(TrayType t)
		{
			if (t == null) return false;

			foreach (var vtID in t.ValidVesselTypeIDs)
			{
				// An ID with no matching vessel type gives null, which is not a Plate, so that ID
				// is skipped.
				if (VesselTypes.ByID(vtID) is Plate) return true;
			}

			return false;
		}

		public TrayType GetTrayForVesselType(VesselType vt)
		{
			// Returns the first tray in name order that accepts vt, or null if none does.
			return TrayTypes.ByVesselType(vt);
		}

		public TrayType GetTrayForVesselTypeID(int vesselTypeID)
		{
			return TrayTypes.ByVesselTypeID(vesselTypeID);
		}

		public VesselWare FilterTo(AcquisitionTypeCode acquisitionType, ObjectiveMagnification mag, OpticsConfig optics, bool isSolletraOwnedDevice, bool isAdherentCellByCell)
		{
			var srcTrayTypes = TrayTypes.All;
			// A vessel type is kept only when its magnification equals mag, the optics allow the
			// acquisition type for it, and that acquisition type accepts the vessel under the
			// device and cell-mode flags. The query is deferred and runs once, when the new
			// HeterogeneousVesselTypeSet copies it into a list.
			var srcVesselTypes =
				 VesselTypes.All
				 .Where(vt => vt.Magnification.Equals(mag) &&
					 vt.GetValidAcquisitionTypes(optics).Any(validAcq => validAcq.TypeCode == acquisitionType) &&
					 acquisitionType
						 .ToAcquisitionType()
						 .SupportsVesselType(vt, isSolletraOwnedDevice, isAdherentCellByCell)
				 );
			var srcScanPatterns = new ScanPatternDictionary(SampleScanPatterns.All.Where(sp => sp.Magnification.Equals(mag)));

			// Tray types are not filtered, so the result can include trays whose vessel types were
			// all removed.
			return new VesselWare(srcTrayTypes, srcVesselTypes, srcScanPatterns);
		}
	}

	/// <summary>
	/// Serialized form read by the VesselWare(VesselWareState) constructor. All three lists must be
	/// non-null there.
	/// </summary>
	public class VesselWareState
	{
		public System.DateTime LastUpdated;
		public List<TrayTypeState> Trays;
		public List<VesselTypeState> VesselTypes;
		public List<ScanPatternState> SampleScanPatterns;
	}
}
