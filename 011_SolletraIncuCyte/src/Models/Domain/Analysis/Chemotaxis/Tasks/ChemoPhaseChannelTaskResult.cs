/*
 * Holds one chemotaxis phase channel's processing output: the label images, detected phase objects
 * and phase metrics. A pass mask is generated lazily from the first label image and the objects on
 * first read. Dispose releases that mask and the label images but leaves the objects and metrics
 * alone.
 */
using Solletra.Drawing;
using Solletra.Drawing.DataBackedImages;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using VelveVo.Processing;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Tasks
{
    public class ChemoPhaseChannelTaskResult : ChemoImageChannelTaskResult
    {
        /// <summary>
        /// Cached mask: null until PhaseMask is first read, and null again after dispose.
        /// </summary>
        Fi8Gray _phaseMask = null;
        /// <summary>
        /// Stores the references as given; the label images become this object's to dispose.
        /// </summary>
        public ChemoPhaseChannelTaskResult(Fi32LabeledAndSaveFormat aLabelsContext
                                         , List<PhaseObject> phaseObjects
                                         , PhaseMetrics phaseMetrics)
        {
            LabelsContext = aLabelsContext;
            PhaseObjects = phaseObjects;
            PhaseMetrics = phaseMetrics;
        }

        public Fi8Gray PhaseMask
        {
            get
            {
                // Generated once from the first label image, at that image's size. Update does not
                // clear the cache, so a mask that was already read keeps the old objects.
                if (_phaseMask == null)
                {
                    SnAssert.NotNull(LabelsContext, PhaseObjects);
                    var labels = LabelsContext.Images.First();
                    SnAssert.NotNull(labels);
                    _phaseMask = AlysJobMask.GeneratePassMask(labels.Size, labels, PhaseObjects as IEnumerable<IFilteredObject>);
                }
                return _phaseMask;
            }
        }

        public Fi32LabeledAndSaveFormat LabelsContext { get; private set; }
        public List<PhaseObject> PhaseObjects { get; private set; }
        /// <summary>
        /// Swaps only the object list; the metrics are not recomputed.
        /// </summary>
        public void Update(List<PhaseObject> objects)
        {
            PhaseObjects = objects;
        }
        public PhaseMetrics PhaseMetrics { get; private set; }

        /// <summary>
        /// The releases run only once. Setting each field to null makes later reads return null,
        /// and base.Dispose runs on every call.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (!this.IsDisposed)
            {
                if (userCalled)
                {
                    if (_phaseMask != null)
                    {
                        _phaseMask.Dispose();
                        _phaseMask = null;
                    }

                    if (LabelsContext != null)
                    {
                        LabelsContext.Dispose();
                        LabelsContext = null;
                    }
                }
            }
            base.Dispose(userCalled);
        }
    }
}
