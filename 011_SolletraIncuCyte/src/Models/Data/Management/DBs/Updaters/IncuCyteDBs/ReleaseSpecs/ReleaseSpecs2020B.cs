/*
 * Lists the schema and data updates for the 2020B release, each wrapped in a DbUpdateSpec tagged
 * with "2020B", a track string and a sequence number. Each spec holds actions that receive a
 * shared IDbCommand and either run SQL through ExecuteNonQuery or read through ExecuteQuery.
 * Several specs build on earlier ones: OverlapEngDefs is created in next 1, its filters move to a
 * new OverlapFilters table in next 4, and the table is rebuilt with an identity key in next 5.
 * Each of these steps depends on constraint names created by the step before it. Some later value
 * updates also overwrite earlier ones, so the yield order matters.
 */
using Solletra.IncuCyte.Models.Devices.Releases;
using Solletra.IncuCyte.Models.Domain.Analysis;
using AlysChannelTypes = Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Utils;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs.ReleaseSpecs
{
    public class ReleaseSpecs2020B : UpdateSpecsProvider
    {
        /// <summary>
        /// Passed to every spec below, so all of them are tied to the same release.
        /// </summary>
        public IcRelease Release => IcReleaseCode.v2020B.ToIcRelease();

        /// <summary>
        /// This is an iterator, so each spec is built only when the caller reaches it; the order
        /// here is the order the specs are handed out.
        /// </summary>
        public IEnumerable<DbUpdateSpec> GetUpdateSpecs()
        {
            yield return Get_2020BNext1();
            yield return Get_2020BNext2();
            yield return Get_2020BNext3();
            yield return Get_2020BNext4();
            yield return Get_2020BNext5();
            yield return Get_2020BNext6();
            yield return Get_2020BNext7();
            // Main 8 to 10 run after next 7, so where they touch the same rows as earlier next
            // specs, their values are the ones that remain.
            yield return Get_2020BMain8();
            yield return Get_2020BMain9();
            yield return Get_2020BMain10();

            yield return Get_2020Breleases20B1();
        }

        /// <summary>
        /// Overrides the MinFlux_numPerMs that next 6 set for color 12 on objective 1, changing it
        /// from 20 to 16 and leaving its PeakToCornerRatio at .33.
        /// </summary>
        private DbUpdateSpec Get_2020Breleases20B1()
        {
            return new DbUpdateSpec("2020B", "releases20B", 1, new Action<IDbCommand>[]
            {
                    cmd => ExecuteNonQuery(cmd, "UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET MinFlux_numPerMs = 16 " +
                                                   "WHERE CubeColorID = 12 AND ObjectiveID = 1"),
                }, Release);
        }

        /// <summary>
        /// Overrides the PeakToCornerRatio that next 6 set for color 11 on objective 1, changing it
        /// from .45 to .40 and leaving MinFlux_numPerMs at 16.
        /// </summary>
        private DbUpdateSpec Get_2020BMain10()
        {
            return new DbUpdateSpec("2020B", "main", 10, new Action<IDbCommand>[]
            {
                    cmd => ExecuteNonQuery(cmd, "UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET PeakToCornerRatio = .40 " +
                                                "WHERE CubeColorID = 11 AND ObjectiveID = 1"),

            }, Release);
        }

        /// <summary>
        /// Applies the same three per-objective offsets as main 8 (0, 0, -11 for the first color
        /// and 0, -13, -33 for the second), here to colors 13 and 14. With no CubeID filter, this
        /// also overwrites the cube 11 values set in next 2, for example -0.7 becomes 0 for color
        /// 13 on objective 1.
        /// </summary>
        private DbUpdateSpec Get_2020BMain9()
        {
            return new DbUpdateSpec("2020B", "main", 9, new Action<IDbCommand>[]
            {
                    cmd => ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = 0 WHERE CubeColorID = 13 AND ObjectiveID = 1"),
                    cmd => ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = 0 WHERE CubeColorID = 13 AND ObjectiveID = 2"),
                    cmd => ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = -11 WHERE CubeColorID = 13 AND ObjectiveID = 3"),
                    cmd => ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = 0 WHERE CubeColorID = 14 AND ObjectiveID = 1"),
                    cmd => ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = -13 WHERE CubeColorID = 14 AND ObjectiveID = 2"),
                    cmd => ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = -33 WHERE CubeColorID = 14 AND ObjectiveID = 3")

            }, Release);
        }

        /// <summary>
        /// There is no CubeID in the WHERE clause, so every FocusOffsets row for colors 1 and 2 on
        /// objectives 1 to 3 is changed, whatever cube it belongs to.
        /// </summary>
        private DbUpdateSpec Get_2020BMain8()
        {
            return new DbUpdateSpec("2020B", "main", 8, new Action<IDbCommand>[]
            {
                    cmd => ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = 0 WHERE CubeColorID = 1 AND ObjectiveID = 1"),
                    cmd => ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = 0 WHERE CubeColorID = 1 AND ObjectiveID = 2"),
                    cmd => ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = -11 WHERE CubeColorID = 1 AND ObjectiveID = 3"),
                    cmd => ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = 0 WHERE CubeColorID = 2 AND ObjectiveID = 1"),
                    cmd => ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = -13 WHERE CubeColorID = 2 AND ObjectiveID = 2"),
                    cmd => ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = -33 WHERE CubeColorID = 2 AND ObjectiveID = 3"),

            }, Release);
        }

        /// <summary>
        /// The two columns are added as plain INT with no NOT NULL, so existing rows get NULL in
        /// them. The columns must exist before the foreign keys that name them are added.
        /// </summary>
        private DbUpdateSpec Get_2020BNext7()
        {
            return new DbUpdateSpec("2020B", "next", 7, new Action<IDbCommand>[]
            {
                cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefMetrics ADD NumOverlapMetricCubeColorID INT "),
                cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefMetrics ADD DenomOverlapMetricCubeColorID INT "),
                cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefMetrics ADD CONSTRAINT Fk_ProcDefMetrics_CubeColor_Num "
                                + "FOREIGN KEY(NumOverlapMetricCubeColorID) REFERENCES CubeColors(CubeColorID) "),
                cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefMetrics ADD CONSTRAINT Fk_ProcDefMetrics_CubeColor_Denom "
                                + "FOREIGN KEY(DenomOverlapMetricCubeColorID) REFERENCES CubeColors(CubeColorID) "),

            },Release);
        }

        /// <summary>
        /// Sets pass criteria for colors 10 to 12 on objectives 1 to 3. Two of these nine values
        /// are changed again later by main 10 and releases20B 1.
        /// </summary>
        private DbUpdateSpec Get_2020BNext6()
        {
            return new DbUpdateSpec("2020B", "next", 6, new Action<IDbCommand>[]
            {
                cmd=> ExecuteNonQuery(cmd, "UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET PeakToCornerRatio = .5, MinFlux_numPerMs = 28 " +
                  "WHERE CubeColorID = 10 AND ObjectiveID = 1"),

                cmd=> ExecuteNonQuery(cmd, "UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET PeakToCornerRatio = .35, MinFlux_numPerMs = 28 " +
                   "WHERE CubeColorID = 10 AND ObjectiveID = 2"),

                cmd=> ExecuteNonQuery(cmd, "UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET PeakToCornerRatio = .45, MinFlux_numPerMs = 20 " +
                    "WHERE CubeColorID = 10 AND ObjectiveID = 3"),

                cmd=> ExecuteNonQuery(cmd, "UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET PeakToCornerRatio = .45, MinFlux_numPerMs = 16 " +
                    "WHERE CubeColorID = 11 AND ObjectiveID = 1"),

                cmd=> ExecuteNonQuery(cmd, "UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET PeakToCornerRatio = .25, MinFlux_numPerMs = 12 " +
                       "WHERE CubeColorID = 11 AND ObjectiveID = 2"),

                cmd=> ExecuteNonQuery(cmd, "UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET PeakToCornerRatio = .25, MinFlux_numPerMs = 12 " +
                    "WHERE CubeColorID = 11 AND ObjectiveID = 3"),

                cmd=> ExecuteNonQuery(cmd, "UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET PeakToCornerRatio = .33, MinFlux_numPerMs = 20 " +
                    "WHERE CubeColorID = 12 AND ObjectiveID = 1"),

                cmd=> ExecuteNonQuery(cmd, "UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET PeakToCornerRatio = .25, MinFlux_numPerMs = 16 " +
                    "WHERE CubeColorID = 12 AND ObjectiveID = 2"),

                cmd=> ExecuteNonQuery(cmd, "UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET PeakToCornerRatio = .30, MinFlux_numPerMs = 12 " +
                    "WHERE CubeColorID = 12 AND ObjectiveID = 3"),

            },Release);
        }

        /// <summary>
        /// Rebuilds OverlapEngDefs, which next 1 created without IDENTITY, so that its key becomes
        /// an identity column. IDENTITY_INSERT lets the copy keep every existing OverlapEngDefID,
        /// which keeps ProcDefColors.OverlapEngDefID values valid. Both foreign keys touching the
        /// old table are dropped before DROP TABLE and re-added under the same names after the
        /// rename. Those names are the ones created in next 1 and next 4.
        /// </summary>
        private DbUpdateSpec Get_2020BNext5()
        {
            return new DbUpdateSpec("2020B", "next", 5, new Action<IDbCommand>[]
            {
                cmd => ExecuteNonQuery(cmd, "CREATE TABLE OverlapEngDefs_TempName (OverlapEngDefID INT NOT NULL IDENTITY(1, 1), OverlapFilterID INT NULL);"),
                cmd => ExecuteNonQuery(cmd, "SET IDENTITY_INSERT OverlapEngDefs_TempName ON;"),
                cmd => ExecuteNonQuery(cmd, "INSERT INTO OverlapEngDefs_TempName (OverlapEngDefID, OverlapFilterID) SELECT OverlapEngDefID, OverlapFilterID FROM OverlapEngDefs;"),
                cmd => ExecuteNonQuery(cmd, "SET IDENTITY_INSERT OverlapEngDefs_TempName OFF;"),
                cmd => ExecuteNonQuery(cmd, "ALTER TABLE OverlapEngDefs DROP CONSTRAINT FK_OverlapEngDefs_OverlapFilters;"),
                cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefColors DROP CONSTRAINT FK_ProcDefColors_OverlapEngDefs;"),
                cmd => ExecuteNonQuery(cmd, "DROP TABLE OverlapEngDefs;"),
                cmd => ExecuteNonQuery(cmd, "Exec sp_rename 'OverlapEngDefs_TempName', 'OverlapEngDefs';"),
                cmd => ExecuteNonQuery(cmd, "ALTER TABLE OverlapEngDefs ADD CONSTRAINT PK_OverlapEngDefs PRIMARY KEY (OverlapEngDefID);"),
                cmd => ExecuteNonQuery(cmd, "ALTER TABLE OverlapEngDefs ADD CONSTRAINT FK_OverlapEngDefs_OverlapFilters FOREIGN KEY (OverlapFilterID) REFERENCES OverlapFilters(OverlapFilterID);"),
                cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefColors ADD CONSTRAINT FK_ProcDefColors_OverlapEngDefs FOREIGN KEY (OverlapEngDefID) REFERENCES OverlapEngDefs(OverlapEngDefID);")
            }, Release);
        }

        /// <summary>
        /// Gives overlap definitions their own filter table. The IDs of the old ColorFilters rows
        /// are kept, so OverlapEngDefs.OverlapFilterID needs no rewrite. The old foreign key to
        /// ColorFilters is dropped first so that those ColorFilters rows can be deleted.
        /// </summary>
        private DbUpdateSpec Get_2020BNext4()
        {
            return new DbUpdateSpec("2020B", "next", 4, new Action<IDbCommand>[]
            {
                cmd => ExecuteNonQuery(cmd, "CREATE TABLE OverlapFilters (OverlapFilterID INT IDENTITY(1,1) NOT NULL CONSTRAINT PK_OverlapFilters PRIMARY KEY"
                +",MinArea REAL NULL,MaxArea REAL NULL"
                +",MinC1MeanIntensity REAL NULL,MaxC1MeanIntensity REAL NULL"
                +",MinC1IntegratedIntensity REAL NULL,MaxC1IntegratedIntensity REAL NULL"
                +",MinC2MeanIntensity REAL NULL,MaxC2MeanIntensity REAL NULL"
                +",MinC2IntegratedIntensity REAL NULL,MaxC2IntegratedIntensity REAL NULL"
                +",MinC3MeanIntensity REAL NULL,MaxC3MeanIntensity REAL NULL"
                +",MinC3IntegratedIntensity REAL NULL,MaxC3IntegratedIntensity REAL NULL);"),
                cmd => ExecuteNonQuery(cmd, "ALTER TABLE OverlapEngDefs DROP CONSTRAINT FK_OverlapEngDefs_ColorFilters;"),
                cmd =>
                {

                    // Statements are collected and run only after the reader is disposed, because
                    // reads and writes share the one command object.
                    List<string> qry = new List<string>();
                    List<int> ids = new List<int>();
                    using (var read = ExecuteQuery(cmd, "SELECT OverlapFilterID FROM OverlapEngDefs;"))
                    {
                        while (read.Read())
                        {
                            if (!read.IsDBNull(0))
                                ids.Add(read.GetInt32(0));
                        }
                    }
                    // IDENTITY_INSERT lets each new OverlapFilters row take the exact ID of its
                    // ColorFilters source.
                    qry.Add("SET IDENTITY_INSERT OverlapFilters ON;");
                    foreach (int i in ids)
                    {
                        // Only MinArea and MaxArea are copied from MinArea_um2 and MaxArea_um2;
                        // all intensity bounds start as NULL.
                        qry.Add(string.Format("INSERT INTO OverlapFilters (OverlapFilterID, MinArea, MaxArea) " +
                                                        "SELECT ColorFilterID, MinArea_um2, MaxArea_um2 FROM ColorFilters WHERE ColorFilterID = {0};", i));
                        // Definitions with a NULL OverlapFilterID were skipped above, as they
                        // have no filter to move.
                        qry.Add(string.Format("DELETE FROM ColorFilters WHERE ColorFilterID = {0};", i));
                    }
                    // Identity insert is switched off after the last explicit-key insert, even
                    // when ids was empty and no insert was issued.
                    qry.Add("SET IDENTITY_INSERT OverlapFilters OFF;");
                    // The foreign key to OverlapFilters is added only after this action, once
                    // every referenced ID has been inserted.
                    qry.ForEach(x => ExecuteNonQuery(cmd, x));
                },
                cmd => ExecuteNonQuery(cmd, "ALTER TABLE OverlapEngDefs ADD CONSTRAINT FK_OverlapEngDefs_OverlapFilters "
                + "FOREIGN KEY (OverlapFilterID) REFERENCES OverlapFilters(OverlapFilterID);"),
            }, Release);
        }

        /// <summary>
        /// Moves each SSA procedure's ColorEngDefID into ProcDefColors, for the cube channels whose
        /// emission wavelength matches the SSA-required wavelength. The column and its foreign key
        /// are then dropped from SsaProcDefs. The drop comes after the copy because the copy reads
        /// that column.
        /// </summary>
        private DbUpdateSpec Get_2020BNext3()
        {
            return new DbUpdateSpec("2020B", "next", 3, new Action<IDbCommand>[]
            {
                cmd =>
                {
                    // The tuple stores (ProcDefID, ColorEngDefID, CubeID): the reader's column 2
                    // goes into Item2 and column 1 into Item3, so Item3 is the cube used in the
                    // next query.
                    List<Tuple<int, int, int>> updates = new List<Tuple<int, int, int>>();
                    // The inner join skips any SsaProcDefs row without a matching ProcDefs row,
                    // and such a row is never copied.
                    using (var read = ExecuteQuery(cmd, "SELECT SsaProcDefs.ProcDefID, ProcDefs.CubeID, SsaProcDefs.ColorEngDefID "
                                                            + "FROM SsaProcDefs JOIN ProcDefs ON SsaProcDefs.ProcDefID = ProcDefs.ProcDefID;"))
                    {
                        while (read.Read())
                            updates.Add(new Tuple<int, int, int>(read.GetInt32(0), read.GetInt32(2), read.GetInt32(1)));
                    }
                    // Only cube colors with this exact emission wavelength survive the filter
                    // further down.
                    var ssaSpecificWaveLength = IncuCyteConstants.Acquisitions.Ssa.RequiredEmissionWavelengthSnaCubes;
                    List<Tuple<int, int, int, int>> secondStep = new List<Tuple<int, int, int, int>>();
                    foreach (Tuple<int, int, int> u in updates)
                    {
                        // Each procedure gets one row per color of its cube, forming (ProcDefID,
                        // ColorEngDefID, channel type, wavelength).
                        using (var read = ExecuteQuery(cmd, "SELECT CubeCubeColors.ColorChannelTypeID, CubeColors.EmissionWaveLength_nm FROM CubeColors JOIN CubeCubeColors ON CubeCubeColors.CubeColorID = CubeColors.CubeColorID "
                                                            + string.Format("WHERE CubeCubeColors.CubeID = {0};", u.Item3)))
                        {
                            while (read.Read())
                            {
                                var chType = read.GetInt32(0);
                                // The wavelength is read as a 16-bit value and widened into the
                                // int tuple field.
                                var w = read.GetInt16(1);
                                secondStep.Add(new Tuple<int, int, int, int>(u.Item1, u.Item2, chType, w));
                            }
                        }
                    }

                    // If a cube has no color at the required wavelength, its procedure produces no
                    // ProcDefColors change, yet its ColorEngDefID is still dropped in the later
                    // steps.
                    IEnumerable<Tuple<int, int, int, int>> withChannel = secondStep.Where(x => x.Item4 == ssaSpecificWaveLength);
                    List<string> queries = new List<string>();
                    foreach (Tuple<int, int, int, int> w in withChannel)
                    {
                        // The cube's ColorChannelTypeID is converted to an image channel code for
                        // the check below.
                        var imageChannel = w.Item3.ToImageChannelTypeCode();
                        // Asserts that some top core analysis channel takes its source image from
                        // this channel type.
                        SnAssert.IsTrue(AlysChannelTypes.CoreColorAlysChannelType.AllCoreColors
                            .Where(x => x.IsTop && x.GetSourceImageChannelType().Code == imageChannel).Any());
                        // The channel type ID from the cube is used directly as
                        // ColorAlysChannelTypeID in ProcDefColors. The same WHERE text serves both
                        // the existence check and the UPDATE.
                        var order = string.Format("WHERE ProcDefID = {0} AND ColorAlysChannelTypeID = {1}", w.Item1, w.Item3);
                        using (var read = ExecuteQuery(cmd, "SELECT ProcDefID FROM ProcDefColors " + order))
                        {
                            // An existing row for the procedure and channel gets its ColorEngDefID
                            // updated; otherwise a new row is queued for insertion.
                            if (read.Read())
                                queries.Add(string.Format("UPDATE ProcDefColors SET ColorEngDefID = {0} " + order, w.Item2));
                            else
                                queries.Add(string.Format("INSERT INTO ProcDefColors (ProcDefID, ColorEngDefID, ColorAlysChannelTypeID) "
                                    + "VALUES ({0}, {1}, {2})", w.Item1, w.Item2, w.Item3));
                        }
                    }
                    // Writes run only after all reads are finished, since the readers and the
                    // writes share the one command.
                    foreach (var q in queries)
                        ExecuteNonQuery(cmd, q);
                },
                cmd => ExecuteNonQuery(cmd, "ALTER TABLE SsaProcDefs DROP CONSTRAINT FK_SsaProcDefs_ColorEngDefs;"),
                cmd => ExecuteNonQuery(cmd, "ALTER TABLE SsaProcDefs DROP COLUMN ColorEngDefID;"),
            }, Release);
        }

        /// <summary>
        /// Unlike main 8 and 9, these offsets are limited to cube 11. Main 9 later resets the same
        /// rows for colors 13 and 14.
        /// </summary>
        private DbUpdateSpec Get_2020BNext2()
        {
            return new DbUpdateSpec("2020B", "next", 2, new Action<IDbCommand>[]
            {
                cmd => ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = -0.7 WHERE CubeID = 11 AND ObjectiveID =1 AND CubeColorID = 13;"),
                cmd => ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = 1.7 WHERE CubeID = 11 AND ObjectiveID = 1 AND CubeColorID = 14;"),

                cmd => ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = -7.4 WHERE CubeID = 11 AND ObjectiveID = 2 AND CubeColorID = 13;"),
                cmd => ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = -11.7 WHERE CubeID = 11 AND ObjectiveID = 2 AND CubeColorID = 14;"),

                cmd => ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = -12.0 WHERE CubeID = 11 AND ObjectiveID = 3 AND CubeColorID = 13;"),
                cmd => ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = -34.2 WHERE CubeID = 11 AND ObjectiveID = 3 AND CubeColorID = 14;"),

            }, Release);
        }

        /// <summary>
        /// Splits overlap definitions out of ColorEngDefs. Each selected ColorEngDefID becomes an
        /// OverlapEngDefs row with the same ID and the same filter. ProcDefColors rows are
        /// repointed to it, and the old ColorEngDefs row is removed. The new foreign key points at
        /// ColorFilters; next 4 later moves it to OverlapFilters.
        /// </summary>
        private DbUpdateSpec Get_2020BNext1()
        {
            return new DbUpdateSpec("2020B", "next", 1, new Action<IDbCommand>[]
            {
                cmd => ExecuteNonQuery(cmd, "CREATE TABLE OverlapEngDefs (OverlapEngDefID INT NOT NULL CONSTRAINT PK_OverlapEngDefs PRIMARY KEY, OverlapFilterID INT NULL);"),
                cmd => ExecuteNonQuery(cmd, "ALTER TABLE OverlapEngDefs ADD CONSTRAINT FK_OverlapEngDefs_ColorFilters "
                    + "FOREIGN KEY (OverlapFilterID) REFERENCES ColorFilters(ColorFilterID);"),
                cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefColors ADD OverlapEngDefID INT NULL;"),
                cmd => ExecuteNonQuery(cmd, "ALTER TABLE ProcDefColors ADD CONSTRAINT FK_ProcDefColors_OverlapEngDefs "
                    + "FOREIGN KEY (OverlapEngDefID) REFERENCES OverlapEngDefs(OverlapEngDefID);"),
                cmd => {
                    // Statements are gathered during the reads and run together at the end, after
                    // every reader has been disposed.
                    List<string> qry = new List<string>();
                    List<int> ids = new List<int>();
                    // Only rows whose analysis channel type is one of the four listed IDs are
                    // selected, and DISTINCT gives each definition once.
                    using(var read = ExecuteQuery(cmd, "SELECT DISTINCT ColorEngDefID FROM ProcDefColors WHERE ColorEngDefID IS NOT NULL AND ColorAlysChannelTypeID IN (201, 202, 203, 204);"))
                    {
                        while (read.Read())
                            ids.Add(read.GetInt32(0));
                    }
                    // For each ID, the OverlapEngDefs insert must come before the ProcDefColors
                    // update, because the foreign key added earlier in this spec requires the
                    // referenced row to exist.
                    foreach (int i in ids)
                    {
                        // Stays null when no ColorEngDefs row matches or its ColorFilterID is NULL;
                        // with several matches the last one read wins.
                        int? filId = null;
                        using (var read = ExecuteQuery(cmd, string.Format("SELECT ColorFilterID FROM ColorEngDefs WHERE ColorEngDefID = {0};", i)))
                            while (read.Read())
                                filId = read.IsDBNull(0) ? (int?)null : read.GetInt32(0);
                        // A null filId is written as NULL in the VALUES list.
                        qry.Add(string.Format("INSERT INTO OverlapEngDefs (OverlapEngDefID, OverlapFilterID) VALUES({0}, {1});", i, filId.HasValue ? filId.Value.ToString() : "NULL"));
                        // This repoints every ProcDefColors row using this definition, including
                        // rows whose channel type is outside the four selected.
                        qry.Add(string.Format("UPDATE ProcDefColors SET OverlapEngDefID = {0} WHERE ColorEngDefID = {1};", i, i));
                        // This step must follow the one above, since it finds rows by the
                        // OverlapEngDefID just written. For example, with ID 7, a row
                        // (ColorEngDefID 7, OverlapEngDefID NULL) becomes (7, 7) and then (NULL,
                        // 7).
                        qry.Add(string.Format("UPDATE ProcDefColors SET ColorEngDefID = null WHERE OverlapEngDefID = {0};", i));
                        // The ColorEngDefs row is deleted last, when no ProcDefColors row still
                        // holds this ID in ColorEngDefID.
                        qry.Add(string.Format("DELETE FROM ColorEngDefs WHERE ColorEngDefID = {0};", i));
                    }
                    // A definition shared by several rows appears only once in ids, so each is
                    // inserted once.
                    qry.ForEach(x => ExecuteNonQuery(cmd, x));
                }
            }, Release);
        }
    }
}
