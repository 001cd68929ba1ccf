/*
 * Optics cube types numbered 1 to 11. Each of codes 5 to 11 has S4 in its name, while codes 1 to 4
 * do not.
 */
namespace Solletra.IncuCyte.Models.Devices.Optics
{
    public enum CubeTypeCode
    {
        GreenRed = 1,
        PhaseOnly = 2,
        OrangeNir = 3,
        Metabolism = 4,
        GreenOrangeStandardS4 = 5,
        OrangeNirStandardS4 = 6,
        GreenNirStandardS4 = 7,
        GreenOrangeNirStandardS4Alpha = 8,
        GreenOrangeNirStandardS4 = 9,
        MetabolismS4 = 10,
        GreenRedS4 = 11
    }
}
