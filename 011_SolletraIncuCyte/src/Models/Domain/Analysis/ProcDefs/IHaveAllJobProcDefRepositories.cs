/*
 * Gathers one processing-definition repository per analysis job type behind a single interface, so
 * a caller that needs several job types can take one dependency instead of many. Every member is a
 * get-only property, and the contract itself does not say whether the returned repositories are
 * shared instances.
 */
using Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.Angiogenesis;
using Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.Atp;
using Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.BasicAnalyzer;
using Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.Chemotaxis;
using Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.NeuroTrack;
using Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.ScratchWound;
using Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.Spheroid;
using Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.SpontaneousSynapticActivity;
using Solletra.IncuCyte.Repositories.Locals.JobTypeProcDefs.SubPopulation;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {

    public interface IHaveAllJobProcDefRepositories {
        AngProcDefRepository Ang { get; }
        /// <summary>
        /// Chemotaxis has two separate repository types, ChemoDualPlane and ChemoTop, so code
        /// working with chemotaxis must pick between them.
        /// </summary>
        ChemoDualPlaneProcDefRepository ChemoDualPlane { get; }
        ChemoTopProcDefRepository ChemoTop { get; }
        BaProcDefRepository BA { get; }
        NtProcDefRepository NT { get; }
        SwProcDefRepository SW { get; }
        SphProcDefRepository Sph { get; }
        SsaProcDefRepository Ssa { get; }

        /// <summary>
        /// SubPop, SubPopGating and AdherentSubPop each have their own repository type rather than
        /// sharing one.
        /// </summary>
        SubPopProcDefRepository SubPop { get; }
        SubPopGatingProcDefRepository SubPopGating { get; }
        AtpProcDefRepository Atp { get; }

        AdherentSubPopProcDefRepository AdherentSubPop { get; }
    }
}
