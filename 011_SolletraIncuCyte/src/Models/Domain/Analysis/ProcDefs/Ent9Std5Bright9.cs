namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    /// <summary>
    ///   Ent9Std5Bright9 Implementation.
    /// </summary>
    public class Ent9Std5Bright9 : PhaseModelType {
        /// <summary>
        ///   Gets PhaseModelType=Ent9Std5Bright9.
        /// </summary>
        public override PhaseModelTypeCode TypeCode => PhaseModelTypeCode.Ent9Std5Bright9;

        /// <summary>
        ///   Gets "Ent9Std5Bright9" - to Client services.
        /// </summary>
        public override string Name => "Ent9Std5Bright9";
    }
}
