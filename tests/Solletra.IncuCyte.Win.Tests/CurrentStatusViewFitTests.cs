using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using Moq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Status;
using Solletra.IncuCyte.Win.Mvvm.Views.Status;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// D34: the Status page's current status (designed 1128x820) fits a smaller page: its status grids end
    /// inside the page, also after a resize.
    /// </summary>
    public class CurrentStatusViewFitTests
    {
        [Fact]
        public void TheStatusGridsFitThePageAlsoAfterAResize()
        {
            var status = ViewModelSource.Create<StatusViewModel>();
            var prefs = new IncuCyteUserPreferences(Path.Combine(Path.GetTempPath(), "CurrentStatusViewFitTests.prefs"), skipLoad: true);
            var api = new Mock<IStatusApi> { DefaultValue = DefaultValue.Mock };
            api.Setup(a => a.ArchJobStatusApi().UserPrefs()).Returns(prefs);
            api.Setup(a => a.AlysJobStatusApi().UserPrefs()).Returns(prefs);
            typeof(StatusViewModel).GetProperty(nameof(StatusViewModel.StatusApi)).SetValue(status, api.Object);
            using (var form = new Form { ClientSize = new System.Drawing.Size(1428, 705) })
            {
                var view = new DeviceCurrentStatusView { Dock = DockStyle.Fill };
                ((ISupportParentViewModel)view.ViewModel).ParentViewModel = status;
                form.Controls.Add(view);
                form.Show();
                Application.DoEvents();
                var grids = All(view).Where(c => c.Name == "_archiveStatusGrid" || c.Name == "_analysisStatusGrid").ToList();
                Assert.Equal(2, grids.Count);
                Assert.All(grids, g => Assert.InRange(g.Bottom, 600, 705));

                form.ClientSize = new System.Drawing.Size(1300, 600);
                Application.DoEvents();
                Assert.All(grids, g => Assert.InRange(g.Bottom, 500, 600));
            }
        }

        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
    }
}
