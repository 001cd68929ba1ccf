namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public enum ErrorDirection
    {
        Full = 0,
        TopOnly,
        BottomOnly,

        // The names the graph views and preferences use for the same three choices.
        Both = Full,
        Up = TopOnly,
        Down = BottomOnly,
        ToAll = Full,
        ToPositive = TopOnly,
        ToNegative = BottomOnly
    }
}
