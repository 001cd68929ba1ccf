/*
 * Handles two-color, non-chemotaxis image stacks. It pairs the color 1 and color 2 single-plane
 * images for combined color work. It creates the phase, color 1 and color 2 single-plane image
 * objects that a vessel collects. It copies a stack by passing each flagged channel's image type
 * to a caller-supplied save callback. It also supplies the user-facing labels for original and
 * improved images, and reports that it loads keepout masks itself.
 */
using System;
using System.Collections.Generic;
using Solletra.Drawing.FreeImages;
using Solletra.IO;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageStacks.ImageStackTypes
{
    public class NonChemoImageStackType : ImageStackTypeProper
    {
        /// <summary>
        /// Returns an empty list unless both single-plane images are found; it never returns a pair
        /// with a missing side. At most one pair is returned.
        /// </summary>
        public override IEnumerable<ColorImagePair> GetColorImagePairs(IEnumerable<IIncuCyteImage> images)
        {
            var c1SinglePlane = images.C1SinglePlane();
            var c2SinglePlane = images.C2SinglePlane();
            var ret = new List<ColorImagePair>();

            if (c1SinglePlane != null && c2SinglePlane != null)
            {
                var pair = new ColorImagePair(c1SinglePlane, c2SinglePlane);
                ret.Add(pair);
            }
            return ret;
        }

        /// <summary>
        /// Lazily yields one image per collected channel, in phase, color 1, color 2 order; a
        /// vessel collecting none yields nothing. Both color images receive both unmixing
        /// coefficients and take their names from the cube's matching channel. Each enumeration
        /// constructs new image objects.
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
                yield return new Color1SinglePlaneImage(services, ident, c.Color1.Name, c1Unmix, c2Unmix, retrySpec, procDefImageUseConfig);
            }
            if (v.DataVessel.CollectsColor2)
            {
                yield return new Color2SinglePlaneImage(services, ident, c.Color2.Name, c1Unmix, c2Unmix, retrySpec, procDefImageUseConfig);
            }
        }

        /// <summary>
        /// Each flagged phase, color 1 and color 2 channel is copied through standardSave with its
        /// single-plane image type; this two-colour type has no color 3, and hasC3, the cube, the
        /// chemo mask and range/movie callbacks and checkSourceFileExists are not used here.
        /// </summary>
        public override void SaveImageStackCopy(
            ScanVesselImageStackIdentifierState id,
            bool hasC1, bool hasC2, bool hasC3, bool hasPh, bool hasAdherent,
            ProcDefImageStackChipState chip, AcquisitionType acqType, Cube cube,
            Action<ScanVesselImageStackIdentifier, ScanVesselImageStackIdentifierState, ScanVesselImageType, ProcDefImageStackChipState> standardSave,
            Action<ScanVesselImageStackIdentifier> adherentSeedSave,
            Action<ScanVesselImageStackIdentifier> chemoPhaseInitialMasksSave,
            Action<ScanVesselImageStackIdentifier, ColorChannelType> ssaRangeAndMovieSave,
            Func<ScanVesselImageStackIdentifier, ScanVesselImageStackIdentifierState, ScanVesselImageType, bool> checkSourceFileExists)
        {
            // A single identifier built from the state is shared by every save below.
            var ident = new ScanVesselImageStackIdentifier(id);

            if (hasPh)
            {
                var it = ScanVesselImageTypeCode.PhaseSinglePlane.ToScanVesselImageType();
                standardSave(ident, id, it, chip);
            }

            if (hasC1)
            {
                var it = ScanVesselImageTypeCode.Color1SinglePlane.ToScanVesselImageType();
                standardSave(ident, id, it, chip);
            }

            if (hasC2)
            {
                var it = ScanVesselImageTypeCode.Color2SinglePlane.ToScanVesselImageType();
                standardSave(ident, id, it, chip);
            }

            // The adherent seed save runs after the channel saves and depends only on hasAdherent,
            // not on which channels were saved.
            if (hasAdherent)
            {
                adherentSeedSave(ident);
            }
        }

        public override string OriginalImageTerminology
        {
            get { return "Original"; }
        }

        /// <summary>
        /// Improved images in this stack type are the background-subtracted ones.
        /// </summary>
        public override string ImprovedImageTerminology
        {
            get { return "Background Subtracted"; }
        }

        /// <summary>
        /// True tells callers that this stack type loads keepout masks itself.
        /// </summary>
        public override bool ImplementationLoadsKeepoutMasks
        {
            get { return true; }
        }
    }
}
