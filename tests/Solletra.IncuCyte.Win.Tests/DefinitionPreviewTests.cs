using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Windows.Forms;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Previewing;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Analysis.Previews.Controls;
using Solletra.IncuCyte.Win.Jobs;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// D20: the analysis definition editor opens a definition (titled with its job type and name)
    /// in its previewer, which shows the job type's editor and waits for Preview; a preview this
    /// program has no task processor for ends as "Unable to Preview" and frees the editor again.
    /// </summary>
    public class DefinitionPreviewTests
    {
        [Fact]
        public void PreviewWithoutATaskProcessorEndsUnableToPreview()
        {
            var user = new User(1, "admin", "", UserPermissionLevelTypeCode.Admin, true, false);
            var cube = new CubeState(1, "Cube", new CubeColorStateSet()).ToCube();
            var stackSet = new ProcDefImageStackSet(1, cube, ObjectiveMagnificationCode.x10.ToObjectiveMagnification(),
                JobTypeCode.OrganoidQC.ToJobType(), "Set", new ImageChannelOnSet(new ImageChannelColorOnSet(false, false, false), new ImageChannelOn(true)),
                user, false, new ProcDefImageStack[0], null, new ImageSize(1280, 960, 1.24f));
            var procDef = new OqcProcDef(stackSet, "Wound", user, BuildTypeCode.Standard3Colors.ToBuildType());
            var api = Fake<IProcessingDefinitionSetupApi>(new Dictionary<string, Func<object>>
            {
                ["CurrentUser"] = () => user,
                ["SessionIdentifier"] = () => "session",
                ["ImageStackGridApi"] = () => Fake<IImageStackGridApi>(new Dictionary<string, Func<object>> { ["CurrentUser"] = () => user }),
                ["PreviewerServices"] = () => Fake<IPreviewerServices>(new Dictionary<string, Func<object>>()),
                ["JobImageServices"] = () => Fake<IJobImageServices>(new Dictionary<string, Func<object>>()),
                ["ScanVesselImageServices"] = () => Fake<IScanVesselImageServices>(new Dictionary<string, Func<object>>()),
            });

            using (var form = new PreviewerForm())
            {
                form.LoadContext(procDef, api, false);
                Assert.Equal("Organoid | Wound", form.Text);
                var previewer = Find<PreviewerControl>(form);
                Assert.IsType<UnappliedPreview>(previewer.ProcessingSetupStateControlMode);
                bool aborted = false;
                previewer.PreviewAborted += (s, e) => aborted = true;

                previewer.Preview();
                for (int waited = 0; previewer.IsPreviewThreadActive && waited < 5000; waited += 20)
                    Thread.Sleep(20);

                Assert.False(previewer.IsPreviewThreadActive);
                Assert.True(aborted);
                Assert.IsType<UnableToPreview>(previewer.ProcessingSetupStateControlMode);
                Assert.Empty(previewer.SetupController.PreviewResults);
                Assert.Contains("Organoid", previewer.SetupController.Status);
            }
        }

        private static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                var found = c as T ?? Find<T>(c);
                if (found != null)
                    return found;
            }
            return null;
        }

        private static T Fake<T>(Dictionary<string, Func<object>> answers)
        {
            return (T)new Proxy(typeof(T), answers).GetTransparentProxy();
        }

        /// <summary>Answers the named calls; every other call returns its type's default.</summary>
        private class Proxy : RealProxy
        {
            private readonly Dictionary<string, Func<object>> _answers;

            public Proxy(Type t, Dictionary<string, Func<object>> answers) : base(t)
            {
                _answers = answers;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var method = (System.Reflection.MethodInfo)call.MethodBase;
                object result = _answers.TryGetValue(method.Name, out var answer) ? answer()
                    : method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
