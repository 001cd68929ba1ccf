/*
 * Read-only job data for search results. It gives the job and parent IDs, the creator and the
 * creation time, the label, cell type and job type, and the vessel with its type and scan span. It
 * also gives which channels are on, the status and the acquisition settings. Parent ID, completion
 * time and the first and last scan times are nullable, so they may be absent.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Acquisition;

namespace Solletra.IncuCyte.Models.Domain.Jobs
{
    public interface ISearchJob
    {
        int JobID { get; }
        int? ParentJobID { get; }
        string Name { get; }
        string Creator { get; }
        int CreatorID { get; }
        DateTime CreatedAt { get; }
        DateTime? CompletedAt { get; }
        string Label { get; }
        string CellType { get; }
        JobTypeCode JobType { get; }
        int VesselID { get; }
        DateTime? VesselFirstScannedAt { get; }
        DateTime? VesselLastScannedAt { get; }
        string VesselTypeName { get; }
        int VesselTypeID { get; }
        bool HasErrors { get; }
        bool PhaseOn { get; }
        bool Color1On { get; }
        bool Color2On { get; }
        bool Color3On { get; }
        string Color1Name { get; }
        string Color2Name { get; }
        JobStatusTypeCode JobStatus { get; }
        bool IsOpenEnded { get; }
        string Cube { get; }
        string Magnification { get; }
        AcquisitionTypeCode AcquisitionType { get; }
        string ProcessingDefinitionName { get; }
        string Notes { get; }
    }
}
