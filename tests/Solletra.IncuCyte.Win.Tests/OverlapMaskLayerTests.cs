/*
 * Builds a completed job from a two-colour scan vessel read from XML in the client test project.
 * The job's definition carries one overlap channel named "Both discs". The test then checks that
 * the layers panel lists that mask in a collapsed "Overlap Masks" section under "Analysis Masks".
 * Services reach the job and the panel through DefinitionPreviewTests.Fake proxies, so every API
 * call not named in a dictionary returns its type's default.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DevExpress.XtraBars.Navigation;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.Blending;
using Solletra.IncuCyte.Win.VesselViewing.DeepViews.DvModes;
using Solletra.Drawing.Sizes;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// The Deep View of a Basic Analyzer job whose definition has an overlap of its
    /// green and red objects offers the overlap's mask under "Overlap Masks".
    /// </summary>
    public class OverlapMaskLayerTests
    {
        [Fact]
        public void ImageLayersOfAJobWithAnOverlapShowItsOverlapMask()
        {
            // CodeBase is a URI, so it is turned into a local path before its directory is taken.
            // The XML is then found by going four levels up into the client test project.
            var dir = Path.GetDirectoryName(new Uri(GetType().Assembly.CodeBase).LocalPath);
            var xml = File.ReadAllText(Path.Combine(dir, "..", "..", "..", "..", "Solletra.IncuCyte.Client.Tests", "Models", "TwoColourScanVessel.xml"));
            // The file holds the state's contents without a root element, so it is wrapped in a
            // Value element to match the XmlRootAttribute given to the serializer.
            var vessel = new ScanVessel((ScanVesselState)new XmlSerializer(typeof(ScanVesselState), new XmlRootAttribute("Value")).Deserialize(new StringReader("<Value>" + xml + "</Value>")));
            var user = new User(1, "ann", "", UserPermissionLevelTypeCode.Admin, true, false);
            // The first two colour channels are on, the third is off, and the other channel is
            // off. The set has no stacks.
            var set = new ProcDefImageStackSet(1, vessel.OpticsConfig.Cube, ObjectiveMagnificationCode.x10.ToObjectiveMagnification(), JobTypeCode.BasicAnalyzer.ToJobType(), "Set",
                new ImageChannelOnSet(new ImageChannelColorOnSet(true, true, false), new ImageChannelOn(false)), user, false, new ProcDefImageStack[0], null,
                new ImageSize(48, 48, 1.24f));
            // The single overlap channel is Overlap12, and its object name below is what the test
            // searches for in the panel.
            var def = new BaProcDef(set, "Green red", user, BuildTypeCode.Standard3Colors.ToBuildType(), new List<OverlapChannelType> { AlysChannelTypeCode.Overlap12.ToOverlapChannelType() });
            def.ColorObjectNames.Overlap12.ObjectName = "Both discs";
            // The scope arrays are empty, and the unmix pairs are copied from the vessel so the
            // job matches its vessel.
            var jobState = new BaJobState
            {
                ID = 1, JobType = JobTypeCode.BasicAnalyzer, JobStatus = JobStatusTypeCode.Complete, Name = "Kit", ProcDef = def.ToProcDefState(), Version = new JobVersion(1, "1"),
                Scope = new ImageStackTimeSpaceScopeState { ScanDateTimes = new DateTime[0], Swells = new SwellState[0], SwellSites = new SwellSiteState[0] },
                ScanDateTimeScanPatterns = new List<DateTimeScanPatternPair>(), ColorUnmixes = vessel.ColorUnmixes.Select(p => new VesselUnmixPairState(p)).ToArray()
            };
            // With an empty dictionary, every loaded-job service call returns a default.
            var job = jobState.ToJob(DefinitionPreviewTests.Fake<ILoadedJobServices>(new Dictionary<string, Func<object[], object>>()), vessel, null);
            var api = DefinitionPreviewTests.Fake<IDeepViewDemoApi>(new Dictionary<string, Func<object[], object>>
            {
                ["GetScanVessel"] = a => vessel,
                ["GetJob"] = a => job,
                ["CurrentUser"] = a => user,
                ["UnmixEditorApi"] = a => DefinitionPreviewTests.Fake<IUnmixEditorApi>(new Dictionary<string, Func<object[], object>>()),
            });
            // skipLoad means the preferences file is not read. A new temporary file path keeps the
            // test away from real preferences.
            var state = new DeepViewUIState(new IncuCyteUserPreferences(Path.GetTempFileName(), skipLoad: true), 200, new DvStandardMode(), null, null, false, null);

            using (var layers = new DvBlendingControlContainer())
            {
                layers.LoadContext(vessel.ID(), state, api, new SearchJob { JobID = 1 }, true);
                layers.LoadVessel(new RelativeDateTimeWrapper(vessel.ScanTime(), 0, TimeSpan.Zero));

                // Single requires exactly one top-level element with this text.
                var masks = layers.Elements.Single(e => e.Text == "Analysis Masks");
                // The sections are the elements of the first accordion nested anywhere inside the
                // masks content.
                var sections = All(masks.ContentContainer).OfType<AccordionControl>().First().Elements;
                var overlap = sections.Single(s => s.Text == "Overlap Masks");
                // The overlap section must start collapsed, yet still hold the mask's element.
                Assert.False(overlap.Expanded);
                Assert.Contains(All(overlap.ContentContainer).OfType<AccordionControl>().SelectMany(a => a.Elements), e => e.Text.Contains("Both discs"));
            }
        }

        /// <summary>
        /// Walks the control tree depth first, each child before its descendants.
        /// </summary>
        private static IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control c) => c.Controls.Cast<System.Windows.Forms.Control>().SelectMany(k => new[] { k }.Concat(All(k)));
    }
}
