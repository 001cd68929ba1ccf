/*
 * Builds one database update step as a DbUpdateSpec whose actions each run a single literal SQL
 * INSERT through ExecuteNonQuery on the IDbCommand they are handed. The step adds three filter
 * cubes (IDs 5 to 7) and three cube colors (IDs 7 to 9), then the rows that tie them together.
 * Those rows come in this order: cube/color pairings, per-objective focus offsets, per-objective
 * pass criteria keyed by color alone, the acquisition types each cube allows, and finally
 * per-color exclusions of some of those types. The actions capture no variables, so they share
 * nothing but the command passed in.
 */
using System;
using System.Data;
using Solletra.IncuCyte.Models.Devices.Releases;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs.ReleaseSpecs
{
	/// <summary>
	/// The 2020A release specs.  When updating to 2020A:
	/// - Green/Orange StandardS4 filter cube
	/// - Orange/NIR StandardS4 filter cube
	/// - Green/NIR StandardS4 filter cube
	/// </summary>
	public partial class ReleaseSpecs2020A : UpdateSpecsProvider
	{
		#region Update Methods
		#region 2020AsFour6
		/// <summary>
		/// Builds a new spec on every call and reads no input, because every value it writes is a
		/// literal in the SQL text.
		/// </summary>
		private DbUpdateSpec Get_2020AsFour6()
		{
			// The first three arguments, "2020A", "sFour" and 6, match the method name, and
			// Release, passed last, is a member not declared in this part of the class. The
			// actions are listed parent-first, so every cube and color ID is inserted before any
			// row that refers to it.
			return new DbUpdateSpec(
				"2020A", "sFour", 6,
				new Action<IDbCommand>[]
				{
					#region Common
					// Add the Cube entries
					cmd => 
					{
						// All three cubes share PhaseLamphouseID 2 and take the explicit IDs 5, 6
						// and 7, which every later insert in this spec refers to. If those IDs
						// already exist and CubeID is a key, these inserts fail.
						ExecuteNonQuery(cmd,
							"INSERT INTO Cubes (CubeID, Name, PartNumber, PhaseLamphouseID) VALUES (5, 'Green/Orange StandardS4', '9500+001', 2);");
					},
					cmd =>
					{
						// Cube 6 differs from cube 5 only in ID, name and part number; the
						// lamphouse ID stays 2.
						ExecuteNonQuery(cmd,
							"INSERT INTO Cubes (CubeID, Name, PartNumber, PhaseLamphouseID) VALUES (6, 'Orange/NIR StandardS4', '9500+002', 2);");
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO Cubes (CubeID, Name, PartNumber, PhaseLamphouseID) VALUES (7, 'Green/NIR StandardS4', '9500+003', 2);");
					},

					// Add the Cube color entries
					cmd =>
					{
						// Each color keeps its centre wavelengths inside its passbands, for
						// example Green excites at 470 within 456 to 484 and emits at 513 within
						// 494 to 532. Its LED current runs from min 0.1 through recommended 1.1 to
						// max 1.3, and acquisition time from min 100 through default 300 to max
						// 5000. DisplayEmissionWavelength_nm is null only for this color.
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeColors (CubeColorID, ExcitationWavelength_nm, EmissionWavelength_nm, LedExcitationSettlingTime_10ms, LedExcitationCurrentMin_a, LedExcitationCurrentRecommended_a, LedExcitationCurrentMax_a, LedHealthyExcitationVoltageMin_v, LedHealthyExcitationVoltageMax_v, Name, Units, DefaultAcquisitionTime_ms, MinAcquisitionTime_ms, BackgroundLevel, MaxSignal_cu, MaxAcquisitionTime_ms, TargetLevel_cu, DisplayEmissionWavelength_nm, ExcitationPassbandLow_nm, ExcitationPassbandHigh_nm, EmissionPassbandLow_nm, EmissionPassbandHigh_nm) VALUES (7, 470, 513, 5, 0.1, 1.1, 1.3, 0.75, 5.2, 'Green',  'GCU',    300, 100, 40, 1400, 5000, 100, null, 456, 484, 494, 532);");
					},
					cmd =>
					{
						// Orange excites at 556 within 546 to 566 and emits at 609 within 576 to
						// 641. It shares Green's current limits but has default acquisition 400,
						// background 30 and MaxSignal_cu 5000, against 1400 for Green.
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeColors (CubeColorID, ExcitationWavelength_nm, EmissionWavelength_nm, LedExcitationSettlingTime_10ms, LedExcitationCurrentMin_a, LedExcitationCurrentRecommended_a, LedExcitationCurrentMax_a, LedHealthyExcitationVoltageMin_v, LedHealthyExcitationVoltageMax_v, Name, Units, DefaultAcquisitionTime_ms, MinAcquisitionTime_ms, BackgroundLevel, MaxSignal_cu, MaxAcquisitionTime_ms, TargetLevel_cu, DisplayEmissionWavelength_nm, ExcitationPassbandLow_nm, ExcitationPassbandHigh_nm, EmissionPassbandLow_nm, EmissionPassbandHigh_nm) VALUES (8, 556, 609, 5, 0.1, 1.1, 1.3, 0.75, 4.9, 'Orange', 'OCU',    400, 100, 30, 5000, 5000, 100, 590,  546, 566, 576, 641);");
					},
					cmd =>
					{
						// NIR has the lowest current limits of the three, recommended 0.9 and max
						// 1, and the lowest healthy voltage max, 4.6. Its excitation 661 lies
						// within 651 to 671 and its emission 727 within 683 to 771.
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeColors (CubeColorID, ExcitationWavelength_nm, EmissionWavelength_nm, LedExcitationSettlingTime_10ms, LedExcitationCurrentMin_a, LedExcitationCurrentRecommended_a, LedExcitationCurrentMax_a, LedHealthyExcitationVoltageMin_v, LedHealthyExcitationVoltageMax_v, Name, Units, DefaultAcquisitionTime_ms, MinAcquisitionTime_ms, BackgroundLevel, MaxSignal_cu, MaxAcquisitionTime_ms, TargetLevel_cu, DisplayEmissionWavelength_nm, ExcitationPassbandLow_nm, ExcitationPassbandHigh_nm, EmissionPassbandLow_nm, EmissionPassbandHigh_nm) VALUES (9, 661, 727, 5, 0.1, 0.9, 1,   0.75, 4.6, 'NIR',     'NirCU', 400, 100, 10, 2000, 5000, 100, 485,  651, 671, 683, 771);");
					},

					// Add the Cube/Cube color entries
					cmd =>
					{
						// Each cube gets exactly two colors, one at ColorPositionID 1 and one at
						// 2. Cube 5 pairs 7 and 8, cube 6 pairs 8 and 9, and cube 7 pairs 7 and 9,
						// so each color sits in two cubes. ColorPositionID values are used as
						// given, and no position rows are added here.
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeCubeColors (CubeID, CubeColorID, ColorPositionID) VALUES (5, 7, 1);");
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeCubeColors (CubeID, CubeColorID, ColorPositionID) VALUES (5, 8, 2);");
					},
					cmd =>
					{
						// Orange (8) takes position 1 in cube 6, while in cube 5 it holds position
						// 2.
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeCubeColors (CubeID, CubeColorID, ColorPositionID) VALUES (6, 8, 1);");
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeCubeColors (CubeID, CubeColorID, ColorPositionID) VALUES (6, 9, 2);");
					},
					cmd =>
					{
						// Cube 7 puts Green at position 1 and NIR at position 2, mixing one color
						// from each of the other two cubes.
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeCubeColors (CubeID, CubeColorID, ColorPositionID) VALUES (7, 7, 1);");
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeCubeColors (CubeID, CubeColorID, ColorPositionID) VALUES (7, 9, 2);");
					},

					// Add the Focus Offset entries
					cmd =>
					{
						// Focus offsets cover each cube's two colors under objectives 1, 2 and 3,
						// giving 18 rows, and only pairings listed in CubeCubeColors appear. A
						// given objective and color carry the same offset in every cube holding
						// that color. For example, objective 1 with color 7 is -2.5 in both cube 5
						// and cube 7, so editing one value without its match leaves the two cubes
						// disagreeing.
						ExecuteNonQuery(cmd,
							"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (1, 5, 7, -2.5);");
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (1, 5, 8, -1.5);");
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2, 5, 7, -4.9);");
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2, 5, 8, -1.6);");
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (3, 5, 7, -2.6);");
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (3, 5, 8, -5.6);");
					},
					cmd =>
					{
						// Cube 6 reuses the color 8 values from cube 5 (-1.5, -1.6, -5.6). It also
						// introduces color 9, whose offsets run from 2.8 at objective 1 through
						// -18.2 to -43.1 at objective 3.
						ExecuteNonQuery(cmd,
							"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (1, 6, 8, -1.5);");
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (1, 6, 9, 2.8);");
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2, 6, 8, -1.6);");
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2, 6, 9, -18.2);");
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (3, 6, 8, -5.6);");
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (3, 6, 9, -43.1);");
					},
					cmd =>
					{
						// Cube 7 repeats the color 7 offsets from cube 5 and the color 9 offsets
						// from cube 6 unchanged.
						ExecuteNonQuery(cmd,
							"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (1, 7, 7, -2.5);");
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (1, 7, 9, 2.8);");
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2, 7, 7, -4.9);");
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2, 7, 9, -18.2);");
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (3, 7, 7, -2.6);");
					},
					cmd =>
					{
						// This closes the focus offsets; each of the three cubes has six rows, one
						// per objective and color.
						ExecuteNonQuery(cmd,
							"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (3, 7, 9, -43.1);");
					},

					// Add the CubeColorObjectiveFlrCalTestPassCriterias
					cmd =>
					{
						// Pass criteria carry no cube ID, so each objective and color pair has one
						// row, nine in all, serving every cube with that color. All nine rows set
						// MaxFlux to 1000 and leave PeakToCenterRatio null.
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (1, 7, 1000, 17.6, null, 0.65);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (1, 8, 1000, 16,   null, 0.55);" );
					},
					cmd =>
					{
						// The color 9 rows set MinFlux and PeakToCornerRatio to 0. For colors 7
						// and 8, MinFlux ranges from 12 to 17.6 and PeakToCornerRatio from 0.5 to
						// 0.65.
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (1, 9, 1000, 0,    null, 0);" );
					},
					cmd =>
					{
						// Objective 2 lowers Green's MinFlux from 17.6 to 12 and its corner ratio
						// from 0.65 to 0.55, while Orange's MinFlux drops from 16 to 14.
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (2, 7, 1000, 12, null, 0.55);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (2, 8, 1000, 14, null, 0.55);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (2, 9, 1000, 0,  null, 0);" );
					},
					cmd =>
					{
						// Objective 3 gives colors 7 and 8 the same values, MinFlux 12 and ratio
						// 0.5.
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (3, 7, 1000, 12, null, 0.5);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (3, 8, 1000, 12, null, 0.5);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (3, 9, 1000, 0,  null, 0);" );
					},

					// Add the CubeAcquisitionTypes
					cmd =>
					{
						// Each cube is granted the same eleven acquisition types: 1 to 13 without
						// 4 and 11. All have IsInternalOnly 0, giving 33 rows. A type added to one
						// cube needs its own row in that cube's block.
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (5, 1, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (5, 2, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (5, 3, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (5, 5, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (5, 6, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (5, 7, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (5, 8, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (5, 9, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (5, 10, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (5, 12, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (5, 13, 0);" );
					},
					cmd =>
					{
						// Cube 6's block repeats cube 5's list of type IDs one for one.
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (6, 1, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (6, 2, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (6, 3, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (6, 5, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (6, 6, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (6, 7, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (6, 8, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (6, 9, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (6, 10, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (6, 12, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (6, 13, 0);" );
					},
					cmd =>
					{
						// Cube 7's block repeats the same eleven type IDs again.
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (7, 1, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (7, 2, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (7, 3, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (7, 5, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (7, 6, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (7, 7, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (7, 8, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (7, 9, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (7, 10, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (7, 12, 0);" );
					},
					cmd =>
					{
						// This ends the grants; every type named in the exclusions below appears
						// here for the same cube.
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (7, 13, 0);" );
					},

					// Add the CubeAcquisitionTypeColorExclusions
					cmd =>
					{
						// Each exclusion names a cube, one of its granted types and one of its own
						// colors. Cube 5 lists both its colors under types 12 and 13. Cubes 6 and
						// 7 list color 9 under type 9 and their other color under types 12 and 13.
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (5, 12, 7, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (5, 12, 8, 0);" );
					},
					cmd =>
					{
						// Together with the two type 12 rows, cube 5 has exclusion rows for each
						// of its colors under each of types 12 and 13.
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (5, 13, 7, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (5, 13, 8, 0);" );
					},
					cmd =>
					{
						// For cube 6, no type lists both colors: NIR (9) appears only under type
						// 9, and Orange (8) under types 12 and 13.
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (6, 9, 9, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (6, 12, 8, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (6, 13, 8, 0);" );
					},
					cmd =>
					{
						// Cube 7 follows cube 6's pattern, with Green (7) in place of Orange under
						// types 12 and 13.
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (7, 9, 9, 0);" );
					},
					cmd =>
					{
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (7, 12, 7, 0);" );
					},
					cmd =>
					{
						// This is the final action in the array; anything that must run after the
						// exclusions has to be appended below it.
						ExecuteNonQuery(cmd,
							"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (7, 13, 7, 0);" );
					},
					#endregion Common
				},
				Release);
		}

		#endregion 2020AsFour6
		#endregion Update Methods
	}
}
