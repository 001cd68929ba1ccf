/*
 * Builds six versioned database update steps for release "2020A": three on the "next" track (21 to
 * 23) and three on the "main" track (4 to 6). Each method returns a DbUpdateSpec holding the
 * release tag, track, step number, an ordered array of actions and the shared Release value. Each
 * action receives an IDbCommand and runs exactly one SQL statement through ExecuteNonQuery. The
 * steps add cube 10's colors, focus offsets and color exclusions, a phase lamphouse, two foreign
 * keys and revised calibration pass limits. Actions are listed in dependency order, so rows are
 * inserted before other rows or updates point at them.
 */
using System;
using System.Data;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs.ReleaseSpecs
{
    public partial class ReleaseSpecs2020A : UpdateSpecsProvider
	{
        /// <summary>
        /// Defines three new cube colors, 10 to 12, and rebuilds cube 10's color mapping, focus
        /// offsets and per-acquisition-type color exclusions from scratch, in 48 statements. Every
        /// referencing row comes after the CubeColors inserts that create the IDs it names. Each
        /// child table is cleared for CubeID 10 before its rows are inserted, so the final set is
        /// exactly what is listed here rather than a mix with older rows.
        /// </summary>
        private DbUpdateSpec Get_2020ANext23()
		{
            // Color 10 keeps its excitation wavelength inside its excitation passband: 485 lies
            // between 475 and 495, 10 nm from each edge. Its 578 emission lies inside 567 to 589.
            // The LED currents are ordered min 0.1 ≤ recommended 1.1 ≤ max 1.3, and the
            // acquisition times are ordered min 100 ≤ default 400 ≤ max 5000.
            var insertColor1String = "INSERT INTO CubeColors (CubeColorID, ExcitationWavelength_nm, EmissionWavelength_nm, LedExcitationSettlingTime_10ms, LedExcitationCurrentMin_a, LedExcitationCurrentRecommended_a, LedExcitationCurrentMax_a, LedHealthyExcitationVoltageMin_v, LedHealthyExcitationVoltageMax_v, Name, Units, DefaultAcquisitionTime_ms, MinAcquisitionTime_ms, BackgroundLevel, MaxSignal_cu, MaxAcquisitionTime_ms, TargetLevel_cu, ExcitationPassbandLow_nm, ExcitationPassbandHigh_nm, EmissionPassbandLow_nm, EmissionPassbandHigh_nm, DisplayEmissionARGB) " +
				"VALUES (10, 485, 578, 5, 0.1, 1.1, 1.3, 0.75, 5.2, '485X | 578M', 'CU', 400, 100, 90, 10000, 5000, 500, 475, 495, 567, 589, -13369600);";
			// Color 11 shares color 10's 578 emission and its 567 to 589 emission passband and
			// differs in excitation: 535 sits inside 524 to 546. It also has a lower max signal
			// (5000 against 10000) and background level (40 against 90).
			var insertColor2String = "INSERT INTO CubeColors (CubeColorID, ExcitationWavelength_nm, EmissionWavelength_nm, LedExcitationSettlingTime_10ms, LedExcitationCurrentMin_a, LedExcitationCurrentRecommended_a, LedExcitationCurrentMax_a, LedHealthyExcitationVoltageMin_v, LedHealthyExcitationVoltageMax_v, Name, Units, DefaultAcquisitionTime_ms, MinAcquisitionTime_ms, BackgroundLevel, MaxSignal_cu, MaxAcquisitionTime_ms, TargetLevel_cu, ExcitationPassbandLow_nm, ExcitationPassbandHigh_nm, EmissionPassbandLow_nm, EmissionPassbandHigh_nm, DisplayEmissionARGB) " +
				"VALUES (11, 535, 578, 5, 0.1, 1.1, 1.3, 0.75, 4.9, '535X | 578M', 'CU', 400, 100, 40, 5000, 5000, 500, 524, 546, 567, 589, -29440);";
			// Color 12 is the only one of the three with units 'NirCU'. Its 727 emission lies
			// inside 685 to 756, and its current range tops out lower: 0.1 ≤ 0.9 ≤ 1. Its target
			// level is 100 where the other two use 500.
			var insertColor3String = "INSERT INTO CubeColors (CubeColorID, ExcitationWavelength_nm, EmissionWavelength_nm, LedExcitationSettlingTime_10ms, LedExcitationCurrentMin_a, LedExcitationCurrentRecommended_a, LedExcitationCurrentMax_a, LedHealthyExcitationVoltageMin_v, LedHealthyExcitationVoltageMax_v, Name, Units, DefaultAcquisitionTime_ms, MinAcquisitionTime_ms, BackgroundLevel, MaxSignal_cu, MaxAcquisitionTime_ms, TargetLevel_cu, ExcitationPassbandLow_nm, ExcitationPassbandHigh_nm, EmissionPassbandLow_nm, EmissionPassbandHigh_nm, DisplayEmissionARGB) " +
				"VALUES (12, 661, 727, 5, 0.1, 0.9, 1, 0.75, 4.6, 'NIR', 'NirCU', 400, 100, 10, 2000, 5000, 100, 648, 674, 685, 756, -16744193);";

			// The CubeCubeColors rows give cube 10 one color per ColorChannelTypeID: 10 on type 1,
			// 11 on type 2, 12 on type 3. FocusOffsets get nine rows, one for each of objectives 1
			// to 3 and each of the three colors. Colors 10 and 11 always share an offset (4.25, 0,
			// -17 for objectives 1, 2, 3), while color 12 gets 0, -19, -54. Before the exclusions
			// are rebuilt, acquisition type 9 on cube 10 is marked internal-only. In the exclusion
			// rows, acquisition types 1, 2, 3, 5, 6, 7, 8 and 10 flag colors 10 and 12 with
			// IsInternalOnly 1. Type 9 flags color 10 with 1 and colors 11 and 12 with 0. Type 11
			// has only color 12, with 0. Types 12, 13 and 14 list all three colors with 0. Type 4
			// gets no rows.
			return new DbUpdateSpec("2020A", "next", 23, new Action<IDbCommand>[]
			{
				(cmd) => { ExecuteNonQuery(cmd, insertColor1String); },
				(cmd) => { ExecuteNonQuery(cmd, insertColor2String); },
				(cmd) => { ExecuteNonQuery(cmd, insertColor3String); },

				(cmd) => { ExecuteNonQuery(cmd, "DELETE FROM CubeCubeColors WHERE CubeID = 10;"); },

				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeCubeColors (CubeID, CubeColorID, ColorChannelTypeID) VALUES (10, 10, 1);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeCubeColors (CubeID, CubeColorID, ColorChannelTypeID) VALUES (10, 11, 2);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeCubeColors (CubeID, CubeColorID, ColorChannelTypeID) VALUES (10, 12, 3);"); },

				(cmd) => { ExecuteNonQuery(cmd, "DELETE FROM FocusOffsets WHERE CubeID = 10;"); },

				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (1, 10, 10, 4.25);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (1, 10, 11, 4.25);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (1, 10, 12, 0);"); },
				
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2, 10, 10, 0);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2, 10, 11, 0);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2, 10, 12, -19);"); },

				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (3, 10, 10, -17);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (3, 10, 11, -17);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (3, 10, 12, -54);"); },

				(cmd) => { ExecuteNonQuery(cmd, "UPDATE CubeAcquisitionTypes SET IsInternalOnly = 1 WHERE CubeID = 10 AND AcquisitionTypeID = 9;"); },

				(cmd) => { ExecuteNonQuery(cmd, "DELETE FROM CubeAcquisitionTypeColorExclusions WHERE CubeID = 10;"); },

				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 1, 10, 1);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 1, 12, 1);"); },

				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 2, 10, 1);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 2, 12, 1);"); },

				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 3, 10, 1);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 3, 12, 1);"); },

				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 5, 10, 1);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 5, 12, 1);"); },

				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 6, 10, 1);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 6, 12, 1);"); },

				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 7, 10, 1);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 7, 12, 1);"); },

				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 8, 10, 1);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 8, 12, 1);"); },

				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 9, 10, 1);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 9, 11, 0);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 9, 12, 0);"); },

				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 10, 10, 1);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 10, 12, 1);"); },

				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 11, 12, 0);"); },

				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 12, 10, 0);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 12, 11, 0);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 12, 12, 0);"); },

				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 13, 10, 0);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 13, 11, 0);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 13, 12, 0);"); },

				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 14, 10, 0);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 14, 11, 0);"); },
				(cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 14, 12, 0);"); },
				
			}, Release);
		}
        /// <summary>
        /// Adds a foreign key from SsaProcDefs.ProcDefID to ProcDefs.ProcDefID as a single
        /// statement. If existing SsaProcDefs rows hold a ProcDefID with no match in ProcDefs, the
        /// database may refuse the constraint and the step fails.
        /// </summary>
        private DbUpdateSpec Get_2020ANext22()
		{
			// The SQL text is built by concatenating string pieces, so the trailing space on each
			// piece is what keeps the keywords apart in the final statement.
			return new DbUpdateSpec("2020A", "next", 22, new Action<IDbCommand>[]
			{
				(cmd) => { ExecuteNonQuery(cmd, 
							"ALTER TABLE SsaProcDefs " +
							"ADD CONSTRAINT FK_SsaProcDefs_ProcDefs " +
							"FOREIGN KEY (ProcDefID) " +
							"REFERENCES ProcDefs(ProcDefID);"); },				  
			}, Release);
		}
		/// <summary>
		/// Adds phase lamphouse 5 and then renames cube 10, sets its part number and points it at
		/// that lamphouse, using three separate single-column UPDATEs.
		/// </summary>
		private DbUpdateSpec Get_2020ANext21()
		{
			// The lamphouse insert has to run first, because the last UPDATE sets
			// Cubes.PhaseLamphouseID to 5 and needs that row to exist. In the inserted row the 575
			// excitation sits inside the 563 to 588 passband, and the current runs from 0.06 up to
			// 1.
			return new DbUpdateSpec("2020A", "next", 21, new Action<IDbCommand>[]
			{
				(cmd) => { ExecuteNonQuery(cmd,
							"INSERT INTO PhaseLamphouses(PhaseLamphouseID, Name, PartNumber, ExcitationWavelength_nm, PassbandHigh_nm, PassbandLow_nm, CurrentMax_a, CurrentMin_a, CurrentExponent) " +
							  "VALUES (5, 'Phase Lamp Assembly S4 ATP', '9500-4811', 575, 588, 563, 1, 0.06, 0.5);"); },
				(cmd) => { ExecuteNonQuery(cmd,
						  "UPDATE Cubes SET Name = 'Filter Cube Assembly S4 ATP' WHERE CubeID = 10;"); },
				(cmd) => { ExecuteNonQuery(cmd,
						  "UPDATE Cubes SET PartNumber = '9500-4810' WHERE CubeID = 10;"); },
				(cmd) => { ExecuteNonQuery(cmd,
						  "UPDATE Cubes SET PhaseLamphouseID = 5 WHERE CubeID = 10;"); },
			}, Release);
		}
		/// <summary>
		/// Rewrites fluorescence calibration pass criteria for cube colors 7, 8 and 9 against
		/// objectives 1, 2 and 3, nine UPDATEs in all.
		/// </summary>
		private DbUpdateSpec Get_2020AMain6()
		{
			// Each UPDATE only changes an existing row matched by color and objective and inserts
			// nothing, so a missing pair is left absent without error. Example: color 8 with
			// objective 3 ends with MinFlux_numPerMs 12 and PeakToCornerRatio 0.3. Objective 1
			// holds the highest MinFlux for each color (28, 16, 20), and color 7 keeps 28 on both
			// objectives 1 and 2.
			return new DbUpdateSpec("2020A", "main", 6, new Action<IDbCommand>[]
			{
				(cmd) => { ExecuteNonQuery(cmd,
						  "UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET MinFlux_numPerMs = 28, PeakToCornerRatio = .5 WHERE CubeColorId = 7 AND ObjectiveID = 1;"); },
				(cmd) => { ExecuteNonQuery(cmd,
						  "UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET MinFlux_numPerMs = 28, PeakToCornerRatio = .35 WHERE CubeColorId = 7 AND ObjectiveID = 2;"); },
				(cmd) => { ExecuteNonQuery(cmd,
						  "UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET MinFlux_numPerMs = 20, PeakToCornerRatio = .45 WHERE CubeColorId = 7 AND ObjectiveID = 3;"); },

				(cmd) => { ExecuteNonQuery(cmd,
						  "UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET MinFlux_numPerMs = 16, PeakToCornerRatio = .45 WHERE CubeColorId = 8 AND ObjectiveID = 1;"); },
				(cmd) => { ExecuteNonQuery(cmd,
						  "UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET MinFlux_numPerMs = 12, PeakToCornerRatio = .35 WHERE CubeColorId = 8 AND ObjectiveID = 2;"); },
				(cmd) => { ExecuteNonQuery(cmd,
						  "UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET MinFlux_numPerMs = 12, PeakToCornerRatio = .3 WHERE CubeColorId = 8 AND ObjectiveID = 3;"); },

				(cmd) => { ExecuteNonQuery(cmd,
						  "UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET MinFlux_numPerMs = 20, PeakToCornerRatio = .33 WHERE CubeColorId = 9 AND ObjectiveID = 1;"); },
				(cmd) => { ExecuteNonQuery(cmd,
						  "UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET MinFlux_numPerMs = 16, PeakToCornerRatio = .25 WHERE CubeColorId = 9 AND ObjectiveID = 2;"); },
				(cmd) => { ExecuteNonQuery(cmd,
						  "UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET MinFlux_numPerMs = 12, PeakToCornerRatio = .3 WHERE CubeColorId = 9 AND ObjectiveID = 3;"); }
			}, Release);
		}
		/// <summary>
		/// Adds a foreign key from OqcBrightFieldEngDefs.SphBrightFieldFilterID to
		/// SphBrightFieldFilters. As with next step 22, rows that point at missing filters can make
		/// the ALTER fail.
		/// </summary>
		private DbUpdateSpec Get_2020AMain5()
		{
			// Of the concatenated pieces, only the FOREIGN KEY piece starts with a space, which
			// yields a double space. SQL ignores the extra whitespace.
			return new DbUpdateSpec("2020A", "main", 5, new Action<IDbCommand>[]
			{
				(cmd) => { ExecuteNonQuery(cmd,
						  "ALTER TABLE OqcBrightFieldEngDefs " +
						  "ADD CONSTRAINT FK_OqcBrightFieldEngDefs_SphBrightFieldFilters " +
						  " FOREIGN KEY (SphBrightFieldFilterID) " +
						  "REFERENCES SphBrightFieldFilters(SphBrightFieldFilterID);"); }
			}, Release);
		}
		/// <summary>
		/// Main step 4 is built with an empty action array, so applying it runs no SQL. It still
		/// carries its release, track and number like the other steps.
		/// </summary>
		private DbUpdateSpec Get_2020AMain4()
		{
			return new DbUpdateSpec("2020A", "main", 4, new Action<IDbCommand>[]
			{
			}, Release);
		}
	}
}
