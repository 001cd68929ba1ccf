/*
 * Holds the outcome of one analysis preview: the image stack it ran on, the task result and its
 * status, and the acquisition type and cube used. The static helpers return the colour 1 or colour
 * 2 background. They return null when the preview or its task result is missing, which also covers
 * a preview already disposed. Disposing takes the analysis mask images out of the stack, disposes
 * them, and then disposes and clears the task result.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public class PreviewResult : DisposableBase
    {
        public static C1BackgroundImage GetPreviewC1Background(PreviewResult val)
        {
            if (val == null || val.TaskResult == null)
            {
                return null;
            }
            else
            {
                return val.TaskResult.PreviewC1Background;
            }
        }
        public static C2BackgroundImage GetPreviewC2Background(PreviewResult val)
        {
            if (val == null || val.TaskResult == null)
            {
                return null;
            }
            else
            {
                return val.TaskResult.PreviewC2Background;
            }
        }
        /// <summary>
        /// Stack and task result are checked with SnAssert.NotNull, while the acquisition type and
        /// cube may be null. Status is copied at construction, so it keeps its value after
        /// TaskResult is cleared on dispose.
        /// </summary>
        public PreviewResult(ImageStack iss, AcquisitionType acqType, JobTaskResult taskResult, Cube previewCube)
        {
            SnAssert.NotNull(iss, taskResult);
            Stack = iss;
            Status = taskResult.Status;
            TaskResult = taskResult;
            Stale = false;
            AcquisitionType = acqType;
            PreviewCube = previewCube;
        }
        public ImageStack Stack { get; private set; }
        public JobTaskStatus Status { get; private set; }
        public JobTaskResult TaskResult { get; private set; }
        public bool Stale { get; set; }
        public AcquisitionType AcquisitionType { get; private set; }
        public Cube PreviewCube { get; }
        /// <summary>
        /// True only when an acquisition type is present, it is AllWell, and the stack has no
        /// ChipInfo. For example, an AllWell acquisition on a stack that carries chip info gives
        /// false.
        /// </summary>
        public bool UsePerWellTerminology
        {
            get
            {
                var acq = AcquisitionType;
                var issc = Stack.ChipInfo;
                var hasAcq = acq != null;
                var EffAV = hasAcq && acq.AllWell;
                var hasIssc = issc != null;
                var EffIssc = !hasIssc;
                var EffNewAv = EffAV && EffIssc;
                return EffNewAv;
            }
        }

        /// <summary>
        /// Cleanup runs only on an explicit Dispose of an instance not yet disposed; otherwise only
        /// the base runs. Masks are collected before RemoveAll so they can still be disposed after
        /// leaving the stack.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (IsDisposed == false && userCalled == true)
            {
                var masks = Stack.Images.AllAlysMasks().ToList();
                Stack.Images.RemoveAll(i => i.ImageType.IsAlysJobMask);
                masks.ForEach(m => m.Dispose());
                TaskResult.Dispose();
                TaskResult = null;
            }
            base.Dispose(userCalled);
        }
    }
}
