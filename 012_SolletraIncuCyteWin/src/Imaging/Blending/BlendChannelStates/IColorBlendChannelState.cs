/*
 * Declares two contracts for color blend channels. The disposable pair interface groups an
 * Original and an Improved ColorBlendChannelState with Current and Other views. It also has a flag
 * for using the improved state, enable, expand and try-to-enable flags, and a load-exception flag
 * for each image. IColorBlendChannelState extends IBlendChannelState with an image index, min and
 * max intensity, auto-scale, initial scale and bias, a color name, background-subtraction and
 * improved-image flags, and a settable FlrImage.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Images;

namespace Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates
{
    public interface IColorBlendChannelStateOriginalAndImprovedPair : IDisposable
    {
        bool UseImprovedImageState { get; set; }
        ColorBlendChannelState Current { get; }
        ColorBlendChannelState Other { get; }
        ColorBlendChannelState Original { get; }
        ColorBlendChannelState Improved { get; }
        IImageType RepresentativeImageType { get; }
        bool BlendChannelEnabled { get; set; }
        bool Expanded { get; set; }
        bool HasImproved { get; }
        bool ShouldTryToEnable { get; set; }
        bool OriginalImageHasLoadException { get; }
        bool ImprovedImageHasLoadException { get; }
    }

    public interface IColorBlendChannelState : IBlendChannelState
    {
        int ColorBlendChannelImageIndex { get; }
        float ColorBlendChannelMinIntensity { get; set; }
        float ColorBlendChannelMaxIntensity { get; set; }
        bool ColorBlendChannelIntensityAutoScale { get; set; }
        float ColorBlendChannelInitialIntensityScale { get; }
        float ColorBlendChannelInitialIntensityBias { get; }
        string ColorBlendChannelColorName { get; }
        bool UseBackSub { get; }
        bool Expanded { get; set; }

        IBlenderColorImage FlrImage { get; set; }
        bool IsImprovedImage { get; }

    }
}
