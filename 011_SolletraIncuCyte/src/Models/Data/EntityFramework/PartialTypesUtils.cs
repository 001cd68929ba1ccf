/*
 * Maps a segmentation definition's type ID through its type code to a segmentation type and
 * returns that type's BackSubOn flag; a null definition gives false.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework
{
    using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;

    public static class PartialTypesUtils
    {
        public static bool SegmentationTypeDoesBackSub(ColorSegmentationEngDef segDef)
        {
            if (segDef == null) return false;

            return segDef.ColorSegmentationTypeID.ToColorSegmentationTypeCode().ToColorSegmentationType().BackSubOn;
        }
    }
}
