/*
 * Registers the view factory and a windowing service in the default service container, then shows
 * the status view model's window for two frames. It updates the frame from a thread-pool task and
 * then marks the export completed. After each step it checks the open forms by window title.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.Utils.MVVM.UI;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Win.Mvvm.Views;
using Solletra.Mvvm.Services;
using Solletra.Win.Mvvm.Services;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// Movie export: the export's status window stays open while the frames are written from the
    /// export's worker thread, and closes once the export completes.
    /// </summary>
    public class MovieExportStatusTests
    {
        [Fact]
        public void StatusWindowFollowsTheExportAndClosesWhenItCompletes()
        {
            var windows = new SnWindowingService();
            ServiceContainer.Default.RegisterService(ViewFactory.Instance);
            ServiceContainer.Default.RegisterService(windows);
            var status = windows.Show<MoviePlayerExportStatusViewModel>(null, ViewIdentifiers.DeepView.Movies.MovieExportStatusID,
                "Movie Export", null, null, vm => vm.TotalFrameCount = 2);
            Application.DoEvents();
            Assert.Contains(Application.OpenForms.Cast<Form>(), f => f.Text == "Movie Export");

            // The test thread blocks in Wait, so a Frame setter that waited on this thread would
            // hang here.
            Task.Run(() => status.Frame = 1).Wait();
            status.Completed = true;
            Application.DoEvents();
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f.Text == "Movie Export");
        }
    }
}
