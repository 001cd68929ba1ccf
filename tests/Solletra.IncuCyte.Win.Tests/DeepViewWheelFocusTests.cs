/*
 * Builds a Deep View from a vessel file with one well, A1, fills a form with it, rests the mouse
 * on the well and waits for the well's tool tip, checking that the view keeps the focus. The other
 * tests drive DevExpress tool tip and popup windows directly. They check that a tip closes with
 * its window, that the metric drop-down can be shown again and that a mouse click picks a metric
 * and closes the list. Tip() finds the tip windows among the application's open forms. Private
 * fields and protected mouse handlers are reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Win.Vessels.DeepViews;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.DvModes;
using Solletra.Win.Controls;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// The Deep View keeps the focus, to which Mono sends the wheel and the keys, while
    /// its tool tip shows what lies under the resting mouse (the tip's window took it, so neither
    /// zoomed the view).
    /// </summary>
    public class DeepViewWheelFocusTests
    {
        [Fact]
        public void TheDeepViewKeepsTheFocusWhileItsToolTipShows()
        {
            // The vessel file lies in the sibling client test project, four folders up from the
            // folder of the test assembly.
            var dir = Path.GetDirectoryName(new Uri(GetType().Assembly.CodeBase).LocalPath);
            // A swell at row 0 and column 0 fills both the empty ValidSwells and Swells lists of
            // the file, so the vessel has exactly one well to scan and centre on.
            var a1 = "<SwellState><RowZeroBased>0</RowZeroBased><ColumnZeroBased>0</ColumnZeroBased></SwellState>";
            var xml = File.ReadAllText(Path.Combine(dir, "..", "..", "..", "..", "Solletra.IncuCyte.Client.Tests", "Models", "TwoColourScanVessel.xml"))
                .Replace("<ValidSwells />", "<ValidSwells>" + a1 + "</ValidSwells>").Replace("<Swells />", "<Swells>" + a1 + "</Swells>");
            // The file holds the state's inner XML only, so it is wrapped in a Value element to
            // match the root name given to the serializer.
            var vessel = new ScanVessel((ScanVesselState)new XmlSerializer(typeof(ScanVesselState), new XmlRootAttribute("Value")).Deserialize(new StringReader("<Value>" + xml + "</Value>")));
            var user = new User(1, "ann", "", UserPermissionLevelTypeCode.Admin, true, false);
            // The preferences use a new temp file and skip loading, so no stored user preferences
            // affect the view.
            var state = new DeepViewUIState(new IncuCyteUserPreferences(Path.GetTempFileName(), skipLoad: true), 200, new DvStandardMode(), null, null, false, null);
            state.LoadContext(new DeepViewUIStateContext(vessel, user, null, new ImageSize(), null));
            state.CurrentRelativeTimeString = "0d00h00m";
            var requests = new UIDvRequestManager();
            // Both fakes get an empty answer table, so every call on them returns its type's
            // default.
            requests.LoadContext(new DvEngineFactory(), new DvDataFetcher(new Moq.Mock<IDvImageProviderApi>().Object), state,
                DefinitionPreviewTests.Fake<IDeepViewErrorHandlerService>(new Dictionary<string, Func<object[], object>>()),
                new TimeRangeScanPatternSet(new[] { new DateTimeScanPatternPair(vessel.ScanTime().ToDateTime(), new ScanPatternState(vessel.ScanPattern())) }), null);

            // The form is disposed at the end of the block, which closes any tip window it owns.
            using (var form = new Form { Width = 900, Height = 700 })
            {
                var dv = new ScrollableDeepViewControl { Dock = DockStyle.Fill };
                form.Controls.Add(dv);
                form.Show();
                dv.LoadContext(requests, state, DefinitionPreviewTests.Fake<IDeepViewDemoApi>(new Dictionary<string, Func<object[], object>>()));
                // Pending window messages are handled here so that the control is laid out before
                // it takes the focus.
                Application.DoEvents();
                dv.Focus();
                Assert.True(dv.Focused);

                // Double-clicked A1 fills the view; the mouse rests on it, and after half a second the tip names the well.
                dv.CenterOnWell(vessel.ScanPattern().Swells.First(), true);
                // The well fills the view after CenterOnWell, so the client centre lies on A1.
                var centre = new System.Drawing.Point(dv.ClientSize.Width / 2, dv.ClientSize.Height / 2);
                // The real cursor is moved as well, because the tip is shown where the screen
                // mouse is.
                Cursor.Position = dv.PointToScreen(centre);
                // OnMouseMove is protected, so it is called by reflection to start the tip's hover
                // timer as a real mouse move would.
                typeof(Control).GetMethod("OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dv, new object[] { new MouseEventArgs(MouseButtons.None, 0, centre.X, centre.Y, 0) });
                var watch = Stopwatch.StartNew();
                // Messages are pumped for up to ten seconds until a tip window shows. A missing
                // tip then fails the NotEmpty assert below and does not hang.
                while (watch.ElapsedMilliseconds < 10000 && !Tip().Any())
                    Application.DoEvents();

                Assert.NotEmpty(Tip());
                Assert.True(dv.Focused, "the tip took the focus from the deep view");
            }
        }

        // A Deep View hint ("Image: B2"), shown with no control named, stayed on screen after its window closed.
        [Fact]
        public void TheDeepViewsToolTipGoesWithItsWindow()
        {
            // The form is closed and not disposed, so the check depends on the tip closing along
            // with its window.
            var form = new Form();
            var view = new Control { Dock = DockStyle.Fill };
            form.Controls.Add(view);
            form.Show();
            // The tip is shown for the view alone. Closing the form must take the tip window with
            // it.
            new WellTip(view).Show();
            Assert.NotEmpty(Tip());
            form.Close();
            Assert.Empty(Tip());
        }

        /// <summary>
        /// Opens up the protected ShowToolTip and always shows a fixed one-line tip. Its bind
        /// methods are empty, so it hooks no events of the control.
        /// </summary>
        private class WellTip : DvToolTipController
        {
            public WellTip(Control control) : base(control) { }
            public void Show() => ShowToolTip(true, new System.Drawing.Point(10, 10));
            protected override DevExpress.Utils.SuperToolTip SuperTip(System.Drawing.Point location) => "Image: B2".CreateSuperTip();
            public override void BindSubControl() { }
            public override void UnBindSubControl() { }
        }

        /// <summary>
        /// Finds DevExpress tip windows that are visible among the application's open forms. Hidden
        /// tip windows do not count.
        /// </summary>
        private static IEnumerable<Form> Tip() => Application.OpenForms.Cast<Form>().Where(f => f is DevExpress.Utils.Win.ToolTipControllerBaseWindow && f.Visible);

        // The Deep View's metric drop-down (Tools > Image Metrics) showed an empty list when opened again, then threw ObjectDisposedException.
        [Fact]
        public void TheMetricDropDownOpensAgainWithItsList()
        {
            using (var form = new Form())
            {
                var dropDown = new Solletra.IncuCyte.Win.Controls.DropDownTreeViewControl();
                form.Controls.Add(dropDown);
                form.Show();
                // The popup editor is a private field, read by reflection so that its popup can be
                // opened and closed directly.
                var edit = (DevExpress.XtraEditors.PopupContainerEdit)typeof(Solletra.IncuCyte.Win.Controls.DropDownTreeViewControl)
                    .GetField("_popupContainerEdit", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dropDown);
                edit.ShowPopup();
                edit.ClosePopup();
                // A second show, after a close, is the step that must find the popup control still
                // undisposed.
                edit.ShowPopup();
                Assert.False(edit.Properties.PopupControl.IsDisposed);
                edit.ClosePopup();
            }
        }

        // Choosing a metric in the open list with the mouse set the box but left the list open.
        [Fact]
        public void AMetricChosenByMouseClosesTheList()
        {
            using (var form = new Form())
            {
                var dropDown = new Solletra.IncuCyte.Win.Controls.DropDownTreeViewControl();
                form.Controls.Add(dropDown);
                form.Show();
                var group = new Solletra.IncuCyte.Models.Domain.UIs.CustomTreeGroup("Green Disc");
                // Both metrics share the group Green Disc, so the tree shows one group node with
                // Count and Total Area under it.
                dropDown.LoadContext(new[] { "Count", "Total Area" }.Select(t => Moq.Mock.Of<Solletra.IncuCyte.Models.Domain.UIs.ICustomTreeNodeBase>(n => n.Text == t && n.Group == group)).ToList(), true);
                var edit = (DevExpress.XtraEditors.PopupContainerEdit)typeof(Solletra.IncuCyte.Win.Controls.DropDownTreeViewControl)
                    .GetField("_popupContainerEdit", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dropDown);
                edit.ShowPopup();
                var tree = ((Solletra.IncuCyte.Win.Controls.CustomTreeViewWithCloseButton)typeof(Solletra.IncuCyte.Win.Controls.DropDownTreeViewControl)
                    .GetField("_customTreeView", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dropDown)).CustomTreeView;
                // The group is expanded so that its children have real bounds on screen to click
                // on.
                tree.ExpandAll();
                // The group's second child is the Total Area node.
                var bounds = tree.Nodes[0].Nodes[1].Bounds;
                // The click lands 2 pixels inside the node's left edge, at half its height.
                var click = new MouseEventArgs(MouseButtons.Left, 1, bounds.X + 2, bounds.Y + bounds.Height / 2, 0);
                // Mouse down and up are both sent through the protected handlers, so the tree sees
                // a full click.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { click });
                typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tree, new object[] { click });

                Assert.Equal("Total Area", edit.EditValue);
                Assert.False(edit.IsPopupOpen);
            }
        }
    }
}
