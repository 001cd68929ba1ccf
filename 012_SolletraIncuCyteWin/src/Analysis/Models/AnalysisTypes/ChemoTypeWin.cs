/*
 * Adapts the two chemotaxis job types to the launch UI. An abstract base supplies the channel
 * prompt and the chemotaxis settings editor for both. The dual-plane and top-only subclasses
 * differ only in job type code and preview images, and both use the basic channel-selection
 * control inherited from the root class.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Analysis.Creation;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Scans;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.SelectImageChannels;
using Solletra.IncuCyte.Win.Jobs.Chemotaxis;
using Solletra.IncuCyte.Win.Properties;

namespace Solletra.IncuCyte.Win.Analysis.Models.AnalysisTypes
{
    /// <summary>
    /// Abstract because it leaves AlysType and the preview images to its subclasses.
    /// </summary>
    public abstract class ChemoAlysTypeWin : AlysTypeWin
    {
        public override string LaunchAlysJobSelectImageChannelsDescription(Cube c)
        {
            return this.AlysType.DisplayName + " analyses require at least one channel to be selected.";
        }

        public override Control CreateProcDefEditor(ProcDef procDef,
            bool allowObjNamesEdit,
            bool allWell,
            User currentUser,
            bool showCollapseButton,
            bool isReadOnly,
            bool isSolletraOwnedDevice,
            int? jobVersion)
        {
            // Both subclasses share ChemoProcDef, so either job type's ProcDef must be of that
            // type or the cast throws.
            var pd = (ChemoProcDef)procDef;
            var ed = new ChemoProcDefEditor();

            // The editor's parameter order differs from this method's: read-only, user, collapse
            // button, object-name editing, then device ownership. Swapping two of the bool
            // arguments would still compile.
            ed.LoadContext(pd, isReadOnly, currentUser, showCollapseButton, allowObjNamesEdit, isSolletraOwnedDevice);

            return ed;
        }
    }

    public class ChemoDualPlaneAlysTypeWin : ChemoAlysTypeWin
    {
        /// <summary>
        /// Apart from the images, this code is the only thing separating this class from
        /// ChemoTopAlysTypeWin, and it is what ToAlysTypeWin's selector reads.
        /// </summary>
        public override JobType AlysType => JobTypeCode.ChemotaxisTopBot.ToJobType();

        public override IEnumerable<Image> GetLanchAnalysisJobImages()
        {
            yield return Resources.chemotaxis_top_bot_image_1;
            yield return Resources.chemotaxis_top_bot_image_2;
            yield return Resources.chemotaxis_top_bot_image_3;
        }
    }

    public class ChemoTopAlysTypeWin : ChemoAlysTypeWin
    {
        /// <summary>
        /// The top-only job type code, which the lookup's selector reads to pick this class.
        /// </summary>
        public override JobType AlysType => JobTypeCode.ChemotaxisTop.ToJobType();

        public override IEnumerable<Image> GetLanchAnalysisJobImages()
        {
            yield return Resources.chemotaxis_top_only_image_1;
            yield return Resources.chemotaxis_top_only_image_2;
            yield return Resources.chemotaxis_top_only_image_3;
        }
    }
}
