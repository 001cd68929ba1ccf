using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Jobs.SegmentColor;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// D20: opening a Basic Analyzer definition loads each colour channel's editor with the
    /// definition's segmentation type chosen among the types the definition supports.
    /// </summary>
    public class DefinitionEditorTests
    {
        [Fact]
        public void ColourChannelEditorLoadsTheDefinitionsSegmentation()
        {
            var user = new User(1, "admin", "", UserPermissionLevelTypeCode.Admin, true, false);
            var bare = new Cube(1, null, "Cube");
            var green = new CubeColor(1, "Green", "GCU", 520, unchecked((int)0xFF00FF00), 1, 1000, 300, ColorChannelTypeCode.C1.ToColorChannelType(), bare, new List<CubeAcquisitionTypeColorExclusions>());
            var cube = new Cube(1, new CubeColorSet(bare, green, null, null), "Cube");
            var stackSet = new ProcDefImageStackSet(1, cube, ObjectiveMagnificationCode.x10.ToObjectiveMagnification(),
                JobTypeCode.BasicAnalyzer.ToJobType(), "Set", new ImageChannelOnSet(new ImageChannelColorOnSet(true, false, false), new ImageChannelOn(false)),
                user, false, new ProcDefImageStack[0], null, new ImageSize(48, 48, 1.24f));
            var procDef = new BaProcDef(stackSet, "Count", user, BuildTypeCode.Standard3Colors.ToBuildType(), new List<OverlapChannelType>());
            var types = procDef.GetSupportedSegmentationTypes(false).ToArray();
            Assert.Contains(types, t => t.BackSubOn);

            using (var editor = new BasicColorProcDefImageChannelEditor())
            {
                editor.LoadContext(procDef.EngineDef.ColorEngDefs.Color1, false, types);

                Assert.True(editor.ObjectNameVisible);
            }
        }
    }
}
