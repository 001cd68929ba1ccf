/*
 * Tests plate maps from design to reload. WellSetEditor acts on the wells that LoadWells last
 * selected, so the order of LoadWells and Add calls decides which wells get each item. Maps are
 * saved with ToBytes and read back with LoadPersisted. The tests also cover per-well duplicate
 * rules, refused dilutions, removing reference items, ATP sensor checks and how replicate labels
 * are cut to fit. Each test builds its own map; only the static wells are shared.
 */
using System;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Xunit;

namespace Solletra.IncuCyte.Tests
{
    /// <summary>
    /// Plate maps are designed through the map's WellSetEditor, stored as XML bytes and loaded
    /// back for viewing (replicates) and graphing.
    /// </summary>
    public class PlateMapTests
    {
        /// <summary>
        /// The first argument is the row and the second the column, so A2 is (0, 1) and B1 is (1,
        /// 0); the dilution and rectangle tests below rely on this.
        /// </summary>
        private static readonly Swell A1 = new Swell(0, 0), A2 = new Swell(0, 1), A3 = new Swell(0, 2), B1 = new Swell(1, 0);

        [Fact]
        public void DesignedMapIsStoredAndLoadedWithItsWellsAndReplicates()
        {
            var map = new PlateMap(8, 12);
            var drug = new Compound("Camptothecin", "CMP", Color.Red);
            var cells = new CellType("HT-1080", "HT", Color.Blue);
            map.ReferenceItemManager.Add(drug);
            map.ReferenceItemManager.Add(cells);
            // A1 to A3 get the cell type and the dilution; loading B1 then moves the selection, so
            // the custom label goes to B1 alone.
            map.WellSetEditor.LoadWells(new[] { A1, A2, A3 });
            map.WellSetEditor.Add(new WellCellType(cells, 3, 5000, "cells/well"));
            // Starting at 8 uM, dividing by 2 from left to right gives A1 8, A2 4 and A3 2. A null
            // replicate count puts one concentration in each well.
            map.WellSetEditor.AddDilution(new WellCompound(drug, 8, "uM"), DilutionOperatorCode.Divide, 2, DilutionDirectionCode.LeftToRight, null);
            map.WellSetEditor.LoadWells(new[] { B1 });
            map.WellSetEditor.SetCustomLabel("Control");

            // The ID comes from the caller, not from the bytes. The matching Hash shows the stored
            // content came back unchanged.
            var loaded = PlateMap.LoadPersisted(map.ToBytes(), 7);

            Assert.Equal(7, loaded.ID);
            Assert.Equal(map.Hash, loaded.Hash);
            Assert.Equal(new[] { 8.0, 4.0, 2.0 }, new[] { A1, A2, A3 }.Select(s => loaded.GetCompounds(s).Single().Concentration));
            // The loaded wells point at the loaded map's own reference items.
            Assert.Same(loaded.ReferenceItemManager.Items.Compounds().Single(), loaded.GetCompounds(A2).Single().ReferenceItem);
            // A1, A2 and A3 hold different concentrations, so each is its own replicate; B1 with
            // its label is the fourth.
            Assert.Equal(4, loaded.Replicates.Count());
            Assert.Contains(loaded.Replicates, r => r.GetFullReplicateDescription() == "Control" && r.WellAreas.Single() == B1);
            Assert.True(loaded.HasAppliedCellTypes);
            Assert.Equal("HT", loaded.GetAppliedCellTypePassageReport().CellTypes);
        }

        [Fact]
        public void WellKeepsOneConcentrationPerCompoundAndRefusesARepeatedCellType()
        {
            var well = new Well(A1);
            var drug = new Compound("Staurosporine", "STS", Color.Green);
            var cells = new CellType("A549", "A549", Color.Yellow);

            // A second concentration of the same compound replaces the first (1 becomes 5 nM)
            // instead of adding a second entry.
            Assert.Equal(AddWellItemActionCode.Add, well.Add(new WellCompound(drug, 1, "nM")));
            Assert.Equal(AddWellItemActionCode.ReplaceDuplicate, well.Add(new WellCompound(drug, 5, "nM")));
            Assert.Equal(5, well.Compounds.Single().Concentration);

            Assert.Equal(AddWellItemActionCode.Add, well.Add(new WellCellType(cells, 1, 100, null)));
            // An identical cell-type entry is refused, but one that differs only in its second
            // argument is added beside it.
            Assert.Equal(AddWellItemActionCode.RefuseDuplicate, well.Add(new WellCellType(cells, 1, 100, null)));
            Assert.Equal(AddWellItemActionCode.Add, well.Add(new WellCellType(cells, 2, 100, null)));
            Assert.Equal(2, well.CellTypes.Count());
        }

        [Fact]
        public void DilutionWhoseReplicatesDoNotDivideTheRowIsRefused()
        {
            var map = new PlateMap(2, 3);
            var drug = new Compound("Camptothecin", "CMP", Color.Red);
            map.ReferenceItemManager.Add(drug);
            map.WellSetEditor.LoadWells(new[] { A1, A2, A3 });

            // Three wells in one row cannot be split into replicate groups of 2, so the editor
            // throws.
            Assert.Throws<InvalidOperationException>(() =>
                map.WellSetEditor.AddDilution(new WellCompound(drug, 8, "uM"), DilutionOperatorCode.Divide, 2, DilutionDirectionCode.LeftToRight, 2));
            // The refused dilution leaves the wells untouched.
            Assert.Empty(map.GetCompounds(A1));
        }

