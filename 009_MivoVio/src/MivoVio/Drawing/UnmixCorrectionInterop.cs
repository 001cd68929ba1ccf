/*
 * Removes cross-channel bleed-through from channel images by passing image planes to
 * Unmixing.Unmix. GetRequiredUnmixInputs tells a caller which channel images to supply, and
 * GetUnmixed takes those images and returns one corrected image per desired channel. Process
 * applies the same correction to a fixed pair of channels, using background-subtracted inputs and
 * a keep-out mask.
 */
using System.Collections.Generic;
using System.Linq;
using Solletra.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using SolletraLib.Imaging;
using static MivoVio.EngineResults;

namespace MivoVio.Drawing
{
    /// <summary>	A dll interop unmix engine. </summary>
	public class UnmixCorrectionInterop : IUnmixEngine
    {
        public UnmixCorrectionInterop()
        {
        }

        /// <summary>
        /// The desired channels and every channel that bleeds into one of them (a nonzero ratio).
        /// </summary>
        public IEnumerable<ColorChannelTypeCode> GetRequiredUnmixInputs(IEnumerable<VesselUnmixPairState> unmixes, IEnumerable<ColorChannelTypeCode> desiredChannels)
        {
            List<ColorChannelTypeCode> desired = desiredChannels.ToList();
            // Zero-ratio pairs are skipped, and Distinct drops repeats; for example, desired {A}
            // with pairs (A←B, 0.2) and (A←C, 0) gives {A, B}.
            return desired.Concat(unmixes.Where(u => u.ValueRatio != 0 && desired.Contains(u.Recipient)).Select(u => u.Contributor)).Distinct().ToList();
        }

        /// <summary>
        /// Each desired channel's image less its contributors' images times their ratios.
        /// </summary>
        public IEnumerable<UnmixImageContext> GetUnmixed(IEnumerable<UnmixImageContext> requiredImages, IEnumerable<VesselUnmixPairState> unmixes,
            IEnumerable<ColorChannelTypeCode> desiredChannels, OpticsConfig opticsConfig)
        {
            List<UnmixImageContext> required = requiredImages.ToList();
            List<UnmixImageContext> result = new List<UnmixImageContext>();
            foreach (UnmixImageContext target in required.Where(r => desiredChannels.Contains(r.ChannelType)))
            {
                // Keeps only contributors whose images were supplied, so a missing one is skipped
                // here instead of making First fail on the next line; the order of pairs fixes the
                // order of both the contributor planes and the ratios.
                List<VesselUnmixPairState> pairs = unmixes.Where(u => u.Recipient == target.ChannelType && u.ValueRatio != 0
                    && required.Any(r => r.ChannelType == u.Contributor)).ToList();
                Plane[] contributors = pairs.Select(u => ToPlane(required.First(r => r.ChannelType == u.Contributor).Image)).ToArray();
                // The output copies the target's size and tags.
                Fi16Gray unmixed = new Fi16Gray(target.Image.Width, target.Image.Height, target.Image.Tags);
                // Empty planes and an unfilled array go where Process passes background images and
                // the mask.
                Unmixing.Unmix(ToPlane(target.Image), new Plane(), contributors, new Plane[contributors.Length],
                    pairs.Select(u => u.ValueRatio).ToArray(), new Plane(), ToPlane(unmixed));
                // Keeps the target's image type, payload and desired flag.
                result.Add(new UnmixImageContext(target.ImageType, unmixed, target.Payload, target.ImageRawDesiredNotJustRequired));
            }
            return result;
        }

        /// <summary>
        /// Colour correction of two channels: each background-subtracted channel less the other one
        /// times its unmixing ratio, cleared where the keep-out well mask is set.
        /// </summary>
        public static void Process(IImage8uC1Data keepoutWellMask, IFlrImageData c1Raw, IImage16uC1Data c1BackSub, float c1Ratio,
            IFlrImageData c2Raw, IImage16uC1Data c2BackSub, float c2Ratio, IImage16uC1Data c1Out, IImage16uC1Data c2Out, OpticsConfig opticsConfig)
        {
            Unmixing.Unmix(ToPlane(c1Raw), ToPlane(c1BackSub), new[] { ToPlane(c2Raw) }, new[] { ToPlane(c2BackSub) },
                new[] { c1Ratio }, ToPlane(keepoutWellMask), ToPlane(c1Out));
            // This call reads the inputs, not c1Out, so the two calls do not depend on each
            // other's results.
            Unmixing.Unmix(ToPlane(c2Raw), ToPlane(c2BackSub), new[] { ToPlane(c1Raw) }, new[] { ToPlane(c1BackSub) },
                new[] { c2Ratio }, ToPlane(keepoutWellMask), ToPlane(c2Out));
        }
    }
}
