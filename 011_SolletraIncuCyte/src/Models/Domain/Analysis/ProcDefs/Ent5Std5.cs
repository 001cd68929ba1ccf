namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs {
    /// <summary>
    ///   The Ent5Std5 Implementation.
    /// </summary>
    public class Ent5Std5 : PhaseModelType {
        /// <summary>
        ///   Gets PhaseModelType=Ent5Std5.
        /// </summary>
        public override PhaseModelTypeCode TypeCode => PhaseModelTypeCode.Ent5Std5;

        /// <summary>
        ///   Gets "Texture" as modified from "Ent5Std5" - to Client services.
        /// </summary>
        public override string Name => "Texture";
    }
}
