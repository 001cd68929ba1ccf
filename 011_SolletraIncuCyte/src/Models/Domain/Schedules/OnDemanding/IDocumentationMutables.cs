/*
 * Makes the read-only documentation fields writable by redeclaring label, cell type, passage and
 * notes with setters.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding {

    public interface IDocumentationMutables : IDocumentationMutablesReadOnly {
        new string Label { get; set; }
        new string CellType { get; set; }
        new int Passage { get; set; }
        new string Notes { get; set; }
    }
}
