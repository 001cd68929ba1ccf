using Solletra.IncuCyte.Models.Domain.Jobs;
using System.ComponentModel;

namespace Solletra.IncuCyte.Models.Domain.Archiving
{
    public class StatusArchJob
    {
        [Browsable(false)]
        public int ArchiveJobID { get; set; }

        [DisplayName("Archive Name")]
        public string ArchJobName { get; set; }

        [DisplayName("User")]
        public string User { get; set; }

        [DisplayName("Destination")]
        public string Destination { get; set; }

        [DisplayName("Status")]
        public string Status { get; set; }

        /// <summary>
        /// Plain count with no range check; nothing here stops a negative value.
        /// </summary>
        [DisplayName("Remaining Tasks")]
        public int RemainingTasks { get; set; }
        [Browsable(false)]
        public bool IsViaClient { get; set; }
        [Browsable(false)]
        public int UserID { get; set; }
    }
}
