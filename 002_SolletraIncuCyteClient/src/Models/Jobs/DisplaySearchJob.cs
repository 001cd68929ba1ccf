/*
 * Wraps a search job for display in grids. The job type code becomes its display name and
 * AcquisitionType becomes text, while every other property reads straight through to the stored
 * SearchJob. ToSearchJob hands back a new SearchJob built from the stored one, so callers get the
 * raw codes without holding the wrapped instance.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte
{
    /// <summary>
    /// Displayable version of a SearchJob for the analysis grids: the job type as its display name,
    /// the notes as JobNotes. The original job is kept, so ToSearchJob gives back the raw codes.
    /// </summary>
    public class DisplaySearchJob
    {
        private readonly SearchJob _searchJob;

        public DisplaySearchJob(ISearchJob searchJob)
        {
            _searchJob = new SearchJob(searchJob);
            // Resolved once here, and null when the code maps to no job type.
            JobType = searchJob.JobType.ToJobType()?.DisplayName;
        }

        /// <summary>
        /// Each call builds a new SearchJob from the stored one.
        /// </summary>
        public SearchJob ToSearchJob() => new SearchJob(_searchJob);

        public int JobID => _searchJob.JobID;

        public int? ParentJobID => _searchJob.ParentJobID;

        public int VesselID => _searchJob.VesselID;

        public string Name => _searchJob.Name;

        /// <summary>
        /// Fixed at construction, unlike the other properties, which read from the stored job on
        /// every access.
        /// </summary>
        public string JobType { get; }

        public string Creator => _searchJob.Creator;

        public int CreatorID => _searchJob.CreatorID;

        public DateTime CreatedAt => _searchJob.CreatedAt;

        public DateTime? CompletedAt => _searchJob.CompletedAt;

        public string Label => _searchJob.Label;

        public string CellType => _searchJob.CellType;

        public string VesselTypeName => _searchJob.VesselTypeName;

        /// <summary>
        /// The enum value's name as text, for grid display.
        /// </summary>
        public string AcquisitionType => _searchJob.AcquisitionType.ToString();

        public bool HasErrors => _searchJob.HasErrors;

        public bool IsOpenEnded => _searchJob.IsOpenEnded;

        public bool PhaseOn => _searchJob.PhaseOn;

        public bool Color1On => _searchJob.Color1On;

        public bool Color2On => _searchJob.Color2On;

        public bool Color3On => _searchJob.Color3On;

        public string Color1Name => _searchJob.Color1Name;

        public string Color2Name => _searchJob.Color2Name;

        public string Cube => _searchJob.Cube;

        public string Magnification => _searchJob.Magnification;

        public string ProcessingDefinitionName => _searchJob.ProcessingDefinitionName;

        /// <summary>
        /// Exposes the job's Notes under the name JobNotes.
        /// </summary>
        public string JobNotes => _searchJob.Notes;
    }
}
