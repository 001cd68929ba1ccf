/*
 * Flat, mutable record of one job as listed in searches. It holds the job and parent IDs, creator,
 * timings, vessel details, job type and status, channel flags and names, cube, magnification,
 * acquisition type, processing definition name and notes. The long constructor assigns its
 * arguments to the matching properties. The ISearchJob constructor forwards another
 * implementation's values through it, so an instance can be made from any ISearchJob.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Acquisition;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public class SearchJob : ISearchJob
    {
        /// <summary>
        /// Leaves every property at its default so callers can fill it through setters or an object
        /// initializer.
        /// </summary>
        public SearchJob()
        {
        }

        /// <summary>
        /// Parameters are positional: the creator ID comes fifth but is assigned near the end. The
        /// ISearchJob overload passes values in exactly this order, so any inserted or reordered
        /// parameter must also be changed there. parentJobID is null when omitted.
        /// </summary>
        public SearchJob(int aJobID, string aName, string aCreator, int aCreatorId, DateTime aCreatedAt, DateTime? aCompletedAt, string aLabel, string aCellType, JobTypeCode aJobType, int aVesselID, DateTime? aVesselFirstScannedAt, DateTime? aVesselLastScannedAt, string aVesselTypeName, int aVesselTypeID, bool aHasErrors, bool aPhaseOn, bool aColor1On, bool aColor2On, bool aColor3On, string aColor1Name, string aColor2Name, JobStatusTypeCode aJobStatus, bool aIsOpenEnded, string cube, string mag, AcquisitionTypeCode aAcqType, string aProcDefName, string analysisNotes, int? parentJobID = null)
        {
            JobID = aJobID;
            ParentJobID = parentJobID;
            Name = aName;
            Creator = aCreator;
            CreatedAt = aCreatedAt;
            CompletedAt = aCompletedAt;
            Label = aLabel;
            CellType = aCellType;
            JobType = aJobType;
            VesselID = aVesselID;
            VesselFirstScannedAt = aVesselFirstScannedAt;
            VesselLastScannedAt = aVesselLastScannedAt;
            VesselTypeName = aVesselTypeName;
            VesselTypeID = aVesselTypeID;
            HasErrors = aHasErrors;
            PhaseOn = aPhaseOn;
            Color1On = aColor1On;
            Color2On = aColor2On;
            Color3On = aColor3On;
            Color1Name = aColor1Name;
            Color2Name = aColor2Name;
            JobStatus = aJobStatus;
            IsOpenEnded = aIsOpenEnded;
            Cube = cube;
            Magnification = mag;
            CreatorID = aCreatorId;
            AcquisitionType = aAcqType;
            ProcessingDefinitionName = aProcDefName;
            Notes = analysisNotes;
        }

        /// <summary>
        /// Reads each interface property into the parameter in the same position, with ParentJobID
        /// last in the optional slot.
        /// </summary>
        public SearchJob(ISearchJob j)
            : this(j.JobID, j.Name, j.Creator, j.CreatorID, j.CreatedAt, j.CompletedAt, j.Label, j.CellType, j.JobType, j.VesselID, j.VesselFirstScannedAt,
        j.VesselLastScannedAt, j.VesselTypeName, j.VesselTypeID, j.HasErrors, j.PhaseOn, j.Color1On,
        j.Color2On, j.Color3On, j.Color1Name, j.Color2Name, j.JobStatus, j.IsOpenEnded, j.Cube, j.Magnification,
        j.AcquisitionType, j.ProcessingDefinitionName, j.Notes,j.ParentJobID)
        {
           
        }
        public int JobID { get; set; }
        /// <summary>
        /// Null when no parent job ID was supplied.
        /// </summary>
        public int? ParentJobID { get; set; }
        public string Name { get; set; }
        public string Creator { get; set; }
        public DateTime CreatedAt { get; set; }
        /// <summary>
        /// Nullable, so a job without a recorded completion time carries null here.
        /// </summary>
        public DateTime? CompletedAt { get; set; }
        public string Label { get; set; }
        public string CellType { get; set; }
        public JobTypeCode JobType { get; set; }
        public int VesselID { get; set; }
        public DateTime? VesselFirstScannedAt { get; set; }
        public DateTime? VesselLastScannedAt { get; set; }
        public string VesselTypeName { get; set; }
        public int VesselTypeID { get; set; }
        public bool HasErrors { get; set; }
        public bool PhaseOn { get; set; }
        public bool Color1On { get; set; }
        public bool Color2On { get; set; }
        public bool Color3On { get; set; }
        public string Color1Name { get; set; }
        public string Color2Name { get; set; }
        public string Color3Name { get; set; }
        public JobStatusTypeCode JobStatus { get; set; }
        public bool IsOpenEnded { get; set; }
        public string Cube { get; set; }
        public string Magnification { get; set; }
        public int CreatorID { get; set; }
        public AcquisitionTypeCode AcquisitionType { get; set; }
        public string ProcessingDefinitionName { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Compact text for logs. For example, job 12 named Growth on vessel 3 gives "jid12
        /// 'Growth' &lt;type code&gt; vid3".
        /// </summary>
        public override string ToString()
        {
            return "jid{0} '{1}' {2} vid{3}".FormatSafe(this.JobID, Name, JobType, VesselID);
        }
    }
}
