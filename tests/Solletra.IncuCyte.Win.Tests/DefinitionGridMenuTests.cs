/*
 * Fills a procedure definition grid from a faked API with one definition, finds the first row by
 * hit-testing and right-clicks it. Then it checks that exactly one popup menu is visible and that
 * its Edit... item is enabled. OpenMenus reads the tool strip list kept by ToolStripManager to
 * find which drop-downs are shown, so other tests can use it too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Devices.Models;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Jobs.ProcDefs;
using Solletra.IncuCyte.Win.Jobs.ProcDefs.Contexts;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// A right-click on a definition row in Manage opens the definition's menu, with
    /// Edit..., and no other menu stays open over it.
    /// </summary>
    public class DefinitionGridMenuTests
    {
        [Fact]
        public void RightClickOnADefinitionRowLeavesOnlyTheDefinitionMenuOpen()
        {
            var user = new User(1, "admin", "", UserPermissionLevelTypeCode.Admin, true, false);
            var spd = new SearchProcDef("Kit BA green red", "10x", JobTypeCode.BasicAnalyzer, "Cube", 5, "admin", 1, true, true, false, false,
                ProcDefUsageTypeCode.User, false, DateTime.Now);
            // The fake answers only these three calls by name. Every other call returns its type's
            // default.
            var api = DefinitionPreviewTests.Fake<IProcDefGridApi>(new Dictionary<string, Func<object[], object>>
            {
                ["AllSearchProcDefs"] = a => new[] { spd },
                ["CurrentUser"] = a => user,
                ["GetIcModel"] = a => IcModelCode.S3.ToIcModel(),
            });
            using (var form = new Form { Width = 1000, Height = 500 })
            {
                var grid = new ProcDefGrid { Dock = DockStyle.Fill };
                form.Controls.Add(grid);
                form.Show();
                grid.LoadContext(new ManageProcDefsContext(api));
                var control = All(grid).OfType<GridControl>().First();
                // Moving down from y 0 at x 60, this finds the first pixel row whose hit test
                // gives row handle 0. If no row is hit, First throws.
                var y = Enumerable.Range(0, control.Height).First(i => ((GridView)control.MainView).CalcHitInfo(60, i).RowHandle == 0);

                // OnMouseDown is protected, so a right press is sent by reflection at the point
                // found above.
                typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Right, 1, 60, y, 0) });
                // Messages are pumped so that any menu the click opens is shown before the open
                // menus are counted.
                Application.DoEvents();

                // Single fails if a second menu, such as the grid's own, is still open next to the
                // definition menu.
                var menu = Assert.Single(OpenMenus());
                Assert.Contains(menu.Items.Cast<ToolStripItem>(), i => i.Text == "&Edit..." && i.Enabled);
                menu.Close();
            }
        }

        /// <summary>The popup menus shown (Mono keeps every tool strip in ToolStripManager's list).</summary>
        internal static List<ToolStripDropDown> OpenMenus() =>
            ((List<WeakReference>)typeof(ToolStripManager).GetField("toolstrips", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null))
            .Select(w => w.Target).OfType<ToolStripDropDown>().Where(s => s.Visible).ToList();

        /// <summary>
        /// Lists every control below c, depth first, each followed by its children.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
    }
}
