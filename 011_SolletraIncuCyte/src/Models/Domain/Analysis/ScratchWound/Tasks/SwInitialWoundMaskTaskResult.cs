/*
 * Holds the phase-channel result of a scratch-wound task: the phase objects, metrics and labels
 * from the base class, plus the scratch-wound mask images, wound objects and the initial-mask
 * values. SwInitialWoundMaskTaskResultState keeps the initial mask's threshold, bias and
 * pass-filter count as plain fields. ScratchWoundMask is read lazily from the mask image list and
 * cached. Dispose releases the cached mask and the list.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.SegmentPhase;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ScratchWound.Tasks
{
    public class SwInitialWoundMaskTaskResultState
    {
        public float RelativeWoundDensityThreshold;
        public float RelativeWoundDensityBias;
        public int PassFilterObjectCount;
    }

    public class SwPhaseChannelTaskResult :
        AlysChannelTaskResult<IPhaseObject, ISwPhaseMetrics>
    {
        public Fi8ImageList ScratchWoundMaskImages { get; set; }
        public IEnumerable<PhaseObject> ScratchWoundObjects { get; set; }
        /// <summary>
        /// The channel type is fixed to Phase; the four trailing base arguments are passed as null.
        /// </summary>
        public SwPhaseChannelTaskResult(
            IEnumerable<IPhaseObject> objects
            , ISwPhaseMetrics metrics
            , Fi32ImageList labelsContext)
            : base(AlysChannelTypeCode.Phase.ToAlysChannelType(), objects,metrics,labelsContext, null, null, null, null)
          {
                 
          }

        public SwInitialWoundMaskTaskResultState InitialMaskValues;

        /// <summary>
        /// The phase labels with the labeled TIFF format they are stored in, and the phase objects
        /// as stored.
        /// </summary>
        public Fi32LabeledAndSaveFormat PhaseLabelsContext => new Fi32LabeledAndSaveFormat(Labels, SaveFormat32BitLabeled.Tiff);
        /// <summary>
        /// A new list is built on each access, and Cast throws InvalidCastException if any object
        /// is not a PhaseObject.
        /// </summary>
        public List<PhaseObject> PhaseObjects => Objects.Cast<PhaseObject>().ToList();

        private Fi8Gray _scratchWoundMask;
        /// <summary>
        /// On first access, it asserts that the mask images and wound objects are set, then caches
        /// the first image in the list. Later accesses return the cached image. First throws if the
        /// list is empty.
        /// </summary>
        public Fi8Gray ScratchWoundMask
        {
            get { if (_scratchWoundMask == null)
                {
                    SnAssert.NotNull(ScratchWoundMaskImages,ScratchWoundObjects);
                    _scratchWoundMask = ScratchWoundMaskImages.First();
                } 
                return _scratchWoundMask; }
        }

        /// <summary>
        /// Repeat calls return early. On an explicit Dispose, the cached mask and then the image
        /// list are disposed and set to null.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (IsDisposed) return;
            base.Dispose(userCalled);
            if (userCalled)
            {
                if (_scratchWoundMask != null)
                {
                    _scratchWoundMask.Dispose();
                    _scratchWoundMask = null;
                }
                if (ScratchWoundMaskImages != null)
                {
                    ScratchWoundMaskImages.Dispose();
                    ScratchWoundMaskImages = null;
                }

            }
        }
    }
}
