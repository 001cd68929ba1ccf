/*
 * Holds a sub-population gating processing definition as plain public fields. The constructor
 * copies the X and Y gates, the parent phase object name, the per-channel analysis flags and the
 * per-channel background-subtraction flags from a SubPopGatingProcDef. ToProcDef builds a new
 * definition from this state. The state reports no phase model and an empty colour engine
 * definition set.
 */
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating.Gating;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Factories;

namespace Solletra.IncuCyte.Models.Domain.Analysis.SubPopulation.Gating {
    public class SubPopGatingProcDefState : ProcDefState  {
        public SubPopGateDef XGate;
        public SubPopGateDef YGate;
        public string ParentPhaseObjName;
        public bool AnalyzePhase;
        public bool AnalyzeColor1;
        public bool AnalyzeColor2;
        public bool AnalyzeColor3;
        public bool C1Backsub;
        public bool C2Backsub;
        public bool C3Backsub;
        /// <summary>
        /// Leaves every field at its default: the gates and the name are null and every flag is
        /// false.
        /// </summary>
        public SubPopGatingProcDefState() { }
        /// <summary>
        /// Field names differ from the source property names: AnalyzePhase takes AnalyzesPhase,
        /// C1Backsub takes AnalyzesC1WithBackSub, and the other channels follow the same pattern.
        /// </summary>
        public SubPopGatingProcDefState(SubPopGatingProcDef pDef) : base(pDef) {
            XGate = pDef.XGate;
            YGate = pDef.YGate;
            ParentPhaseObjName = pDef.ParentPhaseObjName;
            AnalyzePhase = pDef.AnalyzesPhase;
            AnalyzeColor1 = pDef.AnalyzesColor1;
            AnalyzeColor2 = pDef.AnalyzesColor2;
            AnalyzeColor3 = pDef.AnalyzesColor3;
            C1Backsub = pDef.AnalyzesC1WithBackSub;
            C2Backsub = pDef.AnalyzesC2WithBackSub;
            C3Backsub = pDef.AnalyzesC3WithBackSub;
        }
        public override ProcDef ToProcDef(IScanVesselImageFactory factory=null) {
            factory = factory ?? new ThrowingScanVesselImageFactory();
            return new SubPopGatingProcDef(this);
        }

        public override PhaseModelState GetPhaseModel() {
            //No PhaseModel.
            return null;
        }

        /// <summary>
        /// There is no ColorEngDef list.  The metric frameworks are still in place for this ProcDef type, so they 
        /// are challenged to receive an empty list.
        /// </summary>
        public override ColorEngDefStateSet GetColorEngDefs() {
            return new ColorEngDefStateSet();

        }
    }
}
