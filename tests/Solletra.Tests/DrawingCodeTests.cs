/*
 * Pins down how the drawing enums map to objects. Colour-map codes map to shared ColorMap
 * instances, blend-mode codes to blend modes, and outline modes to their descriptions. Colour-map
 * codes also map to legend colour scales, ordered from the highest colour to the lowest. Codes
 * with no mapping must throw UnexpectedCaseException instead of falling back to a default.
 */
using System.Linq;
using Solletra.Drawing;
using Xunit;

namespace Solletra.Tests
{
    public class DrawingCodeTests
    {
        [Fact]
        public void ColorMapCodesGiveTheirSharedMapOrThrow()
        {
            ColorMap jet = ColorMapCode.Jet.ToColorMap();
            // Same checks reference identity: each code maps to one shared instance, not a new map
            // per call.
            Assert.Same(jet, ColorMapCode.Jet.ToColorMap());
            Assert.Equal(ColorMapCode.Jet, jet.TypeCode);
            Assert.Equal("Jet", jet.ToString());
            // None counts as supported but is left out of All, so All lists only real maps.
            Assert.Contains(ColorMapCode.None.ToColorMap(), ColorMap.AllSupported);
            Assert.DoesNotContain(ColorMapCode.None.ToColorMap(), ColorMap.All);
            Assert.Throws<UnexpectedCaseException>(() => ColorMapCode.Autumn.ToColorMap());
        }

        [Fact]
        public void BlendAndOutlineModesFollowTheirCodes()
        {
            Assert.Equal(new[] { BlendModeCode.Blend, BlendModeCode.Overlay }, BlendMode.All.Select(m => m.TypeCode).ToArray());
            // Comparing with a newly made OverlayBlendMode requires blend modes to compare equal
            // by value, not by reference.
            Assert.Equal(BlendModeCode.Overlay.ToBlendMode(), new OverlayBlendMode());
            Assert.Throws<UnexpectedCaseException>(() => BlendModeCode.KeepCumulative.ToBlendMode());
            Assert.Equal(new[] { "Solid", "Outline", "Skeleton" }, OutlineMode.All.Select(m => m.Description).ToArray());
        }
    
        // Every colour map gives a legend scale from its highest colour (top row) to its lowest;
        // the gray names stand for no map, which runs from white to black.
        [Fact]
        public void EveryColorMapGivesALegendScale()
        {
            // Every code, the gray ones included, must yield exactly the number of colours asked
            // for.
            foreach (ColorMapCode code in System.Enum.GetValues(typeof(ColorMapCode)))
                Assert.Equal(199, ColorMapScaleProvider.GetColormapScale(code, 199).Count);
            var magma = ColorMapScaleProvider.GetColormapScale(ColorMapCode.Magma, 9);
            Assert.Equal(System.Drawing.Color.FromArgb(252, 253, 191), magma.First());
            Assert.Equal(System.Drawing.Color.FromArgb(0, 0, 4), magma.Last());
            // With 9 colours, index 4 is the middle entry of the scale.
            Assert.Equal(System.Drawing.Color.FromArgb(181, 54, 122), magma[4]);
            var gray = ColorMapScaleProvider.GetColormapScale(ColorMapCode.Grays, 3);
            // Three steps from white to black give green 255, 128 and 0, with the middle 127.5
            // coming out as 128.
            Assert.Equal(new[] { 255, 128, 0 }, gray.Select(c => (int)c.G).ToArray());
            Assert.Equal(ColorMapCode.Magma, ColorMapCode.Magma.ToColorMap().TypeCode);
        }
    }
}
