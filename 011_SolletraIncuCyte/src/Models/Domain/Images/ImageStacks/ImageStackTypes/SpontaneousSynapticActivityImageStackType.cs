/*
 * Specializes the two-color stack type for spontaneous synaptic activity stacks. It uses phase and
 * color 1 only, and color 1 is an activity single-plane image. Pairing and terminology are
 * inherited unchanged. Because color 2 images are never created here, the inherited pairing finds
 * no color 2 image to pair with.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Solletra.Drawing.FreeImages;
using Solletra.IO;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageStacks.ImageStackTypes
{
    public class SpontaneousSynapticActivityImageStackType : NonChemoImageStackType
    {
        /// <summary>
        /// Color 2 is skipped even when the vessel collects it. The color 1 image is named from the
        /// cube itself (c.Name), not from c.Color1.Name as in the base type. Images are created
        /// lazily, in phase then color 1 order.
        /// </summary>
        public override IEnumerable<IScanVesselImage> CreateProcDefImageStackImages(
            ProcDefImageStackVessel v, 
            IScanVesselImageServices services, 
            IScanVesselImageStackIdentifier ident, 
            Cube c, Color1SpectralUnmixingCoefficient c1Unmix, Color2SpectralUnmixingCoefficient c2Unmix, IReadOnlyRetrySpec retrySpec,
            ProcDefImageUseConfig procDefImageUseConfig = null)
        {
            if (v.DataVessel.CollectsPhase)
            {
                yield return new PhaseSinglePlaneImage(services, ident, retrySpec, procDefImageUseConfig);
            }
            if (v.DataVessel.CollectsColor1)
            {
                yield return new Color1ActivitySinglePlaneImage(services, ident, c.Name, c1Unmix, c2Unmix, retrySpec, procDefImageUseConfig);
            }
        }
        
        /// <summary>
        /// This overload has no hasC3 or cube parameter, and its range/movie callback takes only
        /// the identifier. hasC2, hasAdherent, acqType, the chemo mask callback and
        /// checkSourceFileExists are not used, so no color 2 or adherent data is copied.
        /// </summary>
        public override void SaveImageStackCopy(
            ScanVesselImageStackIdentifierState id,
            bool hasC1, bool hasC2, bool hasPh, bool hasAdherent,
            ProcDefImageStackChipState chip, AcquisitionType acqType,

            Action<ScanVesselImageStackIdentifier, ScanVesselImageStackIdentifierState, 
                ScanVesselImageType, ProcDefImageStackChipState> standardSave,
            Action<ScanVesselImageStackIdentifier> adherentSeedSave,
            Action<ScanVesselImageStackIdentifier> chemoPhaseInitialMasksSave,
            Action<ScanVesselImageStackIdentifier> ssaRangeAndMovieSave,
            Func<ScanVesselImageStackIdentifier, ScanVesselImageStackIdentifierState, ScanVesselImageType, bool> checkSourceFileExists)
        {
            var ident = new ScanVesselImageStackIdentifier(id);

            if (hasPh)
            {
                var it = ScanVesselImageTypeCode.PhaseSinglePlane.ToScanVesselImageType();
                standardSave(ident, id, it, chip);
            }

            if (hasC1)
            {
                // An activity image type instance is built directly instead of from a type code,
                // so the color 1 copy is saved under the activity type rather than the plain
                // single-plane type.
                var it = new Color1ActivitySinglePlaneImageType();
                standardSave(ident, id, it, chip);

                //Save RangeMax and MovieMaxcalculations for color1 FluoBrite Activity Analysis
                ssaRangeAndMovieSave(ident);
            }
        }
    }
}
