/*
 * Builds SQL query text that finds the engine definitions, filters and models used by an analysis
 * job, one job type per instance. Each instance records a process-definition table name, an
 * optional child table and the names of the columns that hold definition keys, and the static
 * factories fill these in for each job type. The Get methods walk from the job's AlysJobs row to
 * its ProcDefID, then through the configured key columns to the definition tables. They yield one
 * query per key column, or return null for the phase queries when no phase key is set. Every query
 * keeps a {0} placeholder in its select list, so it must be formatted with the wanted columns
 * before it can run.
 */
using VelveVo.Processing;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.Predicates;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs.Unions
{
    /// <summary>
    /// Class that can be extended for specific AlysProcDef JobTypes.  ProcDef tables
    /// hold the Eng Def keys, the refined Eng Id etc. required to get the models for each AlysJob.
    /// </summary>
    public class ArchivingTableDefUnions
    {
        #region PropN All

        /// <summary>
        /// ProcDef table name
        /// </summary>
        private string ProcDefTableName;
        /// <summary>
        /// Child color ProcDef table name.  Optional
        /// </summary>
        private string ChildColorProcDefTableName;
        /// <summary>
        /// Child color joining key names.  Optional
        /// </summary>
        private string[] ChildColorJoiningKeyNames;
        /// <summary>
        /// Color joining key names.  Optional
        /// </summary>
        private string[] ColorJoiningKeyNames;
        /// <summary>
        /// Overlap joining key names.  Optional
        /// </summary>
        private string[] OverlapJoiningKeyNames;
        /// <summary>
        /// Child overlap joining key names.  Optional
        /// </summary>
        private string[] ChildOverlapJoiningKeyNames;
        /// <summary>
        /// Brightfield joining key names
        /// </summary>
        private string[] BrightfieldJoiningKeyNames;
        /// <summary>
        /// Phase joining key name
        /// </summary>
        private string PhaseJoiningKeyName;

        #endregion

        #region CreateX

        /// <summary>
        /// Setup for AdherentSubPopProcDefs: a PhaseEngDefID phase key on the main table, and color
        /// keys read from the ColorEngDefID column of the ProcDefColors child table. There are no
        /// brightfield, main-table color or overlap keys.
        /// </summary>
        public static ArchivingTableDefUnions CreateAdherentSubPop()
        {
            string aProcDefTableName = "AdherentSubPopProcDefs";
            IEnumerable<string> aBrightfieldJoiningKeyNames = null;
            string aPhaseJoiningKeyName = "PhaseEngDefID";
            IEnumerable<string> aChildColorJoiningKeyNames = new[] { "ColorEngDefID" };
            string aChildColorProcDefTableName = "ProcDefColors";
            IEnumerable<string> aColorJoiningKeyNames = null;
            IEnumerable<string> aOverlapJoiningKeyNames = null;
            IEnumerable<string> aChildOverlapJoiningKeyNames = null;

            return new ArchivingTableDefUnions(
                    aProcDefTableName,
                    aColorJoiningKeyNames, aPhaseJoiningKeyName, aBrightfieldJoiningKeyNames,
                    aChildColorProcDefTableName, aChildColorJoiningKeyNames,
                    aOverlapJoiningKeyNames, aChildOverlapJoiningKeyNames);
        }

        /// <summary>
        /// Delegates to the AngArchivingTableDefUnions subclass, passing the table name
        /// AngProcDefs, the string NucleusDefID and a null third argument.
        /// </summary>
        public static ArchivingTableDefUnions CreateAng()
        {
            return new AngArchivingTableDefUnions("AngProcDefs", "NucleusDefID", null);
        }

        /// <summary>
        /// Same layout as CreateChemo, except that ChildOverlapJoiningKeyNames holds
        /// OverlapEngDefID. The overlap queries therefore also read OverlapEngDefID from the
        /// ProcDefColors child table.
        /// </summary>
        public static ArchivingTableDefUnions CreateBa()
        {
            string aProcDefTableName = "BaProcDefs";
            IEnumerable<string> aBrightfieldJoiningKeyNames = null;
            string aPhaseJoiningKeyName = "PhaseEngDefID";
            IEnumerable<string> aChildColorJoiningKeyNames = new[] { "ColorEngDefID" };
            string aChildColorProcDefTableName = "ProcDefColors";
            IEnumerable<string> aColorJoiningKeyNames = null;
            IEnumerable<string> aOverlapJoiningKeyNames = null;
            IEnumerable<string> aChildOverlapJoiningKeyNames = new[] { "OverlapEngDefID" };

            return new ArchivingTableDefUnions(
                    aProcDefTableName,
                    aColorJoiningKeyNames, aPhaseJoiningKeyName, aBrightfieldJoiningKeyNames,
                    aChildColorProcDefTableName, aChildColorJoiningKeyNames,
                    aOverlapJoiningKeyNames, aChildOverlapJoiningKeyNames);
        }

        /// <summary>
        /// Phase key PhaseEngDefID on ChemoProcDefs plus child color keys from ProcDefColors. All
        /// color queries come from the child loops and match with in rather than =.
        /// </summary>
        public static ArchivingTableDefUnions CreateChemo()
        {
            string aProcDefTableName = "ChemoProcDefs";
            IEnumerable<string> aBrightfieldJoiningKeyNames = null;
            string aPhaseJoiningKeyName = "PhaseEngDefID";
            IEnumerable<string> aChildColorJoiningKeyNames = new[] { "ColorEngDefID" };
            string aChildColorProcDefTableName = "ProcDefColors";
            IEnumerable<string> aColorJoiningKeyNames = null;
            IEnumerable<string> aOverlapJoiningKeyNames = null;
            IEnumerable<string> aChildOverlapJoiningKeyNames = null;

            return new ArchivingTableDefUnions(
                    aProcDefTableName,
                    aColorJoiningKeyNames, aPhaseJoiningKeyName, aBrightfieldJoiningKeyNames,
                    aChildColorProcDefTableName, aChildColorJoiningKeyNames,
                    aOverlapJoiningKeyNames, aChildOverlapJoiningKeyNames);
        }

        /// <summary>
        /// The only factory here with two main-table color keys and no child table. GetColorEngDefs
        /// yields two queries, one for ColorNeuritesDefID and one for NucleusDefID, and the child
        /// color loops yield nothing. The phase key is PhaseNeuritesDefID rather than
        /// PhaseEngDefID.
        /// </summary>
        public static ArchivingTableDefUnions CreateNt()
        {
            string aProcDefTableName = "NtProcDefs";
            IEnumerable<string> aBrightfieldJoiningKeyNames = null;
            string aPhaseJoiningKeyName = "PhaseNeuritesDefID";
            IEnumerable<string> aChildColorJoiningKeyNames = null;
            // The null child table name is never put into a query, because both child key lists
            // become empty arrays.
            string aChildColorProcDefTableName = null;
            IEnumerable<string> aColorJoiningKeyNames = new[] {
                "ColorNeuritesDefID",
                "NucleusDefID"
            };
            IEnumerable<string> aOverlapJoiningKeyNames = null;
            IEnumerable<string> aChildOverlapJoiningKeyNames = null;

            return new ArchivingTableDefUnions(
                    aProcDefTableName,
                    aColorJoiningKeyNames, aPhaseJoiningKeyName, aBrightfieldJoiningKeyNames,
                    aChildColorProcDefTableName, aChildColorJoiningKeyNames,
                    aOverlapJoiningKeyNames, aChildOverlapJoiningKeyNames);
        }

        /// <summary>
        /// No phase key, so every phase query returns null. One brightfield key feeds the
        /// brightfield queries, and color keys come from the ProcDefColors child table.
        /// </summary>
        public static ArchivingTableDefUnions CreateSph()
        {
            string aProcDefTableName = "SphProcDefs";
            IEnumerable<string> aBrightfieldJoiningKeyNames = new[] { "SphBrightFieldEngDefID" };
            string aPhaseJoiningKeyName = null;
            IEnumerable<string> aChildColorJoiningKeyNames = new[] { "ColorEngDefID" };
            string aChildColorProcDefTableName = "ProcDefColors";
            IEnumerable<string> aColorJoiningKeyNames = null;
            IEnumerable<string> aOverlapJoiningKeyNames = null;
            IEnumerable<string> aChildOverlapJoiningKeyNames = null;

            return new ArchivingTableDefUnions(
                    aProcDefTableName,
                    aColorJoiningKeyNames, aPhaseJoiningKeyName, aBrightfieldJoiningKeyNames,
                    aChildColorProcDefTableName, aChildColorJoiningKeyNames,
                    aOverlapJoiningKeyNames, aChildOverlapJoiningKeyNames);
        }

        /// <summary>
        /// Two brightfield key columns, so GetSphBrightFieldEngDefs and GetOqcBrightFieldEngDefs
        /// yield two queries each, and GetSphBrightfieldFilters yields four, two per key.
        /// </summary>
        public static ArchivingTableDefUnions CreateSphInv()
        {
            string aProcDefTableName = "SphInvProcDefs";
            IEnumerable<string> aBrightfieldJoiningKeyNames = new[] {
                "WholeObjectBrightFieldEngDefID",
                "InvadingCellsBrightFieldEngDefID"
            };
            string aPhaseJoiningKeyName = null;
            IEnumerable<string> aChildColorJoiningKeyNames = new[] { "ColorEngDefID" };
            string aChildColorProcDefTableName = "ProcDefColors";
            IEnumerable<string> aColorJoiningKeyNames = null;
            IEnumerable<string> aOverlapJoiningKeyNames = null;
            IEnumerable<string> aChildOverlapJoiningKeyNames = null;

            return new ArchivingTableDefUnions(
                    aProcDefTableName,
                    aColorJoiningKeyNames, aPhaseJoiningKeyName, aBrightfieldJoiningKeyNames,
                    aChildColorProcDefTableName, aChildColorJoiningKeyNames,
                    aOverlapJoiningKeyNames, aChildOverlapJoiningKeyNames);
        }

        /// <summary>
        /// Only child color keys are set, so no phase, brightfield, overlap or main-table color
        /// queries are produced for SsaProcDefs.
        /// </summary>
        public static ArchivingTableDefUnions CreateSsa()
        {
            string aProcDefTableName = "SsaProcDefs";
            IEnumerable<string> aBrightfieldJoiningKeyNames = null;
            string aPhaseJoiningKeyName = null;
            IEnumerable<string> aChildColorJoiningKeyNames = new[] { "ColorEngDefID" };
            string aChildColorProcDefTableName = "ProcDefColors";
            IEnumerable<string> aColorJoiningKeyNames = null;
            IEnumerable<string> aOverlapJoiningKeyNames = null;
            IEnumerable<string> aChildOverlapJoiningKeyNames = null;

            return new ArchivingTableDefUnions(
                    aProcDefTableName,
                    aColorJoiningKeyNames, aPhaseJoiningKeyName, aBrightfieldJoiningKeyNames,
                    aChildColorProcDefTableName, aChildColorJoiningKeyNames,
                    aOverlapJoiningKeyNames, aChildOverlapJoiningKeyNames);
        }

        /// <summary>
        /// Same layout as CreateChemo, on SwProcDefs.
        /// </summary>
        public static ArchivingTableDefUnions CreateSw()
        {
            string aProcDefTableName = "SwProcDefs";
            IEnumerable<string> aBrightfieldJoiningKeyNames = null;
            string aPhaseJoiningKeyName = "PhaseEngDefID";
            IEnumerable<string> aChildColorJoiningKeyNames = new[] { "ColorEngDefID" };
            string aChildColorProcDefTableName = "ProcDefColors";
            IEnumerable<string> aColorJoiningKeyNames = null;
            IEnumerable<string> aOverlapJoiningKeyNames = null;
            IEnumerable<string> aChildOverlapJoiningKeyNames = null;

            return new ArchivingTableDefUnions(
                    aProcDefTableName,
                    aColorJoiningKeyNames, aPhaseJoiningKeyName, aBrightfieldJoiningKeyNames,
                    aChildColorProcDefTableName, aChildColorJoiningKeyNames,
                    aOverlapJoiningKeyNames, aChildOverlapJoiningKeyNames);
        }

        /// <summary>
        /// Same layout as CreateSsa, on SubPopProcDefs.
        /// </summary>
        public static ArchivingTableDefUnions CreateSubPop()
        {
            string aProcDefTableName = "SubPopProcDefs";
            IEnumerable<string> aBrightfieldJoiningKeyNames = null;
            string aPhaseJoiningKeyName = null;
            IEnumerable<string> aChildColorJoiningKeyNames = new[] { "ColorEngDefID" };
            string aChildColorProcDefTableName = "ProcDefColors";
            IEnumerable<string> aColorJoiningKeyNames = null;
            IEnumerable<string> aOverlapJoiningKeyNames = null;
            IEnumerable<string> aChildOverlapJoiningKeyNames = null;

            return new ArchivingTableDefUnions(
                                aProcDefTableName,
                                aColorJoiningKeyNames, aPhaseJoiningKeyName, aBrightfieldJoiningKeyNames,
                                aChildColorProcDefTableName, aChildColorJoiningKeyNames,
                                aOverlapJoiningKeyNames, aChildOverlapJoiningKeyNames);
        }

        /// <summary>
        /// Phase key plus one main-table color key, Color2EngDefID. That key is read with top 1
        /// from AtpProcDefs rather than through a child table.
        /// </summary>
        public static ArchivingTableDefUnions CreateAtp()
        {
            string aProcDefTableName = "AtpProcDefs";
            IEnumerable<string> aBrightfieldJoiningKeyNames = null;
            string aPhaseJoiningKeyName = "PhaseEngDefID";
            IEnumerable<string> aChildColorJoiningKeyNames = null;
            string aChildColorProcDefTableName = null;
            IEnumerable<string> aColorJoiningKeyNames = new[] { "Color2EngDefID" };
            IEnumerable<string> aOverlapJoiningKeyNames = null;
            IEnumerable<string> aChildOverlapJoiningKeyNames = null;

            return new ArchivingTableDefUnions(
                    aProcDefTableName,
                    aColorJoiningKeyNames, aPhaseJoiningKeyName, aBrightfieldJoiningKeyNames,
                    aChildColorProcDefTableName, aChildColorJoiningKeyNames,
                    aOverlapJoiningKeyNames, aChildOverlapJoiningKeyNames);
        }

        /// <summary>
        /// Only a brightfield key, OqcBrightFieldEngDefID. The color and overlap methods yield
        /// nothing and the phase methods return null.
        /// </summary>
        public static ArchivingTableDefUnions CreateOqc()
        {
            string aProcDefTableName = "OqcProcDefs";
            IEnumerable<string> aBrightfieldJoiningKeyNames = new[] { "OqcBrightFieldEngDefID" };
            string aPhaseJoiningKeyName = null;
            IEnumerable<string> aChildColorJoiningKeyNames = null;
            string aChildColorProcDefTableName = null;
            IEnumerable<string> aColorJoiningKeyNames = null;
            IEnumerable<string> aOverlapJoiningKeyNames = null;
            IEnumerable<string> aChildOverlapJoiningKeyNames = null;

            return new ArchivingTableDefUnions(
                    aProcDefTableName,
                    aColorJoiningKeyNames, aPhaseJoiningKeyName, aBrightfieldJoiningKeyNames,
                    aChildColorProcDefTableName, aChildColorJoiningKeyNames,
                    aOverlapJoiningKeyNames, aChildOverlapJoiningKeyNames);
        }

        #endregion

        /// <summary>
        /// Constructor.  Takes table name and the columns that hold the def keys.
        /// </summary>
        /// <param name="aProcDefTableName">Table from which to pick up the def keys.</param>
        /// <param name="aColorJoiningKeyName">Name of the column holding the color eng def key.</param>
        /// <param name="aPhaseJoiningKeyName">Name of the column holding the phase eng def key.</param>
        public ArchivingTableDefUnions(string aProcDefTableName,
                string aColorJoiningKeyName, string aPhaseJoiningKeyName)
            : this(aProcDefTableName, new string[] { aColorJoiningKeyName }, aPhaseJoiningKeyName, null)
        { }

        /// <summary>
        /// Constructor.  Takes table name and the columns that hold the def keys.
        /// </summary>
        /// <param name="aProcDefTableName">Table from which to pick up the def keys.</param>
        /// <param name="aColorJoiningKeyNames">Names of the columns holding the color eng def keys.</param>
        /// <param name="aPhaseJoiningKeyName">Name of the column holding the phase eng def key.</param>
        /// <param name="aBrightfieldJoiningKeyNames">Names of the columns holding the brightfield eng def keys.</param>
        public ArchivingTableDefUnions(string aProcDefTableName,
                IEnumerable<string> aColorJoiningKeyNames,
                string aPhaseJoiningKeyName,
                IEnumerable<string> aBrightfieldJoiningKeyNames)
            : this(
                aProcDefTableName,
                aColorJoiningKeyNames,
                aPhaseJoiningKeyName,
                aBrightfieldJoiningKeyNames,
                    null,
                    null,
                    null,
                    null
                )
        {
        }

        /// <summary>
        /// Constructor.  Takes table names and the columns that hold the def keys.
        /// </summary>
        /// <param name="aProcDefTableName">Table from which to pick up the def keys.</param>
        /// <param name="aColorJoiningKeyNames">Names of the columns holding the color eng def keys.</param>
        /// <param name="aPhaseJoiningKeyName">Name of the column holding the phase eng def key.</param>
        /// <param name="aBrightfieldJoiningKeyNames">Names of the columns holding the brightfield eng def keys.</param>
        /// <param name="aChildColorProcDefTableName">Child table holding further def keys.</param>
        /// <param name="aChildColorJoiningKeyNames">Names of the child table columns holding the color eng def keys.</param>
        /// <param name="aOverlapJoiningKeyNames">Names of the columns holding the overlap eng def keys.</param>
        /// <param name="aChildOverlapJoiningKeyNames">Names of the child table columns holding the overlap eng def keys.</param>
        public ArchivingTableDefUnions(string aProcDefTableName,
                IEnumerable<string> aColorJoiningKeyNames, string aPhaseJoiningKeyName,
                IEnumerable<string> aBrightfieldJoiningKeyNames,
                string aChildColorProcDefTableName, IEnumerable<string> aChildColorJoiningKeyNames,
                IEnumerable<string> aOverlapJoiningKeyNames, IEnumerable<string> aChildOverlapJoiningKeyNames)
        {
            // Table names are stored as given and may be null. A null child table name only
            // reaches a query when a child color or child overlap key list is non-empty.
            ProcDefTableName = aProcDefTableName;
            // A null key list becomes an empty array, so the matching query loop yields nothing.
            // ToArray also takes a fixed copy of the caller's sequence.
            ColorJoiningKeyNames = aColorJoiningKeyNames != null ? aColorJoiningKeyNames.ToArray() : new string[] { };
            PhaseJoiningKeyName = aPhaseJoiningKeyName;
            BrightfieldJoiningKeyNames = aBrightfieldJoiningKeyNames != null ? aBrightfieldJoiningKeyNames.ToArray()
                    : new string[] { };
            ChildColorProcDefTableName = aChildColorProcDefTableName;
            ChildColorJoiningKeyNames = aChildColorJoiningKeyNames != null ? aChildColorJoiningKeyNames.ToArray()
                    : new string[] { };
            OverlapJoiningKeyNames = aOverlapJoiningKeyNames != null ? aOverlapJoiningKeyNames.ToArray() : new string[] { };
            ChildOverlapJoiningKeyNames = aChildOverlapJoiningKeyNames != null ? aChildOverlapJoiningKeyNames.ToArray()
                    : new string[] { };
        }

        /// <summary>
        /// Yields two queries per brightfield key, both selecting from SphBrightFieldFilters. The
        /// first reaches the filter ID through SphBrightFieldEngDefs and the second through
        /// OqcBrightFieldEngDefs, using the same key column value as the definition ID in both.
        /// With no brightfield keys, as in CreateChemo, nothing is yielded.
        /// </summary>
        public IEnumerable<string> GetSphBrightfieldFilters(IArchivePredicate predicate)
        {
            foreach (string key in BrightfieldJoiningKeyNames)
            {
                // Reads from the inside out. AlysJobs gives the job's ProcDefID, the
                // process-definition table gives the key column's value, the definition table
                // gives the filter ID, and the outer select reads that filter. Each top 1 limits
                // its step to one row. predicate.SqlValue is joined in as text, so it must already
                // be a valid SQL literal.
                yield return "select {0} from SphBrightFieldFilters where SphBrightFieldFilterID = " +
                    "(select top 1 SphBrightFieldFilterID from SphBrightFieldEngDefs where SphBrightFieldEngDefID = " +
                    "(select top 1 " + key + " from " + ProcDefTableName + " where ProcDefID = " +
                    "(select top 1 ProcDefID from AlysJobs where AlysJobID= " + predicate.SqlValue + ")))";
                yield return "select {0} from SphBrightFieldFilters where SphBrightFieldFilterID = " +
                    "(select top 1 SphBrightFieldFilterID from OqcBrightFieldEngDefs where OqcBrightFieldEngDefID = " +
                    "(select top 1 " + key + " from " + ProcDefTableName + " where ProcDefID = " +
                    "(select top 1 ProcDefID from AlysJobs where AlysJobID= " + predicate.SqlValue + ")))";
            }
        }

        /// <summary>
        /// One query per brightfield key into SphBrightFieldEngDefs. CreateSphInv yields two, and
        /// CreateSph and CreateOqc yield one each.
        /// </summary>
        public IEnumerable<string> GetSphBrightFieldEngDefs(IArchivePredicate predicate)
        {
            foreach (string key in BrightfieldJoiningKeyNames)
            {
                yield return "select {0} from SphBrightFieldEngDefs where SphBrightFieldEngDefID = " +
                    "(select top 1 " + key + " from " + ProcDefTableName + " where ProcDefID = " +
                    "(select top 1 ProcDefID from AlysJobs where AlysJobID = " + predicate.SqlValue + "))";
            }
        }

        /// <summary>
        /// Uses the same key columns as GetSphBrightFieldEngDefs but reads from
        /// OqcBrightFieldEngDefs, so both methods yield the same number of queries.
        /// </summary>
        public IEnumerable<string> GetOqcBrightFieldEngDefs(IArchivePredicate predicate)
        {
            foreach (string key in BrightfieldJoiningKeyNames)
            {
                yield return "select {0} from OqcBrightFieldEngDefs where OqcBrightFieldEngDefID = " +
                    "(select top 1 " + key + " from " + ProcDefTableName + " where ProcDefID = " +
                     "(select top 1 ProcDefID from AlysJobs where AlysJobID = " + predicate.SqlValue + "))";
            }
        }

        /// <summary>
        /// Main-table keys come first, each matched with = after top 1. Child-table keys follow and
        /// use in, so every child row for the job's ProcDefID is matched.
        /// </summary>
        public IEnumerable<string> GetColorEngDefs(IArchivePredicate predicate)
        {
            foreach (string key in ColorJoiningKeyNames)
            {
                yield return "select {0} from ColorEngDefs where ColorEngDefID = " +
                       "(select top 1 " + key + " from " + ProcDefTableName + " where ProcDefID = " +
                        "(select top 1 ProcDefID from AlysJobs where AlysJobID = " + predicate.SqlValue + "))";
            }
            foreach (string key in ChildColorJoiningKeyNames)
            {
                // For CreateChemo this selects ColorEngDefs rows whose ColorEngDefID is among the
                // ColorEngDefID values of the ProcDefColors rows for the job's ProcDefID.
                yield return "select {0} from ColorEngDefs where ColorEngDefID in " +
                    "(select " + key + " from " + ChildColorProcDefTableName + " where ProcDefID = " +
                    "(select top 1 ProcDefID from AlysJobs where AlysJobID = " + predicate.SqlValue + "))";
            }
        }

        /// <summary>
        /// Same two-part walk as GetColorEngDefs, one level deeper: each color definition's
        /// ColorFilterID selects the ColorFilters rows.
        /// </summary>
        public IEnumerable<string> GetColorFilters(IArchivePredicate predicate)
        {
            foreach (string key in ColorJoiningKeyNames)
            {
                yield return "select {0} from ColorFilters where ColorFilterID = " +
                     "(select top 1 ColorFilterID from ColorEngDefs where ColorEngDefID = " +
                     "(select top 1 " + key + " from " + ProcDefTableName + " where ProcDefID = " +
                     "(select top 1 ProcDefID from AlysJobs where AlysJobID= " + predicate.SqlValue + ")))";
            }
            foreach (string key in ChildColorJoiningKeyNames)
            {
                // Both inner levels use in, so several child color definitions can give several
                // filter rows.
                yield return "select {0} from ColorFilters where ColorFilterID in " +
                        "(select ColorFilterID from ColorEngDefs where ColorEngDefID in " +
                        "(select " + key + " from " + ChildColorProcDefTableName + " where ProcDefID = " +
                     "(select top 1 ProcDefID from AlysJobs where AlysJobID= " + predicate.SqlValue + ")))";
            }
        }

        /// <summary>
        /// Same pattern for ColorRefinementEngDefs, reached through each color definition's
        /// ColorRefinementEngDefID.
        /// </summary>
        public IEnumerable<string> GetColorRefinementEngDefs(IArchivePredicate predicate)
        {
            foreach (string key in ColorJoiningKeyNames)
            {
                yield return "select {0} from ColorRefinementEngDefs where ColorRefinementEngDefID = " +
                     "(select top 1 ColorRefinementEngDefID from ColorEngDefs where ColorEngDefID = " +
                     "(select top 1 " + key + " from " + ProcDefTableName + " where ProcDefID = " +
                    "(select top 1 ProcDefID from AlysJobs where AlysJobID= " + predicate.SqlValue + ")))";
            }
            foreach (string key in ChildColorJoiningKeyNames)
            {
                yield return "select {0} from ColorRefinementEngDefs where ColorRefinementEngDefID in " +
                        "(select ColorRefinementEngDefID from ColorEngDefs where ColorEngDefID in " +
                        "(select " + key + " from " + ChildColorProcDefTableName + " where ProcDefID = " +
                    "(select top 1 ProcDefID from AlysJobs where AlysJobID= " + predicate.SqlValue + ")))";
            }
        }

        /// <summary>
        /// Same pattern for ColorSegmentationEngDefs. This is the only virtual query here, so
        /// subclasses can replace it.
        /// </summary>
        public virtual IEnumerable<string> GetColorSegmentationEngDefs(IArchivePredicate predicate)
        {
            foreach(string key in ColorJoiningKeyNames)
            {
                yield return "select {0} from ColorSegmentationEngDefs where ColorSegmentationEngDefID = " +
                    "(select top 1 ColorSegmentationEngDefID from ColorEngDefs where ColorEngDefID = " +
                    "(select top 1 " + key + " from " + ProcDefTableName + " where ProcDefID = " +
                    "(select top 1 ProcDefID from AlysJobs where AlysJobID= " + predicate.SqlValue + ")))";
            }
            foreach(string key in ChildColorJoiningKeyNames)
            {
                yield return "select {0} from ColorSegmentationEngDefs where ColorSegmentationEngDefID in " +
                        "(select ColorSegmentationEngDefID from ColorEngDefs where ColorEngDefID in " +
                        "(select " + key + " from " + ChildColorProcDefTableName + " where ProcDefID = " +
                    "(select top 1 ProcDefID from AlysJobs where AlysJobID= " + predicate.SqlValue + ")))";
            }
        }

        /// <summary>
        /// Main-table overlap keys are matched with =. Child overlap keys are read, with in, from
        /// the table named by ChildColorProcDefTableName. Only CreateBa sets overlap keys, which
        /// gives one child query against ProcDefColors.
        /// </summary>
        public IEnumerable<string> GetOverlapEngDefs(IArchivePredicate predicate)
        {
            foreach(string key in OverlapJoiningKeyNames)
            {
                yield return "select {0} from OverlapEngDefs where OverlapEngDefID = " +
                    "(select top 1 " + key + " from " + ProcDefTableName + " where ProcDefID = " +
                    "(select top 1 ProcDefID from AlysJobs where AlysJobID = " + predicate.SqlValue + "))";
            }
            foreach (string key in ChildOverlapJoiningKeyNames)
            {
                yield return "select {0} from OverlapEngDefs where OverlapEngDefID in " +
                    "(select " + key + " from " + ChildColorProcDefTableName + " where ProcDefID = " +
                    "(select top 1 ProcDefID from AlysJobs where AlysJobID = " + predicate.SqlValue + "))";
            }
        }

        /// <summary>
        /// Uses the same key lists as GetOverlapEngDefs, one level deeper, through each overlap
        /// definition's OverlapFilterID.
        /// </summary>
        public IEnumerable<string> GetOverlapFilters(IArchivePredicate predicate)
        {
            foreach (string key in OverlapJoiningKeyNames)
            {
                yield return "select {0} from OverlapFilters where OverlapFilterID = " +
                    "(select top 1 OverlapFilterID from OverlapEngDefs where OverlapEngDefID = " +
                    "(select top 1 " + key + " from " + ProcDefTableName + " where ProcDefID = " +
                    "(select top 1 ProcDefID from AlysJobs where AlysJobID= " + predicate.SqlValue + ")))";
            }
            foreach (string key in ChildOverlapJoiningKeyNames)
            {
                yield return "select {0} from OverlapFilters where OverlapFilterID in " +
                    "(select OverlapFilterID from OverlapEngDefs where OverlapEngDefID in " +
                    "(select " + key + " from " + ChildColorProcDefTableName + " where ProcDefID = " +
                    "(select top 1 ProcDefID from AlysJobs where AlysJobID= " + predicate.SqlValue + ")))";
            }
        }

        /// <summary>
        /// Returns a single query, or null when no phase key is set, as in CreateSph, CreateSphInv,
        /// CreateSsa, CreateSubPop and CreateOqc. Callers must check for null before formatting.
        /// </summary>
        public string GetPhaseEngDefs(IArchivePredicate predicate)
        {
            if (string.IsNullOrWhiteSpace(PhaseJoiningKeyName))
                return null;

            return "select {0} from PhaseEngDefs where PhaseEngDefID = " +
                "(select top 1 " + PhaseJoiningKeyName + " from " + ProcDefTableName + " where ProcDefID = " +
                "(select top 1 ProcDefID from AlysJobs where AlysJobID = " + predicate.SqlValue + "))";
        }

        /// <summary>
        /// Follows the phase key to PhaseEngDefs and then to the PhaseModels row named by its
        /// PhaseModelID.
        /// </summary>
        public string GetPhaseModels(IArchivePredicate predicate)
        {
            if (string.IsNullOrWhiteSpace(PhaseJoiningKeyName))
                return null;

            return "select {0} from PhaseModels where PhaseModelID = " +
                        "(select top 1 PhaseModelID from PhaseEngDefs where PhaseEngDefID = " +
                "(select top 1 " + PhaseJoiningKeyName + " from " + ProcDefTableName + " where ProcDefID = " +
                "(select top 1 ProcDefID from AlysJobs where AlysJobID = " + predicate.SqlValue + ")))";
        }

        /// <summary>
        /// Uses the same PhaseModelID lookup as GetPhaseModels, but the outer select has no top 1,
        /// so it returns every PhaseModelCovariances row for that model.
        /// </summary>
        public string GetPhaseModelCovariances(IArchivePredicate predicate)
        {
            if (string.IsNullOrWhiteSpace(PhaseJoiningKeyName))
                return null;

            return "select {0} from PhaseModelCovariances where PhaseModelID = " +
                "(select top 1 PhaseModelID from PhaseEngDefs where PhaseEngDefID = " +
                "(select top 1 " + PhaseJoiningKeyName + " from " + ProcDefTableName + " where ProcDefID = " +
                "(select top 1 ProcDefID from AlysJobs where AlysJobID = " + predicate.SqlValue + ")))";
        }

        /// <summary>
        /// Follows the phase definition's PhaseFilterID to the PhaseFilters row.
        /// </summary>
        public string GetPhaseFilters(IArchivePredicate predicate)
        {
            if (string.IsNullOrWhiteSpace(PhaseJoiningKeyName))
                return null;

            return "select {0} from PhaseFilters where PhaseFilterID = " +
                        "(select top 1 PhaseFilterID from PhaseEngDefs where PhaseEngDefID = " +
                "(select top 1 " + PhaseJoiningKeyName + " from " + ProcDefTableName + " where ProcDefID = " +
                "(select top 1 ProcDefID from AlysJobs where AlysJobID = " + predicate.SqlValue + ")))";
        }

        /// <summary>
        /// Like GetPhaseModelCovariances, this selects every PhaseModelMeans row for the phase
        /// definition's model.
        /// </summary>
        public string GetPhaseModelMeans(IArchivePredicate predicate)
        {
            if (string.IsNullOrWhiteSpace(PhaseJoiningKeyName))
                return null;

            return "select {0} from PhaseModelMeans where PhaseModelID = " +
                "(select top 1 PhaseModelID from PhaseEngDefs where PhaseEngDefID = " +
                "(select top 1 " + PhaseJoiningKeyName + " from " + ProcDefTableName + " where ProcDefID = " +
                "(select top 1 ProcDefID from AlysJobs where AlysJobID = " + predicate.SqlValue + ")))";
        }

        /// <summary>
        /// Like GetPhaseModelCovariances, this selects every PhaseModelWeights row for the phase
        /// definition's model.
        /// </summary>
        public string GetPhaseModelWeights(IArchivePredicate predicate)
        {
            if (string.IsNullOrWhiteSpace(PhaseJoiningKeyName))
                return null;

            return "select {0} from PhaseModelWeights where PhaseModelID = " +
                        "(select top 1 PhaseModelID from PhaseEngDefs where PhaseEngDefID = " +
                "(select top 1 " + PhaseJoiningKeyName + " from " + ProcDefTableName + " where ProcDefID = " +
                "(select top 1 ProcDefID from AlysJobs where AlysJobID = " + predicate.SqlValue + ")))";
        }
    }
}
