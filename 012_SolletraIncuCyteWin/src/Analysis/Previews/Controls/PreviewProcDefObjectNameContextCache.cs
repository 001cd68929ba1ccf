/*
 * Holds a plain snapshot of the object names and cube of an IProcDefObjectNameContext. The
 * snapshot is taken at construction and refreshed by each Update call, so readers see the stored
 * values until the next Update rather than live changes.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Win.Analysis.Previews.Controls
{
    /// <summary>
    /// This is a non-observable copy of an IProcDefObjectNameContext.
    /// </summary>
    public class PreviewProcDefObjectNameContextCache :
        IProcDefObjectNameContext
    {
        public PreviewProcDefObjectNameContextCache(IProcDefObjectNameContext context)
        {
            Update(context);
        }

        /// <summary>
        /// Copies four values from the given context, which must not be null; the constructor goes
        /// through this same method.
        /// </summary>
        public void Update(IProcDefObjectNameContext context)
        {
            this.BrightFieldObjectName = context.BrightFieldObjectName;
            this.ColorObjectNames = context.ColorObjectNames;
            this.PhaseObjectName = context.PhaseObjectName;
            this.Cube = context.Cube;
        }

        public string BrightFieldObjectName { get; private set; }
        public string CrossChannelObjectName { get; private set; }
        public string PhaseObjectName { get; private set; }
        public Cube Cube { get; private set; }
        public ColorObjectNameSet ColorObjectNames { get; private set; }
    }
}
