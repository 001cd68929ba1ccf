/*
 * Read-only vessel documentation record: name, cell type, passage number, notes, owning user, an
 * optional plate map id, and a byte-array Version.
 */
namespace Solletra.IncuCyte.Models.Data.Interfaces
{
    public interface IDataVesselDocumentation
    {
        int VesselDocumentationID { get; }

        string Name { get; }

        string CellType { get; }

        short Passage { get; }

        string Notes { get; }

        int UserID { get; }

        int? PlateMapInfoID { get; }

        byte[] Version { get; }
    }
}
