/*
 * Describes a counting mark on a sector-based vessel as a grid row: the DisplayName attributes
 * give the column headers, and only the selection flag and Label can be set.
 */
using System;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageMarking
{
    public interface ICountingMarkSectorVesselImageMark
    {
        [DisplayName("Select")]
        bool MarkedForDeleteInGrid { get; set; }

        [DisplayName("Well-ID")]
        string WellIdDescription { get; }

        [DisplayName("Group")]
        string GroupName { get; }

        /// <summary>
        /// Label has no DisplayName, so a grid headers it with the property name.
        /// </summary>
        string Label { get; set; }

        [DisplayName("User")]
        string UserName { get; }

        /// <summary>
        /// Both times are nullable, so a mark may lack a start or end time.
        /// </summary>
        [DisplayName("POI Start Time")]
        DateTime? MarkStartDateTime { get; }

        [DisplayName("POI End Time")]
        DateTime? MarkEndDateTime { get; }
    }
}
