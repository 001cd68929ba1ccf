/*
 * Imaging plane codes; zero marks an uninitialized plane value.
 */
namespace Solletra.IncuCyte.Models.Domain.Planes
{
    public enum IcPlaneCode
    {
        Uninitialized = 0,
        Single = 1,
        Top = 2,
        Bottom = 3
    }
}
