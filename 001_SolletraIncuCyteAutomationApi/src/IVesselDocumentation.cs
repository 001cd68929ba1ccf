/*
 * Editable vessel documentation: name, cell type and passage can be set, while vessel ID and notes
 * are read-only.
 */
using System.Diagnostics.CodeAnalysis;

namespace Solletra.IncuCyte.AutomationApi
{
    public interface IVesselDocumentation
    {

        int VesselID { get; }

        string Name { get; set; }
        
        string CellType { get; set; }
        
        int Passage { get; set; }

        string Notes { get; }

    }
}
