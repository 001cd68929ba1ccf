/*
 * Encodes a uniform grey 64 x 48 frame as an in-memory TIFF and loads it into the player's view
 * model with colour bounds 300 and 23000. It shows the player in a form and renders its frame
 * screen to a bitmap. The centre pixel's red level must fall in 160–180, so a black frame fails,
 * and so does a frame shown at its stored grey level of 60.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Mvvm.Views.Common;
using Solletra.Win.Controls;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// On the device: an 8-bit stare-mode movie played between the deep view's autoscale bounds (levels of
    /// the 16-bit still image) shows its frames on the player's screen, not a black one.
    /// </summary>
    public class MoviePlayerFrameTests
    {
        [Fact]
        public void MovieFramePaintsBrightBetweenTheDeepViewsSixteenBitBounds()
        {
            byte[] movie;
            using (var frame = new Bitmap(64, 48))
            using (var stream = new MemoryStream())
            {
                using (var g = Graphics.FromImage(frame))
                    g.Clear(Color.FromArgb(60, 60, 60));
                frame.Save(stream, ImageFormat.Tiff);
                movie = stream.ToArray();
            }
            using (var form = new Form { Size = new Size(700, 640) })
            using (var player = new MoviePlayerView { Dock = DockStyle.Fill })
            {
                player.ViewModel.LoadFrames(movie);
                player.ViewModel.ColorMin = 300;
                player.ViewModel.ColorMax = 23000;
                form.Controls.Add(player);
                form.Show();
                Application.DoEvents();
                // Single requires exactly one frame screen among the player's direct child
                // controls.
                var screen = player.Controls.OfType<FrameByFrameMovieScreen>().Single();
                using (var shot = new Bitmap(screen.Width, screen.Height))
                {
                    // DrawToBitmap captures the control's own painting, whatever else lies over it
                    // on the desktop.
                    screen.DrawToBitmap(shot, new Rectangle(Point.Empty, screen.Size));
                    Assert.InRange(shot.GetPixel(screen.Width / 2, screen.Height / 2).R, 160, 180);
                }
            }
        }
    }
}
