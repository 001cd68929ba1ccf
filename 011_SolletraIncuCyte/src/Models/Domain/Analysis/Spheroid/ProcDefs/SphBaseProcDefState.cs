/*
 * Serializable state of a spheroid processing definition, saving its color engine definitions and
 * its engine-biased keepout. It is built from a live definition, and its fields are read back by
 * the engine definition's state constructor. Subclasses report whether brightfield was on, which
 * that constructor needs to rebuild the channel set. Json.NET uses opt-out member serialization
 * here, so public members are included unless they are excluded explicitly.
 */
using System.Runtime.Serialization;
using System.ServiceModel;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Invasion.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.Colors;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ProcDefs
{
    [DataContractAttribute]
    [KnownType("GetKnownTypes")]
    [Newtonsoft.Json.JsonObject(Newtonsoft.Json.MemberSerialization.OptOut)]
    public abstract class SphBaseProcDefState : ProcDefState
    {
        #region Relative Child States

        [DataMember]
        public ColorEngDefStateSet ColorEngDefs;

        /// <summary>
        /// Saved in the biased form, ProcessingKeepoutEngineBiased; the engine definition subtracts
        /// the bias again when it loads this value.
        /// </summary>
        [DataMember]
        public int ProcessingKeepoutBiased_pixels;
        #endregion Relative Child States

        /// <summary>
        /// Each subclass supplies this value. It is passed as the brightfield flag when the channel
        /// set is rebuilt from state.
        /// </summary>
        public abstract bool BrightFieldOn { get; }

        #region Default Constructor

        protected SphBaseProcDefState()
        {
        }
        #endregion Default Constructor

        #region State Constructor

        protected SphBaseProcDefState(SphBaseProcDef aProcDef)
            : base(aProcDef)
        {
            SnAssert.NotBothNull(aProcDef, aProcDef.EngineDef);
            // Colors whose segmentation type disables object names have their name cleared in the
            // inherited ColorObjectNames, keyed by the channel's color. A cleared name is then
            // saved as null.
            ColorEngDefs = new ColorEngDefStateSet(aProcDef.EngineDef.ColorEngDefs);
            foreach (ColorEngDefChannel c in aProcDef.EngineDef.ColorEngDefs.All)
            {
                if (c.ColorEngDef.SegmentationDef.SegmentationType.DisableObjectName)
                    ColorObjectNames[c.ChannelType.CodeColor].ObjectName = null;
            }
            ProcessingKeepoutBiased_pixels = aProcDef.EngineDef.ProcessingKeepoutEngineBiased;
        }



        #endregion State Constructor

 

        #region IBasicAnalyzerProcDefState Members

        /// <summary>
        /// Spheroid definitions carry no phase model, so this always returns null.
        /// </summary>
        public override PhaseModelState GetPhaseModel()
        {
            return null;
        }


        public override ColorEngDefStateSet GetColorEngDefs()
        {
            return ColorEngDefs;
        }
        #endregion IBasicAnalyzerProcDefState Members
    }
}
