/*
 * Builds the database update specs for release "2020A". Each method returns one DbUpdateSpec
 * tagged with a name ("sFour" or "iR2_One") and a sequence number. Each spec holds an array of
 * actions, and every action passes one SQL statement to ExecuteNonQuery with the supplied
 * IDbCommand. Within a spec the statements depend on running in array order, and later specs build
 * on earlier ones; for example, version 13 adds the BaProcDefs Color3EngDefID column that iR2_One
 * 2 copies and then drops. Two patterns recur: a column is added as nullable, backfilled, then
 * altered to NOT NULL; and fixed per-color columns are moved into a child table keyed by a color
 * position, copied, then dropped.
 */
using System;
using System.Data;
using Solletra.IncuCyte.Models.Devices.Releases;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs.ReleaseSpecs
{
    /// <summary>
    /// Defines the dbScript updates for each iteration of a 2020A release. 
    /// </summary>
    public partial class ReleaseSpecs2020A : UpdateSpecsProvider
    {
        #region sFour SV12 releases
        /// <summary>
        /// Moves per-scan calibration values from the fixed C1/C2 columns into ColorCalValSets, one
        /// row per color position. The steps must stay in this order. The key on VesselScans is
        /// rebuilt before the new table's foreign key references (VesselID, ScanDateTime). Both
        /// copies then run before any source column is dropped, since a drop would discard data not
        /// yet copied.
        /// </summary>
        DbUpdateSpec Get_2020AsFour8()
        {
            // The arguments pair the release string, a name and the number 8 with the step array
            // and Release. In this file the numbers run from 8 to 13 for "sFour" and from 1 to 2
            // for "iR2_One".
            return new DbUpdateSpec("2020A", "sFour", 8, new Action<IDbCommand>[] {
                cmd =>
                {
                    // The old key is dropped first because a table can hold only one primary key,
                    // so the replacement below cannot be added while it exists.
                    ExecuteNonQuery(cmd, @"ALTER TABLE VesselScans DROP CONSTRAINT PK_VesselScans;");
                },
                cmd =>
                {
                    // The new key covers exactly (VesselID, ScanDateTime) because a foreign key
                    // may only reference a primary key or unique constraint, and ColorCalValSets
                    // refers to that column pair. Adding it fails if any two existing scans share
                    // a VesselID and ScanDateTime.
                    ExecuteNonQuery(cmd, @"ALTER TABLE VesselScans ADD CONSTRAINT PK_VesselScans PRIMARY KEY(VesselID, ScanDateTime);");
                },
                cmd =>
                {
                    // ColorPositionID is part of the key, so each scan can hold one calibration
                    // row per color position. The foreign key ties every row to an existing scan.
                    ExecuteNonQuery(cmd, @"Create table ColorCalValSets(VesselID INT NOT NULL," +
                        "ScanDateTime DateTime NOT NULL," +
                        "ColorPositionID INT NOT NULL," +
                        "Scale REAL NOT NULL," +
                        "Bias REAL NOT NULL," +
                        "NoiseStd REAL NOT NULL," +
                        "CONSTRAINT PK_ColorCalVals PRIMARY KEY (VesselID, ScanDateTime, ColorPositionID)," +
                        "CONSTRAINT FK_ColorCalVals_VesselID FOREIGN KEY (VesselId,ScanDateTime) REFERENCES VesselScans(VesselId,ScanDateTime));");
                },
                cmd =>
                {
                    // Copies the color 1 values with the literal position 1. A scan row (VesselID
                    // 5, time T, C1Scale 1.2, ...) becomes (5, T, 1, 1.2, ...). If any source
                    // value is NULL this insert fails, because Scale, Bias and NoiseStd are NOT
                    // NULL.
                    ExecuteNonQuery(cmd, @"INSERT INTO ColorCalValSets (VesselID, ScanDateTime, ColorPositionID, Scale, Bias, NoiseStd)" +
                    "SELECT VesselID, ScanDateTime, 1, C1Scale, C1Bias, C1NoiseStd FROM VesselScans;");
                },
                cmd =>
                {
                    // Does the same copy for color 2, so N scans yield 2N rows in total. The two
                    // inserts cannot collide on the key because their ColorPositionID differs.
                    ExecuteNonQuery(cmd, @"INSERT INTO ColorCalValSets (VesselID, ScanDateTime, ColorPositionID, Scale, Bias, NoiseStd)" +
                    "SELECT VesselID, ScanDateTime, 2, C2Scale, C2Bias, C2NoiseStd FROM VesselScans;");
                },
                cmd =>
                {
                    // Each column is dropped in its own step. These drops come only after both
                    // inserts, which read these columns.
                    ExecuteNonQuery(cmd, @"ALTER TABLE VesselScans DROP COLUMN C1Scale;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE VesselScans DROP COLUMN C1Bias;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE VesselScans DROP COLUMN C1NoiseStd;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE VesselScans DROP COLUMN C2Scale;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE VesselScans DROP COLUMN C2Bias;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE VesselScans DROP COLUMN C2NoiseStd;");
                } }, Release);
        }

        /// <summary>
        /// Adds a per-objective focus offset by adding a nullable column, backfilling it, then
        /// making it NOT NULL. Adding it as NOT NULL straight away would leave existing rows with
        /// no value for it.
        /// </summary>
        DbUpdateSpec Get_2020AsFour9()
        {
            return new DbUpdateSpec("2020A", "sFour", 9, new Action<IDbCommand>[] {
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE Objectives add RelativeFocusOffset_um REAL NULL");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"Update Objectives SET RelativeFocusOffset_um = 0.0 where ObjectiveID = 1");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"Update Objectives SET RelativeFocusOffset_um = 100.0 where ObjectiveID = 2");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"Update Objectives SET RelativeFocusOffset_um = -250.0 where ObjectiveID = 3");
                },

                cmd =>
                {
                    // Succeeds only if every row got a value above. A row with an ObjectiveID
                    // other than 1, 2 or 3 still holds NULL and makes this statement fail.
                    ExecuteNonQuery(cmd, @"ALTER TABLE Objectives  ALTER COLUMN RelativeFocusOffset_um REAL NOT NULL");
                } }, Release);
        }

        /// <summary>
        /// Adds a third color flag to Vessels, which is backfilled to 0 and made NOT NULL. Also
        /// adds three nullable color 3 settings to LayoutVessels, which are left NULL.
        /// </summary>
        DbUpdateSpec Get_2020AsFour10()
        {
            return new DbUpdateSpec("2020A", "sFour", 10, new Action<IDbCommand>[] {
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE Vessels add Color3On BIT NULL;");

                },
                cmd =>
                {
                    // Sets every existing vessel to 0 so the next step can make the column NOT
                    // NULL. No default is declared, so rows added later must supply the value
                    // themselves.
                    ExecuteNonQuery(cmd, @"UPDATE Vessels SET Color3On = 0;");

                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE Vessels ALTER COLUMN Color3On BIT NOT NULL;");

                },
                cmd =>
                {
                    // These three columns stay nullable and are never filled here; version 11
                    // drops them again.
                    ExecuteNonQuery(cmd, @"ALTER TABLE LayoutVessels add Color3AcquisitionTime_ms INT NULL;");

                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE LayoutVessels add Color3StareTime_sec INT NULL;");

                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE LayoutVessels add Color3FrameCount INT NULL;");

                } }, Release);
        }

        /// <summary>
        /// Moves per-color layout settings from the numbered LayoutVessels columns into
        /// LayoutVesselColors, one row per layout vessel and color position. The copies run before
        /// the drops, since the drops discard the source data.
        /// </summary>
        DbUpdateSpec Get_2020AsFour11()
        {
            return new DbUpdateSpec("2020A", "sFour", 11, new Action<IDbCommand>[] {
                cmd =>
                {
                    // The foreign key to LayoutVessels(LayoutID, VesselID) means each color row
                    // needs a matching layout vessel. The settings columns are nullable, so NULL
                    // source values copy over unchanged.
                    ExecuteNonQuery(cmd, @"CREATE TABLE LayoutVesselColors " +
                        "(LayoutID INT NOT NULL, " +
                        "VesselID INT NOT NULL, " +
                        "ColorPositionID INT NOT NULL, " +
                        "AcquisitionTime_ms INT NULL, " +
                        "StareTime_sec INT NULL, " +
                        "FrameCount INT NULL, " +
                        "CONSTRAINT PK_LayoutVesselColors PRIMARY KEY (LayoutID, VesselID, ColorPositionID), " +
                        "CONSTRAINT FK_LayoutVesselColors_LayoutVessels FOREIGN KEY (LayoutID, VesselID) REFERENCES LayoutVessels(LayoutID, VesselID) " +
                        ");");
                },
                cmd =>
                {
                    // A layout vessel row (LayoutID 2, VesselID 7) with Color1 values becomes (2,
                    // 7, 1, ...) here and (2, 7, 2, ...) from the next insert. N rows therefore
                    // produce 2N color rows, with no key clash because the positions differ.
                    ExecuteNonQuery(cmd, @"INSERT INTO LayoutVesselColors (LayoutID, VesselID, ColorPositionID, AcquisitionTime_ms, StareTime_sec, FrameCount) " +
                        "SELECT LayoutID, VesselID, 1, Color1AcquisitionTime_ms, Color1StareTime_sec, Color1FrameCount " +
                        "FROM LayoutVessels;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"INSERT INTO LayoutVesselColors (LayoutID, VesselID, ColorPositionID, AcquisitionTime_ms, StareTime_sec, FrameCount) " +
                        "SELECT LayoutID, VesselID, 2, Color2AcquisitionTime_ms, Color2StareTime_sec, Color2FrameCount " +
                        "FROM LayoutVessels;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE LayoutVessels DROP COLUMN Color1AcquisitionTime_ms;");

                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE LayoutVessels DROP COLUMN Color1StareTime_sec;");

                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE LayoutVessels DROP COLUMN Color1FrameCount;");

                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE LayoutVessels DROP COLUMN Color2AcquisitionTime_ms;");

                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE LayoutVessels DROP COLUMN Color2StareTime_sec;");

                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE LayoutVessels DROP COLUMN Color2FrameCount;");

                },
                cmd =>
                {
                    // The Color3 columns are dropped without a matching insert, so any values
                    // stored in them are not carried into LayoutVesselColors; only positions 1 and
                    // 2 are copied.
                    ExecuteNonQuery(cmd, @"ALTER TABLE LayoutVessels DROP COLUMN Color3AcquisitionTime_ms;");

                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE LayoutVessels DROP COLUMN Color3StareTime_sec;");

                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE LayoutVessels DROP COLUMN Color3FrameCount;");

                } }, Release);
        }


        #endregion

        #region sFour SV13 releases
        /// <summary>
        /// Adds CubeID 8 with its three colors, focus offsets, allowed acquisition types and color
        /// exclusions as fixed reference rows. Every insert writes fixed IDs without checking for
        /// existing rows.
        /// </summary>
        DbUpdateSpec Get_2020AsFour12()
        {
            return new DbUpdateSpec("2020A", "sFour", 12, new Action<IDbCommand>[] {
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"INSERT INTO Cubes (CubeID, Name, PartNumber, PhaseLamphouseID) " +
                        "VALUES (8, 'Green/Orange/NIR StandardS4', '9500+004', 2);");
                },
                cmd =>
                {
                    // Maps CubeColorIDs 7, 8 and 9 to color positions 1, 2 and 3. The FocusOffsets
                    // and exclusion rows below use the same three CubeColorIDs.
                    ExecuteNonQuery(cmd, "INSERT INTO CubeCubeColors (CubeID, CubeColorID, ColorPositionID) VALUES (8, 7, 1);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeCubeColors (CubeID, CubeColorID, ColorPositionID) VALUES (8, 8, 2);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeCubeColors (CubeID, CubeColorID, ColorPositionID) VALUES (8, 9, 3);");
                },
                cmd =>
                {
                    // Nine FocusOffsets rows follow, one for each pair of ObjectiveID 1 to 3 and
                    // CubeColorID 7 to 9, each with its own FocusPosition_um.
                    ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (1, 8, 7, 1.6);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (1, 8, 8, 4.2);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (1, 8, 9, 3.3);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2, 8, 7, -4.2);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2, 8, 8, -3);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2, 8, 9, -19.4);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (3, 8, 7, -0.3);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (3, 8, 8, -7.1);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (3, 8, 9, -55.2);");
                },
                cmd =>
                {
                    // Eleven acquisition types are linked to cube 8 (IDs 1, 2, 3, 5, 6, 7, 8, 9,
                    // 10, 12 and 13), all with IsInternalOnly 0.
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (8, 1, 0);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (8, 2, 0);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (8, 3, 0);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (8, 5, 0);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (8, 6, 0);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (8, 7, 0);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (8, 8, 0);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (8, 9, 0);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (8, 10, 0);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (8, 12, 0);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (8, 13, 0);");
                },
                cmd =>
                {
                    // Five exclusion rows follow, each for an acquisition type already linked
                    // above. Type 9 excludes color 9, and types 12 and 13 each exclude colors 7
                    // and 8.
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions " +
                        "(CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (8, 9, 9, 0);");
                },

                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions " +
                        "(CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (8, 12, 7, 0);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions " +
                        "(CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (8, 12, 8, 0);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions " +
                        "(CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (8, 13, 7, 0);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions " +
                        "(CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (8, 13, 8, 0);");
                } }, Release);
        }
        #endregion

        /// <summary>
        /// Adds color 3 fields to the processing definition tables. Color3EngDefID and
        /// Color3ObjectName stay nullable. The three image stack columns go through the add, set to
        /// 0, then NOT NULL sequence.
        /// </summary>
        DbUpdateSpec Get_2020AsFour13()
        {
            return new DbUpdateSpec("2020A", "sFour", 13, new Action<IDbCommand>[] {
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE BaProcDefs ADD Color3EngDefID INT NULL;");
                },
                cmd =>
                {
                    // The constraint is added while every value in the new column is NULL, so it
                    // passes, since a foreign key does not check NULL values. iR2_One 2 drops it
                    // by this name before removing the column.
                    ExecuteNonQuery(cmd, @"ALTER TABLE BaProcDefs ADD CONSTRAINT FK_BaProcDefs_Color3EngDefs FOREIGN KEY (Color3EngDefID) REFERENCES ColorEngDefs(ColorEngDefID);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE ProcDefs ADD Color3ObjectName NVARCHAR(50) NULL;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE ProcDefImageStackSets ADD Color3On BIT NULL;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE ProcDefImageStacks ADD HasColor3 BIT NULL;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE ProcDefImageStacks ADD Color3Unmix REAL NULL;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"UPDATE ProcDefImageStackSets SET Color3On = 0;");
                },
                cmd =>
                {
                    // Both stack columns are set in one statement. They must be filled before the
                    // ALTERs below, which fail while any row holds NULL.
                    ExecuteNonQuery(cmd, @"UPDATE ProcDefImageStacks SET HasColor3 = 0, Color3Unmix = 0;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE ProcDefImageStackSets ALTER COLUMN Color3On BIT NOT NULL;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE ProcDefImageStacks ALTER COLUMN HasColor3 BIT NOT NULL;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE ProcDefImageStacks ALTER COLUMN Color3Unmix REAL NOT NULL;");
                } }, Release);
        }

        /// <summary>
        /// Adds color 3 fields to AlysJobs. Only Color3On is backfilled with 0 and made NOT NULL;
        /// the name and background image size columns stay nullable and unset.
        /// </summary>
        DbUpdateSpec Get_2020AiR2_One1()
        {
            return new DbUpdateSpec("2020A", "iR2_One", 1, new Action<IDbCommand>[] {
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE AlysJobs ADD Color3On BIT NULL;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE AlysJobs ADD Color3Name NVARCHAR(50) NULL;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE AlysJobs ADD C3BgImage_Width_pixels INT NULL;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE AlysJobs ADD C3BgImage_Height_pixels INT NULL;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"UPDATE AlysJobs SET Color3On = 0;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE AlysJobs ALTER COLUMN Color3On BIT NOT NULL;");
                } }, Release);
        }

        /// <summary>
        /// Replaces the three numbered ColorNEngDefID columns on BaProcDefs with BaProcDefColors,
        /// keyed by ProcDefID and ColorChannelTypeID. The order matters: first the table and its
        /// constraints are set up, then all three copies run. Only after that are the old foreign
        /// keys dropped, and then the columns, since a column used by a constraint cannot be
        /// dropped.
        /// </summary>
        DbUpdateSpec Get_2020AiR2_One2()
        {
            return new DbUpdateSpec("2020A", "iR2_One", 2, new Action<IDbCommand>[] {
                cmd =>
                {
                    // The table is created without keys; the primary and foreign keys are added in
                    // the next three steps. ColorEngDefID is nullable, so a definition with no
                    // ColorEngDefID for a channel still gets a row.
                    ExecuteNonQuery(cmd, @"CREATE TABLE BaProcDefColors (ProcDefID INT NOT NULL,ColorChannelTypeID INT NOT NULL,ColorEngDefID INT NULL);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE BaProcDefColors ADD CONSTRAINT PK_BaProcDefColors PRIMARY KEY (ProcDefID, ColorChannelTypeID);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE BaProcDefColors ADD CONSTRAINT FK_BaProcDefColors_BaProcDefs FOREIGN KEY (ProcDefID) REFERENCES BaProcDefs(ProcDefID);");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE BaProcDefColors ADD CONSTRAINT FK_BaProcDefColors_ColorEngDefs FOREIGN KEY (ColorEngDefID) REFERENCES ColorEngDefs(ColorEngDefID);");
                },
                cmd =>
                {
                    // Each BaProcDefs row yields three rows, with ColorChannelTypeID 1, 2 and 3.
                    // For example, ProcDefID 4 with Color3EngDefID NULL gives (4, 1, x), (4, 2, y)
                    // and (4, 3, NULL). The key on (ProcDefID, ColorChannelTypeID) holds because
                    // each insert uses a different channel type.
                    ExecuteNonQuery(cmd, @"INSERT INTO BaProcDefColors (ProcDefID, ColorChannelTypeID, ColorEngDefID) " +
                        "SELECT ProcDefID, 1, Color1EngDefID FROM BaProcDefs;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"INSERT INTO BaProcDefColors (ProcDefID, ColorChannelTypeID, ColorEngDefID) " +
                        "SELECT ProcDefID, 2, Color2EngDefID FROM BaProcDefs;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"INSERT INTO BaProcDefColors (ProcDefID, ColorChannelTypeID, ColorEngDefID) " +
                        "SELECT ProcDefID, 3, Color3EngDefID FROM BaProcDefs;");
                },
                cmd =>
                {
                    // These three drops must come before the column drops below, because a column
                    // still referenced by a foreign key constraint cannot be dropped.
                    ExecuteNonQuery(cmd, @"ALTER TABLE BaProcDefs DROP CONSTRAINT FK_BaProcDefs_Color1EngDefs;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE BaProcDefs DROP CONSTRAINT FK_BaProcDefs_Color2EngDefs;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE BaProcDefs DROP CONSTRAINT FK_BaProcDefs_Color3EngDefs;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE BaProcDefs DROP COLUMN Color1EngDefID;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE BaProcDefs DROP COLUMN Color2EngDefID;");
                },
                cmd =>
                {
                    ExecuteNonQuery(cmd, @"ALTER TABLE BaProcDefs DROP COLUMN Color3EngDefID;");
                } }, Release);
        }
    }
}
