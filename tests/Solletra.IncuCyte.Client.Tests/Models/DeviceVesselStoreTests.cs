/*
 * Checks two writes of a device session by deserializing the request bodies with XmlSerializer, as
 * the device's service reads them, rather than only matching strings. The constructor gives each
 * test its own FakeDevice and a session for user 3 named ann, because xUnit creates a new instance
 * for every fact; Dispose releases the device afterwards. Answer builds succeeded replies for read
 * routes, and Parameter pulls one named parameter element out of a request body and deserializes
 * it as the given type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Solletra.IncuCyte.AutomationApi.Tests;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests
{
    /// <summary>
    /// A device session's writes of a scanned vessel's unmixing and of a new image collection, as the
    /// device's Standard service reads them (its serializer over 011's own types).
    /// </summary>
    public class DeviceVesselStoreTests : IDisposable
    {
        private const string StandardNs = "http://alviro.com/IncuCyteWS/";
        private readonly FakeDevice _device = new FakeDevice();
        private readonly IncuCyteDeviceClient _session;

        public DeviceVesselStoreTests()
        {
            var prefs = new IncuCyteUserPreferences(Path.Combine(Path.GetTempPath(), "DeviceVesselStoreTests.prefs"), skipLoad: true);
            _session = new IncuCyteDeviceClient(new IncuCyteDeviceUri(_device.Descriptor), new User(new UserState { ID = 3, UserName = "ann" }), TimeSpan.Zero, prefs, null);
        }

        public void Dispose()
        {
            _device.Dispose();
        }

        private static string Answer(string operation, string valueXml)
        {
            // valueXml must already be the inner elements of Value, since it is concatenated
            // between the Value tags.
            return FakeDevice.SoapEnvelope(StandardNs, operation, "<Status>Succeeded</Status><Value>" + valueXml + "</Value>");
        }

        /// <summary>The request's parameter as the device's service deserializes it.</summary>
        private static T Parameter<T>(string body, string name)
        {
            var doc = new XmlDocument();
            doc.LoadXml(body);
            // Only the first element with this local name in StandardNs is used; a parameter sent
            // in another namespace leaves no node at index 0 and the call fails.
            var node = doc.GetElementsByTagName(name, StandardNs)[0];
            // The serializer's root is set to the parameter's own name and namespace, so that
            // element itself is read as T rather than as a wrapper around it.
            return (T)new XmlSerializer(typeof(T), new XmlRootAttribute(name) { Namespace = StandardNs }).Deserialize(new XmlNodeReader(node));
        }

        // The unmix editor's pairs of a two-colour vessel (as the device answers it) are all saved
        // on the device, in the list of pairs its service takes.
        [Fact]
        public void EditedUnmixPairsOfATwoColourVesselAreSavedOnTheDevice()
        {
            // The vessel answer comes from Models/TwoColourScanVessel.xml three folders above the
            // test assembly's folder, so the file must sit there relative to the build output.
            var dir = Path.GetDirectoryName(new Uri(GetType().Assembly.CodeBase).LocalPath);
            var vessel = File.ReadAllText(Path.Combine(dir, "..", "..", "..", "Models", "TwoColourScanVessel.xml"));
            _device.Route("soap:GetScanVessel", body => Tuple.Create(200, Answer("GetScanVessel", vessel)));
            _device.Route("soap:SaveScanVesselUnmix", body => Tuple.Create(200, FakeDevice.SoapEnvelope(StandardNs, "SaveScanVesselUnmix", "<Status>Succeeded</Status>")));
            var store = _session.Stores().Vessels();
            var v = store.GetScanVessel(3, new ScanDateTime(2026, 12, 3, 10, 0), false);

            // Each pair's ratio is raised by 0.25 and the new pairs are applied silently before
            // the save; the expected 0.3 and 0.35 therefore mean the file held about 0.05 and 0.1.
            v.RevertUnmix(v.ColorUnmixes.Select(p => new VesselUnmixPair(p.Recipient, p.Contributor, p.ValueRatio + 0.25f)).ToArray(), silent: true);
            store.SaveUnmix(v);

            // Last is the save, because GetScanVessel was requested before it.
            var sent = _device.Requests.Last();
            Assert.Equal("soap:SaveScanVesselUnmix", sent.Item1);
            var pairs = Parameter<VesselUnmixPairState[]>(sent.Item2, "unmixPairs");
            // Ratios are formatted with the invariant culture so the expected text does not depend
            // on the machine's decimal separator.
            Assert.Equal(new[] { "C1<-C2 0.3", "C2<-C1 0.35" }, pairs.Select(p => p.Recipient + "<-" + p.Contributor + " " + p.ValueRatio.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            Assert.Contains("<vesselID>3</vesselID>", sent.Item2);
        }

        // A new image collection reaches the device with its channels and its first stack's
        // unmix pairs, and comes back with its colour cube's channels.
        [Fact]
        public void NewImageCollectionCarriesItsChannelsAndComesBackWithItsCube()
        {
            // Set inside the route, so the test can check what the device deserialized from the
            // set parameter.
            NewProcDefImageStackSet received = null;
            var channels = new ImageChannelOnStateSet();
            channels.Phase.On = true;
            channels.Colors.Color1.On = true;
            // Only colour 1 of the cube is set, as channel C1 named Green; the request sends just
            // CubeID 3, so the cube reaches the returned set only through the answer.
            var green = new CubeColorState(1, "Green", "GCU", 524, System.Drawing.Color.Green, 10, 2000, 300, ColorChannelTypeCode.C1, new List<CubeAcquisitionTypeColorExclusionState>());
            var saved = new ProcDefImageStackSetState
            {
                ID = 7, Name = "Confluence images", Magnification = ObjectiveMagnificationCode.x10, JobType = JobTypeCode.BasicAnalyzer, User = new UserState { ID = 3, UserName = "ann" },
                ImageSize = new ImageSize(1408, 1040, 1.24f), Channels = channels, Cube = new CubeState(3, "Green/Red", new CubeColorStateSet { Color1 = green }),
                ImageStacks = new List<ProcDefImageStackState>(), ImagePyramids = new List<Solletra.IncuCyte.Models.Domain.Images.PyramidLevels.ImagePyramidLevelState>()
            };
            var answer = new StringBuilder();
            // The answer is a saved state serialized under a Value root in StandardNs, with no XML
            // declaration, so it can be placed in the envelope after the Status element.
            using (var writer = XmlWriter.Create(answer, new XmlWriterSettings { OmitXmlDeclaration = true }))
                new XmlSerializer(typeof(ProcDefImageStackSetState), new XmlRootAttribute("Value") { Namespace = StandardNs }).Serialize(writer, saved);
            _device.Route("soap:AddImageStackSet", body =>
            {
                received = Parameter<NewProcDefImageStackSet>(body, "set");
                return Tuple.Create(200, FakeDevice.SoapEnvelope(StandardNs, "AddImageStackSet", "<Status>Succeeded</Status>" + answer));
            });
            var identifier = new ScanVesselImageStackIdentifier(1, new ScanDateTime(2026, 12, 1, 10, 0), new Swell(0, 0), new SwellSite(0));

            // The new set has phase and colour 1 on and an initial stack with no unmix pairs; the
            // checks then confirm Color2 stayed off in what the device received, and that the
            // returned set took ID 7 and its cube from the answer.
            var set = _session.Stores().ImageStacks().AddSet(new NewProcDefImageStackSet
            {
                Name = "Confluence images", Magnification = ObjectiveMagnificationCode.x10, JobType = JobTypeCode.BasicAnalyzer, User = new UserState { ID = 3, UserName = "ann" },
                ImageSize = saved.ImageSize, Channels = channels, CubeID = 3,
                InitialStack = new AddProcDefImageStack { Identifier = new ScanVesselImageStackIdentifierState(identifier), ColorUnmixes = new VesselUnmixPairState[0] }
            });

            Assert.True(received.Channels.Phase.On && received.Channels.Colors.Color1.On && !received.Channels.Colors.Color2.On);
            Assert.Empty(received.InitialStack.ColorUnmixes);
            Assert.Equal(1, received.InitialStack.Identifier.VesselID);
            Assert.Equal(7, set.ID);
            Assert.True(set.Channels.Colors.Color1.On);
            // The cube's colours are indexed by the channel type converted from C1, where the
            // serialized green state was placed.
            Assert.Equal("Green", set.Cube.Colors[ColorChannelTypeCode.C1.ToColorChannelType()].OriginalName);
        }
    }
}
