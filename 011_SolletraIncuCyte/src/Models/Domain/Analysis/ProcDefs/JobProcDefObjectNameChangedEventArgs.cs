namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    using System;

    /// <summary>
    /// Raised whenever an object name changes inside a job procDef within the filter panel.
    /// The new name is supplied.
    /// </summary>
    public class JobProcDefObjectNameChangedEventArgs : EventArgs {
        /// <summary>
        /// Gets or sets new phase submodality object name.
        /// </summary>
        public string Ph { get; set; }

        /// <summary>
        /// Gets or sets new color1 object name.
        /// </summary>
        public string C1 { get; set; }

        /// <summary>
        /// Gets or sets new color2 object name.
        /// </summary>
        public string C2 { get; set; }

        /// <summary>
        /// Gets or sets new cross-channel object name.
        /// </summary>
        public string CrossChannel { get; set; }

        /// <summary>
        /// Gets or sets job id.
        /// </summary>
        public int JobID { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="JobProcDefObjectNameChangedEventArgs"/> class.
        /// Constructor for JobProcDefObjectNameChangedEventArgs.
        /// </summary>
        /// <param name="jobID">job ID</param>
        /// <param name="aPh">new phase submodality object name</param>
        /// <param name="aC1">C1 object name</param>
        /// <param name="aC2">C2 object name</param>
        /// <param name="aCrossChannel">new cross-channel object name</param>
        public JobProcDefObjectNameChangedEventArgs(int jobID, string aPh, string aC1, string aC2, string aCrossChannel)
            : base() {
            // Names are stored as given; null is accepted for any of them.
            this.JobID = jobID;
            this.Ph = aPh;
            this.C1 = aC1;
            this.C2 = aC2;
            this.CrossChannel = aCrossChannel;
        }
    }
}
