/*
 * Objective magnifications whose codes run opposite to magnification: x20 is 1 and x04 is 3. A
 * larger code therefore means lower power.
 */
namespace Solletra.IncuCyte.Models.Devices.Optics
{
    public enum ObjectiveMagnificationCode
    {
        x20 = 1,
        x10 = 2,
        x04 = 3
    }
}
