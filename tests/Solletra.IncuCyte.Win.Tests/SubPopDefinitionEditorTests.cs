using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Win.Analysis.SubPopulation;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// A stored Non-Adherent Cell-by-Cell definition opens in its editor: each colour's editor shows
    /// the definition's segmentation type as chosen (its combo box stores that type as a new item), so
    /// the definition can be previewed.
    /// </summary>
    public class SubPopDefinitionEditorTests
    {
        [Fact]
        public void ColourEditorLoadsTheStoredSegmentationType()
        {
            var types = new[] { ColorSegmentationTypeCode.NoMaskTopHat, ColorSegmentationTypeCode.NoMaskSurfaceFit }.Select(t => t.ToColorSegmentationType()).ToList();
            using (var editor = new SubPopColorProcDefImageChannelEditor())
            {
                editor.LoadContext(new ColorEngDef(ColorSegmentationTypeCode.NoMaskTopHat, 50, ColorRefinementTypeCode.None), false, types, false);

                Assert.True(editor.ValidPreview());
            }
        }
    }
}
