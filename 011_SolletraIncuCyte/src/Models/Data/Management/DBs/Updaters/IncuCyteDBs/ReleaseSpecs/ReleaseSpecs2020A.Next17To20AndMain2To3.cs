/*
 * Builds six database update specs for release "2020A": steps 17 to 20 of the "next" sequence and
 * steps 2 and 3 of the "main" sequence. Each spec is a DbUpdateSpec holding the release label, the
 * sequence name, the step number, an array of actions and the class's Release. Each action runs
 * one SQL statement through ExecuteNonQuery on the IDbCommand it is given. Within each array the
 * statements are listed in the order the later ones depend on. Across specs, Next19 alters a table
 * that Next18 creates, and Next20 repeats for one new cube the type-14 rows that Next17 adds for
 * the cubes already present.
 */
using System;
using System.Data;
using Solletra.IncuCyte.Models.Data.Management.DBs;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs.ReleaseSpecs
{
    public partial class ReleaseSpecs2020A : UpdateSpecsProvider
    {
        /// <summary>
        /// Adds cube 10, named "SX5 ATP" with PhaseLamphouseID 3, and all of its configuration
        /// rows. The Cubes row comes first because every later statement in this spec keys on
        /// CubeID 10. The rows that follow cover its colors, its focus offsets per objective, the
        /// acquisition types it supports and the per-type color exclusions.
        /// </summary>
        private DbUpdateSpec Get_2020ANext20 ()
        {
            return new DbUpdateSpec("2020A", "next", 20, new Action<IDbCommand>[] { 
                    cmd => {
                        // CubeID is given explicitly, so this insert adds cube 10 on its own and
                        // the other tables refer to that fixed number.
                        ExecuteNonQuery(cmd, "INSERT INTO Cubes (CubeID, Name, PartNumber, PhaseLamphouseID) VALUES (10, 'SX5 ATP', '9500-S4-ATP', 3);");
                    },

                    cmd => {
                        // Links colors 5, 6 and 9 to the cube, one per ColorChannelTypeID 1, 2 and
                        // 3. The focus offsets and exclusions below use only these three colors.
                        ExecuteNonQuery(cmd, "INSERT INTO CubeCubeColors (CubeID, CubeColorID, ColorChannelTypeID) VALUES (10, 5, 1);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeCubeColors (CubeID, CubeColorID, ColorChannelTypeID) VALUES (10, 6, 2);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeCubeColors (CubeID, CubeColorID, ColorChannelTypeID) VALUES (10, 9, 3);");
                    },

                    cmd => {
                        // Nine offset rows cover every pairing of objectives 1 to 3 with colors 5,
                        // 6 and 9, with values in micrometres as the column suffix states. For
                        // example, objective 1 with color 5 is 4.25, objective 2 with color 9 is
                        // -19, and objective 3 with color 9 is -54. Colors 5 and 6 share a value
                        // under each objective.
                        ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (1, 10, 5, 4.25);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (1, 10, 6, 4.25);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (1, 10, 9, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2, 10, 5, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2, 10, 6, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2, 10, 9, -19);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (3, 10, 5, -17);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (3, 10, 6, -17);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (3, 10, 9, -54);");
                    },

                    cmd => {
                        // Enables acquisition types 1, 2, 3 and 5 through 14, thirteen rows in
                        // all, each with IsInternalOnly 0. Type 4 is not listed, so cube 10 gets
                        // no row for it. Type 14 is here because the set-based copy in Next17 only
                        // covers cubes that already exist when it runs.
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (10, 1, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (10, 2, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (10, 3, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (10, 5, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (10, 6, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (10, 7, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (10, 8, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (10, 9, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (10, 10, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (10, 11, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (10, 12, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (10, 13, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (10, 14, 0);");
                    },

                    cmd => {
                        // Writes 24 exclusion rows: colors 5 and 6 for each of types 1, 2, 3, 5 to
                        // 10 and 12 to 14. Type 11 is enabled above but has no exclusion row, and
                        // color 9 appears in none. Each row repeats a (cube, type) pair from
                        // CubeAcquisitionTypes and a (cube, color) pair from CubeCubeColors.
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 1, 5, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 1, 6, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 2, 5, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 2, 6, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 3, 5, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 3, 6, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 5, 5, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 5, 6, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 6, 5, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 6, 6, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 7, 5, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 7, 6, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 8, 5, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 8, 6, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 9, 5, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 9, 6, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 10, 5, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 10, 6, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 12, 5, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 12, 6, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 13, 5, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 13, 6, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 14, 5, 0);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (10, 14, 6, 0);");
                    },
                },
                Release);
        }

        /// <summary>
        /// Replaces the SsaProcDefs columns Color1EngDefID and SsaColor1ObjectFilterID with
        /// ColorEngDefID and SsaColorObjectFilterID and keeps their values. The order is add, copy,
        /// require, constrain and then drop. The new columns start as NULL because SQL Server
        /// rejects a NOT NULL column without a default on a table that has rows. The old columns
        /// are dropped last, after their constraints, because SQL Server will not drop a column
        /// that a constraint references.
        /// </summary>
        private DbUpdateSpec Get_2020AMain3()
        {
            return new DbUpdateSpec("2020A", "main", 3, new Action<IDbCommand>[] {
                    cmd => {
                        ExecuteNonQuery(cmd, "ALTER TABLE SsaProcDefs ADD ColorEngDefID INT NULL;");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "ALTER TABLE SsaProcDefs ADD SsaColorObjectFilterID INT NULL;");
                    },
                    cmd => {
                        // One set-based UPDATE copies both old values into the new columns for
                        // every existing row. On an empty table it changes nothing, and the next
                        // steps still succeed.
                        ExecuteNonQuery(cmd, "UPDATE SsaProcDefs SET ColorEngDefID=Color1EngDefID, SsaColorObjectFilterID=SsaColor1ObjectFilterID;");
                    },
                    cmd => {
                        // Fails if any row carried a NULL in Color1EngDefID, since the copied
                        // value would then be NULL.
                        ExecuteNonQuery(cmd, "ALTER TABLE SsaProcDefs ALTER COLUMN ColorEngDefID INT NOT NULL;");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "ALTER TABLE SsaProcDefs ALTER COLUMN SsaColorObjectFilterID INT NOT NULL;");
                    },
                    cmd => {
                        // The new foreign keys are added while the old ones still exist, so the
                        // copied values are checked against ColorEngDefs and SsaObjectFilters
                        // before anything is removed.
                        ExecuteNonQuery(cmd, "ALTER TABLE SsaProcDefs ADD CONSTRAINT FK_SsaProcDefs_ColorEngDefs FOREIGN KEY (ColorEngDefID) REFERENCES ColorEngDefs(ColorEngDefID);");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "ALTER TABLE SsaProcDefs ADD CONSTRAINT FK_SsaProcDefs_SsaObjectFilters FOREIGN KEY (SsaColorObjectFilterID) REFERENCES SsaObjectFilters(SsaObjectFilterID);");
                    },
                    cmd => {
                        // The constraint names here must match the ones already in the database
                        // exactly. If a name differs, this statement fails and the column drops
                        // below cannot run.
                        ExecuteNonQuery(cmd, "ALTER TABLE SsaProcDefs DROP CONSTRAINT FK_SsaProcDefs_ColorEngDefs_Color1EngDefID;");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "ALTER TABLE SsaProcDefs DROP CONSTRAINT FK_SsaProcDefs_SsaObjectFilters_SsaColor1ObjectFilterID;");
                    },
                    cmd => {
                        // The old columns can only be dropped here because their foreign keys were
                        // removed in the two preceding statements.
                        ExecuteNonQuery(cmd, "ALTER TABLE SsaProcDefs DROP COLUMN Color1EngDefID;");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "ALTER TABLE SsaProcDefs DROP COLUMN SsaColor1ObjectFilterID;");  
                    },
                },
                Release);
        }
        /// <summary>
        /// Adds BackgroundSubRadius and ColorRefinementTypeID to OqcBrightFieldEngDefs, the table
        /// that Next18 creates. Each column follows the same three steps: add it as nullable, set
        /// every existing row to 0, then make it NOT NULL. Rows that existed before this step
        /// therefore end up with 0 in both columns.
        /// </summary>
        private DbUpdateSpec Get_2020ANext19()
        {
            return new DbUpdateSpec("2020A", "next", 19,
            new Action<IDbCommand>[]
            {
                cmd => {
                        ExecuteNonQuery(cmd, "ALTER TABLE OqcBrightFieldEngDefs ADD BackgroundSubRadius REAL NULL;");
                },
                cmd => {
                        // Without this fill, the NOT NULL change below would fail on any row left
                        // NULL by the add.
                        ExecuteNonQuery(cmd, "UPDATE OqcBrightFieldEngDefs SET BackgroundSubRadius = 0;");
                },
                cmd => {
                        ExecuteNonQuery(cmd, "ALTER TABLE OqcBrightFieldEngDefs ALTER COLUMN BackgroundSubRadius REAL NOT NULL;");
                },
                cmd => {
                        ExecuteNonQuery(cmd, "ALTER TABLE OqcBrightFieldEngDefs ADD ColorRefinementTypeID INT NULL;");
                },
                cmd => {
                        ExecuteNonQuery(cmd, "UPDATE OqcBrightFieldEngDefs SET ColorRefinementTypeID = 0;");
                },
                cmd => {
                        ExecuteNonQuery(cmd, "ALTER TABLE OqcBrightFieldEngDefs ALTER COLUMN ColorRefinementTypeID INT NOT NULL;");
                }
            },
            Release);
        }

        /// <summary>
        /// Overwrites stored passband limits in nanometres for phase lamphouse 4 and cube colors 7,
        /// 8 and 9, one column per statement. For example, color 7 becomes excitation 453 to 485
        /// and emission 494 to 533, and lamphouse 4 becomes 613 to 637. Each UPDATE filters on the
        /// ID column, so a missing row changes nothing and raises no error.
        /// </summary>
        private DbUpdateSpec Get_2020AMain2()
        {
            return new DbUpdateSpec("2020A", "main", 2, new Action<IDbCommand>[] {
                    cmd => {
                        ExecuteNonQuery(cmd, "UPDATE PhaseLamphouses set PassbandLow_nm=613 where PhaseLamphouseID=4");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "UPDATE PhaseLamphouses set PassbandHigh_nm=637 where PhaseLamphouseID=4");
                    },
                    cmd => {
                        // Within each color, the low and high values of a band come from separate
                        // statements. The limits only form their new pair after both updates in
                        // that pair have run.
                        ExecuteNonQuery(cmd, "UPDATE CubeColors set ExcitationPassbandLow_nm=453 where CubeColorID=7");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "UPDATE CubeColors set ExcitationPassbandHigh_nm=485 where CubeColorID=7");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "UPDATE CubeColors set EmissionPassbandLow_nm=494 where CubeColorID=7");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "UPDATE CubeColors set EmissionPassbandHigh_nm=533 where CubeColorID=7");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "UPDATE CubeColors set ExcitationPassbandLow_nm=546 where CubeColorID=8");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "UPDATE CubeColors set ExcitationPassbandHigh_nm=568 where CubeColorID=8");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "UPDATE CubeColors set EmissionPassbandLow_nm=576 where CubeColorID=8");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "UPDATE CubeColors set EmissionPassbandHigh_nm=639 where CubeColorID=8");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "UPDATE CubeColors set ExcitationPassbandLow_nm=648 where CubeColorID=9");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "UPDATE CubeColors set ExcitationPassbandHigh_nm=674 where CubeColorID=9");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "UPDATE CubeColors set EmissionPassbandLow_nm=685 where CubeColorID=9");
                    },
                    cmd => {
                        ExecuteNonQuery(cmd, "UPDATE CubeColors set EmissionPassbandHigh_nm=756 where CubeColorID=9");
                    },
                },
                Release);
        }

        /// <summary>
        /// Creates the OQC processing tables: OqcProcDefs, OqcBrightFieldEngDefs and OqcVersions.
        /// It then links OqcProcDefs to ProcDefs and to OqcBrightFieldEngDefs. Next19 later adds
        /// two columns to OqcBrightFieldEngDefs.
        /// </summary>
        private DbUpdateSpec Get_2020ANext18()
        {
            return new DbUpdateSpec("2020A", "next", 18,
            new Action<IDbCommand>[]
            {
                cmd => { 
                    // ProcDefID is both the primary key and, once the constraint below is added, a
                    // foreign key to ProcDefs. Each ProcDefs row can therefore have at most one
                    // OqcProcDefs row, and its ID has to be supplied by the inserter.
                    ExecuteNonQuery(cmd,
                        "CREATE TABLE OqcProcDefs" +
                        "(ProcDefID INT NOT NULL CONSTRAINT PK_OqcProcDefs PRIMARY KEY, " +
                        "OqcBrightFieldEngDefID INT NOT NULL " +
                        ");");
                },
                cmd =>
                {
                    // IDENTITY(1,1) numbers rows automatically from 1 in steps of 1, so inserts
                    // leave out OqcBrightFieldEngDefID. SphBrightFieldFilterID gets no foreign key
                    // in this spec.
                    ExecuteNonQuery(cmd,
                        "CREATE TABLE OqcBrightFieldEngDefs" +
                        "(OqcBrightFieldEngDefID INT NOT NULL IDENTITY(1,1) CONSTRAINT PK_OqcBrightFieldEngDefs PRIMARY KEY, " +
                        "SphBrightFieldFilterID INT NOT NULL, " +
                        "HoleFillArea REAL NOT NULL, " +
                        "SizeAdjustment INT NOT NULL, " +
                        "MinArea REAL NOT NULL, " +
                        "Sensitivity REAL NOT NULL, " +
                        "EdgeSensitivity REAL NOT NULL " +
                        ");");
                },
                cmd =>
                {
                    // The foreign keys are added as separate statements after both CREATE TABLEs.
                    // OqcProcDefs is created first and refers to OqcBrightFieldEngDefs, which does
                    // not exist until the following statement.
                    ExecuteNonQuery(cmd,
                        "ALTER TABLE OqcProcDefs" +
                        " ADD CONSTRAINT FK_OqcProcDefs_ProcDefs FOREIGN KEY (ProcDefID) REFERENCES ProcDefs(ProcDefID);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd,
                        "ALTER TABLE OqcProcDefs" +
                        " ADD CONSTRAINT FK_OqcProcDefs_OqcBrightFieldEngDefs FOREIGN KEY (OqcBrightFieldEngDefID) REFERENCES OqcBrightFieldEngDefs(OqcBrightFieldEngDefID);");
                },
                cmd =>
                {
                    // OqcVersionID is neither an identity nor a foreign key, so rows must carry
                    // their own IDs. Name may be NULL.
                    ExecuteNonQuery(cmd,
                        "CREATE TABLE OqcVersions" +
                        "( OqcVersionID INT NOT NULL CONSTRAINT PK_OqcVersions PRIMARY KEY, " +
                        "Name NVARCHAR(50) " +
                        ");");
                },
            },
            Release);
        }

        /// <summary>
        /// Adds acquisition type 14 to every cube and copies each cube's colors into exclusions for
        /// that type. Both statements are INSERT ... SELECT, so they cover whatever rows exist when
        /// they run. With no cubes, both insert nothing.
        /// </summary>
        private DbUpdateSpec Get_2020ANext17()
        {
            return new DbUpdateSpec("2020A", "next", 17,
            new Action<IDbCommand>[]
            {
                cmd =>
                {
                    // Inserts one row per Cubes row. For example, three cubes yield three (CubeID,
                    // 14, 0) rows.
                    ExecuteNonQuery(cmd,
                        "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) SELECT CubeID, 14, 0 FROM Cubes;");
                },
                cmd =>
                {
                    // Inserts one row per CubeCubeColors row. For example, a cube linked to colors
                    // 5 and 6 gets (cube, 14, 5, 0) and (cube, 14, 6, 0). Next20 writes cube 10's
                    // type-14 rows itself.
                    ExecuteNonQuery(cmd,
                        "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) SELECT CubeID, 14, CubeColorID, 0 FROM CubeCubeColors;");
                },
            },
            Release);
        }
    }
}
