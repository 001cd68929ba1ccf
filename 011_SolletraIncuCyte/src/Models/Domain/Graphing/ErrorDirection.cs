namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    public enum ErrorDirection
    {
        Full = 0,
        TopOnly,
        BottomOnly
    }
}
