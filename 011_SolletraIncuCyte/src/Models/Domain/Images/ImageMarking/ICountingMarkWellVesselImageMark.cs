/*
 * Describes a counting mark on a well-based vessel as a grid row, with the same members and
 * headers as the sector-vessel version, so both grids show the same columns.
 */
using System;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageMarking
{
    public interface ICountingMarkWellVesselImageMark
    {
        /// <summary>
        /// Settable so the grid's Select column can toggle it; Label is the only other writable
        /// member.
        /// </summary>
        [DisplayName("Select")]
        bool MarkedForDeleteInGrid { get; set; }

        [DisplayName("Well-ID")]
        string WellIdDescription { get; }

        [DisplayName("Group")]
        string GroupName { get; }

        string Label { get; set; }

        [DisplayName("User")]
        string UserName { get; }

        [DisplayName("POI Start Time")]
        DateTime? MarkStartDateTime { get; }

        [DisplayName("POI End Time")]
        DateTime? MarkEndDateTime { get; }
    }
}
