/*
 * Exposes documentation fields, read-only: label, cell type, passage number and notes.
 */
namespace Solletra.IncuCyte.Models.Domain.Schedules.OnDemanding {

    public interface IDocumentationMutablesReadOnly {
        string Label { get; }
        string CellType { get; }
        int Passage { get; }
        string Notes { get; }
    }
}
