/*
 * Checks that the image stack selector's step buttons come back once a definition with no images
 * is reloaded with two stacks, and that the previewer form for a definition with no images closes
 * after a single prompt. Both tests build the domain objects by hand and pass them to the controls
 * through proxied API interfaces. Fake wraps a Proxy around a dictionary keyed by method name, and
 * any call whose name is not in the dictionary gets a default value, with Task<T> returns given a
 * completed task. The second test adds answers after the form is loaded. Each proxy keeps the same
 * dictionary instance, so proxies made earlier still see those answers.
 */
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
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Win.Analysis.Previews.Controls;
using Solletra.IncuCyte.Win.Analysis.Previews.Controls.PreviewControlUsages;
using Solletra.IncuCyte.Win.Jobs.ProcDefs.ImageStacks;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// A definition opened with no images gets its stack buttons back once images are added,
    /// so the user can step between the added images.
    /// </summary>
    public class ImageStackSelectorButtonsTests
    {
        /// <summary>
        /// Shared by both definitions, with the same width, height and third value as the vessel
        /// row built in the first test.
        /// </summary>
        private static readonly ImageSize ImageSize = new ImageSize(48, 48, 1.24f);

        /// <summary>
        /// Derives from the selector only so the test can read btnFirstScan, which subclasses can
        /// see, without exposing it on the control itself.
        /// </summary>
        private class Selector : ImageStackSelectorControl
        {
            public bool FirstEnabled => btnFirstScan.Enabled;
        }

        [Fact]
        public void ButtonsWorkAfterImagesAreAddedToAnEmptyDefinition()
        {
            var user = new User(1, "admin", "", UserPermissionLevelTypeCode.Admin, true, false);
            var cube = new CubeState(1, "Cube", new CubeColorStateSet()).ToCube();
            var objective = new Objective(2, new SnSizeF(1.2f, 0.9f), "10x", ObjectiveMagnificationCode.x10, 10f, 1, true);
            var optics = new ScanOpticsConfig(1, objective, cube, new SnDateTime(DateTime.UtcNow));
            var vessel = new ProcDefImageStackVessel(new VesselDataRow(1, null, DateTime.UtcNow, false, 0, DateTime.UtcNow, false, 1, 12, 5, false,
                48, 48, 1.24f, true, false, false, false), new VesselDocumentationDataRow(), new ImageSiteVesselType());
            // The column argument goes into both the stack and its Swell, so stack(0) and stack(3)
            // are distinct stacks of different wells. Each has an empty image array.
            Func<int, ProcDefImageStack> stack = col =>
                new ProcDefImageStack(col, new ScanVesselImageStackIdentifier(12, new ScanDateTime(2026, 12, 13, 10, 30), new Swell(0, col), new SwellSite(0)),
                    new IScanVesselImage[0], vessel, null);
            // Each call builds a new definition around the given stacks, so the reload below
            // passes a different object rather than changing the first one.
            Func<ProcDefImageStack[], BaProcDef> def = stacks => new BaProcDef(new ProcDefImageStackSet(1, cube, ObjectiveMagnificationCode.x10.ToObjectiveMagnification(),
                JobTypeCode.BasicAnalyzer.ToJobType(), "Set", new ImageChannelOnSet(new ImageChannelColorOnSet(false, false, false), new ImageChannelOn(true)),
                user, false, stacks, null, ImageSize), "Count", user, BuildTypeCode.Standard3Colors.ToBuildType(), new List<OverlapChannelType>());
            // Only these two methods are answered; every other call on the selection API returns
            // its type's default.
            var selection = Fake<IImageStackSelectionApi>(new Dictionary<string, Func<object[], object>>
            {
                ["GetScanOpticsConfig"] = a => optics,
                ["CurrentUser"] = a => user,
            });

            // The form gives the selector a parent window for the test and disposes it at the end
            // of the block.
            using (var form = new System.Windows.Forms.Form())
            {
                var selector = new Selector();
                form.Controls.Add(selector);
                selector.SetApi(selection);
                // The first load has no stacks at all, so there is nothing to step to and the
                // first-scan button must be disabled.
                selector.LoadContext(def(new ProcDefImageStack[0]), null, false);
                Assert.False(selector.FirstEnabled);

                // Add Image(s) reloads the selector with the last added image shown.
                var withImages = def(new[] { stack(0), stack(3) });
                selector.LoadContext(withImages, null, false, ImageStackSelectionMode.Last);
                Assert.True(selector.FirstEnabled);
                // With two stacks and the last one selected, one step back lands on index 0.
                // Assert.Same then requires the very instance held by the reloaded set, not an
                // equal copy.
                selector.PreviousStack();
                Assert.Same(withImages.StackSet.Stacks.First(), selector.CurrentProcDefImageStack);
            }
        }

        [Fact]
        public void EditorOfADefinitionWithoutImagesClosesAtTheFirstClose()
        {
            var user = new User(1, "admin", "", UserPermissionLevelTypeCode.Admin, true, false);
            var def = new BaProcDef(new ProcDefImageStackSet(1, new CubeState(1, "Cube", new CubeColorStateSet()).ToCube(), ObjectiveMagnificationCode.x10.ToObjectiveMagnification(),
                JobTypeCode.BasicAnalyzer.ToJobType(), "Set", new ImageChannelOnSet(new ImageChannelColorOnSet(false, false, false), new ImageChannelOn(true)),
                user, false, new ProcDefImageStack[0], null, ImageSize), "Count", user, BuildTypeCode.Standard3Colors.ToBuildType(), new List<OverlapChannelType>());
            // The grid API answer builds a new proxy over this same dictionary on each call, so
            // answers added later, such as the one for the close prompt, reach it too.
            var answers = new Dictionary<string, Func<object[], object>> { ["CurrentUser"] = a => user };
            answers["ImageStackGridApi"] = a => Fake<IImageStackGridApi>(answers);
            // The form is not in a using block because the test asserts that closing it disposes
            // it.
            var form = new PreviewerForm();
            form.LoadContext(def, Fake<IProcessingDefinitionSetupApi>(answers), false);
            form.Show();
            // Its banner's Preview Current has no image to preview.
            form.Controls.Find("previewerControl1", true).OfType<PreviewerControl>().Single().PreviewCurrent();

            // File -> Close and the window's close both come here; the editor shows "1 of 0". The
            // new definition is unsaved, so the close asks once whether to lose it; yes closes.
            var asked = 0;
            // Each prompt increments asked and returns false. The form must still end up disposed
            // with a count of exactly 1, so a second prompt fails the test.
            answers["ProcDefReturnToEditorToPreviewToSave"] = a => { asked++; return false; };
            // The message service is registered in the default container only after loading and
            // before closing, and it is built on the same answers, so the prompt is answered by
            // the counting lambda.
            DevExpress.Mvvm.ServiceContainer.Default.RegisterService(Fake<Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IAnalysisJobMessageService>(answers));
            form.Close();
            Assert.True(form.IsDisposed);
            Assert.Equal(1, asked);
        }

        /// <summary>
        /// Returns the proxy's transparent proxy cast to T. Calls on it run Proxy.Invoke.
        /// </summary>
        private static T Fake<T>(Dictionary<string, Func<object[], object>> answers)
        {
            return (T)new Proxy(typeof(T), answers).GetTransparentProxy();
        }

        /// <summary>Answers the named calls; every other call returns its type's default.</summary>
        private class Proxy : RealProxy
        {
            /// <summary>
            /// Kept by reference, so entries added to the caller's dictionary after construction
            /// are still found.
            /// </summary>
            private readonly Dictionary<string, Func<object[], object>> _answers;

            public Proxy(Type t, Dictionary<string, Func<object[], object>> answers) : base(t)
            {
                _answers = answers;
            }

            /// <summary>
            /// Matches on the method name alone, so all overloads of a name share one answer. The
            /// call's arguments are passed to it unchanged.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var method = (System.Reflection.MethodInfo)call.MethodBase;
                object result = _answers.TryGetValue(method.Name, out var answer) ? answer(call.Args) : Default(method.ReturnType);
                // No out arguments are returned (null array, count 0), and the call's logical
                // context is carried back with the result.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }

            /// <summary>A value type's default, null, or a finished task with such a result (the deep view fetches its images in tasks).</summary>
            private static object Default(Type t)
            {
                // A void method needs no value, so null is returned.
                if (t == typeof(void))
                    return null;
                // Value types get their zeroed default, for example false for bool or 0 for int.
                if (t.IsValueType)
                    return Activator.CreateInstance(t);
                // For Task<T>, Task.FromResult is called through reflection with the default of T,
                // found recursively. For example, Task<int> gives an already completed task with
                // result 0. A non-generic Task does not match here.
                if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(System.Threading.Tasks.Task<>))
                    return typeof(System.Threading.Tasks.Task).GetMethod("FromResult").MakeGenericMethod(t.GetGenericArguments()[0]).Invoke(null, new[] { Default(t.GetGenericArguments()[0]) });
                return null;
            }
        }
    }
}
