namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    /// <summary>
    ///   The Ent9Std5Prob9 Implementation.
    /// </summary>
    public class Ent9Std5Prob9 : PhaseModelType {
        /// <summary>
        ///   Gets PhaseModelType=Ent9Std5Prob9.
        /// </summary>
        public override PhaseModelTypeCode TypeCode => PhaseModelTypeCode.Ent9Std5Prob9;

        /// <summary>
        ///   Gets "Ent9Std5Prob9" - to Client services.
        /// </summary>
        public override string Name => "Ent9Std5Prob9";
    }
}
