namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    /// <summary>
    ///   The Ent15Std9 Implementation.
    /// </summary>
    public class Ent15Std9 : PhaseModelType {
        /// <summary>
        ///   Gets PhaseModelType=Ent15Std9.
        /// </summary>
        public override PhaseModelTypeCode TypeCode => PhaseModelTypeCode.Ent15Std9;

        /// <summary>
        ///   Gets "Ent15Std9" - to Client services.
        /// </summary>
        public override string Name => "Ent15Std9";
    }
}
