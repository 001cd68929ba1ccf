namespace Solletra.IncuCyte.Models.Domain.Graphing
{
    /// <summary>
    /// The metric grid style the preferences start from when none is stored.
    /// </summary>
    public enum MetricGridStyleChecked
    {
        Value = 0
    }
}
