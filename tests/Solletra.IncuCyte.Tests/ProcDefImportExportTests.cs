using System;
using System.IO;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ImportExports;
using Xunit;

namespace Solletra.IncuCyte.Tests
{
    /// <summary>
    /// An exported definition file is a copy of the export template (the IncuCyteDB schema
    /// as an .sdf) holding the definition; importing it reads the definition back with its cube.
    /// </summary>
    public class ProcDefImportExportTests : IDisposable
    {
        private readonly string Dir = TestFolders.NewTempDir("procdefexport");

        public void Dispose()
        {
            TestFolders.DeleteQuietly(Dir);
        }

        [Fact]
        public void AnExportedGreenRedDefinitionLoadsWithTheDualColourCube()
        {
            // The template, made from the shipped schema as the desktop build makes it.
            string scripts = Path.Combine(Dir, "scripts");
            Directory.CreateDirectory(scripts);
            File.Copy(Path.Combine(TestFolders.SchemaDir, "IncuCyteDB.sql"), Path.Combine(scripts, "IncuCyteDB.sql"));
            Assert.Equal(0, SqlServerStandIn.Server.Main(new[] { "--sdf-templates", scripts, Dir }));
            string file = Path.Combine(Dir, "Counts.icalysdef");
            File.Copy(Path.Combine(Dir, "IncuCyteDB.sdf"), file);
            // A Basic Analyzer definition on the dual-colour cube 1, owned by the file's system user.
            SdfTemplates.Execute(file,
                "INSERT INTO [ProcDefs] ([CubeID], [ObjectiveMagnificationID], [Name], [ProcDefUsageTypeID], [MicronsPerPixel], [LastModified], [JobTypeID], [UserID], [AlysJobCopy], [PhaseObjectName], [ProcDefImageStackSetID], [BuildTypeID]) VALUES (1, 2, N'Counts', 1, 1.24, '2020-06-01 08:00:00', 2, 2, 0, N'Cells', NULL, 1)",
                "INSERT INTO [BaProcDefs] ([PhaseEngDefID], [ProcessingKeepoutBiased_pixels], [ProcDefID]) VALUES (NULL, 0, 1)");

            var loader = new ProcDefExportLoader(new FileInfo(file));
            Assert.Equal("Counts", loader.LoadName(new DirectoryInfo(Dir)));
            var state = loader.LoadState(new DirectoryInfo(Dir));

            Assert.Equal(1, state.Cube.ID);
            Assert.Equal("Dual Color Model 4459", state.Cube.Name);
            Assert.Equal("Green", state.Cube.Colors.Color1.Name);
            Assert.Equal("Red", state.Cube.Colors.Color2.Name);
        }
    }
}