        [Fact]
        public void DilutionOverWellsThatAreNotOneSolidRectangleIsRefused()
        {
            var map = new PlateMap(2, 3);
            var drug = new Compound("Camptothecin", "CMP", Color.Red);
            map.ReferenceItemManager.Add(drug);

            // An L shape has rows of uneven length; A1 and A3 are even but leave a gap; A2 and B1
            // are even and adjacent but fill only half of their 2x2 bounds.
            foreach (var area in new[] { new[] { A1, A2, B1 }, new[] { A1, A3 }, new[] { A2, B1 } })
            {
                // Each area in turn becomes the selection; none of the three gets the dilution.
                map.WellSetEditor.LoadWells(area);
                Assert.Throws<InvalidOperationException>(() =>
                    map.WellSetEditor.AddDilution(new WellCompound(drug, 8, "uM"), DilutionOperatorCode.Divide, 2, DilutionDirectionCode.LeftToRight, null));
            }
            Assert.Empty(map.GetCompounds(A1));
        }

        [Fact]
        public void RemovingAReferenceItemTakesItOutOfEveryWell()
        {
            var map = new PlateMap(1, 3);
            var drug = new Compound("Camptothecin", "CMP", Color.Red);
            map.ReferenceItemManager.Add(drug);
            map.WellSetEditor.LoadWells(new[] { A1, A2, A3 });
            map.WellSetEditor.Add(new WellCompound(drug, 1, "uM"));
            Assert.Single(map.Replicates);
            int changes = 0;
            // Counts ReplicatesChanged events, to show that the removal below raises exactly one
            // event although three wells change.
            map.ReplicatesChanged += (s, e) => changes++;

            map.ReferenceItemManager.Remove(drug);

            Assert.Empty(map.GetCompounds(A2));
            // The only replicate was defined by the compound, so removing the compound leaves the
            // wells with nothing to group.
            Assert.Empty(map.Replicates);
            Assert.Equal(1, changes);
        }

        [Fact]
        public void AtpBindingWellIsValidOnlyWithAControlWellOfTheSameContents()
        {
            var map = new PlateMap(2, 2, isAtpEnabled: true);
            var drug = new Compound("Staurosporine", "STS", Color.Green);
            map.ReferenceItemManager.Add(drug);
            map.WellSetEditor.LoadWells(new[] { A1, A2 });
            map.WellSetEditor.Add(new WellCompound(drug, 1, "uM"));
            map.WellSetEditor.LoadWells(new[] { A1 });
            map.WellSetEditor.Add(new WellSensor(map.AtpSensor));
            // A1 carries the ATP sensor, but no well with the same 1 uM compound carries the
            // control sensor yet.
            Assert.False(map.AreAtpSensorsValid());

            map.WellSetEditor.LoadWells(new[] { A2 });
            map.WellSetEditor.Add(new WellSensor(map.ControlSensor));
            Assert.True(map.AreAtpSensorsValid());

            // Turning ATP off clears the map's ATP sensor and takes the sensor items out of the
            // reference manager.
            map.ConfigureAtpSensors(false);
            Assert.Null(map.AtpSensor);
            Assert.Empty(map.ReferenceItemManager.Items.Sensors());
        }

        [Fact]
        public void ReplicateLabelDropsItsLowestPriorityItemsToFit()
        {
            var map = new PlateMap(1, 1);
            var drug = new Compound("Camptothecin", "CMP", Color.Red);
            map.ReferenceItemManager.Add(drug);
            map.WellSetEditor.LoadWells(new[] { A1 });
            map.WellSetEditor.Add(new WellCompound(drug, 10, "uM"));
            map.WellSetEditor.SetCustomLabel("Control");
            var replicate = map.Replicates.Single();

            using (var bmp = new Bitmap(200, 200))
            using (var g = Graphics.FromImage(bmp))
            using (var font = new Font(FontFamily.GenericSansSerif, 10))
            {
                var oneLine = g.MeasureString("Control", font);
                string roomy = replicate.GetSizeAdjustedReplicateDescription(g, new RectangleF(0, 0, 190, 190), font, StringFormat.GenericDefault);
                // The tight box is the measured size of "Control" plus 2 pixels each way. Only the
                // custom label fits there, so the compound line is dropped; the 190 by 190 box
                // fits both lines.
                string tight = replicate.GetSizeAdjustedReplicateDescription(g, new RectangleF(0, 0, oneLine.Width + 2, oneLine.Height + 2), font, StringFormat.GenericDefault);

                Assert.Equal("Control" + Environment.NewLine + "CMP 10 uM", roomy);
                Assert.Equal("Control", tight);
            }
            // The full description ignores size and joins the parts with a comma.
            Assert.Equal("Control, CMP 10 uM", replicate.GetFullReplicateDescription());
        }
    }
}
