using System.Windows.Forms;
using Solletra.IncuCyte.Win.Mvvm.Views.Common;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// View Movie opens the movie player in a form; its view is made with its bound view
    /// model, whose triggers (frame rate, playing) reach the view once it has its window.
    /// </summary>
    public class MoviePlayerViewTests
    {
        [Fact]
        public void PlayerViewOpensInAFormWithItsBoundViewModel()
        {
            using (var form = new Form())
            using (var player = new MoviePlayerView())
            {
                form.Controls.Add(player);
                form.Show();
                player.ViewModel.FPS = 10;
                Application.DoEvents();
                Assert.True(player.IsHandleCreated);
                Assert.Equal(10, player.ViewModel.FPS);
            }
        }

        /// <summary>Closing the player while the movie plays stops its frame timer.</summary>
        [Fact]
        public void ClosingThePlayerWhilePlayingStopsItsTimer()
        {
            Timer timer;
            using (var form = new Form())
            {
                var player = new MoviePlayerView();
                form.Controls.Add(player);
                form.Show();
                player.ViewModel.FPS = 10;
                Application.DoEvents();
                timer = (Timer)typeof(MoviePlayerView).GetField("_playingTimer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(player);
                Assert.True(timer.Enabled);
            }
            Assert.False(timer.Enabled);
        }
    }
}
