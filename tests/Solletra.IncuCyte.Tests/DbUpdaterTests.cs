/*
 * Tests the helpers and updaters that bring databases up to date by named steps. Helper checks use
 * do-nothing specs built by Spec. The schema test pulls recorded step names out of the shipped
 * .sql scripts with a regex and requires them to equal each provider's step list in order. The
 * file tests build fresh templates in a temp folder with SdfTemplates.MakeAll, change them with
 * SQL, and run updaters or currentifiers over them. Afterwards they check columns, DbUpdates rows,
 * and that no InPlaceUpdate- or PreUpdateBackup- file remains; each temp folder is deleted in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobDBs;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.AlysJobjectDBs;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.Currentifiables;
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs;
using Xunit;

namespace Solletra.IncuCyte.Tests
{
    /// <summary>
    /// The version steps of the database updaters: each step has a unique name, a database records
    /// the names of the steps applied to it, and an updater runs exactly the steps a database has
    /// not recorded, in the code's order, refusing a database that records a step this code does
    /// not know.
    /// </summary>
    public class DbUpdaterTests
    {
        private static DbUpdateSpec Spec(string name)
        {
            // An empty action array: the step does nothing and matters only for its name.
            return new DbUpdateSpec(name, new Action<IDbCommand>[0], null);
        }

        private static string[] Names(IEnumerable<DbUpdateSpec> specs)
        {
            return specs.Select(s => s.Name).ToArray();
        }

        [Fact]
        public void StepNamesJoinReleaseTrackAndNumber()
        {
            // Release, track and number are concatenated: "2019C" + "main" + 4 gives "2019Cmain4";
            // the two-string form joins "v2017" and "a1" into "v2017a1".
            Assert.Equal("2019Cmain4", new DbUpdateSpec("2019C", "main", 4, null).Name);
            Assert.Equal("2020Anext8", new DbUpdateSpec("2020A", "next", 8, new Action<IDbCommand>[0], null).ToString());
            Assert.Equal("v2017a1", new DbUpdateSpec("v2017", "a1", new Action<IDbCommand>[0], null).Name);
            // The overload without an action array yields an empty Actions list, not null.
            Assert.Empty(new DbUpdateSpec("2019C", "main", 4, null).Actions);
        }

        [Fact]
        public void DuplicateStepNamesAreRefused()
        {
            DbUpdaterHelper.AssertUpdateNamesAreUnique(new[] { Spec("2018Bmain1"), Spec("2018Bmain2") });
            // Any repeat of a name anywhere in the list throws, even when it is not adjacent to
            // the first.
            Assert.Throws<IncuCyteException>(() =>
                DbUpdaterHelper.AssertUpdateNamesAreUnique(new[] { Spec("2018Bmain1"), Spec("2018Bmain2"), Spec("2018Bmain1") }));
        }

        [Fact]
        public void MissingStepsKeepTheCodeOrderAndNamesCompareWithoutCase()
        {
            var specs = new[] { Spec("2018Bmain1"), Spec("2018Bmain2"), Spec("2018Cmain1"), Spec("2019Cmain1") };
            // "2018bMAIN1" differs only in case, so it counts as recording "2018Bmain1".
            var applied = new[] { "2018bMAIN1", "2018Cmain1" };

            // Trace: B1 is applied (case ignored), B2 is not, C1 is applied, 2019C1 is not, which
            // leaves B2 then 2019C1 in code order.
            Assert.Equal(new[] { "2018Bmain2", "2019Cmain1" }, Names(DbUpdaterHelper.GetSpecsNotInAppliedUpdates(specs, applied)));
            // A null applied list is treated as nothing applied, so every step comes back.
            Assert.Equal(Names(specs), Names(DbUpdaterHelper.GetSpecsNotInAppliedUpdates(specs, null)));

            // Dos and Skips split the specs between them, each keeping code order.
            var doSkips = DbUpdaterHelper.GetUpdateDoSkips(specs, applied);
            Assert.Equal(new[] { "2018Bmain2", "2019Cmain1" }, doSkips.Dos.Select(d => d.UpdateName).ToArray());
            Assert.Equal(new[] { "2018Bmain1", "2018Cmain1" }, doSkips.Skips.Select(d => d.UpdateName).ToArray());

            // The lookup ignores case and returns the same instance; an unknown name gives null
            // rather than throwing.
            Assert.Same(specs[2], specs.GetSpecByName("2018CMAIN1"));
            Assert.Null(specs.GetSpecByName("2099Amain1"));
        }

        [Fact]
        public void RecordedStepsUnknownToTheCodeAreFoundButPre17BNamesAreIgnored()
        {
            var specs = new[] { Spec("2017Bmain1"), Spec("2018Bmain1") };
            var applied = new[] { "2015A1", "2017A3", "2017Bmain1", "2018Bmain1", "2099Amain1" };

            // Recorded names absent from the specs come back in the recorded order, old-style
            // names like "2015A1" included.
            Assert.Equal(new[] { "2015A1", "2017A3", "2099Amain1" }, DbUpdaterHelper.GetAppliedUpdatesNotInSpecs(specs, applied));
            // The filter drops "2015A1" and "2017A3", so only "2099Amain1" is still unknown to the
            // code.
            var cleaned = DbUpdaterHelper.GetDbUpdatesWithoutPre17BVersions(applied);
            Assert.Equal(new[] { "2099Amain1" }, DbUpdaterHelper.GetAppliedUpdatesNotInSpecs(specs, cleaned));
        }

        /// <summary>The step names a shipped schema records in its DbUpdates table.</summary>
        private static string[] RecordedInSchema(string script)
        {
            // Captures the quoted name of each INSERT into DbUpdates in file order; an INSERT
            // written with other spacing or bracketing would not match, and the list would come up
            // short.
            return Regex.Matches(File.ReadAllText(script), @"INSERT INTO \[DbUpdates\] \(\[UpdateName\], \[UpdatedAt\]\) VALUES \(N'([^']+)'")
                .Cast<Match>().Select(m => m.Groups[1].Value).ToArray();
        }

        [Fact]
        public void ShippedSchemasRecordEveryStepOfTheCodeInItsOrder()
        {
            var job = new AlysJobDbUpdaterSpecsProvider().GetUpdateSpecs().ToArray();
            var jobject = new AlysJobjectDbUpdaterSpecsProvider().GetUpdateSpecs().ToArray();
            var incuCyte = new IncuCyteDbUpdaterSpecsProvider().GetUpdateSpecs().ToArray();

            DbUpdaterHelper.AssertUpdateNamesAreUnique(job);
            DbUpdaterHelper.AssertUpdateNamesAreUnique(jobject);
            DbUpdaterHelper.AssertUpdateNamesAreUnique(incuCyte);

            // Sequence equality: the same names in the same order. The job schemas come from the
            // Compact schema folder and IncuCyteDB from the SQL Server one.
            Assert.Equal(Names(job), RecordedInSchema(Path.Combine(TestFolders.SqlCeSchemaDir, "AlysJobDB.sql")));
            Assert.Equal(Names(jobject), RecordedInSchema(Path.Combine(TestFolders.SqlCeSchemaDir, "AlysJobjectDB.sql")));
            Assert.Equal(Names(incuCyte), RecordedInSchema(Path.Combine(TestFolders.SchemaDir, "IncuCyteDB.sql")));
        }

        [Fact]
        public void CurrentJobTemplatesNeedNoStep()
        {
            string dir = TestFolders.NewTempDir("upd-current");
            try
            {
                SdfTemplates.MakeAll(dir);
                var jobDb = new FileInfo(Path.Combine(dir, "AlysJobDB.sdf"));
                var jobjectDb = new FileInfo(Path.Combine(dir, "AlysJobjectDB.sdf"));

                using (var updater = new AlysJobDbUpdater(new UpdateFileName(jobDb.FullName)))
                {
                    Assert.Empty(updater.GetSpecsNotInAppliedUpdates());
                    Assert.Empty(updater.GetAppliedUpdatesNotInSpecs());
                }
                using (var updater = new AlysJobjectDbUpdater(new UpdateFileName(jobjectDb.FullName)))
                {
                    Assert.Empty(updater.GetSpecsNotInAppliedUpdates());
                }

                // Length is taken before currentifying; an unchanged length afterwards serves as
                // the sign that a current file was not rewritten.
                long before = jobDb.Length;
                UpdatableCurrentifier.CreateAlysJobDB(jobDb).BeCurrent();
                UpdatableCurrentifier.CreateAlysJobjectDB(jobjectDb).BeCurrent();

                // FileInfo caches Length, so Refresh is needed to see the size after BeCurrent.
                jobDb.Refresh();
                Assert.Equal(before, jobDb.Length);
                // The ordinal sort makes the check independent of the order GetFiles returns; only
                // the three templates may be present, with no update or backup copies.
                Assert.Equal(new[] { "AlysJobDB.sdf", "AlysJobScanDB.sdf", "AlysJobjectDB.sdf" },
                    Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal).ToArray());
            }
            finally
            {
                TestFolders.DeleteQuietly(dir);
            }
        }

        private static readonly string[] OverlapTables = { "BaOverlap12Metrics", "BaOverlap13Metrics", "BaOverlap23Metrics", "BaOverlap123Metrics" };
        private static readonly string[] FlrColumns =
        {
            "FLR1MeanIntensity", "FLR1IntegratedIntensity", "FLR2MeanIntensity",
            "FLR2IntegratedIntensity", "FLR3MeanIntensity", "FLR3IntegratedIntensity",
        };

        private static bool HasColumn(string sdf, string table, string column)
        {
            return Convert.ToInt32(SdfTemplates.Scalar(sdf,
                "SELECT COUNT(*) FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = '" + table + "' AND COLUMN_NAME = '" + column + "'")) == 1;
        }

        /// <summary>
        /// A job database from before release 2020B (the template without the 2020Bnext1 columns
        /// and record) gets exactly that step: the overlap tables gain their FLR columns, the step
        /// is recorded, and the in-place copy replaces the file with no backup left behind.
        /// </summary>
        [Fact]
        public void JobDatabaseOneStepBehindGetsThatStepOnly()
        {
            string dir = TestFolders.NewTempDir("upd-step");
            try
            {
                SdfTemplates.MakeAll(dir);
                string sdf = Path.Combine(dir, "AlysJobDB.sdf");
                // Four tables × six FLR columns gives 24 DROP COLUMN statements, and one DELETE
                // removes the step's record, rolling the file back exactly one step.
                var downgrade = new List<string>();
                foreach (var t in OverlapTables)
                    foreach (var c in FlrColumns)
                        downgrade.Add("ALTER TABLE [" + t + "] DROP COLUMN [" + c + "]");
                downgrade.Add("DELETE FROM [DbUpdates] WHERE [UpdateName] = N'2020Bnext1'");
                SdfTemplates.Execute(sdf, downgrade.ToArray());
                Assert.False(HasColumn(sdf, "BaOverlap12Metrics", "FLR1MeanIntensity"));

                using (var updater = new AlysJobDbUpdater(new UpdateFileName(sdf)))
                {
                    // Only the removed step is missing; every other recorded step still matches
                    // the code.
                    Assert.Equal(new[] { "2020Bnext1" }, Names(updater.GetSpecsNotInAppliedUpdates()));
                }

                UpdatableCurrentifier.CreateAlysJobDB(new FileInfo(sdf)).BeCurrent();

                foreach (var t in OverlapTables)
                    foreach (var c in FlrColumns)
                        Assert.True(HasColumn(sdf, t, c), t + "." + c);
                Assert.Equal(1, Convert.ToInt32(SdfTemplates.Scalar(sdf, "SELECT COUNT(*) FROM [DbUpdates] WHERE [UpdateName] = N'2020Bnext1'")));
                using (var updater = new AlysJobDbUpdater(new UpdateFileName(sdf)))
                {
                    Assert.Empty(updater.GetSpecsNotInAppliedUpdates());
                }
                // After the update, neither the in-place working copy nor a pre-update backup may
                // remain beside the database.
                Assert.Empty(Directory.GetFiles(dir, "InPlaceUpdate-*"));
                Assert.Empty(Directory.GetFiles(dir, UpdateFileName.PreUpdateBackup + "-*"));
            }
            finally
            {
                TestFolders.DeleteQuietly(dir);
            }
        }

        [Fact]
        public void DatabaseRecordingAStepTheCodeLacksIsRefusedAndLeftAlone()
        {
            string dir = TestFolders.NewTempDir("upd-newer");
            try
            {
                SdfTemplates.MakeAll(dir);
                string sdf = Path.Combine(dir, "AlysJobDB.sdf");
                // Records a step name the code does not have, making the database look newer than
                // this code.
                SdfTemplates.Execute(sdf, "INSERT INTO [DbUpdates] ([UpdateName], [UpdatedAt]) VALUES (N'2099Anext1', GETDATE())");

                using (var updater = new AlysJobDbUpdater(new UpdateFileName(sdf)))
                {
                    // The refusal carries the unknown names; the folder check below shows no
                    // in-place copy was started.
                    var x = Assert.Throws<CantUpdateNewerThanMeDbException>(() => updater.DoAllAbsentUpdates());
                    Assert.Equal(new[] { "2099Anext1" }, x.UnexpectedDbUpdateParts);
                }
                Assert.Empty(Directory.GetFiles(dir, "InPlaceUpdate-*"));
            }
            finally
            {
                TestFolders.DeleteQuietly(dir);
            }
        }

        [Fact]
        public void UpdateFileNamesSitBesideTheSourceWithTheVersionWithoutSpaces()
        {
            string src = Path.Combine(Path.GetTempPath(), "Jobs", "AlysJobDB.sdf");
            // Spaces are stripped from the version: "2020 B" becomes "2020B" in both prefixed
            // names beside the source file.
            var n = new UpdateFileName(src, "2020 B");
            Assert.Equal(Path.Combine(Path.GetTempPath(), "Jobs", "InPlaceUpdate-2020B-AlysJobDB.sdf"), n.InPlaceUpdateFileName.FullName);
            Assert.Equal(Path.Combine(Path.GetTempPath(), "Jobs", "PreUpdateBackup-2020B-AlysJobDB.sdf"), n.PreUpdateBackupFileName.FullName);
            // The search filter puts "*" where the version goes, so backups of any version match.
            Assert.Equal("PreUpdateBackup-*-AlysJobDB.sdf", UpdateFileName.GetAnyVersionPreUpdateBackupFileNameSearchFilter("AlysJobDB.sdf"));
        }
    }
}
