/*
 * Holds the output of a standard phase-channel task: the labelled image context, the phase objects
 * and their metrics. PhaseMask is built once from the first label image and the objects. The
 * result owns the mask and the label context, and releases them on an explicit Dispose.
 */
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentPhase;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.Analysis.TaskResults
{
    public class StandardPhaseTaskResult : StandardImageChannelTaskResult
    {
        /// <summary>
        /// Cache behind PhaseMask; it is null until the first read and again after Dispose.
        /// </summary>
        public Fi8Gray _phaseMask;

        /// <summary>
        /// The arguments are stored without checks. This result takes ownership of aLabelsContext.
        /// </summary>
        public StandardPhaseTaskResult( Fi32LabeledAndSaveFormat aLabelsContext, List<PhaseObject> phaseObjects, PhaseMetrics phaseMetrics )
        {
            LabelsContext = aLabelsContext;
            PhaseObjects  = phaseObjects;
            PhaseMetrics  = phaseMetrics;
        }

        public Fi8Gray PhaseMask
        {
            get
            {
                if ( _phaseMask == null )
                {
                    // First throws if the label context holds no images. Reading the mask after
                    // Dispose fails because LabelsContext is then null.
                    Fi32Labeled img = LabelsContext.Images.First();
                    SnAssert.NotNull( img );
                    _phaseMask = AlysJobMask.GeneratePassMask( img.Size, img, PhaseObjects );
                }
                return _phaseMask;
            }
        }

        public Fi32LabeledAndSaveFormat LabelsContext { get; private set; }
        public List<PhaseObject> PhaseObjects { get; private set; }

        public void Update( List<PhaseObject> objects )
        {
            PhaseObjects = objects;
        }

        public PhaseMetrics PhaseMetrics { get; private set; }

        /// <summary>
        /// On the first explicit dispose, the mask is released before the label context it came
        /// from. Both fields are then nulled.
        /// </summary>
        protected override void Dispose( bool userCalled )
        {
            if ( !IsDisposed )
            {
                if ( userCalled )
                {
                    if ( _phaseMask != null )
                    {
                        _phaseMask.Dispose();
                        _phaseMask = null;
                    }
                    if ( LabelsContext != null )
                    {
                        LabelsContext.Dispose();
                        LabelsContext = null;
                    }
                }
            }
            base.Dispose( userCalled );
        }
    }
}
