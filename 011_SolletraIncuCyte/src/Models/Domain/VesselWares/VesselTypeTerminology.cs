/*
 * Terminology choice for vessel types: microplate or flask wording.
 */
namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
    public enum VesselTypeTerminology
    {
          Microplate
        , Flask
    }
}
