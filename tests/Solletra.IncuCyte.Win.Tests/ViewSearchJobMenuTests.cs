/*
 * Places the View tab's search view in a shown 1200×700 form and feeds it vessels and jobs through
 * mocked APIs. It then drives the DevExpress master-detail grid the way a user would. Rows are
 * expanded through the grid views, and click points are found by scanning pixels with CalcHitInfo.
 * Mouse presses are delivered by invoking the grid's protected OnMouseDown and followed by
 * DoEvents. Show sets MainForm's private static current instance before the view model is
 * initialized. The menu tests read menus through DefinitionGridMenuTests.OpenMenus and close them
 * at the end, so none stays open for the next test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Moq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Win.Mvvm.Views.Search;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// View tab: the first right-click on a job row, after a click on its vessel, opens the job's
    /// menu (Open Analysis), not the vessel's; so does one right after the vessel row is expanded,
    /// before the job rows are painted. A sub-analysis shows under its parent and opens its menu too.
    /// An expanded vessel's jobs stay under that vessel when a find text or a sort moves its row.
    /// The vessel grid fits the page, also after the window was taller.
    /// </summary>
    public class ViewSearchJobMenuTests
    {
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void FirstRightClickOnAJobRowOpensTheJobsMenu(bool rightAfterExpanding)
        {
            using (var form = new Form { Width = 1200, Height = 700 })
            {
                var view = Show(form, new SearchJob { JobID = 10, VesselID = 1, CreatorID = 7, JobType = JobTypeCode.BasicAnalyzer });
                // The vessel grid is taken as the first GridControl whose main view has one row,
                // the single vessel here.
                var grid = All(view).OfType<GridControl>().First(g => g.MainView is GridView v && v.RowCount == 1);
                var vessels = (GridView)grid.MainView;
                // Expanding and focusing the vessel row has the same effect as a click on the
                // vessel, so IsVesselSelected must be true before the job row is right-clicked.
                vessels.SetMasterRowExpanded(0, true);
                vessels.FocusedRowHandle = 0;
                Application.DoEvents();
                Assert.True(view.ViewModel.IsVesselSelected);

                var jobs = (GridView)vessels.GetDetailView(0, 0);
                // Scans pixel rows at x = 200 for the first one the job view reports as its row 0;
                // this happens before any re-expansion, so in the second case the press lands
                // where the rebuilt job row has not yet been painted.
                var y = Enumerable.Range(0, grid.Height).First(i => jobs.CalcHitInfo(200, i).RowHandle == 0);
                if (rightAfterExpanding)
                {
                    // Collapsing and expanding again with no DoEvents in between means the press
                    // below comes right after the expansion.
                    vessels.SetMasterRowExpanded(0, false);
                    vessels.SetMasterRowExpanded(0, true);
                }
                // OnMouseDown is protected on Control, so reflection calls it with a right-button
                // press at the found point, without moving the cursor.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 200, y, 0) });
                Application.DoEvents();

                // Single requires exactly one open menu, so a menu left open by another test would
                // fail here as well.
                var menu = Assert.Single(DefinitionGridMenuTests.OpenMenus());
                var items = menu.Items.Cast<ToolStripItem>().Where(i => i.Visible).Select(i => i.Text).ToList();
                Assert.Contains("Open Analysis", items);
                // Only visible items are counted, so a vessel item that is present but hidden does
                // not fail the test.
                Assert.DoesNotContain("Open Vessel", items);
                menu.Close();
            }
        }

        [Fact]
        public void ASubAnalysisShowsUnderItsParentAndOpensItsMenu()
        {
            using (var form = new Form { Width = 1200, Height = 700 })
            {
                var view = Show(form, new SearchJob { JobID = 10, VesselID = 1, CreatorID = 7, JobType = JobTypeCode.BasicAnalyzer },
                    new SearchJob { JobID = 11, VesselID = 1, CreatorID = 7, JobType = JobTypeCode.BasicAnalyzer, ParentJobID = 10, ProcessingDefinitionName = "Gate" });
                var grid = All(view).OfType<GridControl>().First(g => g.MainView is GridView v && v.RowCount == 1);
                var vessels = (GridView)grid.MainView;
                vessels.SetMasterRowExpanded(0, true);
                var jobs = (GridView)vessels.GetDetailView(0, 0);
                // Job 11 names job 10 as its parent; expanding job row 0 opens the detail view
                // where the sub-analysis must appear.
                jobs.SetMasterRowExpanded(0, true);
                Application.DoEvents();

                var subJobs = (GridView)jobs.GetDetailView(0, 0);
                Assert.Equal("Gate", subJobs.GetRowCellDisplayText(0, subJobs.Columns.ColumnByFieldName("ProcessingDefinitionName")));
                var y = Enumerable.Range(0, grid.Height).First(i => subJobs.CalcHitInfo(200, i).RowHandle == 0);
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 200, y, 0) });
                Application.DoEvents();

                var menu = Assert.Single(DefinitionGridMenuTests.OpenMenus());
                Assert.Contains("Open Analysis", menu.Items.Cast<ToolStripItem>().Where(i => i.Visible).Select(i => i.Text));
                // The right-click must also select the sub-analysis, job 11, and not its parent.
                Assert.Equal(11, view.ViewModel.SelectedJob?.JobID);
                menu.Close();
            }
        }

        [Fact]
        public void ClickingAJobsPlusExpandsAndSelectsThatJob()
        {
            using (var form = new Form { Width = 1200, Height = 700 })
            {
                var view = Show(form, new SearchJob { JobID = 12, VesselID = 1, CreatorID = 7, JobType = JobTypeCode.BasicAnalyzer },
                    new SearchJob { JobID = 10, VesselID = 1, CreatorID = 7, JobType = JobTypeCode.BasicAnalyzer },
                    new SearchJob { JobID = 11, VesselID = 1, CreatorID = 7, JobType = JobTypeCode.BasicAnalyzer, ParentJobID = 10 });
                var grid = All(view).OfType<GridControl>().First(g => g.MainView is GridView v && v.RowCount == 1);
                var vessels = (GridView)grid.MainView;
                vessels.SetMasterRowExpanded(0, true);
                Application.DoEvents();

                var jobs = (GridView)vessels.GetDetailView(0, 0);
                // Job 10's row is found by its JobID value and not by the order the jobs were
                // listed in, where job 12 came first.
                int row = Enumerable.Range(0, jobs.RowCount).First(r => (int)jobs.GetRowCellValue(r, "JobID") == 10);
                // Searches the left 300 pixels of every pixel row for the expand button on job
                // 10's row; First throws if no such button is drawn there.
                var plus = (from y in Enumerable.Range(0, grid.Height) from x in Enumerable.Range(0, 300)
                            let hit = jobs.CalcHitInfo(x, y) where hit.RowHandle == row && hit.HitTest == GridHitTest.MasterRowButton select new { x, y }).First();
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, plus.x, plus.y, 0) });
                Application.DoEvents();

                // One left press on the plus must both expand job 10 and make it the selected job.
                Assert.True(jobs.GetMasterRowExpanded(row));
                Assert.Equal(10, view.ViewModel.SelectedJob?.JobID);
            }
        }

        [Fact]
        public void AnExpandedVesselKeepsItsOwnJobsThroughAFindTextAndASort()
        {
            using (var form = new Form { Width = 1200, Height = 700 })
            {
                var view = Show(form, Vessel(1, "Disc Plate 1", new SearchJob { JobID = 10, VesselID = 1, CreatorID = 7, JobType = JobTypeCode.BasicAnalyzer }),
                    Vessel(6, "ATP Plate", new SearchJob { JobID = 60, VesselID = 6, CreatorID = 7, JobType = JobTypeCode.Atp }));
                var grid = All(view).OfType<GridControl>().First(g => g.MainView is GridView v && v.RowCount == 2);
                var vessels = (GridView)grid.MainView;
                vessels.SetMasterRowExpanded(0, true);
                // With the find text only the ATP plate is left, at row 0, and it must not take
                // over the expansion row 0 had while it showed Disc Plate 1.
                vessels.FindFilterText = "ATP";
                Assert.False(vessels.GetMasterRowExpanded(0));
                vessels.FindFilterText = "";
                // After the find text is cleared, row 1 is expanded; the ascending label sort must
                // then move ATP Plate to row 0 together with its expansion.
                vessels.SetMasterRowExpanded(1, true);
                vessels.Columns.ColumnByFieldName("VesselLabel").SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                Application.DoEvents();

                Assert.Equal("ATP Plate", vessels.GetRowCellDisplayText(0, "VesselLabel"));
                // Row 0's detail must be the ATP plate's job list, so clicking its job row 0 must
                // select job 60.
                var jobs = (GridView)vessels.GetDetailView(0, 0);
                var y = Enumerable.Range(0, grid.Height).First(i => jobs.CalcHitInfo(200, i).RowHandle == 0);
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 200, y, 0) });
                Application.DoEvents();
                Assert.Equal(60, view.ViewModel.SelectedJob?.JobID);
                // Disc Plate 1, now at row 1, must have no detail view, because only the ATP plate
                // was expanded.
                Assert.Null(vessels.GetDetailView(1, 0));
                // Reversing the sort moves the rows again, and the selection must stay on job 60.
                vessels.Columns.ColumnByFieldName("VesselLabel").SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
                Application.DoEvents();
                Assert.Equal(60, view.ViewModel.SelectedJob?.JobID);
            }
        }

        [Fact]
        public void ClickingAJobAtTheGridsEndKeepsTheGridWhereItWas()
        {
            using (var form = new Form { Width = 1200, Height = 700 })
            {
                var view = Show(form, Enumerable.Range(1, 24).Select(i => Vessel(i, "Disc Plate " + i,
                    new SearchJob { JobID = 100 + i, VesselID = i, CreatorID = 7, JobType = JobTypeCode.BasicAnalyzer })).ToArray());
                var grid = All(view).OfType<GridControl>().First(g => g.MainView is GridView v && v.RowCount == 24);
                var vessels = (GridView)grid.MainView;
                // The last vessel, row 23, is expanded and scrolled to the top, so its job row
                // sits near the end of the grid.
                vessels.SetMasterRowExpanded(23, true);
                vessels.TopRowIndex = 23;
                Application.DoEvents();

                var jobs = (GridView)vessels.GetDetailView(23, 0);
                var y = Enumerable.Range(0, grid.Height).First(i => jobs.CalcHitInfo(200, i).RowHandle == 0);
                int top = vessels.TopRowIndex;
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 200, y, 0) });
                Application.DoEvents();

                // Job 124 belongs to vessel 24 at row 23; the click must select it without
                // scrolling, and the same pixel must still hit job row 0 afterwards.
                Assert.Equal(124, view.ViewModel.SelectedJob?.JobID);
                Assert.Equal(top, vessels.TopRowIndex);
                Assert.Equal(0, jobs.CalcHitInfo(200, y).RowHandle);
            }
        }

        [Fact]
        public void TheVesselGridFitsThePageAlsoAfterAResize()
        {
            using (var form = new Form { Width = 1200, Height = 700 })
            {
                var view = Show(form, Vessel(1, "Disc Plate 1"));
                var layout = All(view).OfType<DevExpress.XtraLayout.LayoutControl>().First();
                var grid = All(layout).OfType<GridControl>().First();
                var fitted = grid.Bounds;
                // The grid must end within 4 pixels of the layout's client bottom, so it fills the
                // page.
                Assert.InRange(fitted.Bottom, layout.ClientSize.Height - 4, layout.ClientSize.Height);

                // Making the form taller and then setting it back must return the grid to exactly
                // its first bounds, not leave it at the taller layout's size.
                form.Height = 1000;
                form.Height = 700;

                Assert.Equal(fitted, grid.Bounds);
            }
        }

        /// <summary>
        /// A vessel with a Standard acquisition and an empty channel set; the name becomes the
        /// documentation label, which the tests later read from the VesselLabel column.
        /// </summary>
        private static SearchVesselJob Vessel(int id, string name, params SearchJob[] jobs) =>
            new SearchVesselJob { VesselID = id, AcquisitionType = AcquisitionTypeCode.Standard, Channels = new ImageChannelOnStateSet(), VesselDocumentation = new VesselDocumentationState { Label = name }, Jobs = jobs.ToList() };

        /// <summary>The View tab in the form, filled with one vessel and its jobs.</summary>
        private static ViewSearchView Show(Form form, params SearchJob[] jobs) => Show(form, Vessel(1, null, jobs));

        /// <summary>The View tab in the form, filled with vessels and their jobs.</summary>
        private static ViewSearchView Show(Form form, params SearchVesselJob[] vessels)
        {
            // The device client is created without running its constructor, so UserPrefs is its
            // only state, and the preferences use a temp file and skip loading.
            var session = (IncuCyteSession)FormatterServices.GetUninitializedObject(typeof(IncuCyteDeviceClient));
            session.UserPrefs = new IncuCyteUserPreferences(Path.Combine(Path.GetTempPath(), "ViewSearchJobMenuTests.prefs"), skipLoad: true);
            // MainForm is also created without a constructor; it holds the session and is stored
            // in the private static _Current, which stays set for later tests in the same process.
            var main = FormatterServices.GetUninitializedObject(typeof(MainForm));
            typeof(MainForm).GetField("_Session", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(main, session);
            typeof(MainForm).GetField("_Current", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, main);

            var state = new VesselJobSearchState { SearchVesselJobs = vessels.ToList() };
            var scanned = new Mock<IScannedVesselsApi>();
            // The vessel search returns an already completed task holding the given vessels.
            scanned.Setup(s => s.GetAllScannedVesselsWithLastScanAndJobs()).Returns(Task.FromResult(state));
            var api = new Mock<ISearchViewControlApi>();
            api.Setup(a => a.ScannedVesselsApi()).Returns(scanned.Object);
            // User 7 is the CreatorID of every test job and has Admin permission.
            api.Setup(a => a.User()).Returns(new User(7, "lab", "", UserPermissionLevelTypeCode.Admin, true, false));
            api.Setup(a => a.SessionType()).Returns(new DeviceSessionType());

            var view = new ViewSearchView { Dock = DockStyle.Fill };
            form.Controls.Add(view);
            form.Show();
            view.ViewModel.Initialize(api.Object, null, null, null);
            Application.DoEvents();
            return view;
        }

        /// <summary>
        /// Lazily yields every descendant, depth first, each control before its own children.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
    }
}
