namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    /// <summary>
    ///   Ent9Prob9 Implementation.
    /// </summary>
    public class Ent9Prob9 : PhaseModelType {
        /// <summary>
        ///   Gets PhaseModelType=Ent9Prob9.
        /// </summary>
        public override PhaseModelTypeCode TypeCode => PhaseModelTypeCode.Ent9Prob9;

        /// <summary>
        ///   Gets "Ent9Prob9" - to Client services.
        /// </summary>
        public override string Name => "Ent9Prob9";
    }
}
