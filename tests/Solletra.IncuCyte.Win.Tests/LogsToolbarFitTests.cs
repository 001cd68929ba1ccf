using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using Moq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Win.Mvvm.Views;
using Solletra.IncuCyte.Win.Mvvm.Views.Status;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// D34: Status > Logs, opened from the status page, keeps its search box inside the page, also after a resize.
    /// </summary>
    public class LogsToolbarFitTests
    {
        [Fact]
        public void TheLogsSearchBoxFitsThePageAlsoAfterAResize()
        {
            ServiceContainer.Default.RegisterService(ViewFactory.Instance);
            var api = new Mock<IStatusApi> { DefaultValue = DefaultValue.Mock };
            api.Setup(a => a.SessionType()).Returns(SessionTypeCode.Device.ToSessionType());
            var prefs = new IncuCyteUserPreferences(Path.Combine(Path.GetTempPath(), "LogsToolbarFitTests.prefs"), skipLoad: true);
            api.Setup(a => a.ArchJobStatusApi().UserPrefs()).Returns(prefs);
            api.Setup(a => a.AlysJobStatusApi().UserPrefs()).Returns(prefs);
            using (var form = new Form { ClientSize = new System.Drawing.Size(1428, 705) })
            {
                var view = new StatusView { Dock = DockStyle.Fill };
                form.Controls.Add(view);
                form.Show();
                view.ViewModel.Initialize(api.Object, prefs, true);
                view.ViewModel.ViewLogs();
                Application.DoEvents();
                var search = All(All(view).OfType<LogsView>().Single()).OfType<SearchControl>().Single();
                Assert.InRange(form.PointToClient(search.PointToScreen(new System.Drawing.Point(search.Width, 0))).X, 1300, 1428);

                form.ClientSize = new System.Drawing.Size(1296, 618);
                Application.DoEvents();
                Assert.InRange(form.PointToClient(search.PointToScreen(new System.Drawing.Point(search.Width, 0))).X, 1170, 1296);
            }
        }

        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
    }
}
