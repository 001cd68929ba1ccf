namespace Solletra.IncuCyte.Models.Domain.Jobs.Processing
{
    using System.Linq;
    using System.Text;

    using Solletra.IncuCyte.IO;
    using Solletra.IncuCyte.Models.Domain.JobCommons;
    using Solletra.IncuCyte.Models.Domain.Vessels;


    /// <summary>
    /// AlysJobProcessorArgs encapsulates the values that can be passed to the IncuCyte Analysis Job Processor.
    /// 
    /// The IncuCyte Job Processor requires that the job Id be passed, but performs default processing for all of the other
    /// values if not specified.
    /// </summary>
    public class AlysJobProcessorArgs : IGetJobProcessorID
    {
        public const string Localhost = "localhost";
        
        #region Fields

        /// <summary>
        /// Kept in a field so that the getter can hide it while a task IDs file is set.
        /// </summary>
        private int? _RemainingTaskCountStopThreshold = null;
        #endregion Fields


        #region Constructor
        
        public AlysJobProcessorArgs()
        {
        }

        #endregion Constructor


        #region Methods

        public string GetUsage(string exeName)
        {
            var usg = new StringBuilder();
            const string usage = "Usage (case insensitive, order independent): ";
            usg.Append(usage);

            const string args = "{0} --JobID <jobID> --JobType <jobType> [--SessionTypeCodeID sessionTypeCodeID] [--SessionDescriptor <descriptor>] [--JobProcessorID <jobProcessorID>] [--TaskIDsFile taskIDsFile]";
            // The opts text is appended straight after args with no separating space.
            const string opts = "[--ReducedPriority] [--Filter] [--AlwaysClose] [--TaskIDsFile pathWithoutSpacesOrQuotes] [--ForceTaskTimeout]";

            usg.Append(args);
            usg.Append(opts);

            // The whole usage text passes through FormatSafe, so {0} becomes the executable name.
            // Any other braces added to the text would be read as placeholders.
            return usg.ToString().FormatSafe(exeName);
        }
        #endregion


        #region Properties
        public bool AlwaysClose   { get; set; }
        public string Error       { get; set; }
        public int? IppThreadCount { get; set; }
        public int? JobID         { get; set; }
        public int? JobProcessorID { get; set; }
        public JobType JobType    { get; set; }
        public int? MklThreadCount { get; set; }
        public int? OmpThreadCount { get; set; }
        public bool ReducedPriority { get; set; }
        public SessionType SessionType { get; set; }
        public string SessionDescriptor { get; set; }

        /// <summary>
        /// Optional. Only returned when JobTaskIdsFileName is not set.
        /// </summary>
        public int? RemainingTaskCountStopThreshold
        {
            get
            {
                // Setting a task IDs file hides the threshold, and the getter then returns null.
                // The stored value comes back if the file name is cleared.
                return (string.IsNullOrWhiteSpace(this.JobTaskIdsFileName)) ? this._RemainingTaskCountStopThreshold : null;
            }

            set
            {
                this._RemainingTaskCountStopThreshold = value;
            }
        }


        public string JobTaskIdsFileName { get; set; }
        public bool ForceTaskTimeout { get; set; }
        #endregion


        #region Method
        /// <summary>
        /// Complete() called to prepare some nullable properties after the initial processing arguments are passed.
        /// </summary>
        public void Complete()
        {
            // A null or empty descriptor becomes "localhost". A whitespace-only value is kept as
            // it is.
            if (string.IsNullOrEmpty(this.SessionDescriptor))
            {
                this.SessionDescriptor = AlysJobProcessorArgs.Localhost;
            }

            if (!this.JobID.HasValue)
            {
                // A missing job ID is reported through Error, not thrown, so callers must check
                // Error after Complete.
                this.Error = "Missing required JobID";
            }
        }
        #endregion
    }
}
