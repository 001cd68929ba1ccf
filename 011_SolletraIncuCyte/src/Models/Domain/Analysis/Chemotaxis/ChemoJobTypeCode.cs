/*
 * Chemotaxis job type codes with fixed values: Top is 3 and DualPlane is 4.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis
{
    public enum ChemoJobTypeCode
    {
        Top = 3,
        DualPlane = 4
    }
}
