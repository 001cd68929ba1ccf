/*
 * Builds a Basic Analyzer definition for a two-colour cube, gives colour 1 an object name and a
 * minimum area, and loads it into the editor. It then searches the first accordion of the editor
 * for the name in a text box and for a ticked check box. Handles are created without showing the
 * form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Jobs.BasicAnalyzer;
using Solletra.Drawing.Sizes;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// The Basic Analyzer panel shows the definition it is given (the colour's object
    /// name and its area filter) in the panel the user sees.
    /// </summary>
    public class DefinitionPanelTests
    {
        [Fact]
        public void PanelShowsTheColourChannelOfTheDefinition()
        {
            var user = new User(1, "admin", "", UserPermissionLevelTypeCode.Admin, true, false);
            // Both colour states come with empty exclusion lists, so no colour is excluded for any
            // acquisition type.
            var colors = new CubeColorStateSet
            {
                Color1 = new CubeColorState(1, "Green", "GCU", 524, System.Drawing.Color.Green, 10, 2000, 300, ColorChannelTypeCode.C1, new List<CubeAcquisitionTypeColorExclusionState>()),
                Color2 = new CubeColorState(2, "Red", "RCU", 630, System.Drawing.Color.Red, 10, 2000, 300, ColorChannelTypeCode.C2, new List<CubeAcquisitionTypeColorExclusionState>()),
            };
            var cube = new CubeState(1, "Green/Red", colors).ToCube();
            // The image stack set has no stacks and only its first colour switched on, which is
            // enough for the editor to lay out the colour 1 panel.
            var set = new ProcDefImageStackSet(1, cube, ObjectiveMagnificationCode.x10.ToObjectiveMagnification(), JobTypeCode.BasicAnalyzer.ToJobType(), "Set",
                new ImageChannelOnSet(new ImageChannelColorOnSet(true, false, false), new ImageChannelOn(false)), user, false, new ProcDefImageStack[0], null,
                new ImageSize(48, 48, 1.24f));
            var def = new BaProcDef(set, "Green count", user, BuildTypeCode.Standard3Colors.ToBuildType(), new List<OverlapChannelType>());
            // These are the two values the editor must show: the colour 1 object name and a set
            // minimum area.
            def.ColorObjectNames.Color1.ObjectName = "Green objects";
            def.EngineDef.ColorEngDefs.Color1.ObjectFilters.MinArea = 20;

            using (var form = new Form())
            {
                var editor = new BaProcDefEditor();
                // The definition is loaded before the editor is added to the form.
                editor.LoadContext(def, true, true, user, false, false, false, null);
                form.Controls.Add(editor);
                // CreateControl builds the window handles of the tree without showing the form.
                form.CreateControl();

                // The accordion on top is the one shown.
                Control shown = editor.Controls.OfType<AccordionControl>().First();
                // Collects the text of every TextEdit at any depth inside the accordion, so the
                // object name can be found wherever it sits.
                var texts = All(shown).OfType<TextEdit>().Select(t => t.Text).ToList();
                Assert.Contains("Green objects", texts);
                // With a minimum area set, at least one check box in the shown accordion must be
                // ticked.
                Assert.Contains(All(shown).OfType<CheckEdit>(), c => c.Checked);
            }
        }

        /// <summary>
        /// Lists every control below c, depth first, each followed by its children.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));
    }
}
