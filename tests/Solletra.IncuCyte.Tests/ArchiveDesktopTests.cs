/*
 * Reads a built local archive the way the desktop program does. Each archive test builds an
 * archive through BuildArchive and then either lists it through ArchIO or reads its definitions
 * through an ArchiveRepositorySet. Sql writes directly into the archive's SQL Server Compact file,
 * so a test can seed rows before reading them back. The last test checks the deep view's mask
 * configuration, built from Prefs, without an archive.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.IO;
using Solletra.IncuCyte.Models.Data.LinqToSql.Archiving;
using Solletra.IncuCyte.Models.Domain.Archiving;
using Solletra.IncuCyte.Models.Domain.Archiving.IO;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Repositories.Locals;
using Xunit;

namespace Solletra.IncuCyte.Tests
{
    /// <summary>
    /// What the desktop program reads from a local archive when it lists and opens one: the
    /// archive listing, definitions read with their lazily loaded rows, and the deep view's
    /// mask defaults.
    /// </summary>
    public partial class ArchiveSessionTests
    {
        /// <summary>
        /// Opens the Compact file by path and runs each statement in order on one connection.
        /// </summary>
        private static void Sql(string sdf, params string[] statements)
        {
            using (var c = new SqlCeConnection("Data Source=" + sdf))
            {
                c.Open();
                foreach (var s in statements)
                    using (var cmd = c.CreateCommand()) { cmd.CommandText = s; cmd.ExecuteNonQuery(); }
            }
        }

        [Fact]
        public void FinishedArchiveIsListedWithItsCreationTimeAndCreator()
        {
            ArchiveJob job;
            string archDir = BuildArchive(out job);
            // The header file is saved before the listing, which reads the parent folder of the
            // archive directory.
            ArchiveHeaderFile.CreateFromArchiveDir(archDir).SaveArchiveHeaderFile();

            var map = ArchIO.GetLocalArchMaps(Path.GetDirectoryName(archDir)).Single();

            // The archive is listed under its job's ID, with the creator's name and today's date
            // as its creation time.
            Assert.Equal(job.ArchiveJobID.ToString(), map.ArchiveName);
            Assert.Equal("operator", map.ArchiverName);
            Assert.NotNull(map.CreatedAtDateTime);
            Assert.Equal(DateTime.Now.Date, map.CreatedAtDateTime.Value.Date);
            // Called with its second argument set to true, the same folder lists no archive.
            Assert.Empty(ArchIO.GetLocalArchMaps(Path.GetDirectoryName(archDir), true));
        }

        /// <summary>
        /// Reading a definition's row while the definitions are still being read needs a second
        /// query on the archive's connection (Manage > Analysis Definitions, opening a vessel).
        /// </summary>
        [Fact]
        public void DefinitionsReadWithTheirLazilyLoadedRows()
        {
            ArchiveJob job;
            string archDir = BuildArchive(out job);
            // The BaProcDefs rows point at ProcDefID 1 and 2, the identity values the two ProcDefs
            // inserts are expected to receive in the fresh archive.
            Sql(SpecialIO.CreateForArchive(archDir).Files.ArchIncuCyteDB,
                "INSERT INTO [ProcDefs] ([CubeID], [ObjectiveMagnificationID], [Name], [ProcDefUsageTypeID], [MicronsPerPixel], [LastModified], [JobTypeID], [UserID], [AlysJobCopy], [PhaseObjectName], [ProcDefImageStackSetID], [BuildTypeID]) VALUES (2, 2, N'Confluence', 1, 1.24, '2020-06-01 08:00:00', 2, 2, 0, N'Confluence', NULL, 1)",
                "INSERT INTO [ProcDefs] ([CubeID], [ObjectiveMagnificationID], [Name], [ProcDefUsageTypeID], [MicronsPerPixel], [LastModified], [JobTypeID], [UserID], [AlysJobCopy], [PhaseObjectName], [ProcDefImageStackSetID], [BuildTypeID]) VALUES (2, 2, N'Count', 1, 1.24, '2020-06-01 08:00:00', 2, 2, 0, N'Cells', NULL, 1)",
                "INSERT INTO [BaProcDefs] ([PhaseEngDefID], [ProcessingKeepoutBiased_pixels], [ProcDefID]) VALUES (NULL, 0, 1)",
                "INSERT INTO [BaProcDefs] ([PhaseEngDefID], [ProcessingKeepoutBiased_pixels], [ProcDefID]) VALUES (NULL, 3, 2)");

            var names = new List<string>();
            using (var rs = new ArchiveRepositorySet(archDir))
            {
                // Each ba.ProcDef access loads its definition while this enumeration is still
                // open. That is the case the second query on the same connection has to serve.
                foreach (var ba in rs.DbContext.MainDbContext.DB.BaProcDefs)
                    names.Add(ba.ProcDef.Name + "/" + ba.ProcessingKeepoutBiased_pixels);
            }
            // Sorted, because the order in which the rows are read is not part of the check.
            Assert.Equal(new[] { "Confluence/0", "Count/3" }, names.OrderBy(n => n).ToArray());
        }

        [Fact]
        public void DeepViewMaskDefaultsHoldOneStatePerBlendGroup()
        {
            var config = new DvEngineMaskSetConfiguration(Prefs(), null);

            // Distinct removes enum names that share a value, such as ChannelMasks and Masks,
            // which the last check shows map to one state.
            var groups = Enum.GetValues(typeof(DvBlendControlGroup)).Cast<DvBlendControlGroup>().Distinct().ToArray();
            // One expanded state is expected for each distinct group value.
            Assert.Equal(groups.Length, config.MaskExpandedStates.Count);
            Assert.True(config.MaskExpandedStates.ContainsKey(DvBlendControlGroup.ChannelMasks));
            // The desktop's names for a group reach the same state.
            Assert.Equal(config.MaskExpandedStates[DvBlendControlGroup.ChannelMasks], config.MaskExpandedStates[DvBlendControlGroup.Masks]);
        }
    }
}
