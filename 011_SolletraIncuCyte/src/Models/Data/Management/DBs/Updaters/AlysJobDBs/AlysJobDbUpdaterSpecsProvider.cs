/*
 * Builds the ordered list of schema update steps for the AlysJob database. GetUpdateSpecs is an
 * iterator, so nothing below runs until a caller enumerates it. When enumerated, it yields the
 * hand-built 2017B, 2018B, 2018C and 2019C steps in that order, then every step of
 * ReleaseSpecs2020A and ReleaseSpecs2020B. Each GetPart method wraps an array of
 * Action<IDbCommand> delegates, all acting through the one command they are handed, together with
 * a release object. Some steps build on earlier ones: 2018B main 3 rebuilds the key of the table
 * 2018B main 2 creates, and 2019C main 2 tightens the column 2019C main 1 adds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobDBs.ReleaseSpecs;
using Solletra.IncuCyte.Models.Devices.Releases;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobDBs
{
    public class AlysJobDbUpdaterSpecsProvider : UpdateSpecsProvider
    {
        /// <summary>
        /// Each release object is resolved once per enumeration and shared by every step passed it.
        /// The 2017B step is paired with the 2018A release and both 2019C steps with the 2018C
        /// release, so a step's label and its release object need not match.
        /// </summary>
        public IEnumerable<DbUpdateSpec> GetUpdateSpecs()
        {
            const IcReleaseCode _2018A = IcReleaseCode.v2018A;
            var release2018A = _2018A.ToIcRelease();

            const IcReleaseCode _2018B = IcReleaseCode.v2018B;
            var release2018B = _2018B.ToIcRelease();

            const IcReleaseCode _2018C = IcReleaseCode.v2018C;
            var release2018C = _2018C.ToIcRelease();

            /*2017B*/
            yield return GetPart_2017Bmain1(release2018A);

            /*2018B*/
            yield return GetPart_2018Bmain1(release2018B);
            yield return GetPart_2018Bmain2(release2018B);
            yield return GetPart_2018Bmain3(release2018B);

            /*2018C*/
            yield return GetPart_2018Cmain1(release2018C);
            yield return GetPart_2018Cmain2(release2018C);
            yield return GetPart_2018Cmain3(release2018C);

            /*2019C*/
            yield return GetPart_2019Cmain1(release2018C);
            yield return GetPart_2019Cmain2(release2018C);

            // The 2020A and 2020B steps come from separate providers and pass through in the order
            // those providers yield them, after every hand-built step above.
            var release2020A = new ReleaseSpecs2020A();
            foreach (var spec in release2020A.GetUpdateSpecs())
                yield return spec;
            
            var release2020B = new ReleaseSpecs2020B();
            foreach (var spec in release2020B.GetUpdateSpecs())
                yield return spec;
        }

        /// <summary>
        /// Adds a nullable BrightFieldType column to SphBrightFieldMetrics; when HasTable reports
        /// the table missing, the action returns and the step changes nothing.
        /// </summary>
        private DbUpdateSpec GetPart_2019Cmain1(IcRelease release)
        {
            return new DbUpdateSpec
            (
                "2019C",
                "main",
                1,
                new Action<IDbCommand>[]
                {
                    cmd =>
                    {
                        if (!HasTable(cmd, "SphBrightFieldMetrics"))
                            return;

                        ExecuteNonQuery(cmd, "ALTER TABLE SphBrightFieldMetrics ADD COLUMN BrightFieldType INT");
                    }
                },
                release
            );
        }
        /// <summary>
        /// Makes BrightFieldType part of the primary key of SphBrightFieldMetrics. Existing rows
        /// with no type get 801, so a row for job task 5 with a null type ends up keyed (5, 801).
        /// </summary>
        private DbUpdateSpec GetPart_2019Cmain2(IcRelease release)
        {
            return new DbUpdateSpec
            (
                "2019C",
                "main",
                2,
                new Action<IDbCommand>[]
                {
                    cmd =>
                    {
                        // This relies on 2019C main 1 having added BrightFieldType. The old
                        // constraint is dropped first because the key is re-created under the same
                        // name, PK_SphBrightFieldMetrics, with the extra column.
                        if (!HasTable(cmd, "SphBrightFieldMetrics"))
                            return;
                        // Drop the existing constraint
                        ExecuteNonQuery(cmd, @"ALTER TABLE SphBrightFieldMetrics DROP CONSTRAINT PK_SphBrightFieldMetrics");

                        // Update the BrightField Type column to make it null-free
                        ExecuteNonQuery(cmd, "UPDATE SphBrightFieldMetrics SET BrightFieldType = 801 WHERE BrightFieldType IS NULL");

                        // Based on the knowledge of the null-free status, change the column in the table to a non-nullable data.
                        ExecuteNonQuery(cmd, @"ALTER TABLE SphBrightFieldMetrics ALTER COLUMN BrightFieldType INT NOT NULL");

                        // Add the new constraint
                        ExecuteNonQuery(cmd, @"ALTER TABLE SphBrightFieldMetrics ADD CONSTRAINT PK_SphBrightFieldMetrics PRIMARY KEY(JobTaskID, BrightFieldType)");

                    }
                },
                release
            );
        }
        /// <summary>
        /// Creates the two ATP metrics tables, each keyed by JobTaskID and tied to JobTasks by a
        /// foreign key. Each table is checked on its own, so a database that already has one of
        /// them gets only the other.
        /// </summary>
        private DbUpdateSpec GetPart_2018Cmain1(IcRelease release)
        {
            return new DbUpdateSpec
            (
                "2018C",
                "main",
                1,
                new Action<IDbCommand>[]
                {
                    cmd =>
                    {
                        if (!HasTable(cmd, "AtpPhaseMetrics"))
                        {
                            ExecuteNonQuery(cmd, @"CREATE TABLE AtpPhaseMetrics(
JobTaskID int not null CONSTRAINT PK_AtpPhaseMetrics PRIMARY KEY,
Count int not null,
FitScore REAL not null,
Confluence_Percent REAL not null,
ProcessedArea_umSq REAL not null,
MeanEccentricity REAL not null,
MeanEntropy REAL not null,
MeanBrightness REAL not null
);");

                            // The foreign key is added only in the branch that just created the
                            // table, so a table that already existed keeps whatever constraints it
                            // had.
                            ExecuteNonQuery(cmd, @"ALTER TABLE AtpPhaseMetrics ADD CONSTRAINT FK_AtpPhaseMetrics_JobTasks FOREIGN KEY (JobTaskID) REFERENCES JobTasks(JobTaskID);");
                        }

                        if (!HasTable(cmd, "AtpMetrics"))
                        {
                            ExecuteNonQuery(cmd, @"CREATE TABLE AtpMetrics(
JobTaskID int not null CONSTRAINT PK_AtpMetrics PRIMARY KEY,
Count int not null,
Confluence_Percent REAL not null,
ProcessedArea_umSq REAL not null,
MeanEccentricity REAL not null,
MeanFretIntensity REAL not null,
TotalFretIntegratedIntensity_au REAL not null,
MeanAcceptorIntensity REAL not null,
TotalAcceptorIntegratedIntensity_au REAL not null,
MeanAtpRatio REAL not null
);");

                            ExecuteNonQuery(cmd, @"ALTER TABLE AtpMetrics ADD CONSTRAINT FK_AtpMetrics_JobTasks FOREIGN KEY (JobTaskID) REFERENCES JobTasks(JobTaskID);");

                        }
                    }
                },
                release
            );
        }

        /// <summary>
        /// Adds a per-job-task scale and bias table in the first action, then fills it in the
        /// second only when AtpMetrics already holds rows.
        /// </summary>
        private DbUpdateSpec GetPart_2018Cmain2(IcRelease release)
        {
            return new DbUpdateSpec
            (
                "2018C",
                "main",
                2,
                new Action<IDbCommand>[]
                {
                    cmd =>
                    {
                        if (!HasTable(cmd, "JobTaskScaleAndBiases"))
                        {
                            ExecuteNonQuery(cmd, @"CREATE TABLE JobTaskScaleAndBiases(
JobTaskID int not null CONSTRAINT PK_JobTaskScaleAndBiases PRIMARY KEY,
Scale REAL not null,
Bias REAL not null
);");

                            ExecuteNonQuery(cmd, @"ALTER TABLE JobTaskScaleAndBiases ADD CONSTRAINT FK_JobTaskScaleAndBiases_JobTasks FOREIGN KEY (JobTaskID) REFERENCES JobTasks(JobTaskID);");

                        }
                    },
                    cmd =>
                    {
                        int count = 0;
                        {
                            // COUNT(*) returns one row, so the loop reads it once. The reader is
                            // closed before the same cmd is reused for the insert below.
                            var reader = ExecuteQuery(cmd, @"select COUNT(*) FROM AtpMetrics");
                            while (reader.Read())
                                count = reader.GetInt32(0);
                            reader.Close();
                        }

                        // When AtpMetrics has rows, every row of JobTasks gets Scale 128 and Bias
                        // 0, not only the ATP ones: with 3 ATP rows and 10 job tasks, 10 rows are
                        // inserted. With an empty AtpMetrics, nothing is inserted.
                        if (count > 0)
                        {
                            ExecuteNonQuery(cmd, @"INSERT INTO JobTaskScaleAndBiases (JobTaskID, Scale, Bias)" +
                                                 @"SELECT JobTaskID, 128, 0 FROM JobTasks;");
                        }
                    }
                },
                release
            );
        }

        /// <summary>
        /// Replaces any Scale of 0 with 128, the value the 2018C main 2 insert uses. A row with
        /// Scale 0 and Bias 2 becomes Scale 128 and Bias 2; nonzero scales are left as they are.
        /// </summary>
        private DbUpdateSpec GetPart_2018Cmain3(IcRelease release)
        {
            return new DbUpdateSpec
            (
                "2018C",
                "main",
                3,
                new Action<IDbCommand>[]
                {
                    cmd =>
                    {

                        ExecuteNonQuery(cmd, @"Update JobTaskScaleAndBiases  SET Scale = 128 WHERE Scale = 0;");
                    }
                },
                release
            );
        }

        /// <summary>
        /// Lets SubPopMetrics hold one row per job task and Class. It drops the current primary
        /// key, adds five columns, fills them with 0, makes them NOT NULL and then keys the table
        /// on (JobTaskID, Class).
        /// </summary>
        private DbUpdateSpec GetPart_2018Bmain3(IcRelease release)
        {
            return new DbUpdateSpec
            (
                "2018B",
                "main",
                3,
                new Action<IDbCommand>[]
                {
                    cmd =>
                    {
                        // The key's name has to be read back because 2018B main 2 declares it
                        // without a name. TOP(1) and the loop keep at most one name, and a null
                        // result means no primary key was found, so nothing is dropped.
                        var primaryKeyConstraintName = ExecuteQuery(cmd,
                            "select TOP(1) CONSTRAINT_NAME FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS " +
                            "WHERE CONSTRAINT_TYPE='PRIMARY KEY' AND TABLE_NAME='SubPopMetrics'");
                        string constraintName = null;
                        while (primaryKeyConstraintName.Read())
                        {
                            constraintName = primaryKeyConstraintName.GetString(0);
                        }

                        primaryKeyConstraintName.Close();

                        if (constraintName != null)
                        {
                            // The name is bracket-quoted with any ] doubled, so a name such as
                            // PK_a]b is written as [PK_a]]b].
                            var quotedConstraintName = "[" + constraintName.Replace("]", "]]") + "]";
                            ExecuteNonQuery(cmd, $"ALTER TABLE SubPopMetrics DROP CONSTRAINT {quotedConstraintName};");
                        }
                    },
                    cmd =>
                    {
                        // The new columns start nullable because rows already in the table have no
                        // value for them; they are set to 0 before being made NOT NULL.
                        ExecuteNonQuery(cmd, "ALTER TABLE SubPopMetrics ADD COLUMN Class INT;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "ALTER TABLE SubPopMetrics ADD COLUMN AreaGate BIT;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "ALTER TABLE SubPopMetrics ADD COLUMN EccentricityGate BIT;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "ALTER TABLE SubPopMetrics ADD COLUMN FLR1MeanIntensityGate BIT;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "ALTER TABLE SubPopMetrics ADD COLUMN FLR2MeanIntensityGate BIT;");
                    },
                    cmd =>
                    {
                        // Every existing row gets Class 0. If JobTaskID values were already
                        // unique, the pairs (JobTaskID, 0) are unique too, so the new key can
                        // cover the old rows.
                        ExecuteNonQuery(cmd, "UPDATE SubPopMetrics SET Class = 0;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "UPDATE SubPopMetrics SET AreaGate = 0;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "UPDATE SubPopMetrics SET EccentricityGate = 0;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "UPDATE SubPopMetrics SET FLR1MeanIntensityGate = 0;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "UPDATE SubPopMetrics SET FLR2MeanIntensityGate = 0;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "ALTER TABLE SubPopMetrics ALTER COLUMN Class INT NOT NULL;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "ALTER TABLE SubPopMetrics ALTER COLUMN AreaGate BIT NOT NULL;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "ALTER TABLE SubPopMetrics ALTER COLUMN EccentricityGate BIT NOT NULL;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "ALTER TABLE SubPopMetrics ALTER COLUMN FLR1MeanIntensityGate BIT NOT NULL;");
                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd, "ALTER TABLE SubPopMetrics ALTER COLUMN FLR2MeanIntensityGate BIT NOT NULL;");
                    },
                    cmd =>
                    {
                        // This key needs Class to be non-null and the old primary key gone, which
                        // the earlier actions in this array provide when run in order.
                        ExecuteNonQuery(cmd, "ALTER TABLE SubPopMetrics ADD CONSTRAINT PK_ClassTask PRIMARY KEY (JobTaskID, Class);");
                    }
                },
                release
            );
        }

        /// <summary>
        /// Creates SubPopMetrics keyed on JobTaskID with a foreign key to JobTasks; if the table
        /// already exists, the action returns and leaves it as it is.
        /// </summary>
        private DbUpdateSpec GetPart_2018Bmain2(IcRelease release)
        {
            return new DbUpdateSpec
            (
                "2018B",
                "main",
                2,
                new Action<IDbCommand>[]
                {
                    cmd =>
                    {
                        if (HasTable(cmd, "SubPopMetrics"))
                            return;

                        // The primary key here is declared without a name, so the database picks
                        // one; 2018B main 3 reads that name back before dropping it.
                        ExecuteNonQuery(cmd, "CREATE TABLE SubPopMetrics("
                                              + "JobTaskID int not null PRIMARY KEY,"
                                              + "Count int not null,"
                                              + "TotalArea_umSq REAL not null,"
                                              + "ProcessedArea_umSq REAL not null,"
                                              + "MeanArea_umSq REAL not null,"
                                              + "MeanEccentricity REAL not null,"
                                              + "MeanTexture_au REAL not null,"
                                              + "MeanFLR1Intensity_au REAL not null,"
                                              + "MeanFLR1IntegratedIntensity_au REAL not null,"
                                              + "TotalFLR1IntegratedIntensity_au REAL not null,"
                                              + "MeanFLR2Intensity_au REAL not null,"
                                              + "MeanFLR2IntegratedIntensity_au REAL not null,"
                                              + "TotalFLR2IntegratedIntensity_au REAL not null);");

                        ExecuteNonQuery(cmd, @"ALTER TABLE SubPopMetrics ADD CONSTRAINT FK_SubPopMetrics_JobTasks FOREIGN KEY (JobTaskID) REFERENCES JobTasks(JobTaskID);");
                    }
                },
                release
            );
        }
        /// <summary>
        /// This step has an empty action array, so applying it runs no SQL.
        /// </summary>
        private DbUpdateSpec GetPart_2018Bmain1(IcRelease release)
        {
            return new DbUpdateSpec
            (
                "2018B",
                "main",
                1,
                new Action<IDbCommand>[0],
                release
            );
        }
        /// <summary>
        /// Creates SsaColor1Metrics, then adds its foreign key in a second action. Unlike the later
        /// steps, it does not check whether the table already exists, and its primary key is named
        /// PK_SsaMetrics.
        /// </summary>
        private DbUpdateSpec GetPart_2017Bmain1(IcRelease release)
        {
            return new DbUpdateSpec
            (
                "2017B",
                "main",
                1,
                new Action<IDbCommand>[]
                {
                    cmd =>
                    {
                        ExecuteNonQuery(cmd,
                            @"CREATE TABLE SsaColor1Metrics(
JobTaskID INT NOT NULL CONSTRAINT PK_SsaMetrics PRIMARY KEY,
Count INT NOT NULL,
MeanBurstDuration_sec REAL NOT NULL,
MeanBurstRate_min REAL NOT NULL,
MeanBurstStrength_au REAL NOT NULL,
MeanCorrelation REAL NOT NULL,
MeanEccentricity REAL NOT NULL,
MeanIntensity_au REAL NOT NULL,
ProcessedArea_umSq REAL NOT NULL,
TotalArea_umSq REAL NOT NULL
);");

                    },
                    cmd =>
                    {
                        ExecuteNonQuery(cmd,
                            @"ALTER TABLE SsaColor1Metrics ADD CONSTRAINT FK_SsaColor1Metrics_JobTasks FOREIGN KEY (JobTaskID) REFERENCES JobTasks(JobTaskID);");
                    }
                },
                release
            );
        }
    }
}
