/*
 * Shapes of a printing mark; values start at 1, so a default zero matches neither.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.ImageMarking
{
    public enum PrintingMarkTypeCode
    {
        Square = 1,
        Circle = 2
    }
}
