/*
 * Builds the 2020A database update specs for the "next", "main" and "iR2_One" tracks. Each method
 * returns a DbUpdateSpec: a release name, a track, a number, an array of actions that each run SQL
 * on a shared IDbCommand through ExecuteQuery and ExecuteNonQuery, and Release. The schema specs
 * copy data into its new home before dropping the old columns or table. Vessel channel flags
 * become VesselColors rows, per-procedure color engineering IDs move into ProcDefColors, and cube
 * display wavelengths give way to ARGB colors. The other specs add a lamphouse, a cube with its
 * channels, focus offsets, acquisition types and color exclusions. The ProcDefColors writes in
 * Get_2020ANext4 and Get_2020ANext5 need the ColorEngDefID column that Get_2020ANext3 adds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Models.Devices.Releases;

namespace Solletra.IncuCyte.Models.Data.Management.DBs.Updaters.IncuCyteDBs.ReleaseSpecs
{
    public partial class ReleaseSpecs2020A : UpdateSpecsProvider
    {
        #region 2020A MISC_SCR14-1075

        /// <summary>
        /// Moves the channel 1 and channel 2 engineering IDs of each AdherentSubPopProcDefs row
        /// into ProcDefColors, then drops those two columns and their foreign keys. It follows the
        /// same read, check, collect and execute steps as Get_2020ANext4. If a ProcDefColors row
        /// already exists for the same ProcDefID and channel, whether from Get_2020ANext4 or
        /// anywhere else, this spec issues an UPDATE and overwrites its ColorEngDefID.
        /// </summary>
        private DbUpdateSpec Get_2020ANext5()
        {
            return new DbUpdateSpec("2020A", "next", 5, new Action<System.Data.IDbCommand>[]
            {
                delegate(System.Data.IDbCommand cmd)
                {
                    // Holds one tuple per source row: the ProcDefID, then the channel 1 and
                    // channel 2 engineering IDs, already formatted as SQL literal text.
                    List<Tuple<int,string,string>> changes = new List<Tuple<int, string, string>>();
                    // Statements are only collected here. They run after every reader has been
                    // disposed, so no reader is open while ExecuteNonQuery uses the same command.
                    List<string> cmds = new List<string>();

                    using (var r = ExecuteQuery(cmd, "SELECT ProcDefID, Color1EngDefID, Color2EngDefID FROM AdherentSubPopProcDefs;"))
                    {
                        while (r.Read())
                        {
                            int pdid = r.GetInt32(0);
                            // A DBNull fails the as int? cast, as does any value not boxed as an
                            // int, and becomes the text NULL, which is spliced into the SQL
                            // unquoted. For example, 17 gives "17" and DBNull gives "NULL", so the
                            // target column is set to SQL NULL.
                            string c1 = (r.GetValue(1) as int?)?.ToString() ?? "NULL";
                            string c2 = (r.GetValue(2) as int?)?.ToString() ?? "NULL";

                            changes.Add(new Tuple<int, string, string>(pdid, c1, c2)); 
                        }
                    }

                    // Each existence check reads ProcDefColors as it was before any collected
                    // statement runs, so the choice between UPDATE and INSERT depends only on the
                    // table's original contents.
                    foreach (var tuple in changes)
                    {
                        // Channel 1 takes Item2, the former Color1EngDefID. Channel 2 below takes
                        // Item3.
                        int cctid = 1;
                        string s = $"SELECT ProcDefID, ColorChannelTypeID FROM ProcDefColors WHERE ProcDefID={tuple.Item1} AND ColorChannelTypeID={cctid};";
                        using (var r = ExecuteQuery(cmd, s))
                        {
                            // Only whether a row comes back matters here; its columns are never
                            // read.
                            if (r.Read())
                            {
                                cmds.Add($"UPDATE ProcDefColors SET ColorEngDefID={tuple.Item2} WHERE ProcDefID={tuple.Item1} AND ColorChannelTypeID={cctid};");
                            }
                            else
                            {
                                cmds.Add($"INSERT INTO ProcDefColors (ProcDefID,ColorChannelTypeID,ColorEngDefID) VALUES({tuple.Item1},{cctid},{tuple.Item2});");
                            }
                        }
                        cctid = 2;
                        s = $"SELECT ProcDefID, ColorChannelTypeID FROM ProcDefColors WHERE ProcDefID={tuple.Item1} AND ColorChannelTypeID={cctid};";
                        using (var r = ExecuteQuery(cmd, s))
                        {
                            if (r.Read())
                            {
                                cmds.Add($"UPDATE ProcDefColors SET ColorEngDefID={tuple.Item3} WHERE ProcDefID={tuple.Item1} AND ColorChannelTypeID={cctid};");
                            }
                            else
                            {
                                cmds.Add($"INSERT INTO ProcDefColors (ProcDefID,ColorChannelTypeID,ColorEngDefID) VALUES({tuple.Item1},{cctid},{tuple.Item3});");
                            }
                        }
                    }

                    // Runs the collected statements in the order they were added. Every one of
                    // them names ColorEngDefID, so the column must already exist in ProcDefColors.
                    cmds.ForEach(x => ExecuteNonQuery(cmd, x));
                },
                // Drop the Engineering Definitions column from the AdherentSubPopProcDefs table (they are replaced by data in the ProcDefColors table added above)
                delegate(System.Data.IDbCommand cmd)
                {
                    // Each foreign key is dropped before its column, because a column still bound
                    // by a constraint cannot be dropped. These drops also have to come after the
                    // copy action, which reads both columns.
                    ExecuteNonQuery(cmd, "ALTER TABLE AdherentSubPopProcDefs DROP FK_AdherentSubPopProcDefs_Color1EngDefs;");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "ALTER TABLE AdherentSubPopProcDefs DROP COLUMN Color1EngDefID;");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "ALTER TABLE AdherentSubPopProcDefs DROP FK_AdherentSubPopProcDefs_Color2EngDefs;");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "ALTER TABLE AdherentSubPopProcDefs DROP COLUMN Color2EngDefID;");
                }
            }, Release);
        }

        /// <summary>
        /// Same steps as Get_2020ANext5, with SubPopProcDefs as the source. It moves each row's two
        /// engineering IDs into ProcDefColors under channels 1 and 2, then drops the columns and
        /// their foreign keys.
        /// </summary>
        private DbUpdateSpec Get_2020ANext4()
        {
            return new DbUpdateSpec("2020A", "next", 4, new Action<System.Data.IDbCommand>[]
            {
                delegate(System.Data.IDbCommand cmd)
                {
                    // One tuple per SubPopProcDefs row: the ProcDefID and two SQL literal strings,
                    // where "NULL" stands in for a DBNull value.
                    List<Tuple<int,string,string>> changes = new List<Tuple<int, string, string>>();
                    List<string> cmds = new List<string>();

                    // Get Engineering Definitions from subpopulation proc def table
                    using (var r = ExecuteQuery(cmd, "SELECT ProcDefID, Color1EngDefID, Color2EngDefID FROM SubPopProcDefs;"))
                    {
                        while (r.Read())
                        {
                            int pdid = r.GetInt32(0);
                            // A null or non-int value yields the unquoted text NULL. For example,
                            // a stored 4 yields "4".
                            string c1 = (r.GetValue(1) as int?)?.ToString() ?? "NULL";
                            string c2 = (r.GetValue(2) as int?)?.ToString() ?? "NULL";

                            changes.Add(new Tuple<int, string, string>(pdid, c1, c2)); 
                        }
                    }

                    foreach (var tuple in changes)
                    {
                        // Process Color 1
                        int cctid = 1;
                        // This runs against ProcDefColors before any collected statement has run,
                        // so an earlier tuple in this loop never changes a later check.
                        string s = $"SELECT ProcDefID, ColorChannelTypeID FROM ProcDefColors WHERE ProcDefID={tuple.Item1} AND ColorChannelTypeID={cctid};";
                        using (var r = ExecuteQuery(cmd, s))
                        {
                            if (r.Read())
                            {
                                cmds.Add($"UPDATE ProcDefColors SET ColorEngDefID={tuple.Item2} WHERE ProcDefID={tuple.Item1} AND ColorChannelTypeID={cctid};");
                            }
                            else
                            {
                                cmds.Add($"INSERT INTO ProcDefColors (ProcDefID,ColorChannelTypeID,ColorEngDefID) VALUES({tuple.Item1},{cctid},{tuple.Item2});");
                            }
                        }

                        // Process Color 2
                        cctid = 2;
                        s = $"SELECT ProcDefID, ColorChannelTypeID FROM ProcDefColors WHERE ProcDefID={tuple.Item1} AND ColorChannelTypeID={cctid};";
                        using (var r = ExecuteQuery(cmd, s))
                        {
                            if (r.Read())
                            {
                                cmds.Add($"UPDATE ProcDefColors SET ColorEngDefID={tuple.Item3} WHERE ProcDefID={tuple.Item1} AND ColorChannelTypeID={cctid};");
                            }
                            else
                            {
                                cmds.Add($"INSERT INTO ProcDefColors (ProcDefID,ColorChannelTypeID,ColorEngDefID) VALUES({tuple.Item1},{cctid},{tuple.Item3});");
                            }
                        }
                    }

                    // Runs only after both readers for every tuple are closed.
                    cmds.ForEach(x => ExecuteNonQuery(cmd, x));
                },
                // Drop the Engineering Definitions column from the SubPopProcDefs table (they are replaced by data in the ProcDefColors table added above)
                delegate(System.Data.IDbCommand cmd)
                {
                    // The foreign key goes first because its column cannot be dropped while the
                    // constraint refers to it.
                    ExecuteNonQuery(cmd, "ALTER TABLE SubPopProcDefs DROP FK_SubPopProcDefs_Color1EngDefs;");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "ALTER TABLE SubPopProcDefs DROP COLUMN Color1EngDefID;");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "ALTER TABLE SubPopProcDefs DROP FK_SubPopProcDefs_Color2EngDefs;");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "ALTER TABLE SubPopProcDefs DROP COLUMN Color2EngDefID;");
                }
            }, Release);
        }

        /// <summary>
        /// Adds ColorEngDefID to ProcDefColors, copies every BaProcDefColors row into it keyed by
        /// ProcDefID and ColorChannelTypeID, then drops BaProcDefColors. The column has to be added
        /// first, because both the UPDATE and the INSERT statements name it.
        /// </summary>
        private DbUpdateSpec Get_2020ANext3()
        {
            return new DbUpdateSpec("2020A", "next", 3, new Action<System.Data.IDbCommand>[]
            {
                // Add the Engineering definition field to the Proc Def Colors table
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "ALTER TABLE ProcDefColors ADD ColorEngDefID INT NULL;");
                },
                // Push all the previous Engineering Definition values from BaProcDefColors to ProcDef colors before we drop the table
                delegate(System.Data.IDbCommand cmd)
                {
                    // Here the channel comes from each source row instead of being fixed at 1 and
                    // 2. Each tuple holds the ProcDefID, the channel and the engineering ID as a
                    // literal.
                    List<Tuple<int,int,string>> changes = new List<Tuple<int, int, string>>();
                    List<string> cmds = new List<string>();

                    // Get Engineering Definitions from basic adherence's proc def color table
                    using (var r = ExecuteQuery(cmd, "SELECT ProcDefID, ColorChannelTypeID, ColorEngDefID FROM BaProcDefColors;"))
                    {
                        while (r.Read())
                        {
                            int pdid = r.GetInt32(0);
                            int cctid = r.GetInt32(1);
                            // A DBNull engineering ID becomes the text NULL, and a value of 12
                            // becomes "12".
                            string engid = (r.GetValue(2) as int?)?.ToString() ?? "NULL";

                            changes.Add(new Tuple<int, int, string>(pdid, cctid, engid)); 
                        }
                    }

                    // Merge these changes into ProcDef colors
                    foreach (var tuple in changes)
                    {
                        // The checks see ProcDefColors before any collected statement runs. If
                        // BaProcDefColors held the same ProcDefID and channel twice, with no
                        // existing target row, both checks find nothing and two INSERTs are
                        // collected.
                        string s = $"SELECT ProcDefID, ColorChannelTypeID FROM ProcDefColors WHERE ProcDefID={tuple.Item1} AND ColorChannelTypeID={tuple.Item2};";
                        using (var r = ExecuteQuery(cmd, s))
                        {
                            if (r.Read())
                            {
                                cmds.Add($"UPDATE ProcDefColors SET ColorEngDefID={tuple.Item3} WHERE ProcDefID={tuple.Item1} AND ColorChannelTypeID={tuple.Item2};");
                            }
                            else
                            {
                                cmds.Add($"INSERT INTO ProcDefColors (ProcDefID,ColorChannelTypeID,ColorEngDefID) VALUES({tuple.Item1},{tuple.Item2},{tuple.Item3});");
                            }
                        }
                    }

                    // Runs every collected UPDATE and INSERT once all readers are closed.
                    cmds.ForEach(x => ExecuteNonQuery(cmd, x));
                },
                // Drop the converted BaProcDefColors table
                delegate(System.Data.IDbCommand cmd)
                {
                    // Comes last, once the previous action has copied the table's rows into
                    // ProcDefColors.
                    ExecuteNonQuery(cmd, "DROP TABLE BaProcDefColors;");
                }
            }, Release);
        }

        #endregion

        #region 2020A MISC_SCR14-1136

        /// <summary>
        /// Adds cube 9 with PhaseLamphouseID 4, the Orange 625/25 lamphouse that Get_2020ANext2
        /// inserts, and maps cube colors 7, 8 and 9 to channels 1, 2 and 3. It then gives the cube
        /// focus offsets for objectives 1 to 3, eleven acquisition types and six color exclusions.
        /// The Cubes row comes first, and every later row refers to CubeID 9.
        /// </summary>
        private DbUpdateSpec Get_2020AiR2_One13()
        {
            return new DbUpdateSpec("2020A", "iR2_One", 13, new Action<System.Data.IDbCommand>[]
            {
                // Add Green/NIR cube to both the iR2 One cubes table and the cube colors table
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO Cubes (CubeID, Name, PartNumber, PhaseLamphouseID) VALUES (9, 'Green/Orange/NIR StandardS4', '9500-4802', 4);");
                },
                // Channel 1: Gree/Orange
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeCubeColors (CubeID, CubeColorID, ColorChannelTypeID) VALUES (9, 7, 1);");
                },
                // Channel 2: Orange/NIR
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeCubeColors (CubeID, CubeColorID, ColorChannelTypeID) VALUES (9, 8, 2);");
                },
                // Channel 3: NIR/Green
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeCubeColors (CubeID, CubeColorID, ColorChannelTypeID) VALUES (9, 9, 3);");
                },
                // Add Green/NIR Cube focus offsets
                // Objective 1
                delegate(System.Data.IDbCommand cmd)
                {
                    // There is one FocusPosition_um offset per objective and cube color, so three
                    // objectives times three cube colors give nine rows.
                    ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (1, 9, 7, -3.2);");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (1, 9, 8, 0.2);");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (1, 9, 9, 0);");
                },
                // Objective 2
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2, 9, 7, -5.6);");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2, 9, 8, -2.5);");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (2, 9, 9, -19);");
                },
                // Objective 3
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (3, 9, 7, -3.9);");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (3, 9, 8, -7.3);");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO FocusOffsets (ObjectiveID, CubeID, CubeColorID, FocusPosition_um) VALUES (3, 9, 9, -54);");
                },
                // Add acquisition types for the Green/NIR cube
                delegate(System.Data.IDbCommand cmd)
                {
                    // Acquisition types 1, 2, 3, 5 to 10, 12 and 13 are added, eleven in all, and
                    // each has IsInternalOnly set to 0. Types 4 and 11 are not given to this cube.
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (9, 1, 0);");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (9, 2, 0);");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (9, 3, 0);");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (9, 5, 0);");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (9, 6, 0);");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (9, 7, 0);");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (9, 8, 0);");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (9, 9, 0);");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (9, 10, 0);");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (9, 12, 0);");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypes (CubeID, AcquisitionTypeID, IsInternalOnly) VALUES (9, 13, 0);");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    // Each exclusion pairs an acquisition type of cube 9 with one of its cube
                    // colors. Type 9 lists colors 7 and 9, while types 12 and 13 each list colors
                    // 7 and 8.
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (9, 9, 7, 0);");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (9, 9, 9, 0);");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (9, 12, 7, 0);");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (9, 12, 8, 0);");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (9, 13, 7, 0);");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions (CubeID, AcquisitionTypeID, CubeColorID, IsInternalOnly) VALUES (9, 13, 8, 0);");
                }
            }, Release);
        }

        /// <summary>
        /// Renames cube 8 and changes its part number to '9500+004'. Get_2020ANext2 also writes
        /// cube 8's PartNumber, setting it to '9500-4802'.
        /// </summary>
        private DbUpdateSpec Get_2020AiR2_One12()
        {
            return new DbUpdateSpec("2020A", "iR2_One", 12, new Action<System.Data.IDbCommand>[]
            {
                // Rename the Green/Orange/NIR alpha cube in the cube table
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "UPDATE Cubes SET name='Green/Orange/NIR StandS4 Alpha', PartNumber='9500+004' where CubeID=8;");
                }
            }, Release);
        }

        #endregion

        #region 2020A MISC_SCR14-1162

        /// <summary>
        /// Replaces CubeColors.DisplayEmissionWavelength_nm with DisplayEmissionARGB, a display
        /// color stored as a signed 32-bit ARGB integer. The nine colors are built once, when the
        /// spec is created, and the delegates capture them.
        /// </summary>
        private DbUpdateSpec Get_2020AMain1()
        {
            // FromArgb with three components sets alpha to 255, so every ToArgb result is
            // negative. For example, c1 is 0xFF33FF00, which as an int is -13369600 and fits the
            // INT column.
            Color c1 = System.Drawing.Color.FromArgb(0x33, 0xff, 0x00);
            Color c2 = System.Drawing.Color.FromArgb(0xff, 0x27, 0x00);
            Color c3 = System.Drawing.Color.FromArgb(0xff, 0xd8, 0x00);
            Color c4 = System.Drawing.Color.FromArgb(0x00, 0xe6, 0xff);
            // c5 has the same RGB as c1, so cube colors 1 and 5 store the same value.
            Color c5 = System.Drawing.Color.FromArgb(0x33, 0xff, 0x00);
            Color c6 = System.Drawing.Color.FromArgb(0xff, 0x8d, 0x00);
            Color c7 = System.Drawing.Color.FromArgb(0x00, 0xff, 0x00);
            Color c8 = System.Drawing.Color.FromArgb(0xff, 0x00, 0x00);
            Color c9 = System.Drawing.Color.FromArgb(0x00, 0x80, 0xff);

            return new DbUpdateSpec("2020A", "main", 1, new Action<System.Data.IDbCommand>[]
            {
                // Add a DisplayEmissionARGB column to CubeColors
                delegate(System.Data.IDbCommand cmd)
                {
                    // The column is added as nullable so that existing rows are accepted before
                    // any value is written.
                    ExecuteNonQuery(cmd, "ALTER TABLE CubeColors ADD DisplayEmissionARGB INT NULL;");
                },
                // Populate the new column with a display color for each cube color
                delegate(System.Data.IDbCommand cmd)
                {
                    // Each UPDATE sets exactly one CubeColorID, from 1 to 9. Any other row keeps
                    // NULL.
                    ExecuteNonQuery(cmd, $"UPDATE CubeColors SET DisplayEmissionARGB = {c1.ToArgb()} WHERE CubeColorID = 1;");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, $"UPDATE CubeColors SET DisplayEmissionARGB = {c2.ToArgb()} WHERE CubeColorID = 2;");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, $"UPDATE CubeColors SET DisplayEmissionARGB = {c3.ToArgb()} WHERE CubeColorID = 3;");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, $"UPDATE CubeColors SET DisplayEmissionARGB = {c4.ToArgb()} WHERE CubeColorID = 4;");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, $"UPDATE CubeColors SET DisplayEmissionARGB = {c5.ToArgb()} WHERE CubeColorID = 5;");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, $"UPDATE CubeColors SET DisplayEmissionARGB = {c6.ToArgb()} WHERE CubeColorID = 6;");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, $"UPDATE CubeColors SET DisplayEmissionARGB = {c7.ToArgb()} WHERE CubeColorID = 7;");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, $"UPDATE CubeColors SET DisplayEmissionARGB = {c8.ToArgb()} WHERE CubeColorID = 8;");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, $"UPDATE CubeColors SET DisplayEmissionARGB = {c9.ToArgb()} WHERE CubeColorID = 9;");
                },
                // Remove the wavelength field
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "ALTER TABLE CubeColors DROP COLUMN DisplayEmissionWavelength_nm;");
                },
                // Make the new field NOT NULL
                delegate(System.Data.IDbCommand cmd)
                {
                    // This must run after the UPDATEs. Changing the column to NOT NULL fails while
                    // any row still holds NULL, such as a CubeColorID outside 1 to 9.
                    ExecuteNonQuery(cmd, "ALTER TABLE CubeColors ALTER COLUMN DisplayEmissionARGB INT NOT NULL;");
                }
            }, Release);
        }

        #endregion

        #region 2020A MISC_SCR14-823

        /// <summary>
        /// Inserts PhaseLamphouse 4 before pointing cube 8 at it, so the row exists when the UPDATE
        /// references it.
        /// </summary>
        private DbUpdateSpec Get_2020ANext2()
        {
            return new DbUpdateSpec("2020A", "next", 2, new Action<System.Data.IDbCommand>[]
            {
                // Add the new orange phase lamphouse to the table
                delegate(System.Data.IDbCommand cmd)
                {
                    // The passband bounds of 613 and 638 nm lie 12 nm below and 13 nm above the
                    // 625 nm excitation value.
                    ExecuteNonQuery(cmd, "INSERT INTO PhaseLamphouses (PhaseLamphouseID, Name, PartNumber, ExcitationWavelength_nm, PassbandHigh_nm, PassbandLow_nm, CurrentMax_a, CurrentMin_a, CurrentExponent) VALUES (4, 'Orange 625/25', '9500-4803', 625, 638, 613, 1, 0.06, 0.5);");
                },
                // Update the Green/Orange/NIR alpha cube to reference the new orange lamphouse
                delegate(System.Data.IDbCommand cmd)
                {
                    // This also sets cube 8's PartNumber, which overrides the '9500+004' written
                    // by Get_2020AiR2_One12 if this UPDATE runs after it.
                    ExecuteNonQuery(cmd, "UPDATE Cubes SET PartNumber='9500-4802', PhaseLamphouseID=4 WHERE CubeID=8;");
                }
            }, Release);
        }

        #endregion

        #region 2020A MISC_SCR14-1173

        private DbUpdateSpec Get_2020ANext1()
        {
            // The INSERT names no columns, so its four values go to
            // CubeAcquisitionTypeColorExclusions in declared column order. The statement depends
            // on the table having exactly four columns in that order. This action is a lambda
            // wrapped in an explicit Action, which runs the same way as the anonymous delegates in
            // the other specs.
            return new DbUpdateSpec("2020A", "next", 1, new Action<System.Data.IDbCommand>[]
             {
                 new Action<System.Data.IDbCommand>((cmd) => { ExecuteNonQuery(cmd, "INSERT INTO CubeAcquisitionTypeColorExclusions VALUES(8,9,7,0);"); }),
             }, Release);
        }

        #endregion

        #region Vessel colors columns to Vessel colors table

        /// <summary>
        /// Turns the Color1On, Color2On and Color3On flags of Vessels into rows of a new
        /// VesselColors table keyed by vessel and channel, then drops the flag columns. The table,
        /// its key and its foreign key are created before any data is copied.
        /// </summary>
        private DbUpdateSpec Get_2020AiR2_One11()
        {
            return new DbUpdateSpec("2020A", "iR2_One", 11, new Action<System.Data.IDbCommand>[]
            {
                // Add VesselColors table
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "CREATE TABLE VesselColors (VesselID INT NOT NULL,ColorChannelTypeID INT NOT NULL,IsOn BIT NOT NULL);");
                },
                // Add PK_VesselColors
                delegate(System.Data.IDbCommand cmd)
                {
                    // The key allows one row per vessel and channel. Each INSERT ... SELECT below
                    // adds exactly one row per vessel for its own channel, so the three copies
                    // never collide.
                    ExecuteNonQuery(cmd, "ALTER TABLE VesselColors ADD CONSTRAINT PK_VesselColors PRIMARY KEY (VesselID, ColorChannelTypeID);");
                },
                // Add vessel color foreign keys to vessel table
                delegate(System.Data.IDbCommand cmd)
                {
                    // The foreign key exists before the copy. Every copied VesselID is taken from
                    // Vessels itself, so each one has a matching row there.
                    ExecuteNonQuery(cmd, "ALTER TABLE VesselColors ADD CONSTRAINT FK_VesselColors_Vessels FOREIGN KEY (VesselID) REFERENCES Vessels(VesselID);");
                },
                // Populate VesselColors table with existing data for color channels
                // Channel 1-3
                delegate(System.Data.IDbCommand cmd)
                {
                    // A vessel with Color1On = 1 becomes the row (VesselID, 1, 1), and the three
                    // copies give each vessel three rows. IsOn is NOT NULL, so a NULL flag in
                    // Vessels makes that insert fail.
                    ExecuteNonQuery(cmd, "INSERT INTO VesselColors (VesselID, ColorChannelTypeID, IsOn) SELECT VesselID, 1, Color1On FROM Vessels;");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO VesselColors (VesselID, ColorChannelTypeID, IsOn) SELECT VesselID, 2, Color2On FROM Vessels;");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "INSERT INTO VesselColors (VesselID, ColorChannelTypeID, IsOn) SELECT VesselID, 3, Color3On FROM Vessels;");
                },
                // Delete the moved columns from the vessel table
                delegate(System.Data.IDbCommand cmd)
                {
                    // The flag columns are dropped only after all three copies, since each copy
                    // reads its column.
                    ExecuteNonQuery(cmd, "ALTER TABLE Vessels DROP COLUMN Color1On;");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "ALTER TABLE Vessels DROP COLUMN Color2On;");
                },
                delegate(System.Data.IDbCommand cmd)
                {
                    ExecuteNonQuery(cmd, "ALTER TABLE Vessels DROP COLUMN Color3On;");
                }
            }, Release);
        }

        #endregion
    }
 }
