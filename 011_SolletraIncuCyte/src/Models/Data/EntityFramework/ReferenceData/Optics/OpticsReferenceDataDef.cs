/*
 * Supplies fixed reference rows for objectives, filter cubes and cube colors as new entity objects
 * that have not been saved. Their IDs come from the constants declared at the top, so seeded
 * records and code that looks them up by ID agree.
 */
using Solletra.IncuCyte.Models.Data.EntityFramework.ReferenceData.Schedules;

namespace Solletra.IncuCyte.Models.Data.EntityFramework.ReferenceData.Optics
{
	public class OpticsReferenceDataDef
	{
		//Constants to be pushed to the DBs
		public const int Objective20xID = 1;
		/// <summary>
		/// The magnification type IDs have the same values as the matching objective IDs: 1 for
		/// 20x, 2 for 10x and 3 for 4x.
		/// </summary>
		public const byte ObjectiveMagnificationType20xID = 1;

		/// <summary>
		/// DefaultObjectiveID and Objective10xID are both 2, so the default objective is the 10x
		/// one.
		/// </summary>
		public const int DefaultObjectiveID = 2;
		public const int Objective10xID = 2;
		public const byte ObjectiveMagnificationType10xID = 2;

		public const int Objective4xID = 3;
		public const byte ObjectiveMagnificationType4xID = 3;

		public const int GreenRedPhaseCubeID = 1;
		public const string PhaseGreenRedCubePartNumber = "9500-4459";

		/// <summary>
		/// DefaultCubeID and PhaseCubeID are both 2, so the default cube is the one with no
		/// fluorescence colors.
		/// </summary>
		public const int DefaultCubeID = 2;
		public const int PhaseCubeID = 2;
		public const string PhaseCubePartNumber = "9500-4460";

		/// <summary>
		/// CreatePhaseGreenRedCube sets the literals 1 and 2 as its color IDs, so these two
		/// constants must keep those values.
		/// </summary>
		public const int GreenCubeColorID = 1;
		public const int RedCubeColorID = 2;


		public Objective Create20xObjective()
		{
			// The installed position is null here and for the 4x; only the 10x objective is given
			// position 1.
			var o = new Objective()
			{
				CorrectedFovHeight_mm = 0.64688f,
				CorrectedFovWidth_mm = 0.875776f,
				Magnification = 20.0f,
				MagnificationFactor = 1.0f,
				ObjectiveInstalledPositionID = null,
				ObjectiveMagnificationTypeID = ObjectiveMagnificationType20xID,
				Name = "20x",
				NumericalAperture = 0.45f,
				ObjectiveID = Objective20xID,
				WorkingDistance_10um = 762,
			};

			return o;
		}

		public Objective Create10xObjective()
		{
			var o = new Objective()
			{
				CorrectedFovHeight_mm = 1.2948f,
				CorrectedFovWidth_mm = 1.753f,
				ObjectiveInstalledPositionID = 1,
				Magnification = 10.0f,
				MagnificationFactor = 0.5f,
				ObjectiveMagnificationTypeID = ObjectiveMagnificationType10xID,
				Name = "10x",
				NumericalAperture = 0.3f,
				ObjectiveID = Objective10xID,
				WorkingDistance_10um = 871,
			};

			return o;
		}

		public Objective Create4xObjective()
		{
			var o = new Objective()
			{
				CorrectedFovHeight_mm = 3.2532f,
				CorrectedFovWidth_mm = 4.3377f,
				ObjectiveInstalledPositionID = null,
				Magnification = 4.0f,
				MagnificationFactor = 0.2198f,
				ObjectiveMagnificationTypeID = ObjectiveMagnificationType4xID,
				Name = "4x",
				NumericalAperture = 0.2f,
				ObjectiveID = Objective4xID,
				WorkingDistance_10um = 762,
			};

			return o;
		}

		public Cube CreatePhaseGreenRedCube()
		{
			// CubeColor1ID and CubeColor2ID are literals that match GreenCubeColorID and
			// RedCubeColorID. The notch passband of 565–605 nm is the same range as the red
			// color's passband.
			var cb = new Cube()
			{
				CubeColor1ID = 1,
				CubeColor2ID = 2,
				CubeID = GreenRedPhaseCubeID,
				DoublePassbandHigh1_nm = 544,
				DoublePassbandHigh2_nm = 705,
				DoublePassbandLow1_nm = 504,
				DoublePassbandLow2_nm = 625,
				Name = "Dual Color Model 4459",
				NotchPassbandHigh_nm = 605,
				NotchPassbandLow_nm = 565,
				PartNumber = PhaseGreenRedCubePartNumber,
				ShortPassPassbandHigh_nm = 500,
			};

			return cb;
		}

		public Cube CreatePhaseGreenRedCubeWithCubeColors()
		{
			// Returns the same cube with its green and red color objects attached, besides the
			// color IDs already set.
			var cb = CreatePhaseGreenRedCube();
			cb.CubeColor1 = CreateGreenCubeColor();
			cb.CubeColor2 = CreateRedCubeColor();

			return cb;
		}

		public Cube CreatePhaseCube()
		{
			// Every passband is null and no cube color IDs are set, unlike the dual-color cube.
			var cb = new Cube()
			{
				CubeID = PhaseCubeID,
				DoublePassbandHigh1_nm = null,
				DoublePassbandHigh2_nm = null,
				DoublePassbandLow1_nm = null,
				DoublePassbandLow2_nm = null,
				Name = "No Fluor. Model 4460",
				NotchPassbandHigh_nm = null,
				NotchPassbandLow_nm = null,
				PartNumber = PhaseCubePartNumber,
				ShortPassPassbandHigh_nm = null,
			};

			return cb;
		}

		public CubeColor CreateGreenCubeColor()
		{
			var cc = new CubeColor()
			{
				CubeColorID = GreenCubeColorID,
				EmissionWavelength_nm = 524,
				ExcitationWavelength_nm = 460,
				LedExcitationSettlingTime_10ms = 5,
				LedExcitationCurrentMax_a = 1.3f,
				LedExcitationCurrentRecommended_a = 1.1f,
				LedExcitationCurrentMin_a = 0.1f,
				LedHealthyExcitationVoltageMax_v = 5.2f,
				LedHealthyExcitationVoltageMin_v = 0.75f,
				Name = "Green",
				PassbandHigh_nm = 480,
				PassbandLow_nm = 440,
				Units = "GCU",
			};

			return cc;
		}

		public CubeColor CreateRedCubeColor()
		{
			// Identical to the green color except the IDs, wavelengths, passband, recommended
			// current (0.9 A instead of 1.1 A), name and units.
			var cc = new CubeColor()
			{
				CubeColorID = RedCubeColorID,
				EmissionWavelength_nm = 635,
				ExcitationWavelength_nm = 585,
				LedExcitationSettlingTime_10ms = 5,
				LedExcitationCurrentMax_a = 1.3f,
				LedExcitationCurrentRecommended_a = 0.9f,
				LedExcitationCurrentMin_a = 0.1f,
				LedHealthyExcitationVoltageMax_v = 5.2f,
				LedHealthyExcitationVoltageMin_v = 0.75f,
				Name = "Red",
				PassbandHigh_nm = 605,
				PassbandLow_nm = 565,
				Units = "RCU",
			};

			return cc;
		}
	}
}
