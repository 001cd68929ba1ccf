/*
 * Groups the phase channel and two color channels of an image set. It has collected flags for the
 * color channels and lists all channels and the collected ones.
 */
using Solletra.Collections;

namespace Solletra.IncuCyte.Models.Domain.Images {

    public interface IImageChannelSet {
        /// <summary>
        /// Phase has no collected flag here, unlike Color1 and Color2.
        /// </summary>
        IPhaseImageChannel Phase { get; }

        IColor1ImageChannel Color1 { get; }
        bool Color1Collected { get; }

        IColor2ImageChannel Color2 { get; }
        bool Color2Collected { get; }

        System.Collections.Generic.IEnumerable<IImageChannel> All { get; }
        System.Collections.Generic.IEnumerable<IImageChannel> Collected { get; }

        /// <returns>Let a = Color1, Color2. Returns Item1 = a.ColorName? a.ColorName : "-"; Item2 = a.Collected? a.Ex : "-";</returns>
        DescriptivePair ColorChannelDescriptions();
    }
}
