/*
 * Checks which tab pages the admin control offers for each user permission level. PagesFor loads
 * the control through a mocked admin API that reports a session and a user of the given level,
 * then reads the page captions of the one tab control found anywhere inside it. The first test
 * loads one control twice, so the second load's pages must replace the first's rather than add to
 * them.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTab;
using Moq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.MainViews.Admin;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// The device's admin screen offers the optical module and calibration test pages to
    /// administrators only; every user gets support and administer (time, restart, updates).
    /// </summary>
    public class AdminTabControlTests
    {
        private static string[] PagesFor(AdminTabControl control, string session, UserPermissionLevelTypeCode level)
        {
            var api = new Mock<IAdminApi>();
            api.Setup(a => a.SessionIdentifier()).Returns(session);
            api.Setup(a => a.User()).Returns(new User(1, "ann", null, level, true, false));
            control.LoadContext(api.Object);
            // Single() throws if there is no tab control or more than one, which fails the test.
            return Descendants(control).OfType<XtraTabControl>().Single().TabPages.Select(p => p.Text).ToArray();
        }

        /// <summary>
        /// Each child comes before its own children, so controls nested at any depth are found.
        /// </summary>
        private static IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        [Fact]
        public void AdminPagesFollowThePermissionOfEachSession()
        {
            using (var control = new AdminTabControl())
            {
                Assert.Equal(new[] { "Optical Module", "Calibration Tests", "Support", "Administer" },
                    PagesFor(control, "device-1", UserPermissionLevelTypeCode.Admin));
                Assert.Equal(new[] { "Support", "Administer" },
                    PagesFor(control, "device-2", UserPermissionLevelTypeCode.StandardUser));
            }
        }

        [Fact]
        public void EveryPageGivenToAnAdministratorShows()
        {
            using (var control = new AdminTabControl())
            {
                PagesFor(control, "device-1", UserPermissionLevelTypeCode.Admin);
                // A page can be in TabPages yet hidden, so visibility is checked too; the caption
                // is the failure message.
                Assert.All(Descendants(control).OfType<XtraTabControl>().Single().TabPages, p => Assert.True(p.PageVisible, p.Text));
            }
        }
    }
}
