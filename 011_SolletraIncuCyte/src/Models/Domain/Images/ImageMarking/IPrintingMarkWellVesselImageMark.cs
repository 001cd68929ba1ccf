/*
 * Describes a printing mark on a well-based vessel as a grid row; it matches the sector version
 * except that SwellDescription is headed Well.
 */
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageMarking
{
    public interface IPrintingMarkWellVesselImageMark
    {
        [DisplayName("Select")]
        bool MarkedForDeleteInGrid { get; set; }

        [DisplayName("Type")]
        string ImageMarkTypeDescription { get; }

        [DisplayName("Well")]
        string SwellDescription { get; }

        [DisplayName("User")]
        string UserName { get; }
    }
}
