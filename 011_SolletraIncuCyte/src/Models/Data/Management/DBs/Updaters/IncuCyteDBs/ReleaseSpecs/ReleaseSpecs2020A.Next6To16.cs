/*
 * Builds the database update specs 6 to 16 from release 2020A to next, each a DbUpdateSpec holding
 * an ordered array of actions that run SQL through the IDbCommand they are given, via ExecuteQuery
 * and ExecuteNonQuery. Updates 7 and 9 rekey ProcDefColors, first from ColorChannelTypeID to
 * AlysChannelTypeID and then to ColorAlysChannelTypeID, rebuilding its primary key each time, and
 * update 8 links it to ColorEngDefs. Updates 11, 12, 14, 15 and 16 move per-channel data out of
 * ProcDefs, SphProcDefs, SphInvProcDefs, ChemoProcDefs and SwProcDefs into ProcDefColors rows,
 * then drop the old columns. Updates 6, 10 and 13 add columns, and update 10 fills its column from
 * HardwareConfigs before making it NOT NULL. Within a spec, later actions depend on earlier ones,
 * and updates 11 to 16 query the ColorAlysChannelTypeID column that update 9 creates.
 */
using Solletra.IncuCyte.Models.Data.Management.DBs.Updaters;
using Solletra.IncuCyte.Models.Devices.Releases;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs.ReleaseSpecs
{
    public partial class ReleaseSpecs2020A : UpdateSpecsProvider
    {
        //--
        private DbUpdateSpec Get_2020ANext16()
        {
            // Update 16 moves each SwProcDefs row's two colour engine definition references into
            // ProcDefColors as channel types 1 and 2. It then removes Color1EngDefID and
            // Color2EngDefID together with their foreign keys. The first action has to finish
            // before the drops, because those later actions delete the columns it reads.
            return new DbUpdateSpec(
                installRelease: "2020A",
                destRelease: "next",
                updateId: 16,
                actions: new Action<IDbCommand>[]
                {
                    cmd =>{
                        //migrate Color1EngDefID and Color2EngDefID to ProcDefColors
                        var migrationData = new List<Tuple<int, string, string>>();
                        {
                            // Every SwProcDefs row is read with no filter, so each procedure
                            // definition gets both channel rows even when its old column values
                            // are null.
                            var sql = $"SELECT ProcDefID, Color1EngDefID, Color2EngDefID FROM SwProcDefs;";
                            // All rows are buffered into migrationData before any other query
                            // runs, so this reader is disposed before cmd is reused for the
                            // per-row lookups below.
                            using (var r = this.ExecuteQuery(cmd, sql))
                            while (r.Read())
                            {
                                var procDefId = r.GetInt32(0);
                                // The value is turned into SQL literal text. DBNull, or any value
                                // that is not a boxed int, gives null from the as int? cast and
                                // becomes the literal NULL. Example: a Color1EngDefID of 3 becomes
                                // "3", and a null becomes "NULL".
                                var color1EngDefId = (r.GetValue(1) as int?)?.ToString() ?? "NULL";
                                var color2EngDefId = (r.GetValue(2) as int?)?.ToString() ?? "NULL";
                                // Tuple layout: Item1 is ProcDefID, Item2 the Color1 value for
                                // channel type 1, and Item3 the Color2 value for channel type 2.
                                migrationData.Add(Tuple.Create(procDefId, color1EngDefId, color2EngDefId));
                            }
                        }
                        // Writes are only collected here and run after all lookups, so no UPDATE
                        // or INSERT executes while a lookup reader is open.
                        var updateSql = new List<string>();
                        foreach (var t in migrationData)
                        {
                            //Color1
                            {
                                // Checks whether ProcDefColors already has the (ProcDefID, 1) row.
                                // The pair is the primary key set by update 9, so at most one row
                                // can match.
                                var sql = $"SELECT ProcDefID, ColorAlysChannelTypeID FROM ProcDefColors WHERE ProcDefID={t.Item1} AND ColorAlysChannelTypeID=1;";
                                using (var r = this.ExecuteQuery(cmd, sql))
                                {
                                    if (r.Read())
                                    {
                                        // An existing row keeps its other columns and only has its
                                        // ColorEngDefID overwritten. Example: tuple (5, "3",
                                        // "NULL") with a (5, 1) row present gives UPDATE
                                        // ProcDefColors SET ColorEngDefID=3 WHERE ProcDefID=5 AND
                                        // ColorAlysChannelTypeID=1.
                                        updateSql.Add($"UPDATE ProcDefColors SET ColorEngDefID={t.Item2} WHERE ProcDefID={t.Item1} AND ColorAlysChannelTypeID=1;");
                                    }
                                    else
                                    {
                                        // With no (ProcDefID, 1) row, a new one is inserted, and
                                        // the values are spliced in unquoted as digits or the
                                        // literal NULL.
                                        updateSql.Add($"INSERT INTO ProcDefColors (ProcDefID,ColorAlysChannelTypeID,ColorEngDefID) VALUES({t.Item1},1,{t.Item2});");
                                    }
                                }
                            }
                            //Color2
                            {
                                // Same existence check as for Color1, this time for channel type
                                // 2.
                                var sql = $"SELECT ProcDefID, ColorAlysChannelTypeID FROM ProcDefColors WHERE ProcDefID={t.Item1} AND ColorAlysChannelTypeID=2;";
                                using (var r = this.ExecuteQuery(cmd, sql))
                                {
                                    if (r.Read())
                                    {
                                        // Uses Item3, the Color2 value. With the example tuple (5,
                                        // "3", "NULL") and a (5, 2) row present, this sets
                                        // ColorEngDefID=NULL.
                                        updateSql.Add($"UPDATE ProcDefColors SET ColorEngDefID={t.Item3} WHERE ProcDefID={t.Item1} AND ColorAlysChannelTypeID=2;");
                                    }
                                    else
                                    {
                                        // Example: tuple (5, "3", "NULL") with no (5, 2) row gives
                                        // VALUES(5,2,NULL).
                                        updateSql.Add($"INSERT INTO ProcDefColors (ProcDefID,ColorAlysChannelTypeID,ColorEngDefID) VALUES({t.Item1},2,{t.Item3});");
                                    }
                                }
                            }
                        }
                        // Runs the queued statements in list order, Color1 then Color2 for each
                        // procedure definition. An empty SwProcDefs table leaves the list empty,
                        // so nothing runs.
                        updateSql.ForEach(x => this.ExecuteNonQuery(cmd, x));
                    },
                    cmd =>{
                        // The foreign key is dropped before its column, because a column that a
                        // constraint depends on can't be dropped while the constraint exists.
                        var sql = "ALTER TABLE SwProcDefs DROP FK_SwProcDefs_Color1EngDefs;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        // Runs only after the migration action has copied the values, since they
                        // are lost once the column is gone.
                        var sql = "ALTER TABLE SwProcDefs DROP COLUMN Color1EngDefID;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        // Same constraint-then-column order, this time for Color2EngDefID.
                        var sql = "ALTER TABLE SwProcDefs DROP FK_SwProcDefs_Color2EngDefs;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        // After this action, the channel 2 reference that this column held lives
                        // only in the ProcDefColors rows written by the first action.
                        var sql = "ALTER TABLE SwProcDefs DROP COLUMN Color2EngDefID;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                },
                release: Release);
        }

        //--
        private DbUpdateSpec Get_2020ANext15()
        {
            // Update 15 applies the same migration as update 16 to ChemoProcDefs. Each row's
            // Color1EngDefID and Color2EngDefID become ProcDefColors rows for channel types 1 and
            // 2, and then both columns and their foreign keys are dropped.
            return new DbUpdateSpec(
                installRelease: "2020A",
                destRelease: "next",
                updateId: 15,
                actions: new Action<IDbCommand>[]
                {
                    cmd =>{
                        //migrate Color1EngDefID and Color2EngDefID to ProcDefColors
                        var migrationData = new List<Tuple<int, string, string>>();
                        {
                            // Reads every ChemoProcDefs row, and the reader is consumed into
                            // migrationData before cmd runs any other query.
                            var sql = $"SELECT ProcDefID, Color1EngDefID, Color2EngDefID FROM ChemoProcDefs;";
                            using (var r = this.ExecuteQuery(cmd, sql))
                            while (r.Read())
                            {
                                var procDefId = r.GetInt32(0);
                                // A DBNull or non-int value becomes the literal NULL, so it can be
                                // spliced straight into the statements below.
                                var color1EngDefId = (r.GetValue(1) as int?)?.ToString() ?? "NULL";
                                var color2EngDefId = (r.GetValue(2) as int?)?.ToString() ?? "NULL";
                                migrationData.Add(Tuple.Create(procDefId, color1EngDefId, color2EngDefId));
                            }
                        }
                        var updateSql = new List<string>();
                        // For each row, two lookups decide between UPDATE and INSERT for channel
                        // types 1 and 2, and only the SQL text is queued here.
                        foreach (var t in migrationData)
                        {
                            //Color1
                            {
                                var sql = $"SELECT ProcDefID, ColorAlysChannelTypeID FROM ProcDefColors WHERE ProcDefID={t.Item1} AND ColorAlysChannelTypeID=1;";
                                using (var r = this.ExecuteQuery(cmd, sql))
                                {
                                    if (r.Read())
                                    {
                                        // Item2, the old Color1EngDefID, replaces the existing
                                        // row's ColorEngDefID.
                                        updateSql.Add($"UPDATE ProcDefColors SET ColorEngDefID={t.Item2} WHERE ProcDefID={t.Item1} AND ColorAlysChannelTypeID=1;");
                                    }
                                    else
                                    {
                                        // Inserts (ProcDefID, 1, Color1 value) when no row for
                                        // that pair exists yet.
                                        updateSql.Add($"INSERT INTO ProcDefColors (ProcDefID,ColorAlysChannelTypeID,ColorEngDefID) VALUES({t.Item1},1,{t.Item2});");
                                    }
                                }
                            }
                            //Color2
                            {
                                var sql = $"SELECT ProcDefID, ColorAlysChannelTypeID FROM ProcDefColors WHERE ProcDefID={t.Item1} AND ColorAlysChannelTypeID=2;";
                                using (var r = this.ExecuteQuery(cmd, sql))
                                {
                                    if (r.Read())
                                    {
                                        // Item3, the old Color2EngDefID, goes to channel type 2.
                                        updateSql.Add($"UPDATE ProcDefColors SET ColorEngDefID={t.Item3} WHERE ProcDefID={t.Item1} AND ColorAlysChannelTypeID=2;");
                                    }
                                    else
                                    {
                                        updateSql.Add($"INSERT INTO ProcDefColors (ProcDefID,ColorAlysChannelTypeID,ColorEngDefID) VALUES({t.Item1},2,{t.Item3});");
                                    }
                                }
                            }
                        }
                        // Writes run only after every lookup reader has been disposed.
                        updateSql.ForEach(x => this.ExecuteNonQuery(cmd, x));
                    },
                    cmd =>{
                        // The constraint is dropped first, then the column, for both colour
                        // columns.
                        var sql = "ALTER TABLE ChemoProcDefs DROP FK_ChemoProcDefs_Color1EngDefs;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        // Dropped after the migration action, which still needs to read this
                        // column.
                        var sql = "ALTER TABLE ChemoProcDefs DROP COLUMN Color1EngDefID;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        var sql = "ALTER TABLE ChemoProcDefs DROP FK_ChemoProcDefs_Color2EngDefs;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        var sql = "ALTER TABLE ChemoProcDefs DROP COLUMN Color2EngDefID;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                },
                release: Release);
        }

        //--
        private DbUpdateSpec Get_2020ANext14()
        {
            // Update 14 repeats the migration for SphInvProcDefs with the same channel mapping,
            // Color1EngDefID to type 1 and Color2EngDefID to type 2, then drops both columns and
            // their foreign keys.
            return new DbUpdateSpec(
                installRelease: "2020A",
                destRelease: "next",
                updateId: 14,
                actions: new Action<IDbCommand>[]
                {
                    cmd =>{
                        //migrate Color1EngDefID and Color2EngDefID to ProcDefColors
                        var migrationData = new List<Tuple<int, string, string>>();
                        {
                            // There is no WHERE clause, so rows with both values null still get
                            // two ProcDefColors rows whose ColorEngDefID is NULL.
                            var sql = $"SELECT ProcDefID, Color1EngDefID, Color2EngDefID FROM SphInvProcDefs;";
                            using (var r = this.ExecuteQuery(cmd, sql))
                            while (r.Read())
                            {
                                var procDefId = r.GetInt32(0);
                                // Example: a null Color1EngDefID gives "NULL", so the insert for
                                // channel 1 writes VALUES(id,1,NULL).
                                var color1EngDefId = (r.GetValue(1) as int?)?.ToString() ?? "NULL";
                                var color2EngDefId = (r.GetValue(2) as int?)?.ToString() ?? "NULL";
                                migrationData.Add(Tuple.Create(procDefId, color1EngDefId, color2EngDefId));
                            }
                        }
                        var updateSql = new List<string>();
                        foreach (var t in migrationData)
                        {
                            //Color1
                            {
                                // A match means the pair already exists, so the row is updated
                                // instead of inserted, which would break the primary key.
                                var sql = $"SELECT ProcDefID, ColorAlysChannelTypeID FROM ProcDefColors WHERE ProcDefID={t.Item1} AND ColorAlysChannelTypeID=1;";
                                using (var r = this.ExecuteQuery(cmd, sql))
                                {
                                    if (r.Read())
                                    {
                                        updateSql.Add($"UPDATE ProcDefColors SET ColorEngDefID={t.Item2} WHERE ProcDefID={t.Item1} AND ColorAlysChannelTypeID=1;");
                                    }
                                    else
                                    {
                                        updateSql.Add($"INSERT INTO ProcDefColors (ProcDefID,ColorAlysChannelTypeID,ColorEngDefID) VALUES({t.Item1},1,{t.Item2});");
                                    }
                                }
                            }
                            //Color2
                            {
                                var sql = $"SELECT ProcDefID, ColorAlysChannelTypeID FROM ProcDefColors WHERE ProcDefID={t.Item1} AND ColorAlysChannelTypeID=2;";
                                using (var r = this.ExecuteQuery(cmd, sql))
                                {
                                    if (r.Read())
                                    {
                                        updateSql.Add($"UPDATE ProcDefColors SET ColorEngDefID={t.Item3} WHERE ProcDefID={t.Item1} AND ColorAlysChannelTypeID=2;");
                                    }
                                    else
                                    {
                                        updateSql.Add($"INSERT INTO ProcDefColors (ProcDefID,ColorAlysChannelTypeID,ColorEngDefID) VALUES({t.Item1},2,{t.Item3});");
                                    }
                                }
                            }
                        }
                        // Executes the queued UPDATE and INSERT statements in the order they were
                        // added.
                        updateSql.ForEach(x => this.ExecuteNonQuery(cmd, x));
                    },
                    cmd =>{
                        // Drops the foreign key so that the column drop in the next action can
                        // succeed.
                        var sql = "ALTER TABLE SphInvProcDefs DROP FK_SphInvProcDefs_Color1EngDefs;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        var sql = "ALTER TABLE SphInvProcDefs DROP COLUMN Color1EngDefID;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        // Same order for the second colour column: the constraint first, then the
                        // column in the next action.
                        var sql = "ALTER TABLE SphInvProcDefs DROP FK_SphInvProcDefs_Color2EngDefs;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        var sql = "ALTER TABLE SphInvProcDefs DROP COLUMN Color2EngDefID;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                },
                release: Release);
        }

        //--
        private DbUpdateSpec Get_2020ANext13()
        {
            // Update 13 adds four nullable REAL columns to SphBrightFieldFilters. Because they are
            // nullable, they can be added to a table that already has rows without a default, and
            // existing rows read NULL for them.
            return new DbUpdateSpec(
                installRelease: "2020A",
                destRelease: "next",
                updateId: 13,
                actions: new Action<IDbCommand>[]
                {
                    cmd =>{
                        // Each column is a separate action, so each ALTER runs as its own command.
                        var sql = "ALTER TABLE SphBrightFieldFilters ADD MinC3MeanIntensity REAL NULL;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        var sql = "ALTER TABLE SphBrightFieldFilters ADD MaxC3MeanIntensity REAL NULL;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        var sql = "ALTER TABLE SphBrightFieldFilters ADD MinC3IntegratedIntensity REAL NULL;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        var sql = "ALTER TABLE SphBrightFieldFilters ADD MaxC3IntegratedIntensity REAL NULL;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                },
                release: Release);
        }

        //--
        private DbUpdateSpec Get_2020ANext12()
        {
            // Update 12 performs the same Color1/Color2 migration for SphProcDefs into
            // ProcDefColors, then drops the two columns and their foreign keys.
            return new DbUpdateSpec(
                installRelease: "2020A",
                destRelease: "next",
                updateId: 12,
                actions: new Action<IDbCommand>[]
                {
                    cmd =>{
                        //migrate Color1EngDefID and Color2EngDefID to ProcDefColors
                        var migrationData = new List<Tuple<int, string, string>>();
                        {
                            // Every SphProcDefs row is buffered first, because the lookups below
                            // reuse cmd.
                            var sql = $"SELECT ProcDefID, Color1EngDefID, Color2EngDefID FROM SphProcDefs;";
                            using (var r = this.ExecuteQuery(cmd, sql))
                            while (r.Read())
                            {
                                var procDefId = r.GetInt32(0);
                                // Null or non-int values become the text NULL.
                                var color1EngDefId = (r.GetValue(1) as int?)?.ToString() ?? "NULL";
                                var color2EngDefId = (r.GetValue(2) as int?)?.ToString() ?? "NULL";
                                migrationData.Add(Tuple.Create(procDefId, color1EngDefId, color2EngDefId));
                            }
                        }
                        var updateSql = new List<string>();
                        // Each row queues exactly two statements, one per channel type. Example: 3
                        // SphProcDefs rows queue 6 statements.
                        foreach (var t in migrationData)
                        {
                            //Color1
                            {
                                // ColorAlysChannelTypeID=1 is the slot for the Color1 value.
                                var sql = $"SELECT ProcDefID, ColorAlysChannelTypeID FROM ProcDefColors WHERE ProcDefID={t.Item1} AND ColorAlysChannelTypeID=1;";
                                using (var r = this.ExecuteQuery(cmd, sql))
                                {
                                    if (r.Read())
                                    {
                                        updateSql.Add($"UPDATE ProcDefColors SET ColorEngDefID={t.Item2} WHERE ProcDefID={t.Item1} AND ColorAlysChannelTypeID=1;");
                                    }
                                    else
                                    {
                                        updateSql.Add($"INSERT INTO ProcDefColors (ProcDefID,ColorAlysChannelTypeID,ColorEngDefID) VALUES({t.Item1},1,{t.Item2});");
                                    }
                                }
                            }
                            //Color2
                            {
                                // ColorAlysChannelTypeID=2 is the slot for the Color2 value, taken
                                // from Item3.
                                var sql = $"SELECT ProcDefID, ColorAlysChannelTypeID FROM ProcDefColors WHERE ProcDefID={t.Item1} AND ColorAlysChannelTypeID=2;";
                                using (var r = this.ExecuteQuery(cmd, sql))
                                {
                                    if (r.Read())
                                    {
                                        updateSql.Add($"UPDATE ProcDefColors SET ColorEngDefID={t.Item3} WHERE ProcDefID={t.Item1} AND ColorAlysChannelTypeID=2;");
                                    }
                                    else
                                    {
                                        updateSql.Add($"INSERT INTO ProcDefColors (ProcDefID,ColorAlysChannelTypeID,ColorEngDefID) VALUES({t.Item1},2,{t.Item3});");
                                    }
                                }
                            }
                        }
                        // Executed after all lookups, so reads and writes don't interleave on cmd.
                        updateSql.ForEach(x => this.ExecuteNonQuery(cmd, x));
                    },
                    cmd =>{
                        // Constraint before column, as in updates 14 to 16.
                        var sql = "ALTER TABLE SphProcDefs DROP FK_SphProcDefs_Color1EngDefs;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        var sql = "ALTER TABLE SphProcDefs DROP COLUMN Color1EngDefID;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        // Dropping this foreign key clears the way for removing Color2EngDefID in
                        // the last action.
                        var sql = "ALTER TABLE SphProcDefs DROP FK_SphProcDefs_Color2EngDefs;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        var sql = "ALTER TABLE SphProcDefs DROP COLUMN Color2EngDefID;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                },
                release: Release);
        }

        //--
        private DbUpdateSpec Get_2020ANext11()
        {
            // Update 11 moves each non-null ProcDefs.CrossChannelObjectName into the ObjectName
            // column of the ProcDefColors row with channel type 201, then drops the column. Update
            // 7 uses the same type for its BaProcDefs cross-channel rows.
            return new DbUpdateSpec(
                installRelease: "2020A",
                destRelease: "next",
                updateId: 11,
                actions: new Action<IDbCommand>[]
                {
                    cmd =>{
                        //migrate CrossChannelObjectName to ProcDefColors
                        var migrationData = new List<Tuple<int, string>>();
                        {
                            // The IS NOT NULL filter lets GetString read the column below without
                            // a DBNull check. Procedure definitions with no name get no 201 row
                            // from this update.
                            var sql = $"SELECT ProcDefID, CrossChannelObjectName FROM ProcDefs WHERE CrossChannelObjectName IS NOT NULL;";
                            using (var r = this.ExecuteQuery(cmd, sql))
                            while (r.Read())
                            {
                                var procDefId = r.GetInt32(0);
                                var crossChannelObjectName = r.GetString(1);
                                migrationData.Add(Tuple.Create(procDefId, crossChannelObjectName));
                            }
                        }
                        var updateSql = new List<string>();
                        foreach (var t in migrationData)
                        {
                            // The channel type is fixed at 201 for every row.
                            int alysChannelTypeID = 201;
                            // Single quotes are doubled because the name is spliced into a quoted
                            // SQL string literal. Example: a'b becomes a''b and is written as
                            // 'a''b'.
                            var objectName = t.Item2.Replace("'", "''");
                            var sql = $"SELECT ProcDefID, ColorAlysChannelTypeID FROM ProcDefColors WHERE ProcDefID={t.Item1} AND ColorAlysChannelTypeID={alysChannelTypeID};";
                            using (var r = this.ExecuteQuery(cmd, sql))
                            {
                                // An existing (ProcDefID, 201) row, such as one inserted by update
                                // 7, keeps its ColorEngDefID and only has ObjectName set.
                                if (r.Read())
                                {
                                    updateSql.Add($"UPDATE ProcDefColors SET ObjectName='{objectName}' WHERE ProcDefID={t.Item1} AND ColorAlysChannelTypeID={alysChannelTypeID};");
                                }
                                else
                                {
                                    // Otherwise a new row is inserted with only ProcDefID, channel
                                    // type and ObjectName, leaving ColorEngDefID unset.
                                    updateSql.Add($"INSERT INTO ProcDefColors (ProcDefID, ColorAlysChannelTypeID, ObjectName) VALUES({t.Item1},{alysChannelTypeID},'{objectName}');");
                                }
                            }
                        }
                        // The queued writes run after every lookup reader is closed.
                        updateSql.ForEach(x => this.ExecuteNonQuery(cmd, x));
                    },
                    cmd =>{
                        // Dropped only after the first action has copied the values.
                        var sql = "ALTER TABLE ProcDefs DROP COLUMN CrossChannelObjectName;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                },
                release: Release);
        }

        //--
        private DbUpdateSpec Get_2020ANext10()
        {
            // Default build type, captured by the lambdas below. It stays 1 when HardwareConfigs
            // has no active row. The first action overwrites it and the third reads it, so they
            // must run in that order on the spec built by this call.
            int buildTypeID = 1;

            // Update 10 adds ProcDefs.BuildTypeID and fills every existing row with the active
            // hardware configuration's build type.
            return new DbUpdateSpec(
                installRelease: "2020A",
                destRelease: "next",
                updateId: 10,
                actions: new Action<IDbCommand>[]
                {
                    cmd =>{
                        {
                            // This buildTypeId is the value compared with Active, not the build
                            // type. It differs from the captured buildTypeID only in case.
                            var buildTypeId = 1 ;
                            var sql = $"SELECT BuildTypeID FROM HardwareConfigs WHERE Active = {buildTypeId};";
                            using (var r = this.ExecuteQuery(cmd, sql))
                            while (r.Read())
                            {
                                // With several active rows, the last one read wins. Example: rows
                                // 2 then 3 leave buildTypeID at 3.
                                buildTypeID = r.GetInt32(0);
                            }
                        }
                    },
                    cmd =>{
                        // Added as nullable first, because existing rows have no value for it yet.
                        var sql = $"ALTER TABLE ProcDefs ADD BuildTypeID INT NULL;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        // Every ProcDefs row gets the same value, read when this action runs, so
                        // the lookup action must already have run.
                        var sql = $"UPDATE ProcDefs SET BuildTypeID = {buildTypeID};";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        // Made NOT NULL only after every row has been filled. Run earlier, the
                        // existing NULLs would make this ALTER fail.
                        var sql = $"ALTER TABLE ProcDefs ALTER COLUMN BuildTypeID INT NOT NULL;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                },
                release: Release);
        }

        //--
        private DbUpdateSpec Get_2020ANext9()
        {
            // Update 9 renames AlysChannelTypeID to ColorAlysChannelTypeID by copying it into a
            // new column, and rebuilds the primary key on the new column.
            return new DbUpdateSpec(
                installRelease: "2020A",
                destRelease: "next",
                updateId: 9,
                actions: new Action<IDbCommand>[]
                {
                    cmd =>{
                        // The primary key is dropped first, because it covers AlysChannelTypeID,
                        // which is dropped below.
                        var sql = $"ALTER TABLE ProcDefColors DROP CONSTRAINT PK_ProcDefColors;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        // Added as nullable so existing rows can hold NULL until the copy.
                        var sql = $"ALTER TABLE ProcDefColors ADD ColorAlysChannelTypeID INT NULL;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        // Copies the value for every row, which keeps each (ProcDefID, channel
                        // type) pair unique so the new key can be created.
                        var sql = $"UPDATE ProcDefColors SET ColorAlysChannelTypeID = AlysChannelTypeID;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        // The old column can go now because the key that used it was dropped in
                        // the first action.
                        var sql = $"ALTER TABLE ProcDefColors DROP COLUMN AlysChannelTypeID;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        // Made NOT NULL before the key is added, since primary key columns can't
                        // be nullable.
                        var sql = $"ALTER TABLE ProcDefColors ALTER COLUMN ColorAlysChannelTypeID INT NOT NULL;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        // From here on, ProcDefID and ColorAlysChannelTypeID identify a row, and
                        // updates 11 to 16 look rows up by this pair.
                        var sql = $"ALTER TABLE ProcDefColors ADD CONSTRAINT PK_ProcDefColors PRIMARY KEY (ProcDefID, ColorAlysChannelTypeID);";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                },
                release: Release);
        }

        //--
        private DbUpdateSpec Get_2020ANext8()
        {
            // Update 8 links ProcDefColors.ColorEngDefID to ColorEngDefs. NULL values don't
            // violate a foreign key, so later updates may write rows with ColorEngDefID NULL.
            return new DbUpdateSpec(
                installRelease: "2020A",
                destRelease: "next",
                updateId: 8,
                actions: new Action<IDbCommand>[]
                {
                    cmd =>{
                        var sql = "ALTER TABLE ProcDefColors ADD CONSTRAINT FK_ProcDefColors_ColorEngDefs FOREIGN KEY (ColorEngDefID) REFERENCES ColorEngDefs(ColorEngDefID);";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                },
                release: Release);
        }

        //--
        private DbUpdateSpec Get_2020ANext7()
        {
            // Update 7 replaces ProcDefColors.ColorChannelTypeID with AlysChannelTypeID and
            // rebuilds the primary key on it. It also moves each BaProcDefs.CrossChannelEngDefID
            // into a ProcDefColors row with channel type 201.
            return new DbUpdateSpec(
                installRelease: "2020A",
                destRelease: "next",
                updateId: 7,
                actions: new Action<IDbCommand>[]
                {
                    cmd =>{
                        //Add the new AlysChannelTypeID column
                        var sql = $"ALTER TABLE ProcDefColors ADD AlysChannelTypeID INT NULL;";
                        // Nullable, because existing rows get no value until the copy in the next
                        // action.
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        //copy values from old column to new column
                        var sql = $"UPDATE ProcDefColors SET AlysChannelTypeID=ColorChannelTypeID;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        //drop the old PK
                        var sql = $"ALTER TABLE ProcDefColors DROP CONSTRAINT PK_ProcDefColors;";
                        // The old key includes ColorChannelTypeID, so it has to go before that
                        // column is dropped.
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        //drop the old column
                        var sql = $"ALTER TABLE ProcDefColors DROP COLUMN ColorChannelTypeID;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        //add a not-null constraint for the new column
                        var sql = $"ALTER TABLE ProcDefColors ALTER COLUMN AlysChannelTypeID INT NOT NULL;";
                        // Needed before the new primary key, which can't use a nullable column.
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        //add a new PK with the new column
                        var sql = $"ALTER TABLE ProcDefColors ADD CONSTRAINT PK_ProcDefColors PRIMARY KEY (ProcDefID, AlysChannelTypeID);";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        //migrate CrossChannelEngDefID to ProcDefColors
                        var sql = $"INSERT INTO ProcDefColors (ProcDefID, AlysChannelTypeID, ColorEngDefID) SELECT ProcDefID, 201, CrossChannelEngDefID FROM BaProcDefs;";
                        // Inserts one row per BaProcDefs row, whatever its CrossChannelEngDefID,
                        // and a null value gives a row with ColorEngDefID NULL. It relies on no
                        // (ProcDefID, 201) row existing yet, since the new key rejects duplicates.
                        // Example: BaProcDefs row 7 with CrossChannelEngDefID 4 gives (7, 201, 4).
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        //remove column CrossChannelEngDefID from table BaProcDefs
                        var sql = "ALTER TABLE BaProcDefs DROP CONSTRAINT FK_BaProcDefs_ColorEngDefs_CrossChannelEngDefID;";
                        // Dropped before the column, which can't be removed while this constraint
                        // depends on it.
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        //remove column CrossChannelEngDefID from table BaProcDefs
                        var sql = "ALTER TABLE BaProcDefs DROP COLUMN CrossChannelEngDefID;";
                        // Dropped only after the INSERT above has copied its values.
                        this.ExecuteNonQuery(cmd, sql);
                    },
                },
                release: Release);
        }

        //--
        private DbUpdateSpec Get_2020ANext6()
        {
            // Update 6 adds min and max columns for FLR3 mean and integrated intensity to
            // SubPopObjectFilters. All four are nullable REAL, so existing filter rows get NULL.
            return new DbUpdateSpec(
                installRelease: "2020A",
                destRelease: "next",
                updateId: 6,
                actions: new Action<IDbCommand>[]
                {
                    cmd =>{
                        //add MeanIntensity (FLR3) columns
                        var sql = "ALTER TABLE SubPopObjectFilters ADD MinFLR3MeanIntensity_au REAL NULL;";
                        // Columns are added one per action, in the order min mean, max mean, min
                        // integrated, max integrated.
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        var sql = "ALTER TABLE SubPopObjectFilters ADD MaxFLR3MeanIntensity_au REAL NULL;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        var sql = "ALTER TABLE SubPopObjectFilters ADD MinFLR3IntegratedIntensity_au REAL NULL;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                    cmd =>{
                        var sql = "ALTER TABLE SubPopObjectFilters ADD MaxFLR3IntegratedIntensity_au REAL NULL;";
                        this.ExecuteNonQuery(cmd, sql);
                    },
                },
                release: Release);
        }
    }
}
