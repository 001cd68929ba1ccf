/*
 * Pairs cell type text with a passage number; MapHasCellType reports whether that text is
 * non-empty and needs it set.
 */
namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public class PlateMapCellTypePassage
    {
        public bool MapHasCellType
        {
            get
            {
                return CellTypes.Length > 0;
            }
        }

        public string CellTypes { get; set; }
        public int Passage { get; set; }
    }
}
