using Solletra.IncuCyte.Models.Domain.Analysis.ATP.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Factories;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.ProcDefs
    {
    public class AtpProcDefState : ProcDefState
        {
        public AtpProcDefState ()
            {
            }

        /// <summary>
        /// Captures an AtpProcDef for saving: the phase state only when phase is analysed, and the
        /// object filters and colour 2 always. Because PhaseOn and Color2On are read from whether
        /// those fields are null, a state built here reads Color2On as true, and PhaseOn follows
        /// the definition's phase flag.
        /// </summary>
        public AtpProcDefState (AtpProcDef aProcDef) : base (aProcDef)
            {
            SnAssert.NotBothNull (aProcDef, aProcDef.EngineDef);

            if (aProcDef.AnalyzesPhase)
                {
                Phase = new PhaseEngDefState (aProcDef.EngineDef.Phase, aProcDef.PhaseModelStackSet);
                }

            ObjectFilters = new AtpObjectFiltersState (aProcDef.EngineDef.ObjectFilters);

            Color2 = new ColorEngDefState (aProcDef.EngineDef.Color2);
            }

        /// <summary>
        /// When no factory is given, a ThrowingScanVesselImageFactory is used so the definition can
        /// still be rebuilt.
        /// </summary>
        public override ProcDef ToProcDef (IScanVesselImageFactory factory = null)
            {
            factory = factory ?? new ThrowingScanVesselImageFactory ();
            return new AtpProcDef (this, factory);
            }

        #region Members

        /// <summary>
        /// A null value here means phase is off; PhaseOn and GetPhaseModel both rely on that.
        /// </summary>
        public PhaseEngDefState Phase;

        public ColorEngDefState Color2;

        /// <summary>
        /// A state built with the parameterless constructor leaves all three fields null until they
        /// are filled.
        /// </summary>
        public AtpObjectFiltersState ObjectFilters;

        #endregion

        #region Properties

        public bool PhaseOn { get { return Phase != null; } }

        public bool Color2On { get { return Color2 != null; } }

        #endregion

        public override PhaseModelState GetPhaseModel ()
            {
            // Returns null when phase is off.
            return Phase?.PhaseModel;
            }
        public override ColorEngDefStateSet GetColorEngDefs ()
            {
            return new ColorEngDefStateSet
                {

                };
            }
        }
    }
