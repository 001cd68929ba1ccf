/*
 * Builds the ordered list of database migration steps. Each step is a DbUpdateSpec built from a
 * label, a track name, usually a step number, SQL actions on an IDbCommand, and an IcRelease.
 * GetUpdateSpecs is a lazy iterator: it yields the steps block by block, one block per release,
 * then appends whatever the 2020A and 2020B spec classes yield. Each private GetPart method builds
 * one step. Most send fixed ALTER, CREATE, INSERT or UPDATE statements; a few first read rows and
 * then write per row, or act only when a guard query matches. Later steps depend on tables,
 * columns and rows made by earlier ones, so the yield order is also the dependency order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

using Solletra.IncuCyte.Models.Devices.Releases;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Diagnostics;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs
{
    /// <summary>
    /// Every step's actions pass the one IDbCommand they receive to helpers such as
    /// ExecuteNonQuery, ExecuteQuery and HasAnyRecords. All reads and writes inside a step
    /// therefore share that command object, and any state left on it carries over.
    /// </summary>
    public class IncuCyteDbUpdaterSpecsProvider : UpdateSpecsProvider
    {
        /// <summary>
        /// Nothing is built until the caller enumerates, and each GetPart method runs only when its
        /// step is reached. The inner braces give each block its own scope, so every block can
        /// declare a variable named release. A step gets its block's release, not the label inside
        /// its key, so the 2017B steps are tied to v2018A. Moving a yield to another block changes
        /// both its position and its release.
        /// </summary>
        public IEnumerable<DbUpdateSpec> GetUpdateSpecs()
        {
            {
                // Steps labelled 2017B and 2018A all get this v2018A release; ToIcRelease is
                // called once and the result is shared by the eleven steps in the block.
                var release = IcReleaseCode.v2018A.ToIcRelease();
                yield return GetPart_2017Bmain1(release);
                yield return GetPart_2017Bmain2(release);
                // This step sits between main 2 and main 3 because main 3 inserts FocusOffsets and
                // pass-criteria rows that name ObjectiveIDs 1 to 3. This step inserts those
                // objectives when the table is empty.
                yield return GetPart_2017BensureProcDefExportTemplateObjectives(release);
                yield return GetPart_2017Bmain3(release);
                yield return GetPart_2017Bmain4(release);
                yield return GetPart_2017Bmain5(release);
                yield return GetPart_2017Bmain6(release);
                yield return GetPart_2017Bmain7(release);
                // 2018A main 8 and main 9 update the cube 3 rows, its colours and its focus
                // offsets that 2017B main 3 created above, so they must follow the 2017B steps.
                yield return GetPart_2018Amain8(release);
                yield return GetPart_2018Amain9(release);
                // This step is yielded last in the block and is the only one built without a step
                // number.
                yield return GetPart_2018Afixdemo(release);
            }

            {
                // 2018B main 1 creates AlysMetrics, main 2 removes two of its columns and main 4
                // drops it in favour of ProcDefMetrics, so those three must keep this order. The
                // gating step adds AlysJobs.ParentAlysJobID, which 2019A main 6 reads later.
                var release = IcReleaseCode.v2018B.ToIcRelease();
                yield return GetPart_2018BSubPop1(release);
                yield return GetPart_2018BSubPopGating1(release);
                yield return GetPart_2018BMain1(release);
                yield return GetPart_2018BMain2(release);
                yield return GetPart_2018BMain3(release);
                yield return GetPart_2018BMain4(release);
                yield return GetPart_2018BMain5(release);
            }

            {
                // This block opens with two steps labelled 2018A atp and 2018B atp. The first
                // inserts colours 5 and 6 and cube 4; the second and many 2018C steps update those
                // rows, so the atp steps come first. Main 2 creates CubeAcquisitionTypes and main
                // 5 drops and rebuilds it, both before main 6 adds the exclusions table whose
                // foreign key references it.
                var release = IcReleaseCode.v2018C.ToIcRelease();
                yield return GetPart_2018Aatp1(release);
                yield return GetPart_2018Batp1(release);
                yield return GetPart_2018CMain1(release);
                yield return GetPart_2018CMain2(release);
                yield return GetPart_2018CMain3(release);
                yield return GetPart_2018CMain4(release);
                yield return GetPart_2018CMain5(release);
                yield return GetPart_2018CMain6(release);
                yield return GetPart_2018CMain7(release);
                yield return GetPart_2018CMain8(release);
                yield return GetPart_2018CMain9(release);
                yield return GetPart_2018CMain10(release);
                yield return GetPart_2018CMain11(release);
                yield return GetPart_2018CMain12(release);
                yield return GetPart_2018CMain13(release);
                yield return GetPart_2018CMain14(release);
                yield return GetPart_2018CMain15(release);
                yield return GetPart_2018CMain16(release);
                yield return GetPart_2018CMain17(release);
                yield return GetPart_2018CMain18(release);
                yield return GetPart_2018CMain19(release);
                yield return GetPart_2018CMain20(release);
                yield return GetPart_2018CMain21(release);
            }

            {
                // 2019A main 3 creates AdherentSubPopProcDefs, main 4 adds two columns to it and
                // main 5 fills them, so the three must run in that order.
                var release = IcReleaseCode.v2019A.ToIcRelease();
                yield return GetPart_2019AMain1(release);
                yield return GetPart_2019AMain2(release);
                yield return GetPart_2019AMain3(release);
                yield return GetPart_2019AMain4(release);
                yield return GetPart_2019AMain5(release);
                yield return GetPart_2019AMain6(release);
                yield return GetPart_2019AMain7(release);
                yield return GetPart_2019AMain8(release);
                yield return GetPart_2019AMain9(release);
            }

            {
                // This v2019B block also carries the 2019A tapex steps and the 2019C steps, and it
                // ends with 2019B main 9. Tapex 4 creates TrayTypeBuildTypes, which main 9 fills.
                // Tapex 1 inserts a HardwareConfigs row naming ObjectiveMountTypeID before 2019C
                // main 5 drops that column. 2019C main 6 adds the column that 2019C main 8 fills.
                var release = IcReleaseCode.v2019B.ToIcRelease();
                yield return GetPart_2019ATapEx1(release);
                yield return GetPart_2019ATapEx2(release);
                yield return GetPart_2019ATapEx3(release);
                yield return GetPart_2019ATapEx4(release);
                yield return GetPart_2019BMain1(release);
                yield return GetPart_2019BMain2(release);
                yield return GetPart_2019BMain3(release);
                yield return GetPart_2019CMain1(release);
                yield return GetPart_2019CMain2(release);
                yield return GetPart_2019CMain3(release);
                yield return GetPart_2019CMain4(release);
                yield return GetPart_2019CMain5(release);
                yield return GetPart_2019CMain6(release);
                yield return GetPart_2019CMain7(release);
                yield return GetPart_2019CMain8(release);
                yield return GetPart_2019BMain9(release);
            }

            {
                // The 2020A and 2020B steps come from separate spec classes. They are yielded
                // after every step above, in the order each class yields them, and keep whatever
                // release each class assigns.
                var release2020a = new ReleaseSpecs.ReleaseSpecs2020A();
                foreach (var spec in release2020a.GetUpdateSpecs())
                {
                    yield return spec;
                }

                // The 2020B steps follow all 2020A steps, so anything they need from 2020A already
                // exists when they run.
                var release2020b = new ReleaseSpecs.ReleaseSpecs2020B();
                foreach (var spec in release2020b.GetUpdateSpecs())
                {
                    yield return spec;
                }
            }
        }


        /// <summary>
        /// Seeds TrayTypeBuildTypes with BuildTypeID 1 for a fixed list of tray types. It does so
        /// only when GetIsArchiveOrDemo returns true and the table has no rows yet. The emptiness
        /// check stops the inserts from being repeated against the (TrayTypeID, BuildTypeID)
        /// primary key from tapex 4. It also means a table holding even one row gets none of them.
        /// </summary>
        private DbUpdateSpec GetPart_2019BMain9(IcRelease release)
        {
            return new DbUpdateSpec("2019B", "main", 9, new Action<IDbCommand>[] {
                        cmd => {
                            // If either test is false, the action sends no statement and the step
                            // leaves the table as it was.
                            if (GetIsArchiveOrDemo(cmd) && !HasAnyRecords(cmd, $"SELECT * FROM TrayTypeBuildTypes"))
                            {
                                // The 26 IDs run 10, then 12 to 22, 24 to 34 and 36 to 38,
                                // skipping 11, 23 and 35. Each must already exist in TrayTypes
                                // because of the foreign key that tapex 4 adds.
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (10 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (12 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (13 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (14 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (15 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (16 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (17 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (18 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (19 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (20 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (21 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (22 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (24 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (25 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (26 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (27 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (28 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (29 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (30 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (31 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (32 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (33 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (34 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (36 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (37 ,1);");
                                ExecuteNonQuery(cmd, $"INSERT INTO TrayTypeBuildTypes (TrayTypeID, BuildTypeID) VALUES (38 ,1);");
                            }
                        } },
                        release);
        }

        /// <summary>
        /// Replaces the AcquisitionObjectiveID of 2 that 2019C main 6 wrote into every
        /// CalTestImageInfos row with the objective of the test each row belongs to. Tests come
        /// from three tables, each tagged with its CalTestTypeCode, so the (CalTestID,
        /// CalTestTypeID) pair picks the right images even when two tables share an ID. Image rows
        /// whose test appears in none of the three tables keep 2.
        /// </summary>
        private DbUpdateSpec GetPart_2019CMain8(IcRelease release)
        {
            return new DbUpdateSpec("2019C", "main", 8, new Action<IDbCommand>[] {
                        cmd => {
                            // Each tuple holds the test ID, the CalTestTypeCode as an int, and the
                            // objective ID; they are read back as Item1, Item2 and Item3 below.
                            var calTestInfos = new List<Tuple<int, int, int>>();
                            // All three readers are fully drained and disposed before any UPDATE
                            // runs, because the same command object is reused for the writes.
                            // Collecting into the list first keeps reading and writing apart.
                            using (var reader = ExecuteQuery(cmd, $"SELECT OpticsCalTestID, ObjectiveID FROM OpticsCalTests"))
                            {
                                while (reader.Read())
                                {
                                    // GetInt32 needs a non-null value; a NULL ObjectiveID throws
                                    // here and stops the step before any image row is updated.
                                    var calTestId = reader.GetInt32(0);
                                    var objectiveId = reader.GetInt32(1);
                                    calTestInfos.Add(new Tuple<int, int, int>(calTestId, (int)CalTestTypeCode.OpticsCalTest, objectiveId));
                                }
                            }

                            // Fluorescence tests go into the same list with their own type code,
                            // so a FlrCalTestID equal to an OpticsCalTestID still targets
                            // different image rows.
                            using (var reader = ExecuteQuery(cmd, $"SELECT FlrCalTestID, ObjectiveID FROM FlrCalTests "))
                            {
                                while (reader.Read())
                                {
                                    var calTestId = reader.GetInt32(0);
                                    var objectiveId = reader.GetInt32(1);
                                    calTestInfos.Add(new Tuple<int, int, int>(calTestId, (int)CalTestTypeCode.FlrCalTest, objectiveId));
                                }
                            }

                            // Spatial tests are read by ID alone because this table gives no
                            // objective.
                            using (var reader = ExecuteQuery(cmd, $"SELECT SpatialCalTestID FROM SpatialCalTests "))
                            {
                                while (reader.Read())
                                {
                                    var calTestId = reader.GetInt32(0);
                                    calTestInfos.Add(new Tuple<int, int, int>(calTestId, (int)CalTestTypeCode.SpatialCalTest, 2));     // Acquisisiton Objective was 2 for all pre-2019 instruments
                                }
                            }

                            // One UPDATE runs per test. An optics test read as (7, 3) gives SET
                            // AcquisitionObjectiveID = 3 WHERE CalTestID = 7 AND CalTestTypeID =
                            // the OpticsCalTest code. A test with no image rows changes nothing.
                            foreach (var info in calTestInfos)
                            {
                                ExecuteNonQuery(cmd, $"UPDATE CalTestImageInfos Set AcquisitionObjectiveID = {info.Item3}" +
                                                     $" WHERE CalTestID = {info.Item1} AND CalTestTypeID = {info.Item2}");
                            }
                        } },
                        release);
        }

        /// <summary>
        /// Sets the display emission wavelength of colours 3 and 4 to 590 and 485. 2018C main 14
        /// had set them to 609 and 718; this step runs later, so its values are the ones left in
        /// place.
        /// </summary>
        private DbUpdateSpec GetPart_2019CMain7(IcRelease release)
        {
            return new DbUpdateSpec("2019C", "main", 7, new Action<IDbCommand>[] {
                        cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColors SET DisplayEmissionWavelength_nm = 590 WHERE CubeColorId=3;"),
                        cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColors SET DisplayEmissionWavelength_nm = 485 WHERE CubeColorId=4;") },
                        release);
        }

        /// <summary>
        /// Adds CalTestImageInfos.AcquisitionObjectiveID in three statements: add it nullable, fill
        /// every row with 2, then make it NOT NULL. Changing a column to NOT NULL fails while any
        /// row holds NULL, so the fill must come in between. 2019C main 8 then replaces the 2 with
        /// each test's own objective.
        /// </summary>
        private DbUpdateSpec GetPart_2019CMain6(IcRelease release)
        {
            return new DbUpdateSpec("2019C", "main", 6, new Action<IDbCommand>[] {
                        cmd => ExecuteNonQuery(cmd, $"ALTER TABLE CalTestImageInfos ADD AcquisitionObjectiveID int NULL;"),
                        cmd => ExecuteNonQuery(cmd, $"UPDATE CalTestImageInfos SET AcquisitionObjectiveID = 2;"),
                        cmd => ExecuteNonQuery(cmd, $"ALTER TABLE CalTestImageInfos ALTER COLUMN AcquisitionObjectiveID int NOT NULL;") },
                        release);
        }

        /// <summary>
        /// Drops HardwareConfigs.ObjectiveMountTypeID. Tapex 1 inserts a row that names this
        /// column, so it has to run before this step; the yield order puts it earlier.
        /// </summary>
        private DbUpdateSpec GetPart_2019CMain5(IcRelease release)
        {
            return new DbUpdateSpec("2019C", "main", 5, new Action<IDbCommand>[] {
                        cmd => ExecuteNonQuery(cmd, $"ALTER TABLE HardwareConfigs DROP COLUMN ObjectiveMountTypeID;") },
                        release);
        }

        /// <summary>
        /// Turns every ScheduleDurationMode of 0 into 1. Main 3 set all existing vessels to 0, so
        /// after both steps every vessel that existed before main 3 ends with 1. Rows holding
        /// another value are left alone.
        /// </summary>
        private DbUpdateSpec GetPart_2019CMain4(IcRelease release)
        {
            return new DbUpdateSpec("2019C", "main", 4, new Action<IDbCommand>[] {
                        cmd => ExecuteNonQuery(cmd, $"UPDATE Vessels SET ScheduleDurationMode = 1 WHERE ScheduleDurationMode = 0;") },
                        release);
        }

        /// <summary>
        /// Adds schedule-duration fields to Vessels. The mode and the expired flag use the
        /// add-nullable, fill, NOT NULL pattern, so existing rows get 0. The three stop-after
        /// columns stay nullable with no fill, so existing vessels hold NULL in them.
        /// </summary>
        private DbUpdateSpec GetPart_2019CMain3(IcRelease release)
        {
            return new DbUpdateSpec("2019C", "main", 3, new Action<IDbCommand>[] {
                        cmd => ExecuteNonQuery(cmd, $"ALTER TABLE Vessels ADD ScheduleDurationMode TINYINT NULL;"),
                        cmd => ExecuteNonQuery(cmd, $"UPDATE Vessels SET ScheduleDurationMode = 0;"),
                        cmd => ExecuteNonQuery(cmd, $"ALTER TABLE Vessels ALTER COLUMN ScheduleDurationMode TINYINT NOT NULL;"),
                        cmd => ExecuteNonQuery(cmd, $"ALTER TABLE Vessels ADD StopAfterScanCount INT NULL"),
                        cmd => ExecuteNonQuery(cmd, $"ALTER TABLE Vessels ADD StopAfterHours INT NULL"),
                        cmd => ExecuteNonQuery(cmd, $"ALTER TABLE Vessels ADD StopAfterDateTime DATETIME NULL"),
                        cmd => ExecuteNonQuery(cmd, $"ALTER TABLE Vessels ADD IsScheduleDurationExpired BIT NULL;"),
                        cmd => ExecuteNonQuery(cmd, $"UPDATE Vessels SET IsScheduleDurationExpired = 0;"),
                        cmd => ExecuteNonQuery(cmd, $"ALTER TABLE Vessels ALTER COLUMN IsScheduleDurationExpired BIT NOT NULL;") },
                        release);
        }

        /// <summary>
        /// Lets both bright-field engine references of SphInvProcDefs be NULL. The foreign keys
        /// added in main 1 stay in place, and a NULL value passes them.
        /// </summary>
        private DbUpdateSpec GetPart_2019CMain2(IcRelease release)
        {
            return new DbUpdateSpec("2019C", "main", 2, new Action<IDbCommand>[] {
                        cmd => ExecuteNonQuery(cmd, $"ALTER TABLE SphInvProcDefs ALTER COLUMN WholeObjectBrightFieldEngDefID int NULL;"),
                        cmd => ExecuteNonQuery(cmd, $"ALTER TABLE SphInvProcDefs ALTER COLUMN InvadingCellsBrightFieldEngDefID int NULL;") },
                        release);
        }

        /// <summary>
        /// Creates SphInvProcDefs keyed by ProcDefID, adds its five foreign keys, then creates
        /// SphInvVersions. The table must exist before constraints can be added to it. Both
        /// bright-field columns point at SphBrightFieldEngDefs, so each gets its own constraint
        /// name.
        /// </summary>
        private DbUpdateSpec GetPart_2019CMain1(IcRelease release)
        {
            return new DbUpdateSpec("2019C", "main", 1, new Action<IDbCommand>[] {
                        cmd => ExecuteNonQuery(cmd, $"CREATE TABLE SphInvProcDefs" +
                                                $"(ProcDefID INT NOT NULL CONSTRAINT PK_SphInvProcDefs PRIMARY KEY, WholeObjectBrightFieldEngDefID INT NOT NULL, InvadingCellsBrightFieldEngDefID INT NOT NULL," +
                                                $" Color1EngDefID INT NULL, Color2EngDefID INT NULL, ProcessingKeepoutBiased_pixels INT NULL);"),
                        cmd => ExecuteNonQuery(cmd, $"ALTER TABLE SphInvProcDefs ADD CONSTRAINT FK_SphInvProcDefs_ProcDefs FOREIGN KEY (ProcDefID) REFERENCES ProcDefs(ProcDefID);"),
                        cmd => ExecuteNonQuery(cmd, $"ALTER TABLE SphInvProcDefs ADD CONSTRAINT FK_SphInvProcDefs_WholeObjectBrightFieldEngDefs FOREIGN KEY (WholeObjectBrightFieldEngDefID) REFERENCES SphBrightFieldEngDefs(SphBrightFieldEngDefID);"),
                        cmd => ExecuteNonQuery(cmd, $"ALTER TABLE SphInvProcDefs ADD CONSTRAINT FK_SphInvProcDefs_InvadingCellsBrightFieldEngDefs FOREIGN KEY (InvadingCellsBrightFieldEngDefID) REFERENCES SphBrightFieldEngDefs(SphBrightFieldEngDefID);"),
                        cmd => ExecuteNonQuery(cmd, $"ALTER TABLE SphInvProcDefs ADD CONSTRAINT FK_SphInvProcDefs_Color1EngDefs FOREIGN KEY (Color1EngDefID) REFERENCES ColorEngDefs(ColorEngDefID);"),
                        cmd => ExecuteNonQuery(cmd, $"ALTER TABLE SphInvProcDefs ADD CONSTRAINT FK_SphInvProcDefs_Color2EngDefs FOREIGN KEY (Color2EngDefID) REFERENCES ColorEngDefs(ColorEngDefID);"),
                        cmd => ExecuteNonQuery(cmd, $"CREATE TABLE SphInvVersions(" +
                                                $" SphInvVersionID INT NOT NULL CONSTRAINT PK_SphInvVersions PRIMARY KEY," +
                                                $" Name NVARCHAR(50) );") },
                        release);
        }

        /// <summary>
        /// Sets new flux and corner-ratio thresholds for colours 5 and 6 on objectives 1 to 3,
        /// replacing the values from 2018C main 20. For example, colour 5 on objective 1 moves from
        /// 25 and .5 to 28 and .6. Each UPDATE only changes an existing row; a missing pair changes
        /// nothing.
        /// </summary>
        private DbUpdateSpec GetPart_2019BMain3(IcRelease release)
        {
            return new DbUpdateSpec("2019B", "main", 3, new Action<IDbCommand>[] {

                    cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET MinFlux_numPerMs = 28, PeakToCornerRatio = .6 WHERE CubeColorId = 5 AND ObjectiveID = 1;"),
                    cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET MinFlux_numPerMs = 20, PeakToCornerRatio = .45 WHERE CubeColorId = 5 AND ObjectiveID = 2;"),
                    cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET MinFlux_numPerMs = 18, PeakToCornerRatio = .45 WHERE CubeColorId = 5 AND ObjectiveID = 3;"),

                    cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET MinFlux_numPerMs = 24, PeakToCornerRatio = .5 WHERE CubeColorId = 6 AND ObjectiveID = 1;"),
                    cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET MinFlux_numPerMs = 16, PeakToCornerRatio = .4 WHERE CubeColorId = 6 AND ObjectiveID = 2;"),
                    cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET MinFlux_numPerMs = 15, PeakToCornerRatio = .4 WHERE CubeColorId = 6 AND ObjectiveID = 3;") },

                    release);
        }

        /// <summary>
        /// Renames colours 5 and 6 and gives both the unit 'CU'. This replaces the 'Channel 1' and
        /// 'Channel 2' names and the CU1 and CU2 units set by 2018C main 10.
        /// </summary>
        private DbUpdateSpec GetPart_2019BMain2(IcRelease release)
        {
            return new DbUpdateSpec("2019B", "main", 2, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"update CubeColors set Name = '485X | 578M', Units = 'CU' where CubeColorID = 5; "),
                    cmd => ExecuteNonQuery(cmd, $"update CubeColors set Name = '535X | 578M', Units = 'CU' where CubeColorID = 6; ") },
                    release);
        }

        /// <summary>
        /// Adds IsAutomation and CreatedAt to Vessels, each with the add-nullable, fill, NOT NULL
        /// pattern. Existing vessels get IsAutomation 0 and CreatedAt equal to
        /// SqlDateTime.MinValue, the smallest value a SQL datetime column can hold.
        /// </summary>
        private DbUpdateSpec GetPart_2019BMain1(IcRelease release)
        {
            return new DbUpdateSpec("2019B", "main", 1, new Action<IDbCommand>[] {

                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE Vessels ADD IsAutomation BIT NULL;"),
                    cmd => ExecuteNonQuery(cmd, $"UPDATE Vessels SET IsAutomation = 0;"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE Vessels ALTER COLUMN IsAutomation BIT NOT NULL;"),

                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE Vessels ADD CreatedAt DateTime NULL;"),
                    cmd => ExecuteNonQuery(cmd, $@"UPDATE Vessels SET CreatedAt = '{System.Data.SqlTypes.SqlDateTime.MinValue.Value.ToStringInvariant()}';"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE Vessels ALTER COLUMN CreatedAt DateTime NOT NULL;") },

                    release);
        }

        /// <summary>
        /// Adds NonAdherentCellByCell as NOT NULL with DEFAULT 0 in one statement. SQL Server fills
        /// existing rows with the default when such a column is added, so no separate fill is
        /// needed; the default constraint stays on the table.
        /// </summary>
        private DbUpdateSpec GetPart_2019AMain9(IcRelease release)
        {
            return new DbUpdateSpec("2019A", "main", 9, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE Vessels ADD NonAdherentCellByCell BIT NOT NULL DEFAULT 0;") },
                    release);
        }

        /// <summary>
        /// Makes the (cube 3, type 9, colour 4) exclusion that main 7 created public by clearing
        /// IsInternalOnly. It then adds a public exclusion for cube 4, type 9, colour 6, which
        /// needs the (4, 9) pair in CubeAcquisitionTypes because of the foreign key from 2018C main
        /// 6.
        /// </summary>
        private DbUpdateSpec GetPart_2019AMain8(IcRelease release)
        {
            return new DbUpdateSpec("2019A", "main", 8, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"update CubeAcquisitionTypeColorExclusions set IsInternalOnly = 0 where CubeID = 3 and AcquisitionTypeID = 9 and CubeColorID = 4;"),
                    cmd => ExecuteNonQuery(cmd, $"insert into CubeAcquisitionTypeColorExclusions(CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) values(4, 9, 6, 0);") },
                    release);
        }

        /// <summary>
        /// Removes every exclusion row for cube 3 and colour 4, whatever the acquisition type, then
        /// adds back only type 9, as internal-only. The rows for types 12 and 13 from 2018C main 12
        /// and the internal-only rows from 2018C main 16 are removed by the delete.
        /// </summary>
        private DbUpdateSpec GetPart_2019AMain7(IcRelease release)
        {
            return new DbUpdateSpec("2019A", "main", 7, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"delete from CubeAcquisitionTypeColorExclusions where CubeID = 3 and CubeColorID = 4; "),
                    cmd => ExecuteNonQuery(cmd, $"insert into CubeAcquisitionTypeColorExclusions(CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) values(3, 9, 4, 1); ") },
                    release);
        }

        /// <summary>
        /// Copies the Color1Unmix and Color2Unmix values of each parent analysis job onto all of
        /// its child jobs, meaning the rows whose ParentAlysJobID points at it.
        /// </summary>
        private DbUpdateSpec GetPart_2019AMain6(IcRelease release)
        {
            return new DbUpdateSpec("2019A", "main", 6, new Action<IDbCommand>[] {
                    cmd =>
                    {
                        // Holds the parent job ID, Color1Unmix and Color2Unmix for every job that
                        // at least one other job names as its parent.
                        var allUpdateInfoList = new List<Tuple<int, float, float>>();
                        // The subquery limits the read to parent jobs. The reader is closed at the
                        // end of this using block, before the updates run on the same command.
                        using (var reader = ExecuteQuery(cmd, $"SELECT AlysJobID, Color1Unmix, Color2Unmix from AlysJobs" +
                                                                $" Where AlysJobID IN(SELECT ParentAlysJobID FROM AlysJobs WHERE ParentAlysJobID IS NOT NULL)"))
                        {
                            while (reader.Read())
                            {
                                int alysJobId = reader.GetInt32(0);
                                // GetFloat needs a non-null value; a NULL unmix value throws and
                                // stops the step before any child job is written.
                                var color1Unmix = reader.GetFloat(1);
                                var color2Unmix = reader.GetFloat(2);
                                allUpdateInfoList.Add(new Tuple<int, float, float>(alysJobId, color1Unmix, color2Unmix));
                            }
                        }

                        // One UPDATE runs per parent. A parent 12 with unmix values 0.5 and 1.25
                        // gives SET Color1Unmix = 0.5, Color2Unmix = 1.25 WHERE ParentAlysJobID =
                        // 12, which covers all of its children at once.
                        foreach (var tuple in allUpdateInfoList)
                        {
                            // Invariant culture keeps the decimal separator a dot. On a machine
                            // whose culture writes 0,5, the SQL still reads as two numbers rather
                            // than four.
                            ExecuteNonQuery(cmd, $"UPDATE AlysJobs Set Color1Unmix = {tuple.Item2.ToString(CultureInfo.InvariantCulture)}, Color2Unmix = {tuple.Item3.ToString(CultureInfo.InvariantCulture)}" +
                                                $" WHERE ParentAlysJobID = {tuple.Item1}");
                        }
                    } },
                    release);
        }

        /// <summary>
        /// Creates TrayTypeBuildTypes, a link table keyed on the (TrayTypeID, BuildTypeID) pair,
        /// with a foreign key to TrayTypes only. 2019B main 9 seeds it later. The key is added
        /// after the CREATE so it carries a fixed name.
        /// </summary>
        private DbUpdateSpec GetPart_2019ATapEx4(IcRelease release)
        {
            return new DbUpdateSpec("2019A", "tapex", 4, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"CREATE TABLE TrayTypeBuildTypes (" +
                                            $" TrayTypeID TINYINT NOT NULL, BuildTypeID INT NOT NULL );"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE TrayTypeBuildTypes ADD CONSTRAINT PK_TrayTypeBuildTypes PRIMARY KEY (TrayTypeID, BuildTypeID);"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE TrayTypeBuildTypes ADD CONSTRAINT FK_TrayTypeBuildTypes_TrayTypes FOREIGN KEY (TrayTypeID) REFERENCES TrayTypes(TrayTypeID);") },
                    release);
        }

        /// <summary>
        /// Adds DeviceStatuses.IsAutomationMode with the add-nullable, fill 0, NOT NULL pattern, so
        /// every existing status row reads as not in automation mode.
        /// </summary>
        private DbUpdateSpec GetPart_2019ATapEx3(IcRelease release)
        {
            return new DbUpdateSpec("2019A", "tapex", 3, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE DeviceStatuses ADD IsAutomationMode BIT NULL;"),
                    cmd => ExecuteNonQuery(cmd, $"UPDATE DeviceStatuses SET IsAutomationMode = 0;"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE DeviceStatuses ALTER COLUMN IsAutomationMode BIT NOT NULL;") },
                    release);
        }

        /// <summary>
        /// Makes HardwareConfigs.BuildTypeID NOT NULL. This succeeds only because tapex 1 filled
        /// every existing row and gave its new row a value.
        /// </summary>
        private DbUpdateSpec GetPart_2019ATapEx2(IcRelease release)
        {
            return new DbUpdateSpec("2019A", "tapex", 2, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"alter table HardwareConfigs alter column BuildTypeID int not null; ") },
                    release);
        }

        /// <summary>
        /// Adds HardwareConfigs.BuildTypeID, sets it to 1 on all existing rows, then inserts one
        /// row with Active 0, ObjectiveMountTypeID 2 and BuildTypeID 2. The UPDATE runs before the
        /// INSERT, so the new row keeps its 2. The last statement leaves the column nullable; tapex
        /// 2 makes it NOT NULL.
        /// </summary>
        private DbUpdateSpec GetPart_2019ATapEx1(IcRelease release)
        {
            return new DbUpdateSpec("2019A", "tapex", 1, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"alter table HardwareConfigs add BuildTypeID int NULL; "),
                    cmd => ExecuteNonQuery(cmd, $"update HardwareConfigs set BuildTypeID = 1; "),
                    cmd => ExecuteNonQuery(cmd, $"insert into HardwareConfigs (Active, ObjectiveMountTypeID, BuildTypeID) values (0, 2, 2); "),
                    cmd => ExecuteNonQuery(cmd, $"alter table HardwareConfigs alter column BuildTypeID int; ") },
                    release);
        }

        /// <summary>
        /// Sets CellContrast and SmoothingStrength on every AdherentSubPopProcDefs row from its
        /// filter type, in one UPDATE with no WHERE clause.
        /// </summary>
        private DbUpdateSpec GetPart_2019AMain5(IcRelease release)
        {
            // Filter type 1 gives contrast 3 and smoothing 4, type 2 gives 1 and 3, type 3 gives 3
            // and 1, and type 4 gives 2 and 3. The CASE has no ELSE, so any other type yields
            // NULL; the NOT NULL columns from main 4 reject that, and the statement fails.
            var queryText = @"UPDATE AdherentSubPopProcDefs
                SET
                CellContrast =
                (
                    CASE
                        WHEN AdherentSubPopFilterTypeID = 1 THEN 3
                        WHEN AdherentSubPopFilterTypeID = 2 THEN 1
                        WHEN AdherentSubPopFilterTypeID = 3 THEN 3
                        WHEN AdherentSubPopFilterTypeID = 4 THEN 2
                    END
                ),
                SmoothingStrength =
                (
                    CASE
                        WHEN AdherentSubPopFilterTypeID = 1 THEN 4
                        WHEN AdherentSubPopFilterTypeID = 2 THEN 3
                        WHEN AdherentSubPopFilterTypeID = 3 THEN 1
                        WHEN AdherentSubPopFilterTypeID = 4 THEN 3
                    END
                )";
            // The query text is built once when the step is created; the action only sends it
            // through the command.
            return new DbUpdateSpec("2019A", "main", 5, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, queryText) },
                    release);
        }

        /// <summary>
        /// Adds the two integer columns that main 5 fills. DEFAULT 0 gives existing rows 0 until
        /// then, which satisfies NOT NULL without a separate fill.
        /// </summary>
        private DbUpdateSpec GetPart_2019AMain4(IcRelease release)
        {
            return new DbUpdateSpec("2019A", "main", 4, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AdherentSubPopProcDefs ADD CellContrast INT NOT NULL DEFAULT 0;"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AdherentSubPopProcDefs ADD SmoothingStrength INT NOT NULL DEFAULT 0;") },
                    release);
        }

        /// <summary>
        /// Creates AdherentSubPopProcDefs keyed by ProcDefID, adds five foreign keys, including one
        /// to SubPopObjectFilters from the 2018B subpop step, then creates AdherentSubPopVersions.
        /// Each constraint is added after the CREATE so it carries its own name.
        /// </summary>
        private DbUpdateSpec GetPart_2019AMain3(IcRelease release)
        {
            return new DbUpdateSpec("2019A", "main", 3, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"CREATE TABLE AdherentSubPopProcDefs" +
                                            $"(ProcDefID INT NOT NULL CONSTRAINT PK_AdherentSubPopProcDefs PRIMARY KEY," +
                                            $"PhaseEngDefID INT NOT NULL," +
                                            $"Color1EngDefID INT NULL," +
                                            $"Color2EngDefID INT NULL," +
                                            $"Sensitivity REAL NOT NULL," +
                                            $"SubPopObjectFilterID INT NOT NULL," +
                                            $"AdherentSubPopFilterTypeID INT NOT NULL);"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AdherentSubPopProcDefs ADD" +
                                            $" CONSTRAINT FK_AdherentSubPopProcDefs_ProcDefs FOREIGN KEY (ProcDefID) REFERENCES ProcDefs(ProcDefID);"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AdherentSubPopProcDefs ADD" +
                                            $" CONSTRAINT FK_AdherentSubPopProcDefs_PhaseEngDefs FOREIGN KEY (PhaseEngDefID) REFERENCES PhaseEngDefs(PhaseEngDefID);"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AdherentSubPopProcDefs ADD" +
                                            $" CONSTRAINT FK_AdherentSubPopProcDefs_Color1EngDefs FOREIGN KEY (Color1EngDefID) REFERENCES ColorEngDefs(ColorEngDefID);"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AdherentSubPopProcDefs ADD" +
                                            $" CONSTRAINT FK_AdherentSubPopProcDefs_Color2EngDefs FOREIGN KEY (Color2EngDefID) REFERENCES ColorEngDefs(ColorEngDefID);"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AdherentSubPopProcDefs ADD" +
                                            $" CONSTRAINT FK_AdherentSubPopProcDefs_SubPopObjectFilters FOREIGN KEY (SubPopObjectFilterID) REFERENCES SubPopObjectFilters(SubPopObjectFilterID);"),
                    cmd => ExecuteNonQuery(cmd, $"CREATE TABLE AdherentSubPopVersions(" +
                                            $" AdherentSubPopVersionID INT NOT NULL CONSTRAINT PK_AdherentSubPopVersions PRIMARY KEY," +
                                            $" Name NVARCHAR(50) );") },
                    release);
        }

        /// <summary>
        /// Adds SeedScale and SeedBias to VesselScans; existing scans get 0 through the default.
        /// </summary>
        private DbUpdateSpec GetPart_2019AMain2(IcRelease release)
        {
            return new DbUpdateSpec("2019A", "main", 2, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE VesselScans ADD SeedScale REAL NOT NULL DEFAULT 0;"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE VesselScans ADD SeedBias REAL NOT NULL DEFAULT 0;") },
                    release);
        }

        /// <summary>
        /// Adds AdherentCellByCell as NOT NULL with DEFAULT 0, so existing vessels get 0. 2019A
        /// main 9 adds NonAdherentCellByCell the same way.
        /// </summary>
        private DbUpdateSpec GetPart_2019AMain1(IcRelease release)
        {
            return new DbUpdateSpec("2019A", "main", 1, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE Vessels ADD AdherentCellByCell BIT NOT NULL DEFAULT 0;") },
                    release);
        }

        /// <summary>
        /// Sets both low double-passband edges of cube 4 to 567, one below the 568 written by main
        /// 11. The high edges from main 11 stay at 589.
        /// </summary>
        private DbUpdateSpec GetPart_2018CMain21(IcRelease release)
        {
            return new DbUpdateSpec("2018C", "main", 21, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"update Cubes set DoublePassbandLow1_nm = 567, DoublePassbandLow2_nm = 567 where CubeID = 4; ") },
                    release);
        }

        /// <summary>
        /// Sets flux and corner-ratio thresholds for colours 5 and 6 on objectives 1 to 3,
        /// overwriting the rows inserted by the 2018A atp step. 2019B main 3 overwrites them again
        /// later.
        /// </summary>
        private DbUpdateSpec GetPart_2018CMain20(IcRelease release)
        {
            return new DbUpdateSpec("2018C", "main", 20, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"update CubeColorObjectiveFlrCalTestPassCriterias set MinFlux_numPerMs = 25, PeakToCornerRatio = .5 where CubeColorID = 5 and ObjectiveID = 1; "),
                    cmd => ExecuteNonQuery(cmd, $"update CubeColorObjectiveFlrCalTestPassCriterias set MinFlux_numPerMs = 20, PeakToCornerRatio = .5 where CubeColorID = 5 and ObjectiveID = 2; "),
                    cmd => ExecuteNonQuery(cmd, $"update CubeColorObjectiveFlrCalTestPassCriterias set MinFlux_numPerMs = 13, PeakToCornerRatio = .4 where CubeColorID = 5 and ObjectiveID = 3; "),
                    cmd => ExecuteNonQuery(cmd, $"update CubeColorObjectiveFlrCalTestPassCriterias set MinFlux_numPerMs = 18, PeakToCornerRatio = .5 where CubeColorID = 6 and ObjectiveID = 1; "),
                    cmd => ExecuteNonQuery(cmd, $"update CubeColorObjectiveFlrCalTestPassCriterias set MinFlux_numPerMs = 13, PeakToCornerRatio = .5 where CubeColorID = 6 and ObjectiveID = 2; "),
                    cmd => ExecuteNonQuery(cmd, $"update CubeColorObjectiveFlrCalTestPassCriterias set MinFlux_numPerMs = 14, PeakToCornerRatio = .4 where CubeColorID = 6 and ObjectiveID = 3; ") },
                    release);
        }

        /// <summary>
        /// Replaces the DeleteBlock text columns that main 15 added to AlysJobs and Vessels with
        /// two side tables. Each holds one row per blocked job or vessel, keyed by its ID, with an
        /// optional comment. Dropping the columns discards any text stored in them, since nothing
        /// is copied into the new tables. Neither table has a foreign key to its owner.
        /// </summary>
        private DbUpdateSpec GetPart_2018CMain19(IcRelease release)
        {
            return new DbUpdateSpec("2018C", "main", 19, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AlysJobs DROP COLUMN DeleteBlock;"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE Vessels DROP COLUMN DeleteBlock;"),
                    cmd => ExecuteNonQuery(cmd, $"CREATE TABLE AlysJobDeleteBlocks ( AlysJobID INT NOT NULL " +
                                              $"CONSTRAINT PK_AlysJobDeleteBlocks PRIMARY KEY, Comment NVarChar(150) NULL);"),
                    cmd => ExecuteNonQuery(cmd, $"CREATE TABLE VesselDeleteBlocks ( VesselID INT NOT NULL CONSTRAINT PK_VesselDeleteBlocks PRIMARY KEY, Comment NVarChar(150) NULL);") },
                    release);
        }
        /// <summary>
        /// Resets the cube 3 passband edges and the passbands of colours 3 and 4 after main 14 and
        /// main 17; colour 3 also gets excitation 541. The notch edges from main 17 are left as
        /// they were.
        /// </summary>
        private DbUpdateSpec GetPart_2018CMain18(IcRelease release)
        {
            return new DbUpdateSpec("2018C", "main", 18, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"update Cubes set DoublePassbandLow1_nm = 577, " +
                                             $"DoublePassbandLow2_nm = 684, DoublePassbandHigh1_nm = 641, DoublePassbandHigh2_nm = 771 where CubeID = 3; "),
                    cmd => ExecuteNonQuery(cmd, $"update CubeColors set PassbandLow_nm = 513, PassbandHigh_nm = 568, ExcitationWavelength_nm = 541 where CubeColorID = 3; "),
                    cmd => ExecuteNonQuery(cmd, $"update CubeColors set PassbandLow_nm = 648, PassbandHigh_nm = 674 where CubeColorID = 4; ") },
                    release);
        }

        /// <summary>
        /// Sets all six double and notch passband edges of cube 3, replacing the values main 14
        /// wrote.
        /// </summary>
        private DbUpdateSpec GetPart_2018CMain17(IcRelease release)
        {
            return new DbUpdateSpec("2018C", "main", 17, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"update Cubes set DoublePassbandLow1_nm = 577, DoublePassbandLow2_nm = 683, DoublePassbandHigh1_nm = 641, DoublePassbandHigh2_nm = 773, " +
                                             $"NotchPassbandLow_nm = 641, NotchPassbandHigh_nm = 681 where CubeID = 3; ") },
                    release);
        }

        /// <summary>
        /// Reworks which acquisition types cubes 1, 3 and 4 allow and which colours each type
        /// excludes. Order matters: exclusion rows reference CubeAcquisitionTypes through the
        /// foreign key from main 6. So an exclusion is deleted before its type row, and a type row
        /// is inserted before any exclusion that names it.
        /// </summary>
        private DbUpdateSpec GetPart_2018CMain16(IcRelease release)
        {
            // Only these numbers reach the SQL below; the variable names are labels and are not
            // read from the database.
            var greenRedCubeID = 1;
            var orangeNirCubeID = 3;
            var metabolismCubeID = 4;

            // These type IDs match the rows seeded for cubes 1 and 3 by main 5 (1, 2, 3, and 5 to
            // 10) and the types 12 and 13 added by main 12.
            var stdID = 1;
            var imgLockID = 2;
            var swID = 3;
            var chemoID = 5;
            var wholeWellID = 6;
            var dCloneID = 7;
            var spheroidID = 8;
            var neuronalID = 9;
            var multiSphID = 10;
            var atpID = 11;
            var ilQcID = 12;
            var flrQcID = 13;

            // Colour 4 is the second colour of cube 3, and colours 5 and 6 are the two colours of
            // cube 4, as inserted by 2017B main 3 and the 2018A atp step.
            var nirID = 4;
            var channelOneID = 5;
            var channelTwoID = 6;
            // Cube 1 loses type 9, exclusions first, and any type 11 row. Cube 4 has types 3, 8
            // and 10 re-added as public, and gains 2, 5, 6 and 7. For cube 3's colour 4 and cube
            // 4's colour 5, every exclusion except types 12 and 13 is cleared and rebuilt as
            // internal-only; for example, main 6's public (4, 1, 5) row returns internal-only.
            // Cube 4's colour 6 exclusions are only cleared, which removes main 13's (4, 9, 6)
            // row.
            return new DbUpdateSpec("2018C", "main", 16, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"DELETE FROM CubeAcquisitionTypeColorExclusions WHERE CubeID = {greenRedCubeID} AND AcquisitionTypeID = {neuronalID}"),
                    cmd => ExecuteNonQuery(cmd, $"DELETE FROM CubeAcquisitionTypes WHERE CubeID = {greenRedCubeID} AND AcquisitionTypeID = {neuronalID}"),
                    cmd => ExecuteNonQuery(cmd, $"DELETE FROM CubeAcquisitionTypes WHERE CubeID = {greenRedCubeID} AND AcquisitionTypeID = {atpID}"),

                    cmd => ExecuteNonQuery(cmd, $"DELETE FROM CubeAcquisitionTypes WHERE CubeID = {metabolismCubeID} AND AcquisitionTypeID = {swID}"),
                    cmd => ExecuteNonQuery(cmd, $"DELETE FROM CubeAcquisitionTypes WHERE CubeID = {metabolismCubeID} AND AcquisitionTypeID = {spheroidID}"),
                    cmd => ExecuteNonQuery(cmd, $"DELETE FROM CubeAcquisitionTypes WHERE CubeID = {metabolismCubeID} AND AcquisitionTypeID = {multiSphID}"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES ({metabolismCubeID}, {swID}, 0)"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES ({metabolismCubeID}, {spheroidID}, 0)"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES ({metabolismCubeID}, {multiSphID}, 0)"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES ({metabolismCubeID}, {imgLockID}, 0)"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES ({metabolismCubeID}, {chemoID}, 0)"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES ({metabolismCubeID}, {wholeWellID}, 0)"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES ({metabolismCubeID}, {dCloneID}, 0)"),

                    cmd => ExecuteNonQuery(cmd, $"DELETE FROM CubeAcquisitionTypeColorExclusions WHERE CubeID = {orangeNirCubeID} AND CubeColorID = {nirID} AND AcquisitionTypeID != {ilQcID} AND AcquisitionTypeID != {flrQcID}"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES ({orangeNirCubeID}, {stdID}, {nirID}, 1)"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES ({orangeNirCubeID}, {imgLockID}, {nirID}, 1)"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES ({orangeNirCubeID}, {swID}, {nirID}, 1)"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES ({orangeNirCubeID}, {chemoID}, {nirID}, 1)"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES ({orangeNirCubeID}, {wholeWellID}, {nirID}, 1)"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES ({orangeNirCubeID}, {dCloneID}, {nirID}, 1)"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES ({orangeNirCubeID}, {spheroidID}, {nirID}, 1)"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES ({orangeNirCubeID}, {neuronalID}, {nirID}, 1)"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES ({orangeNirCubeID}, {multiSphID}, {nirID}, 1)"),

                    cmd => ExecuteNonQuery(cmd, $"DELETE FROM CubeAcquisitionTypeColorExclusions WHERE CubeID = {metabolismCubeID} AND CubeColorID = {channelOneID} AND AcquisitionTypeID != {ilQcID} AND AcquisitionTypeID != {flrQcID}"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES ({metabolismCubeID}, {stdID}, {channelOneID}, 1)"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES ({metabolismCubeID}, {imgLockID}, {channelOneID}, 1)"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES ({metabolismCubeID}, {swID}, {channelOneID}, 1)"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES ({metabolismCubeID}, {wholeWellID}, {channelOneID}, 1)"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES ({metabolismCubeID}, {dCloneID}, {channelOneID}, 1)"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES ({metabolismCubeID}, {chemoID}, {channelOneID}, 1)"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES ({metabolismCubeID}, {spheroidID}, {channelOneID}, 1)"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES ({metabolismCubeID}, {multiSphID}, {channelOneID}, 1)"),

                    cmd => ExecuteNonQuery(cmd, $"DELETE FROM CubeAcquisitionTypeColorExclusions WHERE CubeID = {metabolismCubeID} AND CubeColorID = {channelTwoID} AND AcquisitionTypeID != {ilQcID} AND AcquisitionTypeID != {flrQcID}") },

                    release);
        }

        /// <summary>
        /// Adds nullable DeleteBlock text columns to Vessels and AlysJobs; main 19 drops them
        /// again.
        /// </summary>
        private DbUpdateSpec GetPart_2018CMain15(IcRelease release)
        {
            return new DbUpdateSpec("2018C", "main", 15, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE Vessels ADD DeleteBlock NVarChar(150) NULL;"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AlysJobs ADD DeleteBlock NVarChar(150) NULL;") },
                    release);
        }

        /// <summary>
        /// Rewrites the cube 3 optics: cube name and passband edges, settings of colours 3 and 4,
        /// focus offsets for every objective and colour pair, and lamphouse 2's low passband. It
        /// also zeroes the thresholds of colour 4 on every objective. Main 17 and main 18 later
        /// overwrite the cube edges and colour passbands, and 2019C main 7 the display wavelengths.
        /// </summary>
        private DbUpdateSpec GetPart_2018CMain14(IcRelease release)
        {
            return new DbUpdateSpec("2018C", "main", 14, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"update Cubes set Name = 'Orange/NIR 4720', DoublePassbandLow1_nm = 64, DoublePassbandLow2_nm = 90, DoublePassbandHigh1_nm = 609, DoublePassbandHigh2_nm = 728, NotchPassbandLow_nm = 40, NotchPassbandHigh_nm = 661, ShortPassPassbandHigh_nm = 574 where CubeID = 3; "),
                    cmd => ExecuteNonQuery(cmd, $"update CubeColors set LedHealthyExcitationVoltageMax_v = 4.9, PassbandHigh_nm = 565, PassbandLow_nm = 515, DisplayEmissionWavelength_nm = 609, DefaultAcquisitionTime_ms = 400, BackgroundLevel = 30, MaxSignal_cu = 5000 where CubeColorID = 3; "),
                    cmd => ExecuteNonQuery(cmd, $"update CubeColors set EmissionWavelength_nm = 728, LedExcitationCurrentMax_a = 1, LedExcitationCurrentRecommended_a = .9, LedHealthyExcitationVoltageMax_v = 4.6, PassbandHigh_nm = 671, PassbandLow_nm = 651, DisplayEmissionWavelength_nm = 718, MaxSignal_cu = 2000 where CubeColorID = 4; "),
                    cmd => ExecuteNonQuery(cmd, $"update FocusOffsets set FocusPosition_um = 3.7 where ObjectiveID = 1 and CubeID = 3 and CubeColorID = 3; "),
                    cmd => ExecuteNonQuery(cmd, $"update FocusOffsets set FocusPosition_um = -2.9 where ObjectiveID = 2 and CubeID = 3 and CubeColorID = 3; "),
                    cmd => ExecuteNonQuery(cmd, $"update FocusOffsets set FocusPosition_um = 4.6 where ObjectiveID = 3 and CubeID = 3 and CubeColorID = 3; "),
                    cmd => ExecuteNonQuery(cmd, $"update FocusOffsets set FocusPosition_um = 2.8 where ObjectiveID = 1 and CubeID = 3 and CubeColorID = 4; "),
                    cmd => ExecuteNonQuery(cmd, $"update FocusOffsets set FocusPosition_um = -18.2 where ObjectiveID = 2 and CubeID = 3 and CubeColorID = 4; "),
                    cmd => ExecuteNonQuery(cmd, $"update FocusOffsets set FocusPosition_um = -43.1 where ObjectiveID = 3 and CubeID = 3 and CubeColorID = 4; "),
                    cmd => ExecuteNonQuery(cmd, $"update CubeColorObjectiveFlrCalTestPassCriterias set MinFlux_numPerMs = 0, PeakToCornerRatio = 0 where CubeColorID = 4; "),
                    cmd => ExecuteNonQuery(cmd, $"update PhaseLamphouses set PassbandLow_nm = 613 where PhaseLamphouseID = 2; ") },
                    release);
        }

        /// <summary>
        /// Marks four acquisition types as internal-only on cube 4 and adds one internal-only
        /// exclusion. The action list is built in code from the type codes instead of writing each
        /// statement out.
        /// </summary>
        private DbUpdateSpec GetPart_2018CMain13(IcRelease release)
        {
            // Cube 4 is the cube inserted by the 2018A atp step.
            const int atpCubeId = 4;

            // Select is lazy; the sequence is enumerated once, by the loop below, which turns each
            // AcquisitionTypeCode into the int used in the SQL.
            var atpExcludedFilterTypeIds = new[] { AcquisitionTypeCode.ScratchWound, AcquisitionTypeCode.Spheroid, AcquisitionTypeCode.MultiSpheroid, AcquisitionTypeCode.SpontaneousSynapticActivity }
                    .Select(atc => (int)atc);

            // A list is used because the number of actions comes from the loop; it becomes the
            // action array passed to DbUpdateSpec.
            var actions = new List<Action<System.Data.IDbCommand>>();

            // Each type adds two actions, giving eight here plus the exclusion insert. Each lambda
            // captures atc from its own pass, because a foreach variable is new on every pass, so
            // each delete and insert pair targets its own type.
            foreach (var atc in atpExcludedFilterTypeIds)
            {
                // The delete matches only rows already marked internal-only for this cube and
                // type; the insert that follows then adds the pair with IsInternalOnly 1.
                actions.Add(cmd =>
                    ExecuteNonQuery(cmd, $"DELETE FROM CubeAcquisitionTypes WHERE CubeID = {atpCubeId} AND AcquisitionTypeID = {atc} AND IsInternalOnly = 1"));

                actions.Add(cmd =>
                    ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES ({atpCubeId}, {atc}, 1)"));
            }

            // This combination is not supported by the instrument
            const int snaAtc = 9;
            // The exclusion below needs the (4, 9) pair in CubeAcquisitionTypes because of the
            // foreign key from main 6, and it is added after all of the loop's inserts. 2018C main
            // 16 deletes this row again.
            const int atpChannel2ColorId = 6;
            actions.Add(cmd =>
                ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES ({atpCubeId}, {snaAtc}, {atpChannel2ColorId}, 1)"));

            // ToArray keeps the list order, which is the order the actions were added: the delete
            // and insert pairs, then the exclusion.
            return new DbUpdateSpec("2018C", "main", 13, actions.ToArray(), release);
        }

        /// <summary>
        /// Enables types 12 and 13 on cubes 1, 3 and 4, then adds public exclusions for both
        /// colours of each cube under both types. The six type rows go first because every
        /// exclusion must match an existing (cube, type) pair.
        /// </summary>
        private DbUpdateSpec GetPart_2018CMain12(IcRelease release)
        {
            return new DbUpdateSpec("2018C", "main", 12, new Action<IDbCommand>[] {

                    cmd => ExecuteNonQuery(cmd, $"insert into CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) values (1, 12, 0); "),
                    cmd => ExecuteNonQuery(cmd, $"insert into CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) values (3, 12, 0); "),
                    cmd => ExecuteNonQuery(cmd, $"insert into CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) values (4, 12, 0); "),

                    cmd => ExecuteNonQuery(cmd, $"insert into CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) values (1, 13, 0); "),
                    cmd => ExecuteNonQuery(cmd, $"insert into CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) values (3, 13, 0); "),
                    cmd => ExecuteNonQuery(cmd, $"insert into CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) values (4, 13, 0); "),

                    cmd => ExecuteNonQuery(cmd, $"insert into CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) values (1, 12, 1, 0); "),
                    cmd => ExecuteNonQuery(cmd, $"insert into CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) values (1, 12, 2, 0); "),
                    cmd => ExecuteNonQuery(cmd, $"insert into CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) values (3, 12, 3, 0); "),
                    cmd => ExecuteNonQuery(cmd, $"insert into CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) values (3, 12, 4, 0); "),
                    cmd => ExecuteNonQuery(cmd, $"insert into CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) values (4, 12, 5, 0); "),
                    cmd => ExecuteNonQuery(cmd, $"insert into CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) values (4, 12, 6, 0); "),

                    cmd => ExecuteNonQuery(cmd, $"insert into CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) values (1, 13, 1, 0); "),
                    cmd => ExecuteNonQuery(cmd, $"insert into CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) values (1, 13, 2, 0); "),
                    cmd => ExecuteNonQuery(cmd, $"insert into CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) values (3, 13, 3, 0); "),
                    cmd => ExecuteNonQuery(cmd, $"insert into CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) values (3, 13, 4, 0); "),
                    cmd => ExecuteNonQuery(cmd, $"insert into CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) values (4, 13, 5, 0); "),
                    cmd => ExecuteNonQuery(cmd, $"insert into CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) values (4, 13, 6, 0); ") },

                    release);
        }

        /// <summary>
        /// Sets both bands of cube 4's double passband to 568 to 589, overwriting what main 10
        /// wrote.
        /// </summary>
        private DbUpdateSpec GetPart_2018CMain11(IcRelease release)
        {

            return new DbUpdateSpec("2018C", "main", 11, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"UPDATE Cubes SET DoublePassbandLow1_nm=568, DoublePassbandLow2_nm=568, DoublePassbandHigh1_nm=589, DoublePassbandHigh2_nm=589 WHERE CubeID=4;") },
                    release);
        }

        /// <summary>
        /// Adds phase lamphouse 3 and switches cube 4 to it, then redefines cube 4's name and
        /// passbands and both of its colours. The lamphouse insert must come first because
        /// Cubes.PhaseLamphouseID has a foreign key to PhaseLamphouses from 2017B main 4.
        /// </summary>
        private DbUpdateSpec GetPart_2018CMain10(IcRelease release)
        {

            return new DbUpdateSpec("2018C", "main", 10
                    , new Action<IDbCommand>[] { cmd => ExecuteNonQuery(cmd, $"INSERT INTO PhaseLamphouses(PhaseLamphouseID,Name,PartNumber,ExcitationWavelength_nm,PassbandHigh_nm,PassbandLow_nm,CurrentMax_a,CurrentMin_a,CurrentExponent) VALUES (3, 'Lime 575/25', '9500-4752', 575, 588, 563, 1.0, 0.06, 0.5);")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE Cubes SET Name='Metabolism 4735', PhaseLamphouseID=3, DoublePassbandLow1_nm=21, DoublePassbandLow2_nm=21, DoublePassbandHigh1_nm=578, DoublePassbandHigh2_nm=578, NotchPassbandLow_nm=0, NotchPassbandHigh_nm=560, ShortPassPassbandHigh_nm=520 WHERE CubeID=4;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColors SET ExcitationWavelength_nm=485, EmissionWavelength_nm=578, PassbandLow_nm=475, PassbandHigh_nm=495, Name='Channel 1', Units='CU1', DefaultAcquisitionTime_ms=400, BackgroundLevel=90, MaxSignal_cu=10000 WHERE CubeColorID=5;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColors SET ExcitationWavelength_nm=535, EmissionWavelength_nm=578, LedExcitationCurrentRecommended_a=1.1, LedHealthyExcitationVoltageMax_v=4.9, PassbandLow_nm=524, PassbandHigh_nm=546, Name='Channel 2', Units='CU2', BackgroundLevel=40, MaxSignal_cu=5000 WHERE CubeColorID=6;")
                     }, release);
        }

        /// <summary>
        /// Adds a nullable DisplayEmissionWavelength_nm to CubeColors and fills it only for colours
        /// 5 and 6. Other colours keep NULL until 2018C main 14 and 2019C main 7 set colours 3 and
        /// 4.
        /// </summary>
        private DbUpdateSpec GetPart_2018CMain9(IcRelease release)
        {

            return new DbUpdateSpec("2018C", "main", 9
                    , new Action<IDbCommand>[] { cmd => ExecuteNonQuery(cmd, $"ALTER TABLE CubeColors ADD DisplayEmissionWavelength_nm SMALLINT NULL;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColors SET DisplayEmissionWavelength_nm = 524 WHERE CubeColorID = 5;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColors SET DisplayEmissionWavelength_nm = 609 WHERE CubeColorID = 6;")
                     }, release);
        }

        /// <summary>
        /// Adds a user with the fixed UserID 5 only when no row with that ID exists, so rerunning
        /// the step on a database that already has it inserts nothing.
        /// </summary>
        private DbUpdateSpec GetPart_2018CMain8(IcRelease release)
        {
            return new DbUpdateSpec("2018C", "main", 8
                    , new Action<IDbCommand>[] { cmd =>
                    {
                        if (!HasAnyRecords(cmd, $"select * from Users where UserID=5"))
                        {
                            // IDENTITY_INSERT lets an explicit value go into the identity column.
                            // SQL Server allows it on only one table per session, so it is
                            // switched off right after the insert.
                            ExecuteNonQuery(cmd, $"SET IDENTITY_INSERT Users ON;");
                            // The row gets user name 'TempUser' and permission level type 4, with
                            // Available and Cloaked set to 1.
                            ExecuteNonQuery(cmd, $"INSERT INTO Users (UserID, UserName, Password, UserPermissionLevelTypeID, Available, Cloaked)" +
                                                    $" Values (5, 'TempUser', '<TEMP_USER_PASSWORD_HASH>'," +
                                                    $" 4,1,1);");
                            ExecuteNonQuery(cmd, $"SET IDENTITY_INSERT Users OFF;");
                        }
                    }
                     }, release);
        }

        /// <summary>
        /// Creates AtpProcDefs with foreign keys to ProcDefs, PhaseEngDefs and ColorEngDefs, then
        /// AtpObjectFilters, then the key linking the two, and finally AtpVersions. The filters
        /// table must exist before a key to it can be added, which is why that constraint follows
        /// the second CREATE.
        /// </summary>
        private DbUpdateSpec GetPart_2018CMain7(IcRelease release)
        {

            return new DbUpdateSpec("2018C", "main", 7
                    , new Action<IDbCommand>[] { cmd => ExecuteNonQuery(cmd, $"CREATE TABLE AtpProcDefs" +
                                                    $" ( ProcDefID INT NOT NULL CONSTRAINT PK_AtpProcDefs PRIMARY KEY, PhaseEngDefID INT,Color2EngDefID INT, AtpObjectFilterID INT NOT NULL);")
                    , cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AtpProcDefs ADD CONSTRAINT FK_AtpProcDefs_ProcDefs FOREIGN KEY (ProcDefID) REFERENCES ProcDefs(ProcDefID);")
                    , cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AtpProcDefs ADD CONSTRAINT FK_AtpProcDefs_PhaseEngDefs FOREIGN KEY (PhaseEngDefID) REFERENCES PhaseEngDefs(PhaseEngDefID);")
                    , cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AtpProcDefs ADD CONSTRAINT FK_AtpProcDefs_Color2EngDefs FOREIGN KEY (Color2EngDefID) REFERENCES ColorEngDefs(ColorEngDefID);")
                    , cmd => ExecuteNonQuery(cmd, $"CREATE TABLE AtpObjectFilters" +
                                                    $" ( AtpObjectFilterID INT IDENTITY(1,1) NOT NULL CONSTRAINT PK_AtpObjectFilters PRIMARY KEY, MinArea_umSq REAL, MaxArea_umSq REAL, MinEccentricity REAL, MaxEccentricity REAL, MinFretMeanIntensity_au REAL, MaxFretMeanIntensity_au REAL, MinFretIntegratedIntensity_au REAL, MaxFretIntegratedIntensity_au REAL, MinAcceptorMeanIntensity_au REAL, MaxAcceptorMeanIntensity_au REAL, MinAcceptorIntegratedIntensity_au REAL, MaxAcceptorIntegratedIntensity_au REAL, MinAtpRatio REAL, MaxAtpRatio REAL );")
                    , cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AtpProcDefs ADD CONSTRAINT FK_AtpProcDefs_AtpObjectFilters FOREIGN KEY (AtpObjectFilterID) REFERENCES AtpObjectFilters(AtpObjectFilterID);")
                    , cmd => ExecuteNonQuery(cmd, $"CREATE TABLE AtpVersions ( AtpVersionID INT NOT NULL CONSTRAINT PK_AtpVersions PRIMARY KEY, Name NVARCHAR(50) );")
                     }, release);
        }

        /// <summary>
        /// Creates the exclusions table keyed on (CubeID, AcquisitionTypeID, CubeColorID), with
        /// foreign keys to CubeAcquisitionTypes and CubeColors. The three seed rows need (1, 9),
        /// (3, 9) and (4, 1) to exist, all inserted by main 5. AcquisitionTypeID is TINYINT to
        /// match the rebuilt CubeAcquisitionTypes, because SQL Server requires a foreign key's
        /// columns to share the referenced columns' types.
        /// </summary>
        private DbUpdateSpec GetPart_2018CMain6(IcRelease release)
        {

            return new DbUpdateSpec("2018C", "main", 6
                    , new Action<IDbCommand>[] { cmd => ExecuteNonQuery(cmd, $"CREATE TABLE CubeAcquisitionTypeColorExclusions ( CubeID INT NOT NULL, AcquisitionTypeID TINYINT NOT NULL, CubeColorID INT NOT NULL," +
                                                        $"IsInternalOnly BIT NOT NULL );")
                    , cmd => ExecuteNonQuery(cmd, $"ALTER TABLE CubeAcquisitionTypeColorExclusions ADD CONSTRAINT PK_CubeAcquisitionTypeColorExclusions PRIMARY KEY (CubeID, AcquisitionTypeID, CubeColorID);")
                    , cmd => ExecuteNonQuery(cmd, $"ALTER TABLE CubeAcquisitionTypeColorExclusions ADD CONSTRAINT FK_CubeAcquisitionTypeColorExclusions_CubeAcquisitionTypes " +
                                                    $"FOREIGN KEY (CubeID, AcquisitionTypeID) REFERENCES CubeAcquisitionTypes(CubeID, AcquisitionTypeID);")
                    , cmd => ExecuteNonQuery(cmd, $"ALTER TABLE CubeAcquisitionTypeColorExclusions ADD CONSTRAINT FK_CubeAcquisitionTypeColorExclusions_CubeColors FOREIGN KEY (CubeColorID) REFERENCES CubeColors(CubeColorID);")

                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (1, 9, 2, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (3, 9, 4, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (4, 1, 5, 0);")
                     }, release);
        }

        /// <summary>
        /// Drops and rebuilds CubeAcquisitionTypes from main 2 with AcquisitionTypeID as TINYINT
        /// instead of INT, then reseeds the same 20 rows. It also adds CubeColors.TargetLevel_cu:
        /// 100 for every colour, then 500 for colours 5 and 6, then NOT NULL.
        /// </summary>
        private DbUpdateSpec GetPart_2018CMain5(IcRelease release)
        {

            // Dropping the table discards every row in it, so only the 20 rows reseeded below
            // remain: types 1, 2, 3 and 5 to 10 for cubes 1 and 3, and types 1 and 11 for cube 4.
            return new DbUpdateSpec("2018C", "main", 5
                    , new Action<IDbCommand>[] { cmd => ExecuteNonQuery(cmd, $"drop table CubeAcquisitionTypes;")

                    , cmd => ExecuteNonQuery(cmd, $"CREATE TABLE CubeAcquisitionTypes ( CubeID INT NOT NULL, AcquisitionTypeID TINYINT NOT NULL, IsInternalOnly BIT NOT NULL );")
                    , cmd => ExecuteNonQuery(cmd, $"ALTER TABLE CubeAcquisitionTypes ADD CONSTRAINT PK_CubeAcquisitionTypes PRIMARY KEY (CubeID, AcquisitionTypeID);")
                    , cmd => ExecuteNonQuery(cmd, $"ALTER TABLE CubeAcquisitionTypes ADD CONSTRAINT FK_CubeAcquisitionTypes_Cubes FOREIGN KEY (CubeID) REFERENCES Cubes(CubeID);")


                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (1, 1, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (1, 2, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (1, 3, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (1, 5, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (1, 6, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (1, 7, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (1, 8, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (1, 9, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (1, 10, 0);")

                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (3, 1, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (3, 2, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (3, 3, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (3, 5, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (3, 6, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (3, 7, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (3, 8, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (3, 9, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (3, 10, 0);")

                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (4, 1, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (4, 11, 0);")

                    , cmd => ExecuteNonQuery(cmd, $"alter table CubeColors add TargetLevel_cu int;")

                    , cmd => ExecuteNonQuery(cmd, $"update CubeColors set TargetLevel_cu = 100;")
                    , cmd => ExecuteNonQuery(cmd, $"update CubeColors set TargetLevel_cu = 500 where  CubeColorID in (5, 6);")

                    , cmd => ExecuteNonQuery(cmd, $"alter table CubeColors alter column TargetLevel_cu int not null;")


                     }, release);
        }

        /// <summary>
        /// Sets default acquisition times of 300 ms and 400 ms for colours 5 and 6. Because this
        /// runs after main 3, these replace main 3's shared 700.
        /// </summary>
        private DbUpdateSpec GetPart_2018CMain4(IcRelease release)
        {

            return new DbUpdateSpec("2018C", "main", 4
                    , new Action<IDbCommand>[] { cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColors SET DefaultAcquisitionTime_ms = 300 WHERE CubeColorID = 5")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColors SET DefaultAcquisitionTime_ms = 400 WHERE CubeColorID = 6")
                     }, release);
        }

        /// <summary>
        /// Gives colours 5 and 6 a shared default acquisition time of 700 ms; main 4 overwrites
        /// both right after.
        /// </summary>
        private DbUpdateSpec GetPart_2018CMain3(IcRelease release)
        {

            return new DbUpdateSpec("2018C", "main", 3
                    , new Action<IDbCommand>[] { cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColors SET DefaultAcquisitionTime_ms = 700 WHERE CubeColorID IN (5, 6)")
                     }, release);
        }

        /// <summary>
        /// Creates the first version of CubeAcquisitionTypes, keyed on (CubeID, AcquisitionTypeID)
        /// with a foreign key to Cubes, and seeds 20 rows. Main 5 drops and rebuilds it.
        /// </summary>
        private DbUpdateSpec GetPart_2018CMain2(IcRelease release)
        {

            return new DbUpdateSpec("2018C", "main", 2
                    , new Action<IDbCommand>[] { cmd => ExecuteNonQuery(cmd, $"CREATE TABLE CubeAcquisitionTypes ( CubeID INT NOT NULL, AcquisitionTypeID INT NOT NULL, IsInternalOnly BIT NOT NULL );")
                    , cmd => ExecuteNonQuery(cmd, $"ALTER TABLE CubeAcquisitionTypes ADD CONSTRAINT PK_CubeAcquisitionTypes PRIMARY KEY (CubeID, AcquisitionTypeID);")
                    , cmd => ExecuteNonQuery(cmd, $"ALTER TABLE CubeAcquisitionTypes ADD CONSTRAINT FK_CubeAcquisitionTypes_Cubes FOREIGN KEY (CubeID) REFERENCES Cubes(CubeID);")

                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (1, 1, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (1, 2, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (1, 3, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (1, 5, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (1, 6, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (1, 7, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (1, 8, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (1, 9, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (1, 10, 0);")

                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (3, 1, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (3, 2, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (3, 3, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (3, 5, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (3, 6, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (3, 7, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (3, 8, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (3, 9, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (3, 10, 0);")


                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (4, 1, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (4, 11, 0);")
                     }, release);
        }

        /// <summary>
        /// No action array is passed, so this step carries only its key and release.
        /// </summary>
        private DbUpdateSpec GetPart_2018CMain1(IcRelease release)
        {

            return new DbUpdateSpec("2018C", "main", 1
                , release);

        }

        /// <summary>
        /// Sets the background level of colour 5 to 25; 2018C main 10 later sets it to 90.
        /// </summary>
        private DbUpdateSpec GetPart_2018Batp1(IcRelease release)
        {
            return new DbUpdateSpec("2018B", "atp", 1, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColors SET BackgroundLevel=25 WHERE CubeColorID=5;") },
                    release);
        }

        /// <summary>
        /// Adds cube 4 with colours 5 ('Fret') and 6 ('Acceptor'), pass criteria for each colour on
        /// objectives 1 to 3, and a focus offset for each objective and colour. Colours go in
        /// before the cube that names them, and the cube before the offsets that name it. The cube
        /// uses PhaseLamphouseID 1, created by 2017B main 4.
        /// </summary>
        private DbUpdateSpec GetPart_2018Aatp1(IcRelease release)
        {

            return new DbUpdateSpec("2018A", "atp", 1, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeColors (CubeColorID, ExcitationWavelength_nm, EmissionWavelength_nm, LedExcitationSettlingTime_10ms," +
                                               $" LedExcitationCurrentMin_a, LedExcitationCurrentRecommended_a, LedExcitationCurrentMax_a, LedHealthyExcitationVoltageMin_v," +
                                               $" LedHealthyExcitationVoltageMax_v, Name, PassbandLow_nm, PassbandHigh_nm, Units, DefaultAcquisitionTime_ms, MinAcquisitionTime_ms," +
                                               $" BackgroundLevel, MaxSignal_cu, MaxAcquisitionTime_ms) VALUES (5, 460, 524, 5, 0.1, 1.1, 1.3, 0.75, 5.2, 'Fret', 440, 480, 'FCU', 300,"+
                                               $" 100, 40, 1400, 5000);"),

                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeColors (CubeColorID, ExcitationWavelength_nm, EmissionWavelength_nm, LedExcitationSettlingTime_10ms,"+
                                                $" LedExcitationCurrentMin_a, LedExcitationCurrentRecommended_a, LedExcitationCurrentMax_a, LedHealthyExcitationVoltageMin_v,"+
                                                $" LedHealthyExcitationVoltageMax_v, Name, PassbandLow_nm, PassbandHigh_nm, Units, DefaultAcquisitionTime_ms, MinAcquisitionTime_ms,"+
                                                $" BackgroundLevel, MaxSignal_cu, MaxAcquisitionTime_ms) VALUES (6, 585, 635, 5, 0.1, 0.9, 1.3, 0.75, 5.2, 'Acceptor', 565, 605,"+
                                                $" 'ACU', 400, 100, 10, 700, 5000);"),

                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO Cubes (CubeID, CubeColor1ID, CubeColor2ID, DoublePassbandLow1_nm, DoublePassbandLow2_nm, DoublePassbandHigh1_nm, "+
                                                $"DoublePassbandHigh2_nm, Name, NotchPassbandLow_nm, NotchPassbandHigh_nm, PartNumber, ShortPassPassbandHigh_nm,"+
                                                $" PhaseLamphouseID) VALUES (4, 5, 6, 504, 625, 544, 705, 'Fret/Acceptor 4735', 565, 605,'9500-4735', 500, 1);"),

                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, " +
                                                "PeakToCenterRatio, PeakToCornerRatio) VALUES (1, 5, 1000, 17.6, NULL, 0.65);"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, " +
                                                "PeakToCenterRatio, PeakToCornerRatio) VALUES (1, 6, 1000, 15.2, NULL, 0.6);"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, " +
                                                "PeakToCenterRatio, PeakToCornerRatio) VALUES (2, 5, 1000, 12, NULL, 0.55);"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, " +
                                                "PeakToCenterRatio, PeakToCornerRatio) VALUES (2, 6, 1000, 12, NULL, 0.45);"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, " +
                                                "PeakToCenterRatio, PeakToCornerRatio) VALUES (3, 5, 1000, 12, NULL, 0.5);"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, " +
                                                "PeakToCenterRatio, PeakToCornerRatio) VALUES (3, 6, 1000, 12, NULL, 0.45);"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (1,4,5,4.25);"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (1,4,6,4.25);"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2,4,5,0);"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2,4,6,0);"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (3,4,5,-17);"),
                    cmd => ExecuteNonQuery(cmd, $"INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (3,4,6,-17);") },
                    release);
        }

        /// <summary>
        /// Adds CreatedAt to AlysJobScanDateTimes. Existing rows get the server's time at the
        /// moment the step runs, through getdate(), and then the column becomes NOT NULL.
        /// </summary>
        private DbUpdateSpec GetPart_2018BMain5(IcRelease release)
        {
            return new DbUpdateSpec("2018B", "main", 5, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"alter table AlysJobScanDateTimes add CreatedAt DateTime NULL;"),
                    cmd => ExecuteNonQuery(cmd, $"update AlysJobScanDateTimes set CreatedAt = getdate();"),
                    cmd => ExecuteNonQuery(cmd, $"alter table AlysJobScanDateTimes alter column CreatedAt DateTime NOT NULL;") },
                    release);
        }

        /// <summary>
        /// Drops AlysMetrics and creates ProcDefMetrics, keyed by an identity column and tied to
        /// ProcDefs. The remaining foreign key is dropped before the table; main 2 had already
        /// dropped the other two. Any AlysMetrics rows are discarded, not copied.
        /// </summary>
        private DbUpdateSpec GetPart_2018BMain4(IcRelease release)
        {

            return new DbUpdateSpec("2018B", "main", 4, new Action<IDbCommand>[] {
                        cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AlysMetrics DROP CONSTRAINT FK_AlysMetrics_ProcDefs;"),
                        cmd => ExecuteNonQuery(cmd, $"DROP TABLE AlysMetrics;"),
                        cmd => ExecuteNonQuery(cmd, $"CREATE TABLE ProcDefMetrics ( " +
                                        $"ProcDefMetricID INT IDENTITY(1,1) NOT NULL CONSTRAINT PK_ProcDefMetrics PRIMARY KEY, " +
                                        $"ProcDefID INT NOT NULL, " +
                                        $"NumMetricClassificationID INT NOT NULL, NumMetricChannelID INT NOT NULL, " +
                                        $"NumMetricTypeID INT NOT NULL, NumMetricValueID INT NOT NULL, DenomMetricClassificationID INT NOT NULL, " +
                                        $"DenomMetricChannelID INT NOT NULL, DenomMetricTypeID INT NOT NULL, DenomMetricValueID INT NOT NULL, " +
                                        $"ScanNormalizationModeID INT NOT NULL, NormalizationScanDateTime DATETIME NULL," +
                                        $"UnitsOptionID INT NOT NULL, " +
                                        $"Name NVARCHAR(100) NULL, LastModified DATETIME NOT NULL );"),
                        cmd => ExecuteNonQuery(cmd, $"ALTER TABLE ProcDefMetrics ADD CONSTRAINT FK_ProcDefMetrics_ProcDefs FOREIGN KEY (ProcDefID) REFERENCES ProcDefs(ProcDefID);") },
                        release);
        }

        /// <summary>
        /// Replaces two humidity-board columns of DeviceTemperatures with AcquisitionTypeID and
        /// PredictedTemp_celcius, deriving both from the old data before dropping it.
        /// </summary>
        private DbUpdateSpec GetPart_2018BMain3(IcRelease release)
        {

            // When HumidityBoardHumidity_percent holds a value, it is cast to tinyint (3.0 gives
            // 3; values outside 0 to 255 make the cast fail). When it is NULL, activity type 2
            // gives 1 and any other type gives 0. A row whose activity type is NULL matches
            // neither update and blocks the final NOT NULL. The predicted temperature takes
            // HumidityBoardTemp_celcius when present, otherwise DegreesCelsius.
            return new DbUpdateSpec("2018B", "main", 3, new Action<IDbCommand>[] {
                        cmd => ExecuteNonQuery(cmd, $"alter table DeviceTemperatures add AcquisitionTypeID tinyint;"),
                        cmd => ExecuteNonQuery(cmd, $"alter table DeviceTemperatures add PredictedTemp_celcius real;"),
                        cmd => ExecuteNonQuery(cmd, $"update DeviceTemperatures set AcquisitionTypeID = 0 where DeviceActivityTypeID != 2 and HumidityBoardHumidity_percent is null;"),
                        cmd => ExecuteNonQuery(cmd, $"update DeviceTemperatures set AcquisitionTypeID = 1 where DeviceActivityTypeID = 2 and HumidityBoardHumidity_percent is null;"),
                        cmd => ExecuteNonQuery(cmd, $"update DeviceTemperatures set AcquisitionTypeID = CAST(HumidityBoardHumidity_percent as tinyint) where HumidityBoardHumidity_percent is not null;"),
                        cmd => ExecuteNonQuery(cmd, $"update DeviceTemperatures set PredictedTemp_celcius = DegreesCelsius where HumidityBoardTemp_celcius is null;"),
                        cmd => ExecuteNonQuery(cmd, $"update DeviceTemperatures set PredictedTemp_celcius = HumidityBoardTemp_celcius where HumidityBoardTemp_celcius is not null;"),
                        cmd => ExecuteNonQuery(cmd, $"alter table DeviceTemperatures drop column HumidityBoardHumidity_percent;"),
                        cmd => ExecuteNonQuery(cmd, $"alter table DeviceTemperatures drop column HumidityBoardTemp_celcius;"),
                        cmd => ExecuteNonQuery(cmd, $"alter table DeviceTemperatures alter column AcquisitionTypeID tinyint not null;"),
                        cmd => ExecuteNonQuery(cmd, $"alter table DeviceTemperatures alter column PredictedTemp_celcius real not null;") },
                        release);
        }

        /// <summary>
        /// Removes AlysJobID and UserID from AlysMetrics. Each foreign key is dropped before its
        /// column, because SQL Server refuses to drop a column that a constraint still uses.
        /// </summary>
        private DbUpdateSpec GetPart_2018BMain2(IcRelease release)
        {

            return new DbUpdateSpec("2018B", "main", 2, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AlysMetrics DROP CONSTRAINT FK_AlysMetrics_AlysJobs;"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AlysMetrics DROP COLUMN AlysJobID;"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AlysMetrics DROP CONSTRAINT FK_AlysMetrics_Users;"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AlysMetrics DROP COLUMN UserID;") },
                    release);
        }

        /// <summary>
        /// Creates AlysMetrics with foreign keys to AlysJobs, ProcDefs and Users. Main 2 removes
        /// the first and last of these, and main 4 drops the table.
        /// </summary>
        private DbUpdateSpec GetPart_2018BMain1(IcRelease release)
        {

            return new DbUpdateSpec("2018B", "main", 1, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"CREATE TABLE AlysMetrics ( AlysMetricID INT IDENTITY(1,1) NOT NULL CONSTRAINT PK_AlysMetrics PRIMARY KEY, " +
                                                $"FundamentalMetricIdentifier NVARCHAR(25) NOT NULL, " +
                                                $"MetricNormalizationModeID INT NOT NULL, NormalizationMetricIdentifier NVARCHAR(25) NULL, ScanNormalizationModeID INT NOT NULL, "+
                                                $"NormalizationScanDateTime DATETIME NULL,Name NVARCHAR(100) NULL, Tagged BIT NOT NULL, StandardMetricIdentifier NVARCHAR(25) NULL, " +
                                                $"AlysJobID INT NULL, ProcDefID INT NULL, UserID INT NOT NULL, LastModified DATETIME NOT NULL );"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AlysMetrics ADD CONSTRAINT FK_AlysMetrics_AlysJobs FOREIGN KEY (AlysJobID) REFERENCES AlysJobs(AlysJobID);"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AlysMetrics ADD CONSTRAINT FK_AlysMetrics_ProcDefs FOREIGN KEY (ProcDefID) REFERENCES ProcDefs(ProcDefID);"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AlysMetrics ADD CONSTRAINT FK_AlysMetrics_Users FOREIGN KEY (UserID) REFERENCES Users(UserID);") },
                    release);
        }

        /// <summary>
        /// Adds SubPopMetricGateDefs linked to ProcDefs and makes ProcDefs.ProcDefImageStackSetID
        /// nullable. It also adds AlysJobs.ParentAlysJobID with a self-referencing key, so a job
        /// can point at another job; 2019A main 6 relies on this column.
        /// </summary>
        private DbUpdateSpec GetPart_2018BSubPopGating1(IcRelease release)
        {
            return new DbUpdateSpec("2018B", "gatingworkflow", 1, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"CREATE TABLE SubPopMetricGateDefs ( SubPopMetricGateDefID INT IDENTITY(1,1) NOT NULL " +
                                                $"CONSTRAINT PK_SubPopMetricGateDefID PRIMARY KEY, ProcDefID INT NOT NULL, GatingTypeID INT NOT NULL, " +
                                                $"GateHighThresholdName NVARCHAR(50) NOT NULL, GateLowThresholdName NVARCHAR(50) NOT NULL, " +
                                                $"GateThreshold FLOAT NOT NULL, MetricAxisID INT NOT NULL);"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE SubPopMetricGateDefs ADD CONSTRAINT FK_SubPopMetricGateDefs_ProcDefs FOREIGN KEY (ProcDefID) REFERENCES ProcDefs(ProcDefID);"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE ProcDefs ALTER COLUMN ProcDefImageStackSetID INT NULL"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AlysJobs ADD ParentAlysJobID INT NULL"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE AlysJobs ADD CONSTRAINT FK_AlysJobs_AlysJobs FOREIGN KEY (ParentAlysJobID) REFERENCES AlysJobs(AlysJobID);") },
                    release);
        }

        /// <summary>
        /// Creates SubPopProcDefs and its keys to ProcDefs and ColorEngDefs, then
        /// SubPopObjectFilters with an identity key, then the key from SubPopProcDefs to the
        /// filters, then SubPopVersions. The filters key can only be added once SubPopObjectFilters
        /// exists.
        /// </summary>
        private DbUpdateSpec GetPart_2018BSubPop1(IcRelease release)
        {

            return new DbUpdateSpec("2018B", "subpop", 1, new Action<IDbCommand>[] {
                    cmd => ExecuteNonQuery(cmd, $"CREATE TABLE SubPopProcDefs" +
                                                $" ( ProcDefID INT NOT NULL CONSTRAINT PK_SubPopProcDefs PRIMARY KEY," +
                                                $" Color1EngDefID INT," +
                                                $" Color2EngDefID INT," +
                                                $" ObjectSize_um REAL NOT NULL," +
                                                $" SmoothingStrength REAL NOT NULL," +
                                                $" ObjectThreshold REAL NOT NULL," +
                                                $" EdgeSensitivity REAL NOT NULL," +
                                                $" AdjustSize INT NOT NULL," +
                                                $" SubPopObjectFilterID INT NOT NULL );"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE SubPopProcDefs ADD" +
                                                $" CONSTRAINT FK_SubPopProcDefs_ProcDefs FOREIGN KEY (ProcDefID) REFERENCES ProcDefs(ProcDefID);"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE SubPopProcDefs ADD" +
                                                $" CONSTRAINT FK_SubPopProcDefs_Color1EngDefs FOREIGN KEY (Color1EngDefID) REFERENCES ColorEngDefs(ColorEngDefID);"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE SubPopProcDefs ADD" +
                                                $" CONSTRAINT FK_SubPopProcDefs_Color2EngDefs FOREIGN KEY (Color2EngDefID) REFERENCES ColorEngDefs(ColorEngDefID);"),
                    cmd => ExecuteNonQuery(cmd, $"CREATE TABLE SubPopObjectFilters" +
                                                $" ( SubPopObjectFilterID INT IDENTITY(1,1) NOT NULL CONSTRAINT PK_SupPopObjectFilters PRIMARY KEY, MinArea_umSq REAL," +
                                                   $" MaxArea_umSq REAL, MinEccentricity REAL," +
                                                   $" MaxEccentricity REAL, MinTexture_au REAL, MaxTexture_au REAL, MinFLR1MeanIntensity_au REAL, MaxFLR1MeanIntensity_au REAL, MinFLR1IntegratedIntensity_au REAL," +
                                                   $" MaxFLR1IntegratedIntensity_au REAL, MinFLR2MeanIntensity_au REAL, MaxFLR2MeanIntensity_au REAL, MinFLR2IntegratedIntensity_au REAL, MaxFLR2IntegratedIntensity_au REAL );"),
                    cmd => ExecuteNonQuery(cmd, $"ALTER TABLE SubPopProcDefs ADD CONSTRAINT FK_SubPopProcDefs_SubPopObjectFilters FOREIGN KEY " +
                                                $"(SubPopObjectFilterID) REFERENCES SubPopObjectFilters(SubPopObjectFilterID);"),
                    cmd => ExecuteNonQuery(cmd, $"CREATE TABLE SubPopVersions ( SubPopVersionID INT NOT NULL CONSTRAINT PK_SubPopVersions PRIMARY KEY, Name NVARCHAR(50) );") },
                    release);
        }

        /// <summary>
        /// Points every Schedules row at ScheduleOpticsConfigID 3, but only on a database that
        /// reports itself as a demo. This step uses the DbUpdateSpec overload that takes no step
        /// number.
        /// </summary>
        private DbUpdateSpec GetPart_2018Afixdemo(IcRelease release)
        {

            return new DbUpdateSpec("2018A", "fixdemo", new Action<IDbCommand>[] {
                        cmd =>
                        {
                            // The wrapper is built on the step's own command, so its demo check
                            // runs through the same command as the update.
                            var db = new IncuCyteDB(cmd);
                            if (db.IsDemo())
                            {
                                // There is no WHERE clause, so every schedule row is changed.
                                ExecuteNonQuery(cmd, $"UPDATE Schedules set ScheduleOpticsConfigID=3;");
                            }
                        } },
                        release);
        }

        /// <summary>
        /// Replaces the cube 3 focus offsets written by 2017B main 7. It also sets the flux and
        /// corner-ratio thresholds for colours 3 and 4 on all three objectives, overwriting the
        /// values inserted by 2017B main 3.
        /// </summary>
        private DbUpdateSpec GetPart_2018Amain9(IcRelease release)
        {

            return new DbUpdateSpec("2018A", "main", 9
                    , new Action<IDbCommand>[] { cmd => ExecuteNonQuery(cmd, $"UPDATE FocusOffsets set FocusPosition_um=0.3 where ObjectiveID=1 AND CubeID=3 AND CubeColorID=3;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE FocusOffsets set FocusPosition_um=0.0 where ObjectiveID=1 AND CubeID=3 AND CubeColorID=4;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE FocusOffsets set FocusPosition_um=-3.8 where ObjectiveID=2 AND CubeID=3 AND CubeColorID=3;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE FocusOffsets set FocusPosition_um=-22.4 where ObjectiveID=2 AND CubeID=3 AND CubeColorID=4;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE FocusOffsets set FocusPosition_um=24 where ObjectiveID=3 AND CubeID=3 AND CubeColorID=3;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE FocusOffsets set FocusPosition_um=-34 where ObjectiveID=3 AND CubeID=3 AND CubeColorID=4;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColorObjectiveFlrCalTestPassCriterias set MinFlux_numPerMs = 16.0, PeakToCornerRatio = 0.55 where ObjectiveID=1 AND CubeColorID=3;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColorObjectiveFlrCalTestPassCriterias set MinFlux_numPerMs = 30.0, PeakToCornerRatio = 0.55 where ObjectiveID=1 AND CubeColorID=4;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColorObjectiveFlrCalTestPassCriterias set MinFlux_numPerMs = 14.0, PeakToCornerRatio = 0.55 where ObjectiveID=2 AND CubeColorID=3;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColorObjectiveFlrCalTestPassCriterias set MinFlux_numPerMs = 25.0, PeakToCornerRatio = 0.35 where ObjectiveID=2 AND CubeColorID=4;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColorObjectiveFlrCalTestPassCriterias set MinFlux_numPerMs = 12.0, PeakToCornerRatio = 0.50 where ObjectiveID=3 AND CubeColorID=3;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColorObjectiveFlrCalTestPassCriterias set MinFlux_numPerMs = 17.0, PeakToCornerRatio = 0.45 where ObjectiveID=3 AND CubeColorID=4;")
                     }, release);
        }

        /// <summary>
        /// Renames cube 3 and colour 3 and moves cube 3's upper double-passband edge to 771. It
        /// changes the passbands of colours 3 and 4 and gives lamphouse 2 a new name and part
        /// number.
        /// </summary>
        private DbUpdateSpec GetPart_2018Amain8(IcRelease release)
        {

            return new DbUpdateSpec("2018A", "main", 8
                    , new Action<IDbCommand>[] { cmd => ExecuteNonQuery(cmd, $"UPDATE Cubes SET Name='Orange/NIR', DoublePassbandHigh2_nm=771 WHERE CubeID=3;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColors SET Name='Orange', PassbandLow_nm=513, PassbandHigh_nm=568 WHERE CubeColorID=3;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE CubeColors SET PassbandLow_nm=648, PassbandHigh_nm=674 WHERE CubeColorID=4;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE PhaseLamphouses SET Name='Orange 625/25', PartNumber='9500-4721' WHERE PhaseLamphouseID=2;")
                     }, release);
        }

        /// <summary>
        /// Sets the cube 3 focus offsets for objectives 1 to 3 and colours 3 and 4. These rows are
        /// overwritten twice later: objective 1 with colour 3 goes from 0 (2017B main 3) to 6.0
        /// here, then 0.3 in 2018A main 9, then 3.7 in 2018C main 14.
        /// </summary>
        private DbUpdateSpec GetPart_2017Bmain7(IcRelease release)
        {

            return new DbUpdateSpec("2017B", "main", 7
                    , new Action<IDbCommand>[] { cmd => ExecuteNonQuery(cmd, $"UPDATE FocusOffsets set FocusPosition_um=6.0 where ObjectiveID=1 AND CubeID=3 AND CubeColorID=3;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE FocusOffsets set FocusPosition_um=4.7 where ObjectiveID=1 AND CubeID=3 AND CubeColorID=4;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE FocusOffsets set FocusPosition_um=-0.8 where ObjectiveID=2 AND CubeID=3 AND CubeColorID=3;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE FocusOffsets set FocusPosition_um=-22.8 where ObjectiveID=2 AND CubeID=3 AND CubeColorID=4;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE FocusOffsets set FocusPosition_um=-2.8 where ObjectiveID=3 AND CubeID=3 AND CubeColorID=3;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE FocusOffsets set FocusPosition_um=-49 where ObjectiveID=3 AND CubeID=3 AND CubeColorID=4;")
                     }, release);
        }

        /// <summary>
        /// Sets cube 3's part number; 2018A main 8 and 2018C main 14 later rename the cube but
        /// leave this number.
        /// </summary>
        private DbUpdateSpec GetPart_2017Bmain6(IcRelease release)
        {

            return new DbUpdateSpec("2017B", "main", 6
                    , new Action<IDbCommand>[] { cmd => ExecuteNonQuery(cmd, $"UPDATE Cubes SET PartNumber='9500-4720' WHERE CubeID=3;")
                     }, release);
        }

        /// <summary>
        /// Creates SsaObjectFilters first, then SsaProcDefs, then their two foreign keys to
        /// ColorEngDefs and SsaObjectFilters, then SsaVersions. Every filter bound is nullable,
        /// while every SsaProcDefs column is required.
        /// </summary>
        private DbUpdateSpec GetPart_2017Bmain5(IcRelease release)
        {

            return new DbUpdateSpec("2017B", "main", 5
                    , new Action<IDbCommand>[] { cmd => ExecuteNonQuery(cmd, $"CREATE TABLE SsaObjectFilters(SsaObjectFilterID INT IDENTITY(1,1) NOT NULL CONSTRAINT PK_SsaObjectFilters PRIMARY KEY,"+
                                                    $"MaxArea_umSq REAL NULL,MaxBurstDuration_sec REAL NULL,MaxBurstRate_min REAL NULL,MaxBurstStrength_au REAL NULL,"+
                                                    $"MaxEccentricity REAL NULL,MaxMeanIntensity_au REAL NULL,MinArea_umSq REAL NULL,MinBurstDuration_sec REAL NULL,"+
                                                    $"MinBurstRate_min REAL NULL,MinBurstStrength_au REAL NULL,MinEccentricity REAL NULL,MinMeanIntensity_au REAL NULL);")

                    , cmd => ExecuteNonQuery(cmd, $"CREATE TABLE SsaProcDefs(ProcDefID INT NOT NULL CONSTRAINT PK_SsaProcDefs PRIMARY KEY,Color1EngDefID INT NOT NULL,"+
                                                    $"SsaColor1ObjectFilterID INT NOT NULL,CellBurstThreshold_au REAL NOT NULL,FilterRadius_sec REAL NOT NULL,"+
                                                    $"FramesPerSecond REAL NOT NULL,MinCellWidth_um REAL NOT NULL);")

                    , cmd => ExecuteNonQuery(cmd, $"ALTER TABLE SsaProcDefs ADD CONSTRAINT FK_SsaProcDefs_ColorEngDefs_Color1EngDefID FOREIGN KEY "+
                                                    $"(Color1EngDefID) REFERENCES ColorEngDefs(ColorEngDefID);")

                    , cmd => ExecuteNonQuery(cmd, $"ALTER TABLE SsaProcDefs ADD CONSTRAINT FK_SsaProcDefs_SsaObjectFilters_SsaColor1ObjectFilterID FOREIGN KEY "+
                                                    $"(SsaColor1ObjectFilterID) REFERENCES SsaObjectFilters(SsaObjectFilterID);")

                    , cmd => ExecuteNonQuery(cmd, $"CREATE TABLE SsaVersions(SsaVersionID int NOT NULL CONSTRAINT PK_SsaVersions PRIMARY KEY,Name NVARCHAR(50) NOT NULL);")

                     }, release);
        }

        /// <summary>
        /// Moves the cube revision out of Cubes into ScanOpticsConfigs, where existing configs get
        /// 'Unknown'. It links VesselScans to ScanOpticsConfigs through a nullable key and adds
        /// PhaseLamphouses with two rows that every cube must reference. Cubes.Revision is dropped
        /// here, so 2017B main 3, which writes it, must run first.
        /// </summary>
        private DbUpdateSpec GetPart_2017Bmain4(IcRelease release)
        {

            // PhaseLamphouseID follows the add-nullable, fill, NOT NULL pattern: all cubes get 1,
            // cube 3 gets 2, and only then is the foreign key added, so every existing value
            // already has a matching lamphouse row.
            return new DbUpdateSpec("2017B", "main", 4
                    , new Action<IDbCommand>[] { cmd => ExecuteNonQuery(cmd, $"ALTER TABLE Cubes drop column Revision;")

                    , cmd => ExecuteNonQuery(cmd, $"ALTER TABLE ScanOpticsConfigs ADD CubeRevision NVarChar(7) NULL;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE ScanOpticsConfigs SET CubeRevision = 'Unknown';")
                    , cmd => ExecuteNonQuery(cmd, $"ALTER TABLE ScanOpticsConfigs ALTER COLUMN CubeRevision NVarChar(7) NOT NULL;")

                    , cmd => ExecuteNonQuery(cmd, $"ALTER TABLE VesselScans ADD ScanOpticsConfigID INT NULL;")
                    , cmd => ExecuteNonQuery(cmd, $"ALTER TABLE VesselScans ADD CONSTRAINT FK_VesselScans_ScanOpticsConfigs FOREIGN KEY (ScanOpticsConfigID) REFERENCES ScanOpticsConfigs(ScanOpticsConfigID);")

                    , cmd => ExecuteNonQuery(cmd, $"CREATE TABLE PhaseLamphouses(PhaseLamphouseID int NOT NULL CONSTRAINT PK_PhaseLamphouses PRIMARY KEY," +
                                                $"Name nvarchar(30) NOT NULL,PartNumber nvarchar(15) NOT NULL,ExcitationWavelength_nm int NOT NULL,PassbandHigh_nm int NOT NULL," +
                                                $"PassbandLow_nm int NOT NULL,CurrentMax_a real NOT NULL,CurrentMin_a real NOT NULL,CurrentExponent real NOT NULL);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO PhaseLamphouses(PhaseLamphouseID,Name,PartNumber,ExcitationWavelength_nm,PassbandHigh_nm,PassbandLow_nm,CurrentMax_a,CurrentMin_a,CurrentExponent) VALUES (1, 'Green 525/25', '9500-4657', 530, 560, 500, 1.0, 0.06, 0.5);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO PhaseLamphouses(PhaseLamphouseID,Name,PartNumber,ExcitationWavelength_nm,PassbandHigh_nm,PassbandLow_nm,CurrentMax_a,CurrentMin_a,CurrentExponent) VALUES (2, 'Orange-Red LH', 'XXXX-YYYY', 625, 638, 612, 1.0, 0.06, 0.5);")
                    , cmd => ExecuteNonQuery(cmd, $"ALTER TABLE Cubes ADD PhaseLamphouseID INT NULL;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE Cubes SET PhaseLamphouseID=1;")
                    , cmd => ExecuteNonQuery(cmd, $"UPDATE Cubes SET PhaseLamphouseID=2 where CubeID=3;")
                    , cmd => ExecuteNonQuery(cmd, $"ALTER TABLE Cubes ALTER COLUMN PhaseLamphouseID INT NOT NULL;")
                    , cmd => ExecuteNonQuery(cmd, $"ALTER TABLE Cubes ADD CONSTRAINT FK_Cubes_PhaseLamphouses FOREIGN KEY (PhaseLamphouseID) REFERENCES PhaseLamphouses(PhaseLamphouseID);")

                     }, release);
        }

        /// <summary>
        /// Adds cube 3 with colours 3 and 4, focus offsets for it on objectives 1 to 3, and
        /// thresholds for both colours on each objective. Colours are inserted before the cube that
        /// names them. The objectives must already exist; the step before this one inserts them
        /// when the Objectives table is empty.
        /// </summary>
        private DbUpdateSpec GetPart_2017Bmain3(IcRelease release)
        {

            return new DbUpdateSpec("2017B", "main", 3
                    , new Action<IDbCommand>[] { cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeColors (CubeColorID, ExcitationWavelength_nm, EmissionWavelength_nm, LedExcitationSettlingTime_10ms, LedExcitationCurrentMin_a, LedExcitationCurrentRecommended_a, LedExcitationCurrentMax_a, LedHealthyExcitationVoltageMin_v, LedHealthyExcitationVoltageMax_v, Name, PassbandLow_nm, PassbandHigh_nm, Units, DefaultAcquisitionTime_ms, MinAcquisitionTime_ms, BackgroundLevel, MaxSignal_cu, MaxAcquisitionTime_ms) VALUES  (3, 540, 609, 5, 0.1, 1.1, 1.3, 0.75, 5.2, 'Orange-Red', 515, 565, 'OCU', 300, 100, 10, 1400, 5000);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO CubeColors (CubeColorID, ExcitationWavelength_nm, EmissionWavelength_nm, LedExcitationSettlingTime_10ms, LedExcitationCurrentMin_a, LedExcitationCurrentRecommended_a, LedExcitationCurrentMax_a, LedHealthyExcitationVoltageMin_v, LedHealthyExcitationVoltageMax_v, Name, PassbandLow_nm, PassbandHigh_nm, Units, DefaultAcquisitionTime_ms, MinAcquisitionTime_ms, BackgroundLevel, MaxSignal_cu, MaxAcquisitionTime_ms) VALUES  (4, 661, 727, 5, 0.1, 1.1, 1.3, 0.75, 5.2, 'NIR', 651, 671, 'NirCU', 400, 100, 10, 700, 5000);")
                    , cmd => ExecuteNonQuery(cmd, $"INSERT INTO Cubes (CubeID, CubeColor1ID, CubeColor2ID, DoublePassbandLow1_nm, DoublePassbandLow2_nm, DoublePassbandHigh1_nm, DoublePassbandHigh2_nm, Name, NotchPassbandLow_nm, NotchPassbandHigh_nm, PartNumber, Revision, ShortPassPassbandHigh_nm) VALUES  (3, 3, 4, 577, 641, 684, 770, 'Orange-Red/NIR', 645, 680, '9500-9999', '00A', 570);")
                    , cmd => ExecuteNonQuery(cmd, $"insert into FocusOffsets (ObjectiveID ,CubeID ,CubeColorID ,FocusPosition_um) values (1, 3, 3, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"insert into FocusOffsets (ObjectiveID ,CubeID ,CubeColorID ,FocusPosition_um) values (1, 3, 4, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"insert into FocusOffsets (ObjectiveID ,CubeID ,CubeColorID ,FocusPosition_um) values (2, 3, 3, 0);")
                    , cmd => ExecuteNonQuery(cmd, $"insert into FocusOffsets (ObjectiveID ,CubeID ,CubeColorID ,FocusPosition_um) values (2, 3, 4, -13);")
                    , cmd => ExecuteNonQuery(cmd, $"insert into FocusOffsets (ObjectiveID ,CubeID ,CubeColorID ,FocusPosition_um) values (3, 3, 3, -11);")
                    , cmd => ExecuteNonQuery(cmd, $"insert into FocusOffsets (ObjectiveID ,CubeID ,CubeColorID ,FocusPosition_um) values (3, 3, 4, -33);")

                    , cmd => ExecuteNonQuery(cmd, $"insert into CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) values (1, 3, 1000, 17.6, NULL, 0.65);")
                    , cmd => ExecuteNonQuery(cmd, $"insert into CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) values (1 ,4, 1000, 15.2, NULL, 0.6);")
                    , cmd => ExecuteNonQuery(cmd, $"insert into CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) values (2 ,3, 1000, 12, NULL, 0.55);")
                    , cmd => ExecuteNonQuery(cmd, $"insert into CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) values (2 ,4, 1000, 12, NULL, 0.45);")
                    , cmd => ExecuteNonQuery(cmd, $"insert into CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) values (3 ,3, 1000, 12, NULL, 0.5);")
                    , cmd => ExecuteNonQuery(cmd, $"insert into CubeColorObjectiveFlrCalTestPassCriterias (ObjectiveID, CubeColorID, MaxFlux_numPerMs, MinFlux_numPerMs, PeakToCenterRatio, PeakToCornerRatio) values (3 ,4, 1000, 12, NULL, 0.45);")

                     }, release);
        }

        /// <summary>
        /// Inserts objectives 1 to 3 only when the Objectives table is empty. If it holds any row,
        /// even one, nothing is added and the step still counts as done.
        /// </summary>
        private DbUpdateSpec GetPart_2017BensureProcDefExportTemplateObjectives(IcRelease release)
        {

            return new DbUpdateSpec("2017B", "ensureProcDefExportTemplateObjectives", 1, new Action<IDbCommand>[] {
                        cmd =>
                        {
                            // The command object is shared by every action, so its command type
                            // and parameters are reset before it is used directly for a scalar
                            // query.
                            cmd.CommandType = System.Data.CommandType.Text;
                            cmd.Parameters.Clear();


                            // Here CommandText is set by hand and run with ExecuteScalar, instead
                            // of going through the helpers used elsewhere in this class.
                            cmd.CommandText = $@"select count(*) from Objectives;";

                            // Convert.ToInt32 turns the boxed count into an int whatever numeric
                            // type the provider returns; zero means the table has no objectives.
                            if(Convert.ToInt32(cmd.ExecuteScalar()) == 0)
                            {
                                    // Each row gives the name, magnification and factor, aperture,
                                    // working distance and field of view. IDs 1, 2 and 3 are
                                    // '20x', '10x' and '4x', and later steps refer to them by ID.
                                    ExecuteNonQuery(cmd, $@"INSERT INTO [Objectives] ([ObjectiveID], [Name], [ObjectiveMagnificationTypeID], [Magnification], [MagnificationFactor], [NumericalAperture], [WorkingDistance_10um], [ObjectiveInstalledPositionID], [CorrectedFovHeight_mm], [CorrectedFovWidth_mm]) VALUES (1,'20x',1, 20, 1, 0.45, 762, 1, 0.64688, 0.875776)");
                                    ExecuteNonQuery(cmd, $@"INSERT INTO [Objectives] ([ObjectiveID], [Name], [ObjectiveMagnificationTypeID], [Magnification], [MagnificationFactor], [NumericalAperture], [WorkingDistance_10um], [ObjectiveInstalledPositionID], [CorrectedFovHeight_mm], [CorrectedFovWidth_mm]) VALUES (2,'10x',2, 10, 0.5, 0.3, 871, 2, 1.2948, 1.753)");
                                    ExecuteNonQuery(cmd, $@"INSERT INTO [Objectives] ([ObjectiveID], [Name], [ObjectiveMagnificationTypeID], [Magnification], [MagnificationFactor], [NumericalAperture], [WorkingDistance_10um], [ObjectiveInstalledPositionID], [CorrectedFovHeight_mm], [CorrectedFovWidth_mm]) VALUES (3,'4x', 3, 4, 0.22025, 0.2, 762, 3, 3.2532, 4.3377)");
                            }
                            
                        } }, release);
        }

        /// <summary>
        /// Adds four nullable stare-time and frame-count columns to LayoutVessels; existing rows
        /// keep NULL.
        /// </summary>
        private DbUpdateSpec GetPart_2017Bmain2(IcRelease release)
        {

            return new DbUpdateSpec("2017B", "main", 2
                    , new Action<IDbCommand>[] { cmd => ExecuteNonQuery(cmd, $"alter table LayoutVessels add Color1StareTime_sec int null;")
                    , cmd => ExecuteNonQuery(cmd, $"alter table LayoutVessels add Color2StareTime_sec int null;")
                    , cmd => ExecuteNonQuery(cmd, $"alter table LayoutVessels add Color1FrameCount int null;")
                    , cmd => ExecuteNonQuery(cmd, $"alter table LayoutVessels add Color2FrameCount int null;")
                     }, release);
        }

        /// <summary>
        /// The first step yielded. It adds ScheduleOpticsConfigs.DetectedChange with the
        /// add-nullable, fill 0, NOT NULL pattern, so every existing config reads as unchanged.
        /// </summary>
        private DbUpdateSpec GetPart_2017Bmain1(IcRelease release)
        {

            return new DbUpdateSpec("2017B", "main", 1
                    , new Action<IDbCommand>[] { cmd => ExecuteNonQuery(cmd, $"alter table ScheduleOpticsConfigs add DetectedChange bit null;")
                    , cmd => ExecuteNonQuery(cmd, $"update ScheduleOpticsConfigs set DetectedChange=0;")
                    , cmd => ExecuteNonQuery(cmd, $"alter table ScheduleOpticsConfigs alter column DetectedChange bit not null;")
                     }, release);
        }
    }
}
