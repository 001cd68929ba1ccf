using System.Drawing;
using Solletra.Win.PictureShowing;
using Xunit;

namespace Solletra.Win.Tests
{
    public class ZoomEngineTests
    {
        // A 400x200 image fits a 200x100 viewport at 0.5, so with a maximum of 2 the levels span a
        // factor of 4 over the fitted image: level 0 is 1 (fit), the last level is 4.
        [Fact]
        public void LevelsRunFromTheFittedImageToTheMaximumScale()
        {
            var engine = new ZoomEngine(new Size(400, 200), 4, 2.0);

            Assert.Equal(1.0, engine.GetScaleFactor(new Size(200, 100), 0), 6);
            Assert.Equal(2.0, engine.GetScaleFactor(new Size(200, 100), 2), 6);
            Assert.Equal(4.0, engine.GetScaleFactor(new Size(200, 100), 4), 6);
        }

        [Fact]
        public void ANewViewportChangesTheSteps()
        {
            var engine = new ZoomEngine(new Size(400, 200), 2, 2.0);
            Assert.Equal(4.0, engine.GetScaleFactor(new Size(200, 100), 2), 6);

            // Fitted at 0.25 now, so the last level is 8 times the fitted image.
            Assert.Equal(8.0, engine.GetScaleFactor(new Size(100, 50), 2), 6);
        }
    }
}
