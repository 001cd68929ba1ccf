namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    /// <summary>
    ///   The Ent15Std9Prob15 Implementation.
    /// </summary>
    public class Ent15Std9Prob15 : PhaseModelType {
        /// <summary>
        ///   Gets PhaseModelType=Ent15Std9Prob15.
        /// </summary>
        public override PhaseModelTypeCode TypeCode => PhaseModelTypeCode.Ent15Std9Prob15;

        /// <summary>
        ///   Gets "Ent15Std9Prob15" - to Client services.
        /// </summary>
        public override string Name => "Ent15Std9Prob15";
    }
}
