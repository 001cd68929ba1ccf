/*
 * Describes a printing mark on a sector-based vessel as a grid row; only the Select flag is
 * writable, and SwellDescription is shown under the header Sector.
 */
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageMarking
{
    public interface IPrintingMarkSectorVesselImageMark
    {
        [DisplayName("Select")]
        bool MarkedForDeleteInGrid { get; set; }

        [DisplayName("Type")]
        string ImageMarkTypeDescription { get; }

        [DisplayName("Sector")]
        string SwellDescription { get; }

        [DisplayName("User")]
        string UserName { get; }
    }
}
