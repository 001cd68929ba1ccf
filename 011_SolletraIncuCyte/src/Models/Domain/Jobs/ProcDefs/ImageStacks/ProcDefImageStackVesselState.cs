/*
 * Plain field holder for a stack vessel's rows and vessel type, used when saving and loading.
 */
using Solletra.IncuCyte.Models.Data.TableRows;
using Solletra.IncuCyte.Models.Domain.Images.Rules;

namespace Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks
{
    public class ProcDefImageStackVesselState
    {
        public VesselDataRow Vessel;
        public ImageSiteVesselType VesselType;
        public VesselDocumentationDataRow VesselDocumentation;

        public static ProcDefImageStackVesselState Create(ProcDefImageStackVessel aStackVessel)
        {
            // A null vessel gives a null state instead of throwing.
            return aStackVessel == null ? null : aStackVessel.ToState();
        }

    }
}
