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
            Assert.Same(jet, ColorMapCode.Jet.ToColorMap());
            Assert.Equal(ColorMapCode.Jet, jet.TypeCode);
            Assert.Equal("Jet", jet.ToString());
            Assert.Contains(ColorMapCode.None.ToColorMap(), ColorMap.AllSupported);
            Assert.DoesNotContain(ColorMapCode.None.ToColorMap(), ColorMap.All);
            Assert.Throws<UnexpectedCaseException>(() => ColorMapCode.Autumn.ToColorMap());
        }

        [Fact]
        public void BlendAndOutlineModesFollowTheirCodes()
        {
            Assert.Equal(new[] { BlendModeCode.Blend, BlendModeCode.Overlay }, BlendMode.All.Select(m => m.TypeCode).ToArray());
            Assert.Equal(BlendModeCode.Overlay.ToBlendMode(), new OverlayBlendMode());
            Assert.Throws<UnexpectedCaseException>(() => BlendModeCode.KeepCumulative.ToBlendMode());
            Assert.Equal(new[] { "Solid", "Outline", "Skeleton" }, OutlineMode.All.Select(m => m.Description).ToArray());
        }
    }
}
