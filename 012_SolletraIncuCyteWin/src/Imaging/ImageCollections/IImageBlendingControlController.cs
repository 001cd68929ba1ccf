using System.Collections.Generic;
using System.Drawing;

using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates;
using Solletra.IncuCyte.Win.Imaging.Blending.ChannelEditors;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.Win.Forms.Collections;

namespace Solletra.IncuCyte.Win.Imaging.ImageCollections
{
    /// <summary>
    /// Keeps the image adjustment controls and the wrapped image blender in step for the current
    /// stack.
    /// </summary>
    public interface IImageBlendingControlController : System.IDisposable
    {
        /*should be called whenever the user changes the Stack to which images wells the blend controls should
        be showing E.g. when the WholeWellImageControl changes vesselName, or the user uses the WellSelectionControl.*/
        void LoadContext(IImageStack stack, IProcDefObjectNameContext pdef, bool bindBlender, IncuCyteUserPreferences prefs, bool enteredOrExitedVesselViewAlysJobMode = false, bool setStackOnly = false);
        IImageStack GetContext();
        /// <summary>
        /// After this, members noted below as needing LoadContext should be treated as unavailable
        /// again.
        /// </summary>
        void ClearContext();
        /*sets states of image adjustment controls to indicate whether any image of the given type is required
        to be shown, e.g. if a process def calls for a color image, but the user has all color images blended out
        then the processing def must still show a color image, but not display anything.*/
        void SetRequiredChannels(bool requiresColor1, bool requiresColor2, bool requiresPhase);
        //applies the current settings to the wrapped image blender and returns a new blended image.
        Image GetBlendedImage(Size size, bool withTags = false);

        Size ImageSize { get; }
        void SetDisableControlSet(ControlSet set);

        void Refresh();
        //Should not need to be used in most cases. used by VesselImageControl
        void SyncBlenderAndUpdateStates();
        //do not call this in JobMode before the first call to LoadContext
        PhaseBlendChannelState PhaseBlendChannelState { get; }
        IEnumerable<Color1BlendChannelStateOriginalAndImprovedPair> Color1BlendChannelStates { get; }
        IEnumerable<Color2BlendChannelStateOriginalAndImprovedPair> Color2BlendChannelStates { get; }

        /// <summary>
        /// Resets UseImprovedImageState on every color channel pair.
        /// </summary>
        void Clear_ColorBlendChannelStates_UseImproved_HACK();
        bool PhaseEnabled();
        /// <summary>
        /// colorImageIndex selects the color channel, so it must match a channel index known to the
        /// controller.
        /// </summary>
        bool ColorEnabled(int colorImageIndex);
        //Should not need to be used whne the blending control driving the job mode 
        GlobalMaskState GlobalMaskState { get; }
        //do not call this in JobMode before the first call to LoadContext
        List<MaskBlendChannelState> MaskBlendChannelStates { get; }
        KeepoutMaskBlendChannelState KeepoutMaskBlendChannelState { get; }
        void ClearJobStates();
        /// <summary>
        /// maskImageIndex selects one entry of MaskBlendChannelStates.
        /// </summary>
        bool MaskEnabled(int maskImageIndex);
        //Event hooks to wire handlers to the ProcessingDefinitionChannelImageAdjustmentController.
        void PhaseCheck_CheckedChanged(PhaseImageChannelAdjustmentControl sender, System.EventArgs e);
        void PhaseWeight_ValueChanged(PhaseImageChannelAdjustmentControl sender, System.EventArgs e);
        void PhaseBrightnessTrackBar_ValueChanged(PhaseImageChannelAdjustmentControl sender, System.EventArgs e);
        void PhaseContrastTrackBar_ValueChanged(PhaseImageChannelAdjustmentControl sender, System.EventArgs e);


        void ColorFLRChanged(ColorImageAdjustmentControlContainer sender, System.EventArgs e);
        void Color1AutoScaleChanged(ColorImageChannelImageAdjustmentControl sender, IImageType channelImageType, System.EventArgs e);
        void Color2AutoScaleChanged(ColorImageChannelImageAdjustmentControl sender, IImageType channelImageType, System.EventArgs e);
        void ColorFLRWeightChanged(ColorImageChannelImageAdjustmentControl sender, IImageType channelImageType, System.EventArgs e);
        void ColorFLRMinChanged(ColorImageChannelImageAdjustmentControl sender, IImageType channelImageType, System.EventArgs e);
        void ColorFLRMaxChanged(ColorImageChannelImageAdjustmentControl sender, IImageType channelImageType, System.EventArgs e);
        void Color1BackSubChanged(ColorImageAdjustmentControlContainer Control, System.EventArgs args);
        void Color2BackSubChanged(ColorImageAdjustmentControlContainer Control, System.EventArgs args);

        void MaskBlendModeChanged(MaskImageAdjustmentControlBaseControl control, System.EventArgs e);
        void MaskBlendWeightChanged(MaskImageAdjustmentControlBaseControl control, System.EventArgs e);
        void MaskEnabledChanged(IMaskImageAdjustmentControl control, System.EventArgs e);
        void MaskOutlinesChanged(IMaskEditor sender, System.EventArgs e);
        void MaskColorButtonChanged(IMaskImageAdjustmentControl sender);
        void MaskOutlineWidthChanged(IMaskEditor sender, System.EventArgs e);
        void KeepoutMaskEnabledChanged(ProcessingKeepoutMaskEditor ctrl);

        /// <summary>
        /// Finds the state that belongs to the given blender image so changes can be made on that
        /// channel.
        /// </summary>
        PhaseBlendChannelState GetPhaseBlendChannelStateForImage(IBlenderPhaseImage img);

        IColorBlendChannelStateOriginalAndImprovedPair GetColorBlendChannelStateForImage(IBlenderColorImage img);

        ChemoPoreMaskBlendChannelState ChemoColorPoreMaskState { get; }
        ChemoPoreMaskBlendChannelState ChemoPhasePoreMaskState { get; }

    }

    public delegate void ImageStackDelegate(ImageStack stack);
    public delegate void ImageStackSetDelegate(ImageStackSet set);

}
