/*
 * Entity-side view of a procedure definition for a job type. It holds per-channel on flags,
 * per-color background-subtraction flags, engine definition ids and an expected histogram count.
 * ConvertToState reads the entity out as a ProcDefState. PopulateFromState writes a state back in,
 * given a stack set id, a phase model id and an analysis-job-copy flag. Both calls go through an
 * IncuCyteDbTypeConverter.
 */
namespace Solletra.IncuCyte.Models.Data.EntityFramework.Interfaces
{
    using Domain.Analysis.ProcDefs;
    using System.Collections.Generic;
    using ProcDef = Solletra.IncuCyte.Models.Data.EntityFramework.ProcDef;

    public interface IJobTypeProcDef
    {
        int ProcDefID { get; }

        /// <summary>
        /// The alias above pins this type to the EntityFramework ProcDef entity.
        /// </summary>
        ProcDef ProcDef { get; set; }

        IEnumerable<int?> ColorEngDefIDs { get; }

        bool PhaseOn { get; }

        bool Color1On { get; }

        bool Color2On { get; }

        bool Color3On { get; }

        bool AnalyzesColor1WithBackSub { get; }

        bool AnalyzesColor2WithBackSub { get; }

        bool AnalyzesColor3WithBackSub { get; }

        /// <summary>
        /// Any of these engine definition ids may be null, as may each entry of ColorEngDefIDs, so
        /// check HasValue before use.
        /// </summary>
        int? PhaseEngDefID { get; }

        int? Color1EngDefID { get; }

        int? Color2EngDefID { get; }

        int ExpectedImageHistogramsPerTask { get; }

        ProcDefState ConvertToState(IncuCyteDbTypeConverter icDbTypeConverter);

        /// <param name="creatorUserId_PASS_NULL_FOR_UPDATE">creatorUserID is an input for new instances but ignored for existing instances</param>
        void PopulateFromState(ProcDefState procDefState, IncuCyteDbTypeConverter icDbTypeConverter, int? creatorUserId_PASS_NULL_FOR_UPDATE, int stackSetID, int phaseModelID_icdb, bool alysJobCopy);
    }
}
