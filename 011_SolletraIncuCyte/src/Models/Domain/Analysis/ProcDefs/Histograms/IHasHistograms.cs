/*
 * Lets a type report whether it carries histograms.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Histograms
{
    public interface IHasHistograms
    {
        bool HasHistograms { get; }
    }
}
