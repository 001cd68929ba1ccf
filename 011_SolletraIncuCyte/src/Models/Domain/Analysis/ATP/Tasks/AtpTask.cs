/*
 * Holds the three input images of one ATP job task together with the stack identifier and the
 * injected-image flag given to the base. It creates empty AtpTaskResult instances, exposes the
 * base result typed as AtpTaskResult, and releases the input images on explicit disposal.
 */
using System.Diagnostics.CodeAnalysis;

using Solletra.Diagnostics;
using Solletra.IO;

using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Devices;

using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ATP.Sets;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs.Processing.ProcessingJobs.Specs;
using Solletra.IncuCyte.Models.Domain.Archiving.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Tasks
{
    public class AtpTask : JobTask
    {
        /// <summary>
        /// Any of the three images may be null. Dispose checks each one before releasing it.
        /// </summary>
        public AtpTask(
            ScanVesselImageStackIdentifier aIdentifier, 
            IPhaseContrastImage aPhase, 
            IColor1Image aColor1,
            IColor2Image aColor2,
            bool aRejectsInjectedImages)
            : base(aIdentifier, aRejectsInjectedImages)
        {
            this.Phase = aPhase;
            this.Color1 = aColor1;
            this.Color2 = aColor2;
        }

        public IPhaseContrastImage Phase { get; private set; }
        public IColor1Image Color1 { get; private set; }
        public IColor2Image Color2 { get; private set; }

        /// <summary>
        /// The getter casts base.Result, so anything other than an AtpTaskResult stored there
        /// throws InvalidCastException when read through this property.
        /// </summary>
        public new AtpTaskResult Result { get { return (AtpTaskResult)base.Result; } set { base.Result = value; } }

        public override JobTaskResult CreateNewTaskResult()
        {
            return new AtpTaskResult();
        }

        /// <summary>
        /// Phase, color 1 and color 2 are disposed and cleared only on an explicit Dispose before
        /// disposal has happened. base.Dispose runs on every path.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                if (userCalled)
                {
                    if (Phase != null)
                    {
                        Phase.Dispose();
                        Phase = null;
                    }
                    if (Color1 != null)
                    {
                        Color1.Dispose();
                        Color1 = null;
                    }
                    if (Color2 != null)
                    {
                        Color2.Dispose();
                        Color2 = null;
                    }
                }
            }
            base.Dispose(userCalled);
        }
    }
}
