/*
 * Looks up previewing data by magnification: an Objective for an ObjectiveMagnification, and the
 * image-stack vessel for a vessel ID and magnification code.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs
{
    public interface IPreviewerServices
    {
        Objective GetObjective( ObjectiveMagnification mag );
        ProcDefImageStackVessel GetProcDefImageStackVessel( int vesselID, ObjectiveMagnificationCode mag );
    }
}
