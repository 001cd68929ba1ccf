/*
 * Declares the FocusOffsets table; its archiving behaviour is entirely inherited from the base
 * class.
 */
namespace Solletra.IncuCyte.Models.Domain.Archiving.Jobs.Processing.IncuCyteDBs.TableDefs
{
    public class FocusOffsets : IncuCyteDbAllArchivedTable
    {
    }
}
