/*
 * A swell given by zero-based row and column, as CreateImageID fills them; IsEqualSwell compares
 * both values.
 */
namespace Solletra.IncuCyte.Drawing.DeepView
{
    public class DvSwell
    {
        public uint Row;
        public uint Col;

        public DvSwell(uint row, uint col)
        {
            Row = row;
            Col = col;
        }

        public bool IsEqualSwell(DvSwell other)
        {
            return Row == other.Row && Col == other.Col;
        }
    }
}
