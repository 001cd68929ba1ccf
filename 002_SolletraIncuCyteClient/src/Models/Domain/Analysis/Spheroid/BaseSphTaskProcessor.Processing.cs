using Solletra.Drawing;
using Solletra.IncuCyte.Client.Models.Domain.Analysis.Spheroid.Helpers;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Sets;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Tasks;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Previewing;

namespace Solletra.IncuCyte.Client.Models.Domain.Analysis.Spheroid
{
    /// <summary>
    /// One spheroid task: the brightfield images and the analysed fluorescence channels go to the
    /// engine once; the brightfield results come from the subclass, each analysed channel's result
    /// from its helper.
    /// </summary>
    public abstract partial class BaseSphTaskProcessor
    {
        protected override void ProcessTask(JobTask jobTask, JobImageTagsSpec tagsSpec, OpticsConfig opticsConfig)
        {
            var task = (BaseSphTask)jobTask;
            var colors = new SphColorTaskProcessorHelper[]
            {
                new SphC1TaskProcessorHelper(Engine, Config, task),
                new SphC2TaskProcessorHelper(Engine, Config, task),
                new SphC3TaskProcessorHelper(Engine, Config, task),
            };

            var brightField = task.BrightFieldImage;
            LoadImage(brightField);
            LoadImage(task.BrightFieldZStdDevImage);
            var flr = new IFlrImageData[colors.Length];
            for (int i = 0; i < colors.Length; i++)
            {
                if (colors[i].GetAnalyzesColor())
                {
                    var source = colors[i].GetSourceImage();
                    LoadImage(source);
                    flr[i] = ScanVesselImage.CreateWrapper(source);
                }
            }

            // A chip of a larger image carries where it sits in its source; the task has no z-stack
            // maximum image.
            var chipInfo = brightField?.ProcDefUseConfig.ChipInfo;
            ProcessImages(brightField?.Image, task.BrightFieldZStdDevImage?.Image, null, flr[0], flr[1], flr[2],
                chipInfo != null, chipInfo != null ? new ChipDescriptor(brightField) : null);

            if (Config.ProcDef.AnalyzesPhase)
            {
                SetBrightFieldResults(task, tagsSpec);
            }
            var results = (BaseSphAlysChannelTaskResultSet)task.Result.ChannelTaskResults;
            foreach (var color in colors)
            {
                if (color.GetAnalyzesColor())
                {
                    results[color.AlysChannelType] = color.CreateTaskResult(JobType, tagsSpec, Mode.IncludeFailedObjects);
                }
            }
        }
    }
}
