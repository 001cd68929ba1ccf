using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Sizes;
using Solletra.IO;
using Solletra.IncuCyte.Models.Data.TableRows;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.BasicAnalyzer.Tasks;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Jobs;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// The definition editor's Preview runs its job type's preview controller, which trains
    /// the definition's phase model on its image collection and runs the job type's task processor
    /// on each stack, so each stack gets its masks and metrics for the editor to show.
    /// </summary>
    public class DefinitionPreviewTests
    {
        /// <summary>
        /// Sets the image width and height in pixels used by both the image and the vessel row.
        /// </summary>
        private const int Size = 48;
        private static readonly ImageSize ImageSize = new ImageSize(Size, Size, 1.24f);

        /// <summary>A dark 8-bit image with n bright 6 x 6 squares on the diagonal, as the device stores it.</summary>
        private static byte[] Squares(int n)
        {
            // The image is disposed when the block ends. Only the saved bytes are kept.
            using (var image = new Fi8Gray(Size, Size))
            {
                for (int y = 0; y < Size; y++)
                {
                    // Each row is built in a managed buffer and then copied into the image.
                    var row = new byte[Size];
                    for (int x = 0; x < Size; x++)
                        row[x] = Enumerable.Range(0, n).Any(k => x >= 4 + 10 * k && x < 10 + 10 * k && y >= 4 + 10 * k && y < 10 + 10 * k) ? (byte)200 : (byte)10;
                    // Rows are placed at Scan0 plus y times Stride, because the stride can be
                    // wider than 48 bytes.
                    Marshal.Copy(row, 0, image.Scan0 + y * image.Stride, Size);
                }
                // The picture is returned as 8-bit gray TIFF bytes, the type the payload below
                // declares.
                return image.SaveToMemory(SaveFormat8BitGray.Gray8Tiff, false);
            }
        }

        [Fact]
        public void PreviewOfABasicAnalyzerDefinitionGivesEachStackItsMaskAndMetrics()
        {
            var user = new User(1, "admin", "", UserPermissionLevelTypeCode.Admin, true, false);
            var cube = new CubeState(1, "Cube", new CubeColorStateSet()).ToCube();
            var objective = new Objective(2, new SnSizeF(1.2f, 0.9f), "10x", ObjectiveMagnificationCode.x10, 10f, 1, true);
            var optics = new ScanOpticsConfig(1, objective, cube, new SnDateTime(DateTime.UtcNow));
            var id = new ScanVesselImageStackIdentifier(12, new ScanDateTime(2026, 12, 13, 10, 30), new Swell(0, 1), new SwellSite(0));
            // Each payload request returns the same phase image with two squares and the optics
            // above.
            var images = Fake<IScanVesselImageServices>(new Dictionary<string, Func<object[], object>>
            {
                ["GetScanOpticsConfig"] = a => optics,
                ["GetScanVesselImagePayload"] = a => new ScanVesselImagePayload(optics, new ScanVesselImageInfo(ImageSize, ImageFileTypeCode.TiffGray8, 1, 12,
                    id.ScanDateTime, id.Swell, id.SwellSite, new SnDateTime(DateTime.UtcNow), ScanVesselImageTypeCode.PhaseSinglePlane, null, null, null, null), "", Squares(2)),
            });
            // The vessel row uses the same scan time and image size as the stack identifier.
            var vessel = new ProcDefImageStackVessel(new VesselDataRow(1, null, id.ScanDateTime.ToDateTime(), false, 0, id.ScanDateTime.ToDateTime(), false, 1, 12, 5, false,
                Size, Size, 1.24f, true, false, false, false), new VesselDocumentationDataRow(), new ImageSiteVesselType());
            // The stack holds one phase image, loaded through the faked image services.
            var stack = new ProcDefImageStack(1, id, new IScanVesselImage[] { new PhaseSinglePlaneImage(images, id, new RetrySpec(1, 0)) }, vessel, null);
            // Only the phase channel is on, so the preview works on the phase image alone.
            var stackSet = new ProcDefImageStackSet(1, cube, ObjectiveMagnificationCode.x10.ToObjectiveMagnification(),
                JobTypeCode.BasicAnalyzer.ToJobType(), "Set", new ImageChannelOnSet(new ImageChannelColorOnSet(false, false, false), new ImageChannelOn(true)),
                user, false, new[] { stack }, null, ImageSize);
            var procDef = new BaProcDef(stackSet, "Count", user, BuildTypeCode.Standard3Colors.ToBuildType(), new List<OverlapChannelType>());
            var previewerServices = Fake<IPreviewerServices>(new Dictionary<string, Func<object[], object>>
            {
                ["GetObjective"] = b => objective,
                ["GetProcDefImageStackVessel"] = b => vessel,
            });
            // The setup controller collects one preview result for each stack that the preview
            // controller processes.
            var setup = new ProcessingDefinitionSetupController(null);

            // The editor's Preview runs its job type's preview controller on the definition's image collection.
            using (var controller = new JobPreviewControllerFactory(previewerServices, Fake<IJobImageServices>(new Dictionary<string, Func<object[], object>>()), images, setup).CreateBA())
            {
                // The preview trains the phase model and runs the task processor on the one stack.
                controller.Preview(procDef.JobType.CurrentEngineVersion, procDef, stackSet, false);

                // The set has exactly one stack, so exactly one result is expected.
                var result = Assert.Single(setup.PreviewResults);
                Assert.True(result.TaskResult.Status.Succeeded, result.TaskResult.Status.Description);
                Assert.Contains(result.Stack.Images, i => i is BaPhaseMask);
                // Two phase metrics must come back for the stack.
                Assert.Equal(2, ((BaTaskResult)result.TaskResult).ChannelTaskResults.Phase.Metrics.Count);
                // Training must leave values in the definition's phase model.
                Assert.NotNull(procDef.EngineDef.Phase.PhaseModel.Values);
            }
        }

        internal static T Fake<T>(Dictionary<string, Func<object[], object>> answers)
        {
            return (T)new Proxy(typeof(T), answers).GetTransparentProxy();
        }

        /// <summary>Answers the named calls; every other call returns its type's default.</summary>
        private class Proxy : RealProxy
        {
            /// <summary>
            /// Answers are looked up by method name only, so overloads of one name share the same
            /// answer.
            /// </summary>
            private readonly Dictionary<string, Func<object[], object>> _answers;

            public Proxy(Type t, Dictionary<string, Func<object[], object>> answers) : base(t)
            {
                _answers = answers;
            }

            /// <summary>
            /// A named answer gets the call's arguments. Otherwise value return types get a new
            /// default instance, and reference and void returns get null.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var method = (System.Reflection.MethodInfo)call.MethodBase;
                object result = _answers.TryGetValue(method.Name, out var answer) ? answer(call.Args)
                    : method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
                // The reply carries only the return value, with no out arguments, and keeps the
                // caller's call context.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
