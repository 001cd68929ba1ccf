/*
 * Runs one plate-map designer session from start to finish against a temporary map file. A 2×3 map
 * is saved and then loaded through CreateDefault. Notes edits are undone and redone, and the
 * result is saved back and read from disk again. BeginSession is called before the first edit.
 * Each edit becomes undoable only once PlateActionPerformed follows it. The finally block always
 * deletes the temporary file.
 */
using System.IO;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Win.PlateMaps;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// The plate designer's actioneer lays out a plate from its well count, undoes and redoes
    /// the user's actions, and saves the map to its file.
    /// </summary>
    public class PlateMapActioneerTests
    {
        [Fact]
        public void ActionsUndoRedoAndSaveToTheMapsFile()
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".platemap");
            try
            {
                new PlateMap(2, 3).Save(path);
                var a = StandalonePlateMapDesignerActioneer.CreateDefault(path);
                // The map was built as PlateMap(2, 3) but reads 3 wide by 2 high, so the
                // constructor takes rows first and columns second.
                Assert.Equal(new System.Drawing.Size(3, 2), a.Map.Size);
                a.BeginSession();

                a.Map.Notes = "first";
                a.PlateActionPerformed();
                a.Map.Notes = "second";
                a.PlateActionPerformed();
                Assert.True(a.HasUndoRedoChanges);

                a.Undo();
                Assert.Equal("first", a.Map.Notes);
                a.Redo();
                Assert.Equal("second", a.Map.Notes);
                // Undoing to the first stack entry goes back to the map as it was loaded, so Notes
                // is null again and both undone edits sit on the redo stack.
                a.UndoTo(a.UndoStack[0]);
                Assert.Null(a.Map.Notes);
                Assert.False(a.UndoAvailable());
                Assert.Equal(2, a.RedoStack.Count);

                a.Map.Notes = "kept";
                // A new action after undoing drops the redo history, which the next assertion
                // checks.
                a.PlateActionPerformed();
                Assert.False(a.RedoAvailable());
                a.SaveToFile(null);
                Assert.False(a.HasUndoRedoChanges);
                Assert.Equal("kept", PlateMap.Load(path).Notes);

                // A well count of 96 lays out 12 columns by 8 rows.
                Assert.Equal(new System.Drawing.Size(12, 8), StandalonePlateMapDesignerActioneer.CreateDefault(96).Map.Size);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
