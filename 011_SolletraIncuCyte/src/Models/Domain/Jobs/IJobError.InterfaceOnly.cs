using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    // provides strings for job errors to be used by 'status' columns in grids
    public interface IJobError
    {
        /// <summary>
        /// Rows for job error grids; JobIdString is hidden from the grid through Browsable(false).
        /// </summary>
        [DisplayName("Error")]
        string StatusString { get; }

        [Browsable(false)] string JobIdString { get; }

        [DisplayName("Scan")]
        string ScanDateTimeString { get; }

        /// <summary>
        /// The escaped backslash shows as a single one in the Well\Sector header.
        /// </summary>
        [DisplayName("Well\\Sector")]
        string SwellString { get; }

        [DisplayName("Image")]
        string SwellSiteString { get; }
    }
}
