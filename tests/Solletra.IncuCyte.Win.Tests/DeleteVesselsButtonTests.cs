/*
 * Loads a vessel grid from a mocked deletion API and finds the Delete vessels button and the
 * grid's rows. One test ticks a vessel while a second form holds a Deep View for it and presses
 * the button. It checks that the delete is refused, that the tick is cleared and that the button
 * is turned off again. The other test ticks one of two vessels, then hides it with the find box
 * and checks that the tick is dropped. Mocked message and wait services sit in the default service
 * container only while each test runs.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Moq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.DeepView;
using Solletra.IncuCyte.Models.Devices.Models;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Stores;
using Solletra.IncuCyte.Win.Mvvm.Views.DeepView;
using Solletra.IncuCyte.Win.Vessels.VesselGrids;
using Solletra.Mvvm.Services;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// Manage > Vessel Delete: "Delete vessels" takes clicks only while a vessel is ticked, also
    /// after a delete was refused because the vessel is open in a Vessel View; a tick on a vessel
    /// the find box hides is dropped.
    /// </summary>
    public class DeleteVesselsButtonTests
    {
        [Fact]
        public void DeleteVesselsIsDisabledWhileNothingIsTickedAlsoAfterARefusedDelete()
        {
            var messages = new Mock<IManagementMessageService>();
            // Deleting one vessel is confirmed, so the refusal must come from the open view and
            // not from the user.
            messages.Setup(m => m.ConfirmDeleteVessels(It.IsAny<object>(), 1)).Returns(true);
            var wait = new Mock<IWaitService>();
            ServiceContainer.Default.RegisterService(messages.Object);
            ServiceContainer.Default.RegisterService(wait.Object);
            var api = new Mock<IDeleteVesselsApi>();
            api.Setup(a => a.SessionIdentifier()).Returns("h");
            api.Setup(a => a.CurrentUser()).Returns(new User(3, "ann", "", UserPermissionLevelTypeCode.Admin, true, false));
            api.Setup(a => a.GetIcModel()).Returns(IcModelCode.S3.ToIcModel());
            // A lambda gives each call a new array, so a reload gets fresh vessel objects.
            api.Setup(a => a.GetAllScannedVessels()).Returns(() => new[] { new SearchVessel { VesselID = 1, Channels = new ImageChannelOnStateSet(), VesselDocumentation = new VesselDocumentationState { Label = "Kit plate", UserName = "ann" } } });
            api.Setup(a => a.GetVesselArchivalInfo(It.IsAny<IEnumerable<int>>())).Returns(new VesselArchivalInfo());
            // An empty repeating schedule, as the session's cache holds it.
            var cache = (SessionCache)FormatterServices.GetUninitializedObject(typeof(SessionCache));
            typeof(SessionCache).GetField("_State", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(cache,
                new SessionCacheState { RepeatingScheduleState = new RepeatingScheduleState { ScheduleGroups = new List<RepeatingScheduleGroupState>() } });
            api.Setup(a => a.CurrentCachedScheduleQuerier).Returns(new CachedScheduleQuerier(cache));
            try
            {
                using (var form = new Form { Width = 1000, Height = 500 })
                using (var open = new Form())
                {
                    // Setting VesselID 1 on the view model of a Deep View form makes vessel 1
                    // count as open in a Vessel View.
                    var view = new DeepViewFormView();
                    typeof(DeepViewFormViewModel).GetProperty("VesselID").SetValue(view.ViewModel, 1);
                    open.Controls.Add(view);
                    var grid = new VesselGrid { Dock = DockStyle.Fill };
                    form.Controls.Add(grid);
                    form.Show();
                    grid.LoadContext(api.Object);
                    Application.DoEvents();
                    var button = All(grid).OfType<SimpleButton>().Single(b => b.Name == "_actionBtn");
                    var rows = (GridView)All(grid).OfType<GridControl>().First().MainView;
                    // No vessel is ticked yet, so the button starts out off.
                    Assert.False(button.Enabled);

                    rows.SetRowCellValue(0, rows.Columns.ColumnByFieldName("Select"), true);
                    Assert.True(button.Enabled);
                    // The second form is shown only now, so its view is open when the button is
                    // pressed.
                    open.Show();
                    // OnClick is protected, so it is called by reflection.
                    typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { System.EventArgs.Empty });
                    // Messages are pumped so that the work the click starts can finish before the
                    // asserts.
                    Application.DoEvents();
                    // The refusal names this grid as its owner and one vessel.
                    messages.Verify(m => m.DeleteVesselsRefusedForOpenVesselViews(grid, 1));
                    Assert.False((bool)rows.GetRowCellValue(0, rows.Columns.ColumnByFieldName("Select")));
                    Assert.False(button.Enabled);
                }
            }
            finally
            {
                ServiceContainer.Default.UnregisterService(messages.Object);
                ServiceContainer.Default.UnregisterService(wait.Object);
            }
        }

        [Fact]
        public void ATickTheFindBoxHidesIsDropped()
        {
            var wait = new Mock<IWaitService>();
            ServiceContainer.Default.RegisterService(wait.Object);
            var api = new Mock<IDeleteVesselsApi>();
            api.Setup(a => a.CurrentUser()).Returns(new User(3, "ann", "", UserPermissionLevelTypeCode.Admin, true, false));
            api.Setup(a => a.GetIcModel()).Returns(IcModelCode.S3.ToIcModel());
            // Two vessels, 4 and 5, have labels that differ only in their number, so the find text
            // can hide one of them.
            api.Setup(a => a.GetAllScannedVessels()).Returns(() => new[] { 4, 5 }.Select(i => new SearchVessel { VesselID = i, Channels = new ImageChannelOnStateSet(), VesselDocumentation = new VesselDocumentationState { Label = "Disc Plate " + i, UserName = "ann" } }).ToArray());
            try
            {
                using (var form = new Form { Width = 1000, Height = 500 })
                {
                    var grid = new VesselGrid { Dock = DockStyle.Fill };
                    form.Controls.Add(grid);
                    form.Show();
                    grid.LoadContext(api.Object);
                    Application.DoEvents();
                    var button = All(grid).OfType<SimpleButton>().Single(b => b.Name == "_actionBtn");
                    var rows = (GridView)All(grid).OfType<GridControl>().First().MainView;
                    var select = rows.Columns.ColumnByFieldName("Select");
                    // The row of vessel 4 is found by its VesselID, because the grid's row order
                    // is not fixed.
                    rows.SetRowCellValue(Enumerable.Range(0, 2).Single(i => (int)rows.GetRowCellValue(i, rows.Columns.ColumnByFieldName("VesselID")) == 4), select, true);
                    Assert.True(button.Enabled);

                    // Plate 5 matches only vessel 5, which hides the ticked vessel 4.
                    rows.FindFilterText = "Plate 5";
                    Assert.Equal(1, rows.RowCount);
                    // The ticked vessel is hidden, so the button turns off.
                    Assert.False(button.Enabled);
                    rows.FindFilterText = "";
                    // Once the filter is cleared, both rows are back and neither is ticked, so the
                    // tick on the hidden vessel was dropped.
                    Assert.False((bool)rows.GetRowCellValue(0, select) || (bool)rows.GetRowCellValue(1, select));
                }
            }
            finally
            {
                ServiceContainer.Default.UnregisterService(wait.Object);
            }
        }

        /// <summary>
        /// Lists every control below c, depth first, each followed by its children.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
    }
}
