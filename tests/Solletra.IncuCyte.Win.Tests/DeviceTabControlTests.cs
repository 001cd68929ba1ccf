/*
 * Checks the admin part of the Device view and the Set Active Objective form. The first test gives
 * DeviceTabControl a device API mock that also implements IAdminApi, then walks the control tree
 * to find its only tab control and checks the page captions in order, the objective action on the
 * Administer page and a single fetch of the administer API. The second loads the objective form
 * with one valid objective and checks that nothing is preselected.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Moq;
using Solletra.IncuCyte.Apis;
using Solletra.Drawing.Sizes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.MainViews.Admin;
using Solletra.IncuCyte.Win.MainViews.Device.Administer.SetActiveObjective;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// The main window's Device view, loaded from the session's device API, shows the admin
    /// pages (calibration tests, support, administer) with the active objective's action.
    /// </summary>
    public class DeviceTabControlTests
    {
        /// <summary>
        /// Pre-order walk: each child, then all of its descendants, recursively, so controls nested
        /// in panels or tab pages are found; order is irrelevant here because the callers use
        /// OfType with Single.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        [Fact]
        public void TheDeviceViewShowsTheAdminPagesOfTheSessionsApi()
        {
            var api = new Mock<IDeviceApi>();
            // As adds IAdminApi to the same mock object, so the control can cast the device API it
            // is given to the admin API; both interfaces report the same session identifier.
            var admin = api.As<IAdminApi>();
            admin.Setup(a => a.SessionIdentifier()).Returns("device-1");
            admin.Setup(a => a.User()).Returns(new User(1, "ann", null, UserPermissionLevelTypeCode.Admin, true, false));
            api.Setup(a => a.SessionIdentifier()).Returns("device-1");
            // Moq builds the intermediate DeviceAdministerApi mock for this chained setup, and the
            // Verify below counts calls on that first member.
            api.Setup(a => a.DeviceAdministerApi().SetActiveObjectiveApi()).Returns(new Mock<ISetActiveObjectiveApi>().Object);

            using (var control = new DeviceTabControl())
            {
                control.LoadContext(api.Object);

                var pages = Descendants(control).OfType<XtraTabControl>().Single().TabPages;
                // Captions are compared as an ordered array, so page order matters as well as
                // presence.
                Assert.Equal(new[] { "Optical Module", "Calibration Tests", "Support", "Administer" }, pages.Select(p => p.Text).ToArray());
                var administer = pages.Single(p => p.Text == "Administer");
                Assert.Single(Descendants(administer).OfType<SetActiveObjectiveActionControl>());
                // Loading the context must fetch the administer API exactly once.
                api.Verify(a => a.DeviceAdministerApi(), Times.Once);
            }
        }

        /// <summary>
        /// Set Active Objective opens while the schedule has no optics configuration, with no
        /// objective selected.
        /// </summary>
        [Fact]
        public void SetActiveObjectiveOpensWithNoScheduleOpticsConfig()
        {
            var api = new Mock<ISetActiveObjectiveApi>();
            // Even with a single valid objective on offer, the combo box must open with no
            // selection.
            api.Setup(a => a.ValidObjectives()).Returns(new[] { new Objective(2, new SnSizeF(1.2f, 0.9f), "10x", ObjectiveMagnificationCode.x10, 10f, 1, true) });

            using (var form = new SetActiveObjectiveForm())
            {
                form.LoadContext(api.Object);
                // Single also requires the form to hold exactly one ComboBoxEdit.
                Assert.Null(Descendants(form).OfType<DevExpress.XtraEditors.ComboBoxEdit>().Single().SelectedItem);
            }
        }
    }
}
