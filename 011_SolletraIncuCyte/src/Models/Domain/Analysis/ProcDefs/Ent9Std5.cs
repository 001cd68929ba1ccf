namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    /// <summary>
    ///   The Ent9Std5 Implementation.
    /// </summary>
    public class Ent9Std5 : PhaseModelType {
        /// <summary>
        ///   Gets PhaseModelType=Ent9Std5.
        /// </summary>
        public override PhaseModelTypeCode TypeCode => PhaseModelTypeCode.Ent9Std5;

        /// <summary>
        ///   Gets "Ent9Std5" - to Client services.
        /// </summary>
        public override string Name => "Ent9Std5";
    }
}
