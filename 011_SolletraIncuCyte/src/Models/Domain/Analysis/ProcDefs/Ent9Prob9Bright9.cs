namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    /// <summary>
    ///   Ent9Prob9Bright9 Implementation.
    /// </summary>
    public class Ent9Prob9Bright9 : PhaseModelType {
        /// <summary>
        ///   Gets PhaseModelType=Ent9Prob9Bright9.
        /// </summary>
        public override PhaseModelTypeCode TypeCode => PhaseModelTypeCode.Ent9Prob9Bright9;

        /// <summary>
        ///   Gets "Ent9Prob9Bright9" - to Client services.
        /// </summary>
        public override string Name => "Ent9Prob9Bright9";
    }
}
