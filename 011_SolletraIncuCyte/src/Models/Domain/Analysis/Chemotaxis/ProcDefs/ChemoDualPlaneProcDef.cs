/*
 * Procedure definition for the top/bottom chemotaxis job that fixes segmentation to hysteresis
 * thresholding. Each constructor lets the base class set up shared state, then assigns a
 * ChemoDualPlaneEngDef, either fresh or restored from state. The color segmentation getters read
 * back through that engine definition, while the phase model stack set is switched off.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.Diagnostics;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Devices.BuildTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using SnStr = Solletra.SnStr;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs
{
    /// <inheritdoc />
    /// <summary>
    /// Specific implementation of an Chemotaxis procedure definition. 
    /// </summary>
    public class ChemoDualPlaneProcDef : ChemoProcDef
    {
        public new const ColorSegmentationTypeCode DefaultSegType = ColorSegmentationTypeCode.HysteresisThreshold;

        public ChemoDualPlaneProcDef(ProcDefImageStackSet aStackSet, string aName, User aUser,
            BuildType buildType)
            : base(aStackSet, aName, aUser, DefaultSegType.ToColorSegmentationType(), null, buildType)
        {
            // This runs after the base constructor, so ChemoJobType is already available, and the
            // private EngineDef cast below depends on this assignment.
            EngineDef = new ChemoDualPlaneEngDef(aStackSet, ChemoJobType);
        }

        public ChemoDualPlaneProcDef(ChemoProcDefState aState, Solletra.IncuCyte.Models.Domain.Images.IScanVesselImageFactory aFactory)
            : base(aState, aFactory)
        {
            EngineDef = new ChemoDualPlaneEngDef(aState);
        }

        /// <summary>
        /// Each list holds exactly one entry, so hysteresis thresholding is the only segmentation
        /// type offered.
        /// </summary>
        protected override IEnumerable<ColorSegmentationType> SupportedSegmentationTypes { get { yield return DefaultSegType.ToColorSegmentationType(); } }
        protected override IEnumerable<ColorSegmentationType> SupportedInternalSegmentationTypes { get { yield return DefaultSegType.ToColorSegmentationType(); } }

        public override PhaseModelStackSetInfo PhaseModelStackSet
        {
            // This is always null and any assignment throws, so callers cannot rely on a phase
            // model stack set for this job.
            get { return null; }
            protected set { throw new UnexpectedCaseException("we are not expected to use this property in ChemoDualPlane"); }
        }

        private new ChemoDualPlaneEngDef EngineDef
        {
            get { return (ChemoDualPlaneEngDef)base.EngineDef; }
            set { base.EngineDef = value; }
        }

        public override JobType JobType
        {
            // This is fixed regardless of the stored state or the chosen colors.
            get { return JobTypeCode.ChemotaxisTopBot.ToJobType(); }
        }

        public override ColorSegmentationType Color1SegmentationType
        {
            // Null when color 1 is not analyzed; otherwise taken from the engine definition's
            // color 1 segmentation definition.
            get { return !AnalyzesColor1 ? null : EngineDef.ColorEngDefs.Color1.SegmentationDef.SegmentationType; }
        }

        public override ColorSegmentationType Color2SegmentationType
        {
            get { return !AnalyzesColor2 ? null : EngineDef.ColorEngDefs.Color2.SegmentationDef.SegmentationType; }
        }

        public override ColorSegmentationType Color3SegmentationType
        {
            get { return !AnalyzesColor3 ? null : EngineDef.ColorEngDefs.Color3.SegmentationDef.SegmentationType; }
        }

        public override string GetChannelSummaryDescription()
        {
            List<string> strs = new List<string>();

            if (AnalyzesPhase) strs.Add("Phase");

            // Only top-plane colors are listed, so a color analyzed on both planes appears once;
            // phase plus color 1, for example, gives "Phase" followed by color 1's cube display
            // name.
            foreach (var act in CoreColorAlysChannelType.AllCoreColors.Where(act => act.IsAnalyzed(this) && act.IsTop))
            {
                strs.Add(act.GetSourceImageChannelType(this).CubeColor(Cube)?.GetDisplayName(true));
            }

            return SnStr.Delimit(strs);
        }
    }
}
