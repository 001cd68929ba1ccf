/*
 * Supplies database update steps 1 to 5 of the 2020A sFour sequence, plus step 9 of 2019C main.
 * Each is a DbUpdateSpec holding its release, sequence, step number, the shared Release value and
 * an array of actions that each receive an IDbCommand. Building a spec runs no SQL; statements run
 * only when the actions are invoked with a command. The sFour steps depend on one another in
 * number order, and within a spec later actions rely on schema changes made by earlier ones, so
 * array order matters. GetPart_2019CMain9 is independent of the sFour steps and touches only
 * ScanVesselImageInfos.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solletra.IncuCyte.Models.Devices.Releases;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs.ReleaseSpecs
{
    public partial class ReleaseSpecs2020A : UpdateSpecsProvider
    {
        /// <summary>
        /// Each moved column is added as NULL, filled by UPDATE, tightened to NOT NULL, and only
        /// then is the old column dropped, because a NOT NULL column without a default cannot be
        /// added to a table that already has rows. The emission ranges written for colours 1 to 6
        /// equal the DoublePassband pairs that step 1 stored for the same colour IDs; colour 1, for
        /// example, gets 504 and 544. Tightening these columns to NOT NULL succeeds only if
        /// CubeColors has no row outside IDs 1 to 6.
        /// </summary>
        DbUpdateSpec Get_2020AsFour5()
        {
            // Step 5 of the 2020A sFour sequence. It runs after steps 1 to 4, because it drops the
            // CubeCubeColors passband columns that step 1 created.
            return new DbUpdateSpec("2020A", "sFour", 5, new Action<IDbCommand>[] {
                sql => ExecuteNonQuery(sql, "ALTER TABLE Cubes DROP COLUMN NotchPassbandLow_nm;"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE Cubes DROP COLUMN NotchPassbandHigh_nm;"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE Cubes DROP COLUMN ShortPassPassbandHigh_nm;"),

                sql => ExecuteNonQuery(sql, "ALTER TABLE CubeColors ADD ExcitationPassbandLow_nm INT NULL;"),
                sql => ExecuteNonQuery(sql, "UPDATE CubeColors SET ExcitationPassbandLow_nm = PassbandLow_nm;"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE CubeColors ALTER COLUMN ExcitationPassbandLow_nm INT NOT NULL;"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE CubeColors DROP COLUMN PassbandLow_nm;"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE CubeColors ADD ExcitationPassbandHigh_nm INT NULL;"),
                sql => ExecuteNonQuery(sql, "UPDATE CubeColors SET ExcitationPassbandHigh_nm = PassbandHigh_nm;"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE CubeColors ALTER COLUMN ExcitationPassbandHigh_nm INT NOT NULL;"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE CubeColors DROP COLUMN PassbandHigh_nm;"),

                sql => ExecuteNonQuery(sql, "ALTER TABLE CubeColors ADD EmissionPassbandLow_nm INT NULL;"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE CubeColors ADD EmissionPassbandHigh_nm INT NULL;"),
                sql => ExecuteNonQuery(sql, "UPDATE CubeColors SET EmissionPassbandLow_nm=504, EmissionPassbandHigh_nm=544 WHERE CubeColorID=1;"),
                sql => ExecuteNonQuery(sql, "UPDATE CubeColors SET EmissionPassbandLow_nm=625, EmissionPassbandHigh_nm=705 WHERE CubeColorID=2;"),
                sql => ExecuteNonQuery(sql, "UPDATE CubeColors SET EmissionPassbandLow_nm=577, EmissionPassbandHigh_nm=641 WHERE CubeColorID=3;"),
                sql => ExecuteNonQuery(sql, "UPDATE CubeColors SET EmissionPassbandLow_nm=684, EmissionPassbandHigh_nm=771 WHERE CubeColorID=4;"),
                sql => ExecuteNonQuery(sql, "UPDATE CubeColors SET EmissionPassbandLow_nm=567, EmissionPassbandHigh_nm=589 WHERE CubeColorID=5;"),
                sql => ExecuteNonQuery(sql, "UPDATE CubeColors SET EmissionPassbandLow_nm=567, EmissionPassbandHigh_nm=589 WHERE CubeColorID=6;"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE CubeColors ALTER COLUMN EmissionPassbandLow_nm INT NOT NULL;"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE CubeColors ALTER COLUMN EmissionPassbandHigh_nm INT NOT NULL;"),

                    sql => ExecuteNonQuery(sql, "ALTER TABLE CubeCubeColors DROP COLUMN DoublePassbandLow_nm;"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE CubeCubeColors DROP COLUMN DoublePassbandHigh_nm;"),
                }, 
                Release);
        }

        /// <summary>
        /// Step 4 moves the two per-job unmix columns into rows of AlysJobUnmixes. It mirrors step
        /// 3, which does the same for vessels.
        /// </summary>
        DbUpdateSpec Get_2020AsFour4()
        {
            // The composite primary key allows one value per job and ordered position pair, so
            // inserting a job's pair a second time would violate it. The foreign key needs each
            // AlysJobID to exist in AlysJobs, which holds because the IDs are read from that
            // table.
            return new DbUpdateSpec("2020A", "sFour", 4, new Action<IDbCommand>[] {
                sql => ExecuteNonQuery(sql, "CREATE TABLE AlysJobUnmixes(" +
                                                    "AlysJobID INT NOT NULL," +
                                                    "SubtractFromColorPositionID INT NOT NULL," +
                                                    "SubtractColorPositionID INT NOT NULL," +
                                                    "Value_ratio REAL NOT NULL," +
                                                    "CONSTRAINT PK_AlysJobUnmixes PRIMARY KEY (AlysJobID, SubtractFromColorPositionID, SubtractColorPositionID)," +
                                                    "CONSTRAINT FK_AlysJobUnmixes_AlysJobs FOREIGN KEY (AlysJobID) REFERENCES AlysJobs(AlysJobID));"),

                sql=>
                {
                    // All rows are read into memory first. The same command object is reused for
                    // the inserts, and that cannot happen while its reader is still open.
                    var unmixes = new List<Tuple<int,float,float>>();

                    // Ordinals 0, 1 and 2 follow the SELECT list, so reordering the columns there
                    // means reordering these reads.
                    using (var reader = ExecuteQuery(sql, "SELECT AlysJobID, Color1Unmix, Color2Unmix FROM AlysJobs;"))
                    {
                        // An empty AlysJobs table yields no tuples, so nothing is inserted, and
                        // the old columns are still dropped by the following actions.
                        while (reader.Read())
                        {
                            var alysJobId = reader.GetInt32(0);
                            var color1Unmix = reader.GetFloat(1);
                            var color2Unmix = reader.GetFloat(2);

                            // Item1 is the job ID, Item2 is Color1Unmix and Item3 is Color2Unmix;
                            // the inserts below read them back by these positions.
                            unmixes.Add(new Tuple<int, float, float>(alysJobId, color1Unmix, color2Unmix));
                        }
                    }

                    foreach (var unmix in unmixes)
                    {
                        // Color1Unmix becomes the row that subtracts position 1 from position 2,
                        // and Color2Unmix becomes the reverse. For example, job 7 with 0.1 and 0.2
                        // yields (7,2,1,0.1) and (7,1,2,0.2).
                        sql.CommandText =
                            "INSERT INTO AlysJobUnmixes (AlysJobID, SubtractFromColorPositionID, SubtractColorPositionID, Value_ratio) " +
                            FormattableString.Invariant($"VALUES ({unmix.Item1}, 2, 1, {unmix.Item2});");

                        // The scalar result is not used. Each job adds exactly two rows, whose
                        // keys differ only in position order.
                        sql.ExecuteScalar();

                        // FormattableString.Invariant prints the floats with a dot whatever the
                        // current culture. Under a decimal-comma culture, 0.2 would print as 0,2
                        // and add a fifth value to the VALUES list.
                        sql.CommandText =
                            "INSERT INTO AlysJobUnmixes (AlysJobID, SubtractFromColorPositionID, SubtractColorPositionID, Value_ratio) " +
                            FormattableString.Invariant($"VALUES ({unmix.Item1}, 1, 2, {unmix.Item3});");

                        sql.ExecuteScalar();
                    }
                },
                sql => ExecuteNonQuery(sql, "ALTER TABLE AlysJobs DROP COLUMN Color1Unmix;"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE AlysJobs DROP COLUMN Color2Unmix;"),
                },
                Release);
        }

        /// <summary>
        /// Step 3 moves the two per-vessel unmix columns into rows of VesselUnmixes. It pairs the
        /// same positions as step 4.
        /// </summary>
        DbUpdateSpec Get_2020AsFour3()
        {
            // Uses the same table shape as AlysJobUnmixes but is keyed and constrained on Vessels,
            // so every existing vessel gets its own pair of rows.
            return new DbUpdateSpec("2020A", "sFour", 3, new Action<IDbCommand>[] {
                sql => ExecuteNonQuery(sql, "CREATE TABLE VesselUnmixes(" +
                                                    "VesselID INT NOT NULL," +
                                                    "SubtractFromColorPositionID INT NOT NULL," +
                                                    "SubtractColorPositionID INT NOT NULL," +
                                                    "Value_ratio REAL NOT NULL," +
                                                    "CONSTRAINT PK_VesselUnmixes PRIMARY KEY (VesselID, SubtractFromColorPositionID, SubtractColorPositionID)," +
                                                    "CONSTRAINT FK_VesselUnmixes_Vessels FOREIGN KEY (VesselID) REFERENCES Vessels(VesselID));"),

                sql => 
                {
                    // Rows are buffered for the same reason as in step 4: the command is reused
                    // for the inserts after the reader closes.
                    var unmixes = new List<Tuple<int, float, float>>();

                    // Each vessel row yields one tuple: Item1 is the vessel ID, Item2 is
                    // Color1Unmix and Item3 is Color2Unmix, read by ordinal in SELECT order.
                    using (var reader = ExecuteQuery(sql, "SELECT VesselID, Color1Unmix, Color2Unmix FROM Vessels;"))
                    {
                        while (reader.Read())
                        {
                            var vesselId = reader.GetInt32(0);
                            var color1Unmix = reader.GetFloat(1);
                            var color2Unmix = reader.GetFloat(2);

                            unmixes.Add(new Tuple<int, float, float>(vesselId, color1Unmix, color2Unmix));
                        }
                    }

                    // For vessel 12 with 0.25 and 0.5, the loop inserts (12, 2, 1, 0.25) and then
                    // (12, 1, 2, 0.5).
                    foreach (var unmix in unmixes)
                    {
                        // Color1Unmix becomes the row with SubtractFrom 2 and Subtract 1, and
                        // Color2Unmix becomes the row with SubtractFrom 1 and Subtract 2.
                        sql.CommandText =
                            "INSERT INTO VesselUnmixes (VesselID, SubtractFromColorPositionID, SubtractColorPositionID, Value_ratio) " +
                            FormattableString.Invariant($"VALUES ({unmix.Item1}, 2, 1, {unmix.Item2});");

                        sql.ExecuteScalar();

                        // The vessel ID is an int and needs no quoting; only the float relies on
                        // the invariant culture for its dot.
                        sql.CommandText =
                            "INSERT INTO VesselUnmixes (VesselID, SubtractFromColorPositionID, SubtractColorPositionID, Value_ratio) " +
                            FormattableString.Invariant($"VALUES ({unmix.Item1}, 1, 2, {unmix.Item3});");

                        sql.ExecuteScalar();
                    }
                },
                sql => ExecuteNonQuery(sql, "ALTER TABLE Vessels DROP COLUMN Color1Unmix;"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE Vessels DROP COLUMN Color2Unmix;"),
                },
                Release);
        }

        /// <summary>
        /// Step 2 renames OrderID to ColorPositionID by copying it. The 1 and 2 positions set in
        /// step 1 are therefore the positions that the unmix tables in steps 3 and 4 refer to.
        /// </summary>
        DbUpdateSpec Get_2020AsFour2()
        {
            // OrderID is dropped only after ColorPositionID is filled and made NOT NULL, so the
            // values 1 and 2 are copied before their source goes. The primary key on CubeID and
            // CubeColorID is untouched.
            return new DbUpdateSpec("2020A", "sFour", 2, new Action<IDbCommand>[] {
                sql => ExecuteNonQuery(sql, "ALTER TABLE CubeCubeColors ADD ColorPositionID INT NULL;"),
                sql => ExecuteNonQuery(sql, "UPDATE CubeCubeColors SET ColorPositionID = OrderID;"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE CubeCubeColors ALTER COLUMN ColorPositionID INT NOT NULL;"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE CubeCubeColors DROP COLUMN OrderID;"),
                },
                Release);
        }

        /// <summary>
        /// Step 1 replaces the two fixed colour slots on Cubes with a link table holding one row
        /// per cube and colour.
        /// </summary>
        DbUpdateSpec Get_2020AsFour1()
        {
            // The primary key allows a colour at most once per cube. The six seed rows give cubes
            // 1, 3 and 4 two colours each, at positions 1 and 2, and give cube 2 none; their
            // foreign keys require those cubes and colours 1 to 6 to exist already. The two
            // FK_Cubes_CubeColors constraints are dropped before CubeColor1ID and CubeColor2ID,
            // because a column that a constraint depends on cannot be dropped.
            return new DbUpdateSpec("2020A", "sFour", 1, new Action<IDbCommand>[] {
                sql => ExecuteNonQuery(sql, "CREATE TABLE CubeCubeColors(" + 
                    "CubeID INT NOT NULL," +
                    "CubeColorID INT NOT NULL," +
                    "OrderID INT NOT NULL," +
                    "DoublePassbandLow_nm INT NOT NULL," +
                    "DoublePassbandHigh_nm INT NOT NULL," +
                    "CONSTRAINT FK_CubeCubeColors_Cubes FOREIGN KEY (CubeID) REFERENCES Cubes(CubeID)," +
                    "CONSTRAINT FK_CubeCubeColors_CubeColors FOREIGN KEY (CubeColorID) REFERENCES CubeColors(CubeColorID)," +
                    "CONSTRAINT PK_CubeCubeColors PRIMARY KEY (CubeID,CubeColorID));"),
                sql => ExecuteNonQuery(sql, "INSERT INTO CubeCubeColors (CubeID, CubeColorID, OrderID, DoublePassbandLow_nm, DoublePassbandHigh_nm) VALUES (1, 1, 1, 504, 544);"),
                sql => ExecuteNonQuery(sql, "INSERT INTO CubeCubeColors (CubeID, CubeColorID, OrderID, DoublePassbandLow_nm, DoublePassbandHigh_nm) VALUES (1, 2, 2, 625, 705);"),
                sql => ExecuteNonQuery(sql, "INSERT INTO CubeCubeColors (CubeID, CubeColorID, OrderID, DoublePassbandLow_nm, DoublePassbandHigh_nm) VALUES (3, 3, 1, 577, 641);"),
                sql => ExecuteNonQuery(sql, "INSERT INTO CubeCubeColors (CubeID, CubeColorID, OrderID, DoublePassbandLow_nm, DoublePassbandHigh_nm) VALUES (3, 4, 2, 684, 771);"),
                sql => ExecuteNonQuery(sql, "INSERT INTO CubeCubeColors (CubeID, CubeColorID, OrderID, DoublePassbandLow_nm, DoublePassbandHigh_nm) VALUES (4, 5, 1, 567, 589);"),
                sql => ExecuteNonQuery(sql, "INSERT INTO CubeCubeColors (CubeID, CubeColorID, OrderID, DoublePassbandLow_nm, DoublePassbandHigh_nm) VALUES (4, 6, 2, 567, 589);"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE Cubes DROP CONSTRAINT FK_Cubes_CubeColors_1;"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE Cubes DROP CONSTRAINT FK_Cubes_CubeColors_2;"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE Cubes DROP COLUMN CubeColor1ID;"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE Cubes DROP COLUMN CubeColor2ID;"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE Cubes DROP COLUMN DoublePassbandLow1_nm;"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE Cubes DROP COLUMN DoublePassbandLow2_nm;"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE Cubes DROP COLUMN DoublePassbandHigh1_nm;"),
                sql => ExecuteNonQuery(sql, "ALTER TABLE Cubes DROP COLUMN DoublePassbandHigh2_nm;"),
                },
                Release);
        }

        /// <summary>
        /// This step belongs to release 2019C main, yet it sits alongside the 2020A steps.
        /// </summary>
        DbUpdateSpec GetPart_2019CMain9()
        {
            // Rows already at 2 are left alone, and once no row has 14, running the statement
            // again changes nothing.
            return new DbUpdateSpec("2019C", "main", 9, new Action<IDbCommand>[] {
                sql => ExecuteNonQuery(sql, "UPDATE ScanVesselImageInfos SET ImageTypeID = 2 WHERE ImageTypeID = 14;"),
                },
                Release);
        }
    }
}
