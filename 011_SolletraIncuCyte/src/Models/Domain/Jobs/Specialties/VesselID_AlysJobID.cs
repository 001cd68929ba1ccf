/*
 * Small carriers that keep job-related identifiers together as they are passed around. One holds
 * vessel ID, job ID and job type code in public fields. Another pairs a job's ID, name and type
 * with its vessel row and builds a display description. The last bundles an image stack
 * identifier, a timeout in milliseconds and an optional task ID, the same values
 * LogTaskTimeoutSafe takes.
 */
namespace Solletra.IncuCyte.Models.Domain.Jobs.Specialties
{
    using Solletra.IncuCyte.Models.Data.TableRows;
    using Solletra.IncuCyte.Models.Domain.Images;

    /// <summary>
    /// Class<see cref="VesselID_AlysJobID_JobTypeCode"/> is used to pass both the unique database
    /// identifiers for the IncuCyte Vessel and associated Alys job process.
    /// </summary>
    public class VesselID_AlysJobID_JobTypeCode
    {
        public int VesselID;
        public int JobID;
        public JobTypeCode JobType;


        public VesselID_AlysJobID_JobTypeCode()
        {
            // With no arguments, both IDs stay 0 and the job type is set to Angiogenesis.
            this.JobType = JobTypeCode.Angiogenesis;
        }


        /// <summary>
        /// The byte is cast straight to JobTypeCode with no range check, so a byte outside the
        /// named members gives an enum value with no name.
        /// </summary>
        public VesselID_AlysJobID_JobTypeCode(int aVesselID, int aJobID, byte aJobTypeID)
            : this(aVesselID, aJobID, (JobTypeCode)aJobTypeID)
        {
        }


        public VesselID_AlysJobID_JobTypeCode(int aVesselID, int aJobID, JobTypeCode aJobType)
        {
            this.VesselID = aVesselID;
            this.JobID = aJobID;
            this.JobType = aJobType;
        }
    }


    public class AlysJob_ID_Name_Type_VesselRow
    {
        public AlysJob_ID_Name_Type_VesselRow(int aID, string aJobName, JobTypeCode aJobType, VesselDataRow aVessel)
        {
            // The vessel row is checked with SnAssert.NotNull before any field is set.
            SnAssert.NotNull(aVessel);

            this.ID = aID;
            this.JobName = aJobName;
            this.JobType = aJobType;
            this.Vessel = aVessel;
        }


        public int ID { get; private set; }
        public string JobName { get; private set; }
        public JobTypeCode JobType { get; private set; }
        public VesselDataRow Vessel { get; private set; }


        public string JobDescription
        {
            get
            {
                string model = this.JobType.ToJobType().DisplayName;
                // Example: an empty or whitespace JobName with ID 42 gives "<display name> Job 'ID
                // = 42'". Otherwise the job name is quoted as given.
                string name = (string.IsNullOrWhiteSpace(this.JobName)) ? "ID = " + this.ID.ToString() : this.JobName;
                return "{0} Job '{1}'".FormatSafe(model, name);
            }
        }


        public override string ToString()
        {
            return this.JobDescription;
        }
    }


    public class ScanVesselImageStackIdentifier_TaskTimeout_OptionalTaskID
    {
        public ScanVesselImageStackIdentifier_TaskTimeout_OptionalTaskID(ScanVesselImageStackIdentifier aIdentifier, int aTimeout_ms, int? aOptionalTaskID)
        {
            // The identifier is checked with SnAssert.NotNull, while the task ID may be null.
            SnAssert.NotNull(aIdentifier);

            this.Identifier = aIdentifier;
            this.Timeout_ms = aTimeout_ms;
            this.OptionalTaskID = aOptionalTaskID;
        }


        public ScanVesselImageStackIdentifier Identifier { get; private set; }
        public int Timeout_ms { get; private set; }
        public int? OptionalTaskID { get; private set; }
    }
}
