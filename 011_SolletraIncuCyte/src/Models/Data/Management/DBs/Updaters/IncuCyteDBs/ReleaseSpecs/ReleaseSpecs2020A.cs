/*
 * Supplies the database update steps for release 2020A, each one a DbUpdateSpec built from the
 * release label, a group name, a number within that group, an array of delegates and the Release
 * value. GetUpdateSpecs hands these specs out one at a time in a fixed order, and each Get_ method
 * builds one spec. Each delegate takes the same IDbCommand and runs one or more SQL statements
 * through ExecuteNonQuery. The statements create a table, change names, units and calibration
 * values, and delete exclusion rows. Values are written into the SQL text from local constants
 * rather than passed as parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using Solletra.IncuCyte.Models.Devices.Releases;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs.ReleaseSpecs
{
    /// <summary>
    /// 2020A v2 Q44
    /// Database revision: v1 Q54
    /// </summary>
    public partial class ReleaseSpecs2020A : UpdateSpecsProvider
    {
        /// <summary>
        /// 2020A
        /// </summary>
        public IcRelease Release => IcReleaseCode.v2020A.ToIcRelease();

        /// <summary>
        /// Get update specs.
        /// </summary>
        /// <returns>IEnumerable of DbUpdateSpec</returns> 
        //Please keep this list ordered in order of appearance in code
        //this is important for dependencies has 'future' tables
        public IEnumerable<DbUpdateSpec> GetUpdateSpecs()
        {
            // Because this is an iterator, no Get_ method runs until enumeration reaches its line.
            // Enumerating a second time calls the methods again, and each of the methods that
            // follow builds a new DbUpdateSpec object on every call.
            yield return GetPart_2019CMain9();
            yield return Get_2020AsFour1();
            yield return Get_2020AsFour2();
            yield return Get_2020AsFour3();
            yield return Get_2020AsFour4();
            yield return Get_2020AsFour5();
            yield return Get_2020AsFour6();
            yield return Get_2020AsFour7();
            yield return Get_2020AsFour8();
            yield return Get_2020AsFour9();
            yield return Get_2020AsFour10();
            yield return Get_2020AsFour11();
            yield return Get_2020AsFour12();
            yield return Get_2020AsFour13();
            yield return Get_2020AiR2_One1();
            yield return Get_2020AiR2_One2();
            yield return Get_2020AiR2_One3();
            yield return Get_2020AiR2_One4();
            yield return Get_2020AiR2_One5();
            yield return Get_2020AiR2_One6();
            yield return Get_2020AiR2_One7();
            yield return Get_2020AiR2_One8();
            yield return Get_2020AiR2_One9();
            yield return Get_2020AiR2_One10();
            yield return Get_2020AiR2_One11();
            yield return Get_2020ANext1();
            yield return Get_2020ANext2();
            yield return Get_2020AMain1();
            yield return Get_2020AiR2_One12();
            yield return Get_2020AiR2_One13();
            yield return Get_2020ANext3();
            yield return Get_2020ANext4();
            yield return Get_2020ANext5();
            yield return Get_2020ANext6();
            yield return Get_2020ANext7();
            yield return Get_2020ANext8();
            yield return Get_2020ANext9();
            yield return Get_2020ANext10();
            yield return Get_2020ANext11();
            yield return Get_2020ANext12();
            yield return Get_2020ANext13();
            yield return Get_2020ANext14();
            yield return Get_2020ANext15();
            yield return Get_2020ANext16();
            yield return Get_2020ANext17();
            yield return Get_2020ANext18();
            yield return Get_2020AMain2();
            yield return Get_2020ANext19();
            yield return Get_2020AMain3();
            yield return Get_2020ANext20();
            yield return Get_2020AMain4();
            yield return Get_2020AMain5();
            yield return Get_2020AMain6();
            yield return Get_2020ANext21();
            yield return Get_2020ANext22();
            yield return Get_2020ANext23();
            yield return Get_2020ANext24();
            yield return Get_2020ANext25();
            yield return Get_2020Amain7();
            yield return Get_2020Amain8();
            // The three releases20A specs come last and are numbered 1, 2 and 3 in yield order.
            // Their numbers match their position within that group.
            yield return Get_2020Areleases20A1();
            yield return Get_2020Areleases20A2();
            yield return Get_2020Areleases20A3();
        }

        /// <summary>
        /// Holds nine delegates, one for each pair of objective 1, 2 or 3 with cube color 10, 11 or
        /// 12, all under cube 10. Each delegate overwrites FocusPosition_um in the matching
        /// FocusOffsets row. If no row matches, the UPDATE affects zero rows and does not raise an
        /// error.
        /// </summary>
        private DbUpdateSpec Get_2020Areleases20A3()
        { //This runs the script in @DBMigration scripts/DataImport/DataImport - Focus Offsets for S3_S3+_SX5.sql
            return new DbUpdateSpec("2020A", "releases20A", 3, new Action<IDbCommand>[] {
                delegate(IDbCommand cmd) {
                    // The constants are local to each anonymous method, so the same names can be
                    // declared again in every delegate without a clash.
                    const int S3ObjStandard = 1;
                    const int TRiTCCubeId = 10;
                    const int CubeColorId = 10;  //Sepia (TRITC, Cy3)

                    // The trailing space after -1.5 keeps the value apart from WHERE when the two
                    // strings are joined. For this delegate the text becomes "UPDATE FocusOffsets
                    // SET FocusPosition_um = -1.5 WHERE ObjectiveID = 1 AND CubeID = 10 AND
                    // CubeColorID = 10;".
                    ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = -1.5 " +
                                    $"WHERE ObjectiveID = {S3ObjStandard} AND CubeID = {TRiTCCubeId} AND CubeColorID = {CubeColorId};");
                },
                delegate(IDbCommand cmd) {
                    const int S3Plus = 2;
                    const int TRiTCCubeId = 10;
                    const int CubeColorId = 10;  //Sepia (TRITC, Cy3)

                    ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = -5.7 " +
                                    $"WHERE ObjectiveID = {S3Plus} AND CubeID = {TRiTCCubeId} AND CubeColorID = {CubeColorId};");
                },
                delegate(IDbCommand cmd) {
                    const int SX5IR = 3;
                    const int TRiTCCubeId = 10;
                    const int CubeColorId = 10;  //Sepia (TRITC, Cy3)

                    ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = -4.5 " +
                                    $"WHERE ObjectiveID = {SX5IR} AND CubeID = {TRiTCCubeId} AND CubeColorID = {CubeColorId};");
                },
                delegate(IDbCommand cmd) {
                    // Color 11 gets the same offsets per objective as color 10: -1.5, -5.7 and
                    // -4.5 for objectives 1, 2 and 3.
                    const int S3ObjStandard = 1;
                    const int TRiTCCubeId = 10;
                    const int CubeColorId = 11;  //TRITC (TRITC, Cy3)

                    ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = -1.5 " +
                                    $"WHERE ObjectiveID = {S3ObjStandard} AND CubeID = {TRiTCCubeId} AND CubeColorID = {CubeColorId};");
                },
                delegate(IDbCommand cmd) {
                    const int S3Plus = 2;
                    const int TRiTCCubeId = 10;
                    const int CubeColorId = 11;  //TRITC (TRITC, Cy3)

                    ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = -5.7 " +
                                    $"WHERE ObjectiveID = {S3Plus} AND CubeID = {TRiTCCubeId} AND CubeColorID = {CubeColorId};");
                },
                delegate(IDbCommand cmd) {
                    const int SX5IR = 3;
                    const int TRiTCCubeId = 10;
                    const int CubeColorId = 11;  //TRITC (TRITC, Cy3)

                    ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = -4.5 " +
                                    $"WHERE ObjectiveID = {SX5IR} AND CubeID = {TRiTCCubeId} AND CubeColorID = {CubeColorId};");
                },
                delegate(IDbCommand cmd) {
                    // Color 12 uses its own offsets, which differ across objectives 1, 2 and 3:
                    // -4.2, -27.1 and -59.8.
                    const int S3ObjStandard = 1;
                    const int TRiTCCubeId = 10;
                    const int CubeColorId = 12;  //Mitotracker Red (TRITC, Cy3)

                    ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = -4.2 " +
                                    $"WHERE ObjectiveID = {S3ObjStandard} AND CubeID = {TRiTCCubeId} AND CubeColorID = {CubeColorId};");
                },
                delegate(IDbCommand cmd) {
                    const int S3Plus = 2;
                    const int TRiTCCubeId = 10;
                    const int CubeColorId = 12;  //Mitotracker Red (TRITC, Cy3)

                    ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = -27.1 " +
                                    $"WHERE ObjectiveID = {S3Plus} AND CubeID = {TRiTCCubeId} AND CubeColorID = {CubeColorId};");
                },
                delegate(IDbCommand cmd) {
                    const int SX5IR = 3;
                    const int TRiTCCubeId = 10;
                    const int CubeColorId = 12;  //Mitotracker Red (TRITC, Cy3)

                    ExecuteNonQuery(cmd, "UPDATE FocusOffsets SET FocusPosition_um = -59.8 " +
                                    $"WHERE ObjectiveID = {SX5IR} AND CubeID = {TRiTCCubeId} AND CubeColorID = {CubeColorId};");
                },
            }, Release);
        }

        /// <summary>
        /// A single delegate trims the exclusion rows for cube 10 and color 12. Only rows whose
        /// AcquisitionTypeID is one of the five listed are kept.
        /// </summary>
        private DbUpdateSpec Get_2020Areleases20A2()
        { //This runs the script in @DBMigration scripts/DataImport/DataImport - Acquisition Type Color Exclusions for S3_S3+_SX5.sql
            return new DbUpdateSpec("2020A", "releases20A", 2, new Action<IDbCommand>[] {
                delegate(IDbCommand cmd) {
                    int TRiTCCubeId = 10;
                    int MitotrackerRedCubeColorId = 12;  //Mitotracker Red (TRITC, Cy3)

                    // Worked case: a row with CubeID 10, CubeColorID 12 and AcquisitionTypeID 9
                    // stays, while one with AcquisitionTypeID 5 is deleted. Under standard SQL, a
                    // row whose AcquisitionTypeID is NULL makes NOT IN evaluate to unknown, so
                    // that row is not deleted.
                    ExecuteNonQuery(cmd, "DELETE FROM CubeAcquisitionTypeColorExclusions " +
                                    $"WHERE CubeID = {TRiTCCubeId} " +
                                    $"AND CubeColorID = {MitotrackerRedCubeColorId} " +
                                    "AND AcquisitionTypeID NOT IN (11, 9, 14, 13, 12);");
                },
            }, Release);
        }

        /// <summary>
        /// Ten UPDATE statements run one after another on the same command object, five renaming
        /// Cubes rows and five renaming PhaseLamphouses rows, each row chosen by its ID. Any ID
        /// that is not present simply changes nothing.
        /// </summary>
        private DbUpdateSpec Get_2020Areleases20A1()
        { //This runs the script in @DBMigration scripts/DataImport/DataImport - Cube and Lamphouse Naming.sql
            return new DbUpdateSpec("2020A", "releases20A", 1, new Action<IDbCommand>[] {
                delegate(IDbCommand cmd) {
                    ExecuteNonQuery(cmd, "UPDATE Cubes SET Name = 'S3/SX1 G/R Optical Module' WHERE CubeID = 1;");
                    ExecuteNonQuery(cmd, "UPDATE Cubes SET Name = 'S3 Neuro O/NIR Optical Module' WHERE CubeID = 3;");
                    ExecuteNonQuery(cmd, "UPDATE Cubes SET Name = 'SX5 G/O/NIR Optical Module' WHERE CubeID = 9;");
                    ExecuteNonQuery(cmd, "UPDATE Cubes SET Name = 'SX5 Metabolism Optical Module' WHERE CubeID = 10;");
                    ExecuteNonQuery(cmd, "UPDATE Cubes SET Name = 'SX5 G/R Optical Module' WHERE CubeID = 11;");

                    // The lamphouse IDs do not follow the cube IDs. Cube 1 and lamphouse 1 share
                    // the prefix "S3/SX1 G/R", and cubes 3, 9, 10 and 11 pair by name with
                    // lamphouses 2, 4, 5 and 6.
                    ExecuteNonQuery(cmd, "UPDATE PhaseLamphouses SET Name = 'S3/SX1 G/R Phase Lamp' WHERE PhaseLamphouseID = 1;");
                    ExecuteNonQuery(cmd, "UPDATE PhaseLamphouses SET Name = 'S3 Neuro O/NIR Phase Lamp' WHERE PhaseLamphouseID = 2;");
                    ExecuteNonQuery(cmd, "UPDATE PhaseLamphouses SET Name = 'SX5 G/O/NIR Phase Lamp' WHERE PhaseLamphouseID = 4;");
                    ExecuteNonQuery(cmd, "UPDATE PhaseLamphouses SET Name = 'SX5 Metabolism Phase Lamp' WHERE PhaseLamphouseID = 5;");
                    ExecuteNonQuery(cmd, "UPDATE PhaseLamphouses SET Name = 'SX5 G/R Phase Lamp' WHERE PhaseLamphouseID = 6;");
                },
            }, Release);
        }

        /// <summary>
        /// Sets PeakToCornerRatio to 0.30 for the single criteria row that matches one cube color
        /// and objective pair.
        /// </summary>
        private DbUpdateSpec Get_2020Amain8()
        {
            return new DbUpdateSpec("2020A", "main", 8, new Action<IDbCommand>[] {
                delegate(IDbCommand cmd) {
                    int UuidExposure = 8;
                    int NirObjId = 2;
                    // With the values above, the filter reads "WHERE CubeColorID=8 AND
                    // ObjectiveID=2".
                    ExecuteNonQuery(cmd, $"UPDATE CubeColorObjectiveFlrCalTestPassCriterias SET PeakToCornerRatio = 0.30 WHERE CubeColorID={UuidExposure} AND ObjectiveID={NirObjId};");
                },
            }, Release);
        }

        /// <summary>
        /// Creates the AlysJobProcessingModels table. The statement fails if a table of that name
        /// already exists.
        /// </summary>
        private DbUpdateSpec Get_2020Amain7()
        {
            return new DbUpdateSpec("2020A", "main", 7, new Action<IDbCommand>[] {
                delegate(IDbCommand cmd) {
                    // The composite primary key allows one row per pair of job and task type. The
                    // foreign key requires that AlysJobs already exists and that each AlysJobID
                    // inserted here is present there.
                    ExecuteNonQuery(cmd, "CREATE TABLE AlysJobProcessingModels(" +
                                   "    AlysJobID INT NOT NULL," +
                                   "    AlysJobTaskTypeID INT NOT NULL," +
                                   "    IsValid BIT NOT NULL," +
                                   "    Memory_MB INT NOT NULL," +
                                   "    Processing_millisec REAL NOT NULL," +
                                   "    Save_millisec REAL NOT NULL," +
                                   "    LoadExistingValues_millisec REAL NOT NULL," +
                                   "    CalcThis_millisec REAL NOT NULL," +
                                   "    JobTaskID INT NOT NULL," +
                                   "    CONSTRAINT PK_AlysJobProcessingModels PRIMARY KEY (AlysJobID, AlysJobTaskTypeID)," +
                                   "    CONSTRAINT FK_AlysJobProcessingModels_AlysJobs FOREIGN KEY (AlysJobID) REFERENCES AlysJobs(AlysJobID));");
                }
            }, Release);
        }

        private DbUpdateSpec Get_2020ANext25()
        {
            // Three delegates each set Units to 'NIRCU' on one CubeColors row, for IDs 4, 9 and 12
            // in turn. Each one again declares its own local constant named nircu.
            return new DbUpdateSpec("2020A", "next", 25, new Action<IDbCommand>[] {
                delegate(IDbCommand cmd) {
                    const int nircu = 4;
                    ExecuteNonQuery(cmd, $"UPDATE CubeColors SET Units = 'NIRCU' WHERE CubeColorID = {nircu};");
                },
                delegate(IDbCommand cmd) {
                    const int nircu = 9;
                    ExecuteNonQuery(cmd, $"UPDATE CubeColors SET Units = 'NIRCU' WHERE CubeColorID = {nircu};");
                },
                delegate(IDbCommand cmd) {
                    const int nircu = 12;
                    ExecuteNonQuery(cmd, $"UPDATE CubeColors SET Units = 'NIRCU' WHERE CubeColorID = {nircu};");
                },
            }, Release);
        }
    }
}
