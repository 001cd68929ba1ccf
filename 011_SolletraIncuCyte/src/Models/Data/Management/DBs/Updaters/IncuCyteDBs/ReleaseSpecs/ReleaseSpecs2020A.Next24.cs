/*
 * Defines database update step 24 of the 2020A "next" sequence as an ordered list of SQL
 * statements. The method builds a DbUpdateSpec whose actions each pass the shared IDbCommand and
 * one literal statement to ExecuteNonQuery, in array order. The statements add a Green colour (ID
 * 13), a Red colour (ID 14), phase lamphouse 6 and cube 11 that uses it. They then link cube 11 to
 * both colours and fill in its focus offsets, acquisition types, colour exclusions and calibration
 * pass criteria. The last group rewrites the wavelengths and passbands of existing colours 5, 6,
 * 10 and 11 and lamphouses 3 and 5.
 */
using System;
using System.Data;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs.ReleaseSpecs
{
    public partial class ReleaseSpecs2020A : UpdateSpecsProvider
    {
        /// <summary>
        /// Returns the spec without running it; no SQL executes until the actions are invoked with
        /// a command. The version label, the "next" tag, step number 24 and the class's Release
        /// member go straight to the DbUpdateSpec constructor. Every statement is a literal, so
        /// each call passes the same values.
        /// </summary>
        DbUpdateSpec Get_2020ANext24( )
        {
            // Inserts the Green colour with an explicit CubeColorID of 13, which later statements
            // refer to by that literal. The 22 column names and 22 values match by position, so a
            // new column must go into both lists at the same place. Worked numbers: excitation
            // passband 441 to 481 nm sits 20 either side of 461, and emission 503 to 544 nm spans
            // 524. LED current runs 0.1 ≤ 1.1 recommended ≤ 1.3, and acquisition time runs 100 ≤
            // 300 default ≤ 5000 ms.
            const string insertColor1String = @"INSERT INTO CubeColors (CubeColorID, ExcitationWavelength_nm, EmissionWavelength_nm, LedExcitationSettlingTime_10ms, LedExcitationCurrentMin_a, LedExcitationCurrentRecommended_a, LedExcitationCurrentMax_a, LedHealthyExcitationVoltageMin_v, LedHealthyExcitationVoltageMax_v, Name, Units, DefaultAcquisitionTime_ms, MinAcquisitionTime_ms, BackgroundLevel, MaxSignal_cu, MaxAcquisitionTime_ms, TargetLevel_cu, ExcitationPassbandLow_nm, ExcitationPassbandHigh_nm, EmissionPassbandLow_nm, EmissionPassbandHigh_nm, DisplayEmissionARGB) VALUES (13, 461, 524, 5, 0.1, 1.1, 1.3, 0.75, 5.2, 'Green', 'GCU', 300, 100, 40, 1400, 5000, 100, 441, 481, 503, 544, -13369600);";
            // Red colour with ID 14, using the same 22 column order as the Green row. It differs
            // in recommended current (0.9), default acquisition time (400 ms), background level
            // (10) and max signal (700). Its passbands are centred: excitation 567 to 607 nm is
            // 587 ± 20, and emission 622 to 704 nm is 663 ± 41.
            const string insertColor2String = @"INSERT INTO CubeColors (CubeColorID, ExcitationWavelength_nm, EmissionWavelength_nm, LedExcitationSettlingTime_10ms, LedExcitationCurrentMin_a, LedExcitationCurrentRecommended_a, LedExcitationCurrentMax_a, LedHealthyExcitationVoltageMin_v, LedHealthyExcitationVoltageMax_v, Name, Units, DefaultAcquisitionTime_ms, MinAcquisitionTime_ms, BackgroundLevel, MaxSignal_cu, MaxAcquisitionTime_ms, TargetLevel_cu, ExcitationPassbandLow_nm, ExcitationPassbandHigh_nm, EmissionPassbandLow_nm, EmissionPassbandHigh_nm, DisplayEmissionARGB) VALUES (14, 587, 663, 5, 0.1, 0.9, 1.3, 0.75, 5.2, 'Red', 'RCU', 400, 100, 10, 700, 5000, 100, 567, 607, 622, 704, -55552);";

            // The rows that other rows point to come first: colours 13 and 14 and lamphouse 6,
            // then cube 11 with PhaseLamphouseID 6, then its links to the colours. Keep that order
            // if the schema enforces references. Cube 11 gets eleven acquisition types (1–3, 5–8,
            // 10 and 12–14, all with IsInternalOnly 0), and colours 13 and 14 are excluded under
            // types 12, 13 and 14. The UPDATEs each set one column, and in SQL an UPDATE that
            // matches no rows changes nothing without error. Example: colours 5 and 10 end with
            // excitation 473–498 nm around 486.
            return new DbUpdateSpec("2020A", "next", 24, new Action<IDbCommand>[] {
                                    cmd => ExecuteNonQuery(cmd, insertColor1String), cmd => ExecuteNonQuery(cmd, insertColor2String),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO PhaseLamphouses(PhaseLamphouseID, Name, PartNumber, ExcitationWavelength_nm, PassbandHigh_nm, PassbandLow_nm, CurrentMax_a, CurrentMin_a, CurrentExponent) VALUES (6, 'Phase Lamphouse S4 Green/Red', '9500-4818', 525, 538, 512, 1, 0.06, 0.5);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO Cubes (CubeID, Name, PartNumber, PhaseLamphouseID) VALUES (11, 'SX5 Green/Red', '9500-4817', 6);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeCubeColors (CubeID, CubeColorID, ColorChannelTypeID) VALUES (11, 13, 1);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeCubeColors (CubeID, CubeColorID, ColorChannelTypeID) VALUES (11, 14, 2);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (1, 11, 13, 0);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (1, 11, 14, 0);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2, 11, 13, 0);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2, 11, 14, -13);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (3, 11, 13, -11);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (3, 11, 14, -33);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (11, 1, 0);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (11, 2, 0);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (11, 3, 0);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (11, 5, 0);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (11, 6, 0);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (11, 7, 0);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (11, 8, 0);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (11, 10, 0);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (11, 12, 0);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (11, 13, 0);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (11, 14, 0);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (11, 12, 13, 0);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (11, 12, 14, 0);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (11, 13, 13, 0);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (11, 13, 14, 0);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (11, 14, 13, 0);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (11, 14, 14, 0);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (1, 13, 1000, 17.6, NULL, 0.65);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (1, 14, 1000, 15.2, NULL, 0.6);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (2, 13, 1000, 12, NULL, 0.55);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (2, 14, 1000, 12, NULL, 0.45);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (3, 13, 1000, 12, NULL, 0.5);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (3, 14, 1000, 12, NULL, 0.45);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (1, 10, 1000, 28, NULL, 0.6);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (1, 11, 1000, 24, NULL, 0.5);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (1, 12, 1000, 20, NULL, 0.33);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (2, 10, 1000, 20, NULL, 0.45);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (2, 11, 1000, 16, NULL, 0.4);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (2, 12, 1000, 16, NULL, 0.25);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (3, 10, 1000, 18, NULL, 0.45);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (3, 11, 1000, 15, NULL, 0.4);"),
                                    cmd => ExecuteNonQuery(cmd, "INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) VALUES (3, 12, 1000, 12, NULL, 0.3);"),
                                    cmd => ExecuteNonQuery(cmd, "UPDATE CubeColors SET ExcitationPassbandLow_nm = 473 WHERE CubeColorID = 5 OR CubeColorID = 10;"),
                                    cmd => ExecuteNonQuery(cmd, "UPDATE CubeColors SET ExcitationPassbandHigh_nm = 498 WHERE CubeColorID = 5 OR CubeColorID = 10;"),
                                    cmd => ExecuteNonQuery(cmd, "UPDATE CubeColors SET ExcitationWavelength_nm = 486 WHERE CubeColorID = 5 OR CubeColorID = 10;"),
                                    cmd => ExecuteNonQuery(cmd, "UPDATE CubeColors SET EmissionPassbandLow_nm = 565 WHERE CubeColorID = 5 OR CubeColorID = 10;"),
                                    cmd => ExecuteNonQuery(cmd, "UPDATE CubeColors SET EmissionPassbandHigh_nm = 591 WHERE CubeColorID = 5 OR CubeColorID = 10;"),
                                    cmd => ExecuteNonQuery(cmd, "UPDATE CubeColors SET EmissionWavelength_nm = 578 WHERE CubeColorID = 5 OR CubeColorID = 10;"),
                                    cmd => ExecuteNonQuery(cmd, "UPDATE CubeColors SET ExcitationPassbandLow_nm = 524 WHERE CubeColorID = 6 OR CubeColorID = 11;"),
                                    cmd => ExecuteNonQuery(cmd, "UPDATE CubeColors SET ExcitationPassbandHigh_nm = 550 WHERE CubeColorID = 6 OR CubeColorID = 11;"),
                                    cmd => ExecuteNonQuery(cmd, "UPDATE CubeColors SET ExcitationWavelength_nm = 537 WHERE CubeColorID = 6 OR CubeColorID = 11;"),
                                    cmd => ExecuteNonQuery(cmd, "UPDATE CubeColors SET EmissionPassbandLow_nm = 565 WHERE CubeColorID = 6 OR CubeColorID = 11;"),
                                    cmd => ExecuteNonQuery(cmd, "UPDATE CubeColors SET EmissionPassbandHigh_nm = 591 WHERE CubeColorID = 6 OR CubeColorID = 11;"),
                                    cmd => ExecuteNonQuery(cmd, "UPDATE CubeColors SET EmissionWavelength_nm = 578 WHERE CubeColorID = 6 OR CubeColorID = 11;"),
                                    cmd => ExecuteNonQuery(cmd, "UPDATE PhaseLamphouses SET PassbandLow_nm = 565 WHERE PhaseLamphouseID = 3 OR PhaseLamphouseID = 5;"),
                                    cmd => ExecuteNonQuery(cmd, "UPDATE PhaseLamphouses SET PassbandHigh_nm = 587 WHERE PhaseLamphouseID = 3 OR PhaseLamphouseID = 5;"),
                                    cmd => ExecuteNonQuery(cmd, "UPDATE PhaseLamphouses SET ExcitationWavelength_nm = 576 WHERE PhaseLamphouseID = 3 OR PhaseLamphouseID = 5;")
                       }, Release);
        }
    }
}
