namespace Solletra.IncuCyte.Models.Domain.Jobs {
    using System;
    using JetBrains.Annotations;
    using Images.ColorImages.Unmixing;
    using Users;
    using System.Collections.Generic;

    /// <summary>
    ///     Specifies remaining data necessary to create a new <see cref="Job"/>.
    ///     Used as a data-transfer object only.
    ///     </summary>
    public class NewJob {
        /// <summary>Job type code. </summary>
        public JobTypeCode JobType;

        /// <summary>Version that the job was originally created with. </summary>
        public JobVersion JobVersion;

        /// <summary>Job Name. </summary>
        public string Name;

        /// <summary>Analysis notes. </summary>
        [CanBeNull]
        public string Notes;

        /// <summary>Proc Def ID</summary>
        public int ProcDefID;

        /// <summary>Scope</summary>
        public JobScopeState Scope;

        /// <summary>Vessel user id</summary>
        public int UserId;

        /// <summary>Vessel ID.</summary>
        public int VesselID;

        /// <summary>
        ///     Parent job ID or Null if parent Job ID is not known.
        ///     </summary>
        public int? ParentJobID;

        /// <summary>
        ///     Time at which this Job was last offered and re-initiated.
        ///     </summary>
        public DateTime LastOfferedTime;

        /// <summary>Optional unmix / post unmix analysis done for this job</summary>
        [CanBeNull]
        public List<VesselUnmixPairState> ColorUnmixes;

        #region ctors

        /// <summary>Create a new wells job. </summary>
        public NewJob(JobTypeCode jt,
            IJobVersion aVersion,
            int aUserID,
            string aName,
            [CanBeNull] string aNotes,
            JobScopeState aScope,
            int aProcDefID,
            int aVesselID,
            [CanBeNull] List<VesselUnmixPairState> colorUnmixes,
            int? parentJobID,
            DateTime lastOfferedTime
        ) {
            // A null list is kept as given and means no unmix analysis for this job.
            ColorUnmixes = colorUnmixes; // may be null

            JobType = jt;
            // The interface version is copied into the concrete JobVersion type so the object
            // holds its own value.
            JobVersion = new JobVersion(aVersion);
            Name = aName;
            Notes = aNotes;
            ProcDefID = aProcDefID;
            Scope = aScope;
            UserId = aUserID;
            VesselID = aVesselID;
            ParentJobID = parentJobID;
            LastOfferedTime = lastOfferedTime;
        }

        /// <summary>Create a new wells job. </summary>
        public NewJob(JobTypeCode jt, IJobVersion aVersion, User aUser, string aName, [CanBeNull] string aNotes,
            JobScopeState aScope, int aProcDefID, int aVesselID, [CanBeNull] List<VesselUnmixPairState> colorUnmixes,
            int? parentJobID, DateTime lastOfferedTime)
            : this(
                jt: jt,
                aVersion: aVersion,
                aUserID: aUser.ID,
                aName: aName,
                aNotes: aNotes,
                aScope: aScope,
                aProcDefID: aProcDefID,
                aVesselID: aVesselID,
                colorUnmixes: colorUnmixes,
                parentJobID: parentJobID,
                lastOfferedTime: lastOfferedTime
            ) { }

        /// <summary>
        /// The private parameterless constructor exists so a serializer or mapper can create the
        /// object without using the public overloads.
        /// </summary>
        private NewJob() { }
        #endregion
    }
}
