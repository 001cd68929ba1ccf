/*
 * Keeps the blend settings for one image stack and turns them into a single blended picture
 * through an IIncuCyteImageBlender. The settings cover the phase channel, colour pairs with an
 * original and an improved image, analysis masks, and keep-out and pore masks. LoadContext creates
 * the blender when needed, binds the stack's images into reusable state objects, blends once, and
 * binds the control while its events are muted. UI handlers change a state and call
 * SetBlenderStale, which loads the images, pushes every state into the blender, shows the result
 * in the zoom picture box and reads autoscale values back. States are reused from one stack to the
 * next, so enabled channels and improved-image choices carry over between binds.
 */
using DevExpress.XtraEditors;
using Solletra.Collections;
using Solletra.Drawing;
using Solletra.Drawing.Tiffs;
using Solletra.FlowControl;
using Solletra.IncuCyte.Client.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;
using Solletra.IncuCyte.Win.Imaging.Blending;
using Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates;
using Solletra.IncuCyte.Win.Imaging.Blending.ChannelEditors;
using Solletra.IncuCyte.Win.Jobs;
using Solletra.Win.Forms;
using Solletra.Win.Forms.Collections;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Imaging.ImageCollections
{
    public class ImageBlendingControlController:DisposableBase, IImageBlendingControlController
    {
        /// <summary>
        /// Controls that UpdateBlendedImage disables while it blends, in the branch where the zoom
        /// picture box is hidden. It is set only through SetDisableControlSet and is passed as it
        /// stands to ControlSetDisableEnabler.
        /// </summary>
        private ControlSet _disableControlSet;

        /// <summary>
        /// Phase states: one for a single plane, one for top, one for bottom, and one for bright
        /// field. PhaseBlendChannelState points at whichever of them is shown.
        /// BindPhaseImageToState creates each one the first time a bindable image of that kind
        /// appears, and it is then reused for later stacks.
        /// </summary>
        private PhaseBlendChannelState _brightField;
        private PhaseBlendChannelState _phaseSingle;
        private PhaseBlendChannelState _phaseTop;
        private PhaseBlendChannelState _phaseBottom;

        /// <summary>
        /// Colour 1 states for the single, top and bottom planes. Each pair holds an original and
        /// an improved state, and UseImprovedImageState decides which one is Current. The
        /// Bind*ImageToState methods create them lazily and update them on later binds.
        /// </summary>
        public Color1BlendChannelStateOriginalAndImprovedPair _color1BlendChannelStatePairSingle;
        public Color1BlendChannelStateOriginalAndImprovedPair _color1BlendChannelStatePairTop;
        public Color1BlendChannelStateOriginalAndImprovedPair _color1BlendChannelStatePairBottom;

        /// <summary>
        /// Colour 2 counterparts of the three colour 1 pairs, created and updated in the same way
        /// by BindColor2ImageToState.
        /// </summary>
        public Color2BlendChannelStateOriginalAndImprovedPair _color2BlendChannelStatePairSingle;
        public Color2BlendChannelStateOriginalAndImprovedPair _color2BlendChannelStatePairTop;
        public Color2BlendChannelStateOriginalAndImprovedPair _color2BlendChannelStatePairBottom;

        /// <summary>
        /// Mask blend mode and weight shared by all masks. BindMasks creates it when the stack has
        /// analysis masks or supports a keep-out mask, and sets it to null when the stack has
        /// neither.
        /// </summary>
        private GlobalMaskState _globalMaskState;

        /// <summary>
        /// One state per analysis-mask job image type. BindMask adds a state the first time a type
        /// appears, and states stay in the list across stacks until ClearContext or ClearJobStates
        /// empties it.
        /// </summary>
        private List<MaskBlendChannelState> _maskBlendChannelStates = new List<MaskBlendChannelState>();
        
        private ImageBlendingControl _imageBlendingControl;

        private Muteable _phaseCheckChangingMute = new Muteable();
        /// <summary>
        /// True from construction until the end of the first full LoadContext. While it is set,
        /// LoadContext rebuilds the blender, and BindPhase and ManageDefaultColorEnabled apply the
        /// required-channel flags instead of keeping the current enabled states.
        /// </summary>
        private bool _performInitialBind;

        private IncuCyteUserPreferences _userPrefs;

        /// <summary>
        /// The stack and its name context as last given to LoadContext; most binding, blending and
        /// loading paths work against these two.
        /// </summary>
        private IImageStack _currentStack;
        private IProcDefObjectNameContext _currentProcDef;
        /// <summary>
        /// Set by BindStack and cleared when LoadContext catches NoImagesToBlendException.
        /// UpdateBlendedImage does nothing while it is false, so a stack with nothing to blend
        /// never reaches the blender.
        /// </summary>
        private bool _contextLoaded;

        /// <summary>
        /// The user's last mask check state, keyed by state instance, as recorded in
        /// MaskEnabledChanged. ClearJobStates replaces it with an empty dictionary.
        /// </summary>
        private Dictionary<MaskBlendChannelStateBase, bool>
            _tryToEnableMasks = new Dictionary<MaskBlendChannelStateBase, bool>();

        private IIncuCyteImageBlender _blender;

        /// <summary>
        /// Each flag records whether at least one image of that kind was bound during the current
        /// BindStack. ClearBoundTracking resets all four before a bind, and the Bind*ImageToState
        /// methods and BindMasks set them again.
        /// </summary>
        private bool _phaseBound;
        private bool _color1Bound;
        private bool _color2Bound;
        
        private bool _anyMasksBound;

        /// <summary>
        /// While this mute is held, SetBlenderStale and UpdateBlendedImage return at once. Binding
        /// code can therefore change many states and controls without starting a blend for every
        /// change.
        /// </summary>
        private Muteable _bindingMute = new Muteable();
        /// <summary>
        /// The user's last enable choice for the phase channel and the keep-out mask, set by the
        /// check handlers and read when enabled states are pushed back into the blender.
        /// </summary>
        private bool _tryToEnablePhase;
        private bool _tryToEnableKeepoutMask;

        /// <summary>
        /// While true, colour-state lookups, blending, blender re-creation and state persisting all
        /// return early.
        /// </summary>
        private bool _isExporting;
        /// <summary>
        /// Image type whose channel EnableChannelForImageType switches on after all other channels
        /// have been disabled.
        /// </summary>
        private ImageType _adjustedImageType;

        /// <summary>
        /// ClearContext runs only when the call is an explicit dispose and the object is not yet
        /// disposed. The base class handles the rest in either case.
        /// </summary>
        protected override void Dispose(bool userCalled)
        {
            if (!IsDisposed)
            {
                if (userCalled)
                {
                    ClearContext();
                }
            }
            base.Dispose(userCalled);
        }

        /// <summary>
        /// Binds a stack to the blending control. A null stack clears the picture, while a normal
        /// stack records the stack, optionally rebuilds the blender, binds every state and triggers
        /// one blend. bindBlender forces a new blender; setStackOnly stops right after the stack
        /// and size are recorded.
        /// </summary>
        public void LoadContext(IImageStack stack, IProcDefObjectNameContext pdef, bool bindBlender,
            IncuCyteUserPreferences prefs, bool enteredOrExitedVesselViewAlysJobMode = false, bool setStackOnly = false)
        {
            // Preferences are stored first because the states created during BindStack take
            // _userPrefs in their constructors.
            _userPrefs = prefs;
            try
            {
                // With no stack the picture is cleared and the size becomes 0 by 0, but the
                // blender and all channel states are kept for the next stack.
                if (stack == null)
                {
                    _imageBlendingControl.ZoomPictureBoxDisposeAndNullImage();
                    ImageSize = new Size(0, 0);
                    _currentStack = null;
                    _currentProcDef = null;                    
                }
                else
                {
                    // A current size of exactly 1 by 1 turns the load into an initial bind, which
                    // rebuilds the blender and lets the required-channel flags set the default
                    // enabled states.
                    if (ImageSize.Width == 1 && ImageSize.Height == 1)
                        _performInitialBind = true;

                    // The size has to be updated before BindBlender, because the new blender is
                    // created with ImageSize's height and width.
                    ImageSize = stack.ImageSize.Size_pixels;
                    _currentStack = stack;
                    _currentProcDef = pdef;
                    // Only the stack, name context and size are recorded here. _performInitialBind
                    // keeps its value, so the next full load still does its initial work.
                    if (setStackOnly)
                        return;

                    // The blender must exist before BindStack, because new states are constructed
                    // with _blender and push their settings into it.
                    if (bindBlender || _performInitialBind)
                        BindBlender();

                    // Binding runs muted so that state changes made while binding do not each
                    // start a blend.
                    using (new Mute(_bindingMute))
                    {
                        BindStack(_currentStack);
                    }
                    // Runs unmuted, so this is the call that produces the first blended image for
                    // the new stack.
                    SetBlenderStale();
                    // The control is rebound under the mute because its value-changed events route
                    // back into the handlers below, which would otherwise blend once per control.
                    using (new Mute(_bindingMute))
                    {
                        _imageBlendingControl.BindControl(_currentStack, _currentProcDef);
                    }

                    // The control can report after binding that it needs one more blend to show
                    // its error state correctly.
                    if (_imageBlendingControl.RequiresReblendForErrorState)
                        SetBlenderStale();

                    _performInitialBind = false;
                }
            }
            catch (NoImagesToBlendException e)
            {
                SnTrace.WriteLine(e);
                _contextLoaded = false;
                _imageBlendingControl.ZoomPictureBoxDisposeAndNullImage();
            }
        }

        private void GetCorrectColorState(ColorImage img)
        {
            if (_isExporting) return;
            
            if (img.ImageType.IsColorSinglePlaneAcq)
            {
                _color1BlendChannelStatePairSingle.UseImprovedImageState = _imageBlendingControl.UseColor1BackSub &&
                                                                           img.MyBackground != null;
            }
            else
            {
                throw new NotImplementedException("handle dual plane");
            }
        }

        private void GetCorrectColorState(Color2Image img)
        {
            if (_isExporting) return;

            if (img.ImageType.IsColorSinglePlaneAcq)
            {
                _color2BlendChannelStatePairSingle.UseImprovedImageState = _imageBlendingControl.UseColor2BackSub &&
                                                                        (img as ColorImage).MyBackground != null;
            }
            else
            {
                throw new NotImplementedException("handle dual plane");
            }
        }

        public IImageStack GetContext()
        {
            return _currentStack;
        }

        /// <summary>
        /// Disposes the blender and every state and drops the stack. Colours are handled before
        /// _currentStack is set to null, because ClearAndDisposeColors walks the stack's colour
        /// images first.
        /// </summary>
        public void ClearContext()
        {
            if (_blender != null)
            {
                _blender.Dispose();
                _blender = null;
            }
            ClearAndDisposePhase();
            ClearAndDisposeColors();
            _currentStack = null;
            _currentProcDef = null;
            _globalMaskState = null;
            // Mask states are disposed one by one and the list is emptied. The list object itself
            // is kept, so MaskBlendChannelStates still returns the same instance afterwards.
            _maskBlendChannelStates.ForEach(s=>s.Dispose());
            _maskBlendChannelStates.Clear();
            if (KeepoutMaskBlendChannelState != null)
            {
                KeepoutMaskBlendChannelState.Dispose();
                KeepoutMaskBlendChannelState = null;
            }
        }

        /// <summary>
        /// Disposes the single, top and bottom phase states and sets them and the active phase
        /// state to null. The callee cannot clear the fields through its parameter, which is why
        /// they are set to null here.
        /// </summary>
        private void ClearAndDisposePhase()
        {
            ClearAndDisposeState(_phaseSingle);
            ClearAndDisposeState(_phaseTop);
            ClearAndDisposeState(_phaseBottom);
            _phaseSingle = _phaseTop = _phaseBottom = null;
            PhaseBlendChannelState = null;
        }

        private void ClearAndDisposeColors()
        {
            // Each colour image of the current stack is told, before the states are disposed, that
            // it is about to be disposed together with any colour-correcting partner. This step
            // needs the stack to still be present.
            if (_currentStack != null && _currentStack.Images != null)
                _currentStack.Images.AllColors().ForEach(i => i.AboutToDisposeAlongWithAnyColorCorrectingPartner());

            ClearAndDisposeColor1();
            ClearAndDisposeColor2();
        }

        private void ClearAndDisposeColor1()
        {
            ClearAndDisposeState(_color1BlendChannelStatePairSingle);
            ClearAndDisposeState(_color1BlendChannelStatePairTop);
            ClearAndDisposeState(_color1BlendChannelStatePairBottom);
            // The fields are set to null here because ClearAndDisposeState can only clear its own
            // parameter.
            _color1BlendChannelStatePairSingle = _color1BlendChannelStatePairTop = _color1BlendChannelStatePairBottom = null;
        }

        private void ClearAndDisposeColor2()
        {
            ClearAndDisposeState(_color2BlendChannelStatePairSingle);
            ClearAndDisposeState(_color2BlendChannelStatePairTop);
            ClearAndDisposeState(_color2BlendChannelStatePairBottom);
            _color2BlendChannelStatePairSingle = _color2BlendChannelStatePairTop = _color2BlendChannelStatePairBottom = null;
        }

        /// <summary>
        /// Setting the parameter to null affects only the local copy, so the callers clear their
        /// fields themselves.
        /// </summary>
        private void ClearAndDisposeState(BlendChannelStateBase state)
        {
            if (state == null) return;

            state.Dispose();
            state = null;
        }

        /// <summary>
        /// As above: only the local reference is cleared here.
        /// </summary>
        private void ClearAndDisposeState(IColorBlendChannelStateOriginalAndImprovedPair state)
        {
            if (state == null) return;

            state.Dispose();
            state = null;
        }

        /// <summary>
        /// Required-channel settings from SetRequiredChannels. _requiredChannelsSet makes the next
        /// BindStack apply them, and BindStack clears it again at its end.
        /// </summary>
        private bool _requiredChannelsSet;
        private bool _requiresPhase;
        private bool _requiresColor2;
        private bool _requiresColor1;

        /// <summary>
        /// Records which channels should be on by default. The flags take effect on the next
        /// BindStack only: BindPhase and ManageDefaultColorEnabled read them while
        /// _requiredChannelsSet is true, and BindStack resets that flag afterwards.
        /// </summary>
        public void SetRequiredChannels(bool requiresColor1, bool requiresColor2, bool requiresPhase)
        {
            _requiredChannelsSet = true;
            _requiresColor1 = requiresColor1;
            _requiresColor2 = requiresColor2;
            _requiresPhase = requiresPhase;
        }

        /// <summary>
        /// Pushes every state into the blender, loads any keep-out masks the enabled colour images
        /// need, and asks the blender for an image of the given size. With withTags the image's Tag
        /// receives the TIFF tags of every enabled source image, in this order: phase, colour 1,
        /// colour 2, analysis masks.
        /// </summary>
        public Image GetBlendedImage(Size size, bool withTags = false)
        {
            Image img = null;
           
            // Phase, colour and mask settings are synced before the wrapper is built, so the
            // blender works from the current UI state rather than from what it held after the last
            // blend.
            ApplyPhaseStatesToBlender();
            ApplyColorStatesToBlender();
            ApplyMaskStatesToBlender();

            var color1ChannelCollection =
                new List<Color1BlendChannelStateOriginalAndImprovedPair>
                    {
                        _color1BlendChannelStatePairSingle,
                        _color1BlendChannelStatePairTop,
                        _color1BlendChannelStatePairBottom
                    };

            var color2ChannelCollection =
                new List<Color2BlendChannelStateOriginalAndImprovedPair>
                    {
                        _color2BlendChannelStatePairSingle,
                        _color2BlendChannelStatePairTop,
                        _color2BlendChannelStatePairBottom
                    };

            // anyN is true when at least one enabled colour pair, of either colour, is showing its
            // original image. anyI below is the same test for pairs showing the improved image.
            // Null pairs are skipped in both tests.
            bool anyN = color1ChannelCollection.Where(
                s => s != null
                     && s.BlendChannelEnabled
                     && !s.UseImprovedImageState).Any() ||
                        color2ChannelCollection.Where(
                            s => s != null
                                 && s.BlendChannelEnabled
                                 && !s.UseImprovedImageState).Any();

            bool anyI = color1ChannelCollection.Where(
                s => s != null
                     && s.BlendChannelEnabled
                     && s.UseImprovedImageState).Any() ||
                        color2ChannelCollection.Where(
                            s => s != null
                                 && s.BlendChannelEnabled
                                 && s.UseImprovedImageState).Any();

            // Only stack types whose implementation loads keep-out masks get them loaded here, and
            // only for the side in use. For example, one enabled pair on original and one on
            // improved loads both masks; two pairs on improved load only the improved mask.
            bool kmask = _currentStack.StackType.ImplementationLoadsKeepoutMasks;

            if (kmask && anyN)
            {
                _currentStack.LoadOriginalImageKeepoutMask();
            }

            if (kmask && anyI)
            {
                _currentStack.LoadImprovedImageKeepoutMask();
            }

            // The wrapper collects the active phase state, all six colour pairs (nulls included),
            // the analysis, pore and keep-out mask states and the constant 11, which matches the
            // last argument BindBlender passes when creating the blender.
            var wrapper = ImageBlendingUtilities.CreateBlendWrapper(size,
                PhaseBlendChannelState,
                color1ChannelCollection,
                color2ChannelCollection,
                _maskBlendChannelStates,
                ChemoColorPoreMaskState,
                ChemoPhasePoreMaskState,
                KeepoutMaskBlendChannelState,
                11);
            
            img = _blender.GetBlendedImage(wrapper);
            
            // Keep-out and pore mask states contribute no tags. When no channel is enabled at all,
            // tagsToSet stays null and that null is passed to the SnTiffTags constructor.
            if (withTags)
            {
                SnTiffTags[] tagsToSet = null;
                SnTiffTags tags = null;
                // The phase tag is included when the blender itself reports phase as enabled,
                // whatever the state's own flag says.
                if (_blender.IsPhaseEnabled())
                {
                    // A failure while reading the tags is traced and replaced with an empty
                    // SnTiffTags, so one bad image does not stop the blended image from being
                    // returned.
                    try
                    {
                        tags = PhaseBlendChannelState.Image.Tags;
                    }
                    catch (Exception e)
                    {
                        SnTrace.WriteLine(e);
                        tags = new SnTiffTags();
                    }
                    // The array grows by one element for each contributing image. Example: phase
                    // plus one colour gives a one-element array after phase and two elements after
                    // the colour.
                    if (tagsToSet == null)
                    {
                        tagsToSet = new SnTiffTags[]{tags};
                    }
                    else
                    {
                        Array.Resize(ref tagsToSet, tagsToSet.Length+1);
                        tagsToSet[tagsToSet.Length-1] = tags;
                    }
                }

                // Colour tags come from each enabled pair's Current state, so a pair switched to
                // its improved image contributes the improved image's tags.
                Color1BlendChannelStates.ForEachNonNull(s => CollectColorSnTiffTags(s, ref tagsToSet));
                Color2BlendChannelStates.ForEachNonNull(s => CollectColorSnTiffTags(s, ref tagsToSet));

                if (_maskBlendChannelStates != null)
                {
                    foreach (var maskBlendChannelState in _maskBlendChannelStates)
                    {
                        // A mask contributes a tag only when the blender reports its channel index
                        // as enabled.
                        var index = maskBlendChannelState.MaskImageBlendChannelImageIndex;
                        var enabled = _blender.IsMaskEnabled(index);
                        if (enabled)
                        {
                            try
                            {
                                tags = maskBlendChannelState.Image.Tags;
                            }
                            catch (Exception e)
                            {
                                SnTrace.WriteLine(e);
                                tags = new SnTiffTags();
                            }
                            if (tagsToSet == null)
                            {
                                tagsToSet = new SnTiffTags[] { tags };
                            }
                            else
                            {
                                Array.Resize(ref tagsToSet, tagsToSet.Length + 1);
                                tagsToSet[tagsToSet.Length - 1] = tags;
                            }
                        }
                    }
                }

                img.Tag = new SnTiffTags(tagsToSet);
            }
            
            return img;
        }

        /// <summary>
        /// Appends the Current image's tags of an enabled colour pair to tagsToSet, creating the
        /// array when it is still null. Example: a null array becomes one element, and a
        /// two-element array grows to three. A pair that is null or disabled leaves the array
        /// unchanged.
        /// </summary>
        private void CollectColorSnTiffTags(IColorBlendChannelStateOriginalAndImprovedPair state, ref SnTiffTags[] tagsToSet)
        {
            if (state == null) return;
            if (!state.BlendChannelEnabled) return;

            SnTiffTags tags;
            try
            {
                tags = state.Current.Image.Tags;
            }
            catch (Exception e)
            {
                SnTrace.WriteLine(e);
                tags = new SnTiffTags();
            }
            if (tagsToSet == null)
            {
                tagsToSet = new SnTiffTags[] { tags };
            }
            else
            {
                Array.Resize(ref tagsToSet, tagsToSet.Length + 1);
                tagsToSet[tagsToSet.Length - 1] = tags;
            }
        }

        /// <summary>
        /// Pixel size of the bound stack. It is 0 by 0 after a null stack, is used when creating
        /// the blender, and is the size LoadAndBlend asks for.
        /// </summary>
        public Size ImageSize
        {
            get; 
            private set;        
        }

        public void SetDisableControlSet(ControlSet set)
        {
            _disableControlSet = set;
        }
        
        /// <summary>
        /// Rebinds the current stack without touching the blender, then blends. Unlike LoadContext,
        /// BindControl runs outside the mute here, so control events raised while binding can start
        /// further blends.
        /// </summary>
        public void Refresh()
        {
            using (new Mute(_bindingMute))
            {
                BindStack(_currentStack);
            }
            SetBlenderStale();
            _imageBlendingControl.BindControl(_currentStack, _currentProcDef);
        }

        /// <summary>
        /// The phase state currently shown. BindPhase and PhaseCheck_CheckedChanged choose it from
        /// the single, bright-field, top and bottom states.
        /// </summary>
        public PhaseBlendChannelState PhaseBlendChannelState { get; private set; }
        
        /// <summary>
        /// Yields the four phase fields as they are when enumerated, nulls included, so callers
        /// must handle null entries.
        /// </summary>
        private IEnumerable<PhaseBlendChannelState> PhaseBlendChannelStates
        {
            get
            {
                yield return _phaseSingle;
                yield return _phaseTop;
                yield return _phaseBottom;
                yield return _brightField;
            }
        }

        /// <summary>
        /// Yields the single, top and bottom colour 1 pairs, nulls included. The same holds for the
        /// colour 2 sequence below.
        /// </summary>
        public IEnumerable<Color1BlendChannelStateOriginalAndImprovedPair> Color1BlendChannelStates
        {
            get
            {
                yield return _color1BlendChannelStatePairSingle;
                yield return _color1BlendChannelStatePairTop;
                yield return _color1BlendChannelStatePairBottom;
            }
        }

        public IEnumerable<Color2BlendChannelStateOriginalAndImprovedPair> Color2BlendChannelStates
        {
            get
            {
                yield return _color2BlendChannelStatePairSingle;
                yield return _color2BlendChannelStatePairTop;
                yield return _color2BlendChannelStatePairBottom;
            }
        }

        /// <summary>
        /// Reports the blender's own flag rather than the state's BlendChannelEnabled. The two can
        /// differ until the next sync.
        /// </summary>
        public bool PhaseEnabled()
        {
            return _blender.IsPhaseEnabled();
        }

        /// <summary>
        /// Asks the blender whether the colour channel at the given blender image index is enabled.
        /// </summary>
        public bool ColorEnabled(int colorImageIndex)
        {
            return _blender.IsFLREnabled(colorImageIndex);
        }
        
        public GlobalMaskState GlobalMaskState
        {
            get
            {
                return _globalMaskState;
            }
        }

        public List<MaskBlendChannelState> MaskBlendChannelStates
        {
            get
            {
                return _maskBlendChannelStates;
            }
        }
        
        /// <summary>
        /// The keep-out mask state and the two pore mask states, each created on first bind by
        /// BindKeepoutMaskState or BindPoreMask and then reused.
        /// </summary>
        public KeepoutMaskBlendChannelState KeepoutMaskBlendChannelState { get; private set; }
        public ChemoPoreMaskBlendChannelState ChemoColorPoreMaskState { get; private set; }
        public ChemoPoreMaskBlendChannelState ChemoPhasePoreMaskState { get; private set; }

        /// <summary>
        /// Forgets the job-related mask states and the user's enable choices for them, so the next
        /// BindMasks builds new ones. The states are only dropped here, not disposed; the list is
        /// emptied in place.
        /// </summary>
        public void ClearJobStates()
        {
            if (MaskBlendChannelStates == null) return;

            MaskBlendChannelStates.Clear();

            if (KeepoutMaskBlendChannelState != null)
            {
                KeepoutMaskBlendChannelState = null;
                // The remembered keep-out choice is reset only when a keep-out state existed.
                _tryToEnableKeepoutMask = false;
            }
            if (ChemoColorPoreMaskState != null)
            {
                ChemoColorPoreMaskState = null;
            }
            if (ChemoPhasePoreMaskState != null)
            {
                ChemoPhasePoreMaskState = null;
            }

            _tryToEnableMasks = new Dictionary<MaskBlendChannelStateBase, bool>();
        }

        /// <summary>
        /// Reads the enabled flag for a mask channel index directly from the blender.
        /// </summary>
        public bool MaskEnabled(int maskImageIndex)
        {
            return _blender.IsMaskEnabled(maskImageIndex);
        }

        /// <summary>
        /// Handles the phase check box. Bright field and single-plane phase exclude each other, and
        /// so do top and bottom: choosing one makes it the active state and turns the other off.
        /// The active state then takes the check value, which is remembered in _tryToEnablePhase,
        /// and the image is reblended and the control rebound.
        /// </summary>
        public void PhaseCheck_CheckedChanged(PhaseImageChannelAdjustmentControl sender, EventArgs e)
        {
            if (sender.ImageType.IsSinglePlaneAcq)
            {
                if (sender.ImageType is BrightFieldSinglePlaneImageType)
                {
                    if (_phaseSingle != null)
                        _phaseSingle.BlendChannelEnabled = false;
                    PhaseBlendChannelState = _brightField;
                }
                else
                {
                    if (_brightField != null)
                        _brightField.BlendChannelEnabled = false;
                    PhaseBlendChannelState = _phaseSingle;
                }
            }
            else if (sender.ImageType.IsTop)
            {
                PhaseBlendChannelState = _phaseTop;
                _phaseBottom.BlendChannelEnabled = false;
            }
            else
            {
                PhaseBlendChannelState = _phaseBottom;
                _phaseTop.BlendChannelEnabled = false;
            }

            // When the active state already matches the check box, for example during a rebind
            // that sets the box to the same value, nothing is blended.
            if (PhaseBlendChannelState.BlendChannelEnabled == sender.PhaseCheck.Checked)
                return;

            PhaseBlendChannelState.BlendChannelEnabled = sender.PhaseCheck.Checked;
            _tryToEnablePhase = sender.PhaseCheck.Checked;
            SetBlenderStale(sender.PhaseCheck);
            _imageBlendingControl.BindControl(_currentStack, _currentProcDef);
        }

        public void PhaseWeight_ValueChanged(PhaseImageChannelAdjustmentControl sender, EventArgs e)
        {
            // The trackbar value is divided by 10 to give the blend weight. Example: a value of 7
            // gives a weight of 0.7.
            PhaseBlendChannelState.BlendChannelWeight = (float)(sender.PhaseWeight.Value / 10.0f);
            SetBlenderStale(sender.PhaseWeight);
        }


        public void PhaseBrightnessTrackBar_ValueChanged(PhaseImageChannelAdjustmentControl sender, EventArgs e)
        {
            // Brightness is copied as the control reports it, while contrast below is first
            // converted by the phase image into the blend engine's scale.
            PhaseBlendChannelState.PhaseBrightness = sender.PhaseBrightness;
            SetBlenderStale(sender.PhaseBrightnessTrackBar);
        }
        
        public void PhaseContrastTrackBar_ValueChanged(PhaseImageChannelAdjustmentControl sender, EventArgs e)
        {
            PhaseBlendChannelState.PhaseContrast = PhaseBlendChannelState.PhaseImage.ContrastToBlendEngineValue(sender.PhaseContrast);
            SetBlenderStale(sender.PhaseContrastTrackBar);                        
        }

        /// <summary>
        /// Handles the colour enable check box. The pair is found from the sender's image type, and
        /// unknown types throw. Checking a top or bottom channel turns off the opposite plane of
        /// the same colour before the pair takes the new value, which is also remembered in
        /// ShouldTryToEnable. The image is then reblended and the control rebound.
        /// </summary>
        public void ColorFLRChanged(
            ColorImageAdjustmentControlContainer sender,
            EventArgs e)
        {
            var findCorrectColorState = TryToFindCorrectColorStatePair(sender.ImageType);

            if (findCorrectColorState == null)
            {
                throw new UnexpectedCaseException("Unknown color state");
            }

            // No change means nothing to do, which stops rebinds that set the box to the same
            // value from starting a blend.
            if (findCorrectColorState.BlendChannelEnabled == sender.FlrChecked)
                return;

            if (sender.FlrChecked && !sender.ImageType.IsSinglePlaneAcq)
            {
                if (sender.ImageType.IsTop)
                {
                    // The cast to the other colour's type yields null, and that overload returns
                    // early. Example: checking colour 1 top disables colour 1 bottom and leaves
                    // colour 2 untouched.
                    DisableBottomColorState(sender.ImageType as Color1ImageType);
                    DisableBottomColorState(sender.ImageType as Color2ImageType);
                }
                else if (sender.ImageType.IsBottom)
                {
                    DisableTopColorState(sender.ImageType as Color1ImageType);
                    DisableTopColorState(sender.ImageType as Color2ImageType);
                }
                else
                {
                    throw new UnexpectedCaseException("What kind of image type is this? It should be single or top or bottom only");
                }
            }

            findCorrectColorState.BlendChannelEnabled = sender.FlrChecked;
            findCorrectColorState.ShouldTryToEnable = sender.FlrChecked;
            SetBlenderStale(sender.FlrCheckBoxControl);
            _imageBlendingControl.BindControl(_currentStack, _currentProcDef);
        }

        /// <summary>
        /// Turns off the bottom colour 1 pair. A null type means the sender was not colour 1, and
        /// nothing changes. The three overloads below follow the same pattern for the other colour
        /// and plane.
        /// </summary>
        private void DisableBottomColorState(Color1ImageType c1Type)
        {
            if (c1Type == null) return;
            _color1BlendChannelStatePairBottom.BlendChannelEnabled = false;
        }

        private void DisableBottomColorState(Color2ImageType c2Type)
        {
            if (c2Type == null) return;
            _color2BlendChannelStatePairBottom.BlendChannelEnabled = false;
        }
        
        private void DisableTopColorState(Color1ImageType c1Type)
        {
            if (c1Type == null) return;
            _color1BlendChannelStatePairTop.BlendChannelEnabled = false;
        }

        private void DisableTopColorState(Color2ImageType c2Type)
        {
            if (c2Type == null) return;
            _color2BlendChannelStatePairTop.BlendChannelEnabled = false;
        }

        /// <summary>
        /// Looks up the pair for the channel's image type and hands it to
        /// HandleColorAutoScaleChanged, which throws if no pair was found. The colour 2 handler
        /// below does the same.
        /// </summary>
        public void Color1AutoScaleChanged(ColorImageChannelImageAdjustmentControl sender, IImageType channelImageType, EventArgs e)
        {
            var j = TryToFindCorrectColorStatePair(channelImageType);
            HandleColorAutoScaleChanged(sender, e, j);
        }

        public void Color2AutoScaleChanged(ColorImageChannelImageAdjustmentControl sender, IImageType channelImageType, EventArgs e)    
        {
            var j = TryToFindCorrectColorStatePair(channelImageType);
            HandleColorAutoScaleChanged(sender, e, j);
        }

        /// <summary>
        /// Both colour back-subtraction handlers share HandleColorBacksubChanged, because the pair
        /// is found from the control's image type.
        /// </summary>
        public void Color1BackSubChanged(ColorImageAdjustmentControlContainer control, EventArgs args)
        {
            HandleColorBacksubChanged(control);
        }

        public void Color2BackSubChanged(ColorImageAdjustmentControlContainer control, EventArgs args)
        {
            HandleColorBacksubChanged(control);
        }
        
        /// <summary>
        /// Switches a colour pair between its original and improved image to match the control's
        /// check box, reblends, and lets the control refresh from the pair's new Current state. A
        /// pair without an FLR image on its Current side, or one already in the requested mode, is
        /// left alone.
        /// </summary>
        private void HandleColorBacksubChanged(ColorImageAdjustmentControlContainer c)
        {
            var state = TryToFindCorrectColorStatePair(c.ImageType);

            if (state == null) throw new UnexpectedCaseException("Could not find correct color state");

            if (state.Current.FlrImage == null) return;

            if (state.UseImprovedImageState == c.ImprovedChecked) return;

            state.UseImprovedImageState = c.ImprovedChecked;

            SetBlenderStale(c);

            // This runs after the blend, so the control shows the values of the state that was
            // just blended.
            c.UpdateCurrentAfterBlend(state);
        }
                
        public void ColorFLRWeightChanged(
            ColorImageChannelImageAdjustmentControl sender, IImageType channelImageType, EventArgs e)            
        {
            var state = TryToFindCorrectColorStatePair(channelImageType);

            if (state == null) throw new UnexpectedCaseException("Unknown color state");

            // The weight trackbar value is divided by 10. Example: 15 gives 1.5. Only the pair's
            // Current state changes, so the other side keeps its own weight.
            state.Current.BlendChannelWeight = (float)(sender.FlrWeight.Value / 10.0f);
            SetBlenderStale(sender.FlrWeight);
        }
        public void ColorFLRMinChanged(
            ColorImageChannelImageAdjustmentControl sender, IImageType channelImageType, EventArgs e)            
        {
            var state = TryToFindCorrectColorStatePair(channelImageType);

            if (state == null) throw new UnexpectedCaseException("Unknown color state");
            // Setting a manual minimum turns autoscale off first, otherwise the blender would
            // replace the typed value. ColorFLRMaxChanged below does the same for the maximum.
            state.Current.ColorBlendChannelIntensityAutoScale = false;
            state.Current.ColorBlendChannelMinIntensity = (float)sender.FlrMin.Value;
            SetBlenderStale(sender.FlrMin);
        }

        public void ColorFLRMaxChanged(
            ColorImageChannelImageAdjustmentControl sender, IImageType channelImageType, EventArgs e)            
        {
            var state = TryToFindCorrectColorStatePair(channelImageType);

            if (state == null) throw new UnexpectedCaseException("Unknown color state");
            state.Current.ColorBlendChannelIntensityAutoScale = false;
            state.Current.ColorBlendChannelMaxIntensity = (float)sender.FlrMax.Value;
            SetBlenderStale(sender.FlrMax);
        }

        /// <summary>
        /// Finds a mask state by blender channel index, searching analysis, keep-out and pore masks
        /// in that order, and throws when none matches.
        /// </summary>
        private MaskBlendChannelStateBase TryToFindMaskStateOrThrow(int maskIndex)
        {
            var state = TryToFindCorrectMaskState(maskIndex);

            if (state == null) throw new UnexpectedCaseException("Unknown mask state");
            return state;
        }

        /// <summary>
        /// The blend mode is stored on the global state and also set directly on the blender, so it
        /// applies even before the next sync.
        /// </summary>
        public void MaskBlendModeChanged(MaskImageAdjustmentControlBaseControl control, EventArgs e)
        {
            _globalMaskState.MaskBlendMode = control.BlendMode;
            _blender.SetMasksBlendMode(control.BlendMode);
            SetBlenderStale(control.BlendModeComboBox);
        }

        public void MaskBlendWeightChanged(MaskImageAdjustmentControlBaseControl control, EventArgs e)     
        {
            _globalMaskState.MaskBlendWeight = (float)control.BlendModeWeight;
            SetBlenderStale(control.BlendModeWeightTrackBar);
        }

        /// <summary>
        /// Enables or disables the mask whose blender index the sender reports, and remembers the
        /// choice in _tryToEnableMasks under that state.
        /// </summary>
        public void MaskEnabledChanged(IMaskImageAdjustmentControl sender, EventArgs e)
        {
            var state = TryToFindMaskStateOrThrow(sender.ImageStackChannelNumber);
  
            state.BlendChannelEnabled = sender.MaskCheckBox.Checked;
            _tryToEnableMasks[state] = sender.MaskCheckBox.Checked;
            
            SetBlenderStale(sender.MaskCheckBox);
        }

        public void MaskOutlinesChanged(IMaskEditor sender, EventArgs e)
        {

            var state = TryToFindMaskStateOrThrow(sender.ImageStackChannelNumber);

            state.MaskOutlines = sender.OutlinesCheckBox.Checked;
            SetBlenderStale(sender.OutlinesCheckBox);
        }

        public void MaskColorButtonChanged(IMaskImageAdjustmentControl sender)
        {
            var state = TryToFindMaskStateOrThrow(sender.ImageStackChannelNumber);
            state.MaskColor = sender.MaskColor;
            SetBlenderStale(sender.MaskColorButton);
        }

        /// <summary>
        /// The outline width is stored on the state and also set directly on the blender for the
        /// same channel index before the reblend.
        /// </summary>
        public void MaskOutlineWidthChanged(IMaskEditor sender, EventArgs e)
        {
            var state = TryToFindMaskStateOrThrow(sender.ImageStackChannelNumber);
            state.MaskOutlineWidth = (int)sender.OutlineWidthTrackBar.Value;
            _blender.SetMaskOutlinesWidth(sender.ImageStackChannelNumber, (int) sender.OutlineWidthTrackBar.Value);
            SetBlenderStale(sender.OutlineWidthTrackBar);
        }

        /// <summary>
        /// Handles the keep-out mask check box. It throws when no keep-out state exists, which
        /// happens when the bound stack never supported a keep-out mask.
        /// </summary>
        public void KeepoutMaskEnabledChanged(ProcessingKeepoutMaskEditor sender)
        {
            var state = KeepoutMaskBlendChannelState;
            if (state == null) throw new UnexpectedCaseException("Unknown keep-out mask state");

            state.BlendChannelEnabled = sender.MaskCheckBox.Checked;
            _tryToEnableKeepoutMask = sender.MaskCheckBox.Checked;
            SetBlenderStale(sender.MaskCheckBox);
        }

        /// <summary>
        /// True when the blender exists and a channel is enabled whose image type equals iType.
        /// CalTest image types, which are not ImageType, throw rather than return false.
        /// </summary>
        public bool IsExportAdjustedImageAvailable(IImageType iType)
        {
            AssertNotCalTestImageType(iType);
            if (_blender == null) return false;

            return IsAnyChannelEnabledForImageType(iType);
        }

        private void AssertNotCalTestImageType(IImageType iType)
        {
            if (!(iType is ImageType))
            {
                throw new UnexpectedCaseException("CalTest is not expected to get here!");
            }
        }

        /// <summary>
        /// Starts with _performInitialBind set, so the first full LoadContext rebuilds the blender
        /// and applies the required-channel defaults.
        /// </summary>
        public ImageBlendingControlController(ImageBlendingControl imageBlendingControl)
        {
            _imageBlendingControl = imageBlendingControl;
            _performInitialBind = true;
        }

        /// <summary>
        /// Reblends and rebinds the control. Unlike SetBlenderStale alone, the control is rebound
        /// even when nothing changed in the states.
        /// </summary>
        public void SyncBlenderAndUpdateStates()
        {
            SetBlenderStale(_imageBlendingControl);
            _imageBlendingControl.BindControl(_currentStack, _currentProcDef);
        }

        /// <summary>
        /// Blends the current stack and shows the result, unless binding is muted, an export is
        /// running, no context is loaded or no stack is set. A visible picture box gets a wait
        /// dialog around the work, and any exception captured there is rethrown here. Otherwise the
        /// disable set is switched off for the duration and the given control can be focused
        /// afterwards.
        /// </summary>
        private void UpdateBlendedImage(Control optionalFocusMeAfterGetBlendedImage = null)
        {
            if (_bindingMute.IsMuted) return;

            if (_isExporting || !_contextLoaded) return;

            if (_currentStack == null) return;
            if (_imageBlendingControl.ZoomPictureBox.Visible)
            {
                bool verticalCenter = false;
                // The work runs inside the dialog, and the dialog stores any exception it raises.
                // That is why Exception is checked and rethrown after ShowDialog returns.
                using (var waitDial = new NoCancelSpinningOrInvisibleWaitDialog(
                        () => LoadBlendAndUpdate(),
                        _imageBlendingControl.ZoomPictureBox,
                        verticalCenter
                        ))
                {
                    waitDial.ShowDialog(_imageBlendingControl.ZoomPictureBox);
                    if (waitDial.Exception != null) throw waitDial.Exception;
                }
            }
            else
            {
                using (new ControlSetDisableEnabler(_disableControlSet, optionalFocusMeAfterGetBlendedImage))
                {
                    LoadBlendAndUpdate();
                }
            }
        }

        /// <summary>
        /// Serialises LoadAndBlend, so lazy loading and blending never run twice at once, for
        /// example from the wait dialog's worker and a direct call.
        /// </summary>
        private object _loadAndBlendLock = new object();
        /// <summary>
        /// True until BindMasks first finds masks on a stack. Mask states created while it is true
        /// start enabled, and later ones start disabled.
        /// </summary>
        private bool _firstTimeMasks = true;

        /// <summary>
        /// Loads the channel images and returns a blended image at ImageSize, or null when none of
        /// the stack's images ended up loaded. A null result clears the picture box in
        /// LoadBlendAndUpdate.
        /// </summary>
        private Image LoadAndBlend()
        {
            lock (_loadAndBlendLock)
            {
                LazyLoadResources();
                var anyLoaded = _currentStack.Images.Where(im => im.IsLoaded).Any();
                if (anyLoaded)
                {
                    var newBlendedImage = GetBlendedImage(ImageSize);
                    return newBlendedImage;
                }
            }
            return null;
        }

        /// <summary>
        /// Produces a blended image and hands it to the control. With a window handle the picture
        /// box is updated through Invoke on the UI thread; without one the image is stored in
        /// LoadImage for later and a null result is dropped.
        /// </summary>
        private void LoadBlendAndUpdate()
        {
            Image newBlendedImage = null;
            newBlendedImage = LoadAndBlend();
            if (_imageBlendingControl.IsHandleCreated)
            {
                _imageBlendingControl.Invoke(new Action(
                                                 () =>
                                                     {
                                                         if (newBlendedImage != null)
                                                         {
                                                             _imageBlendingControl.ZoomPictureBox.SetImage(
                                                                 newBlendedImage, false, true);
                                                             _imageBlendingControl.ZoomPictureBox.RequestDraw();
                                                         }
                                                         else
                                                         {
                                                             _imageBlendingControl.ZoomPictureBoxDisposeAndNullImage();
                                                         }
                                                     }));
            }
            else
            {
                if (newBlendedImage != null)
                    _imageBlendingControl.LoadImage = newBlendedImage;
            }

            // Pumps messages every 10 ms until the picture box reports its first draw, stops being
            // visible, loses its image, or 10000 ms pass. Example: a draw that never completes
            // ends the wait after about 1000 iterations.
            var stopwatch = new Stopwatch();
            long waitTenSeconds = 10000;
            stopwatch.Start();

            while (_imageBlendingControl.ZoomPictureBox.Visible &&
                   _imageBlendingControl.ZoomPictureBox.HasImage &&
                   !_imageBlendingControl.ZoomPictureBox.ImageInitialDrawn &&
                   stopwatch.ElapsedMilliseconds < waitTenSeconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Loads the stack images, then lets each state load its own image against the blender: the
        /// phase state, both colour families, analysis masks, keep-out and both pore masks. Nothing
        /// happens without a blender or a stack.
        /// </summary>
        private void LazyLoadResources()
        {
            if (_blender == null) return;
            if (_currentStack == null) return;

            // Stack payloads come first, so the states find their images already loaded where the
            // stack could load them.
            LoadStackPayloads();

            if (PhaseBlendChannelState != null)
            {
                PhaseBlendChannelState.ManageImageLoad(_blender);
            }

            Color1BlendChannelStates.ForEachNonNull(s=>ManageColorStateLoad(s));

            Color2BlendChannelStates.ForEachNonNull(s=>ManageColorStateLoad(s));

            MaskBlendChannelStates.ForEach(x => x.ManageImageLoad(_blender));

            if (KeepoutMaskBlendChannelState != null)
            {
                KeepoutMaskBlendChannelState.ManageKeepoutMaskImageLoad(_blender);
            }

            if (ChemoColorPoreMaskState != null)
            {
                ChemoColorPoreMaskState.ManageChemoPoreMaskImageLoad(_blender);
            }

            if (ChemoPhasePoreMaskState != null)
            {
                ChemoPhasePoreMaskState.ManageChemoPoreMaskImageLoad(_blender);
            }
        }

        /// <summary>
        /// Only the Current side of a pair manages its load, so the side not in use is not asked to
        /// load here.
        /// </summary>
        private void ManageColorStateLoad(IColorBlendChannelStateOriginalAndImprovedPair state)
        {
            if (state == null) return;
            state.Current.ManageImageLoad(_blender);
        }

        /// <summary>
        /// Asks the stack to load images using the per-channel on/off map and the keep-out and
        /// pore-mask flags built from the current states.
        /// </summary>
        private void LoadStackPayloads()
        {
            if (_blender == null) return;
            if (_currentStack == null) return;
            var channelsOnOff = GetChannelsOnOff();

            var keepoutMaskOnOff = GetKeepoutMaskOnOff();
            _currentStack.LoadImages(channelsOnOff, keepoutMaskOnOff, GetChemoPhasePoreMaskOnOff(), GetChemoColorPoreMaskOnOff());
        }

        /// <summary>
        /// Binds a stack without the UI. Every bindable image is marked on, the stack loads them,
        /// and the phase and colour states are bound from the result. Loaded analysis masks, the
        /// pore masks and the keep-out mask are then attached only to states that already exist.
        /// </summary>
        private void BindStackHeadless(IImageStack stack)
        {
            var chanOnOff = new Dictionary<IImageType, bool>();

            // Dictionary.Add throws on a duplicate key, so each image type may appear only once in
            // chanOnOff.
            AddIfOkToBindImage(stack.Images.PhaseSinglePlane(), ScanVesselImageTypeCode.CD_Phase_SinglePlane.ToScanVesselImageType(), chanOnOff);
            AddIfOkToBindImage(stack.Images.ChemoPhaseTop(), ScanVesselImageTypeCode.CD_Phase_Top.ToScanVesselImageType(), chanOnOff);
            AddIfOkToBindImage(stack.Images.ChemoPhaseBottom(), ScanVesselImageTypeCode.CD_Phase_Bottom.ToScanVesselImageType(), chanOnOff);
            AddIfOkToBindImage(stack.Images.C1SinglePlane(), ScanVesselImageTypeCode.Color1_SinglePlane.ToScanVesselImageType(), chanOnOff);
            AddIfOkToBindImage(stack.Images.ChemoC1Top(), ScanVesselImageTypeCode.CD_Color1_Top.ToScanVesselImageType(), chanOnOff);
            AddIfOkToBindImage(stack.Images.ChemoC1TopPreProc(), JobImageTypeCode.ProcessedCD_Color1_Top.ToJobImageType(), chanOnOff);
            AddIfOkToBindImage(stack.Images.ChemoC1Bottom(), ScanVesselImageTypeCode.CD_Color1_Bottom.ToScanVesselImageType(), chanOnOff);
            AddIfOkToBindImage(stack.Images.ChemoC1BottomPreProc(), JobImageTypeCode.ProcessedCD_Color1_Bottom.ToJobImageType(), chanOnOff);
            AddIfOkToBindImage(stack.Images.C2SinglePlane(), ScanVesselImageTypeCode.Color2_SinglePlane.ToScanVesselImageType(), chanOnOff);
            AddIfOkToBindImage(stack.Images.ChemoC2Top(), ScanVesselImageTypeCode.CD_Color2_Top.ToScanVesselImageType(), chanOnOff);
            AddIfOkToBindImage(stack.Images.ChemoC2TopPreProc(), JobImageTypeCode.ProcessedCD_Color2_Top.ToJobImageType(), chanOnOff);
            AddIfOkToBindImage(stack.Images.ChemoC2Bottom(), ScanVesselImageTypeCode.CD_Color2_Bottom.ToScanVesselImageType(), chanOnOff);
            AddIfOkToBindImage(stack.Images.ChemoC2BottomPreProc(), JobImageTypeCode.ProcessedCD_Color2_Bottom.ToJobImageType(), chanOnOff);
            // Mask images are added under their own image types. The later loop below uses the
            // same keys to decide which loaded masks are attached.
            for (var i = 0; i < stack.Images.AllAlysMasks().Count(); i++)
            {
                var jobImage = stack.Images.AllAlysMasks().ElementAt(i);
                AddIfOkToBindImage(jobImage, jobImage.ImageType, chanOnOff);
            }
            
            var keepoutMaskOnOff = GetKeepoutMaskOnOff();
            stack.LoadImages(chanOnOff, keepoutMaskOnOff, GetChemoPhasePoreMaskOnOff(), GetChemoColorPoreMaskOnOff());
            
            var pBrightField = stack.Images.BrightFieldSinglePlaneImage();
            var pCal = stack.Images.PhaseCalTest();
            var ps = stack.Images.PhaseSinglePlane();
            var pt = stack.Images.ChemoPhaseTop();
            var pb = stack.Images.ChemoPhaseBottom();
            
            BindPhaseStackToStates(pCal, ps, pt, pb, pBrightField);

            var c1Cal = stack.Images.ColorCalTest();
            var c1x = stack.Images.AllColors().C1SinglePlane();
            // The single-plane colour 1 image doubles as the improved image only when the stack
            // has a colour 1 background, and c2s below follows the same rule for colour 2.
            var c1bs = ((c1x != null) && (stack.C1Background != null)) ? c1x : null;
            var c1t = stack.Images.AllColors().ChemoC1Top();
            var c1tI = stack.Images.ChemoC1TopPreProc();
            var c1b = stack.Images.AllColors().ChemoC1Bottom();
            var c1bI = stack.Images.ChemoC1BottomPreProc();

            BindColor1StackToStates(
                new ColorImageKeepoutMaskPair(c1Cal, stack.OriginalImageKeepoutMask),
                new ColorImageKeepoutMaskPair(c1x, stack.OriginalImageKeepoutMask),
                new ColorImageKeepoutMaskPair(c1bs, stack.ImprovedImageKeepoutMask),
                new ColorImageKeepoutMaskPair(c1t, stack.OriginalImageKeepoutMask),
                new ColorImageKeepoutMaskPair(c1tI, stack.ImprovedImageKeepoutMask),
                new ColorImageKeepoutMaskPair(c1b, stack.OriginalImageKeepoutMask),
                new ColorImageKeepoutMaskPair(c1bI, stack.ImprovedImageKeepoutMask));

            var c2x = stack.Images.AllColors().C2SinglePlane();
            var c2s = ((c2x != null) && (stack.C2Background != null)) ? c2x : null;
            var c2t = stack.Images.AllColors().ChemoC2Top();
            var c2tI = stack.Images.ChemoC2TopPreProc();
            var c2b = stack.Images.AllColors().ChemoC2Bottom();
            var c2bI = stack.Images.ChemoC2BottomPreProc();
            
            BindColor2StackToStates(
                    new ColorImageKeepoutMaskPair(c2x,stack.OriginalImageKeepoutMask),
                    new ColorImageKeepoutMaskPair(c2s,stack.ImprovedImageKeepoutMask),
                    new ColorImageKeepoutMaskPair(c2t,stack.OriginalImageKeepoutMask),
                    new ColorImageKeepoutMaskPair(c2tI,stack.ImprovedImageKeepoutMask),
                    new ColorImageKeepoutMaskPair(c2b,stack.OriginalImageKeepoutMask), 
                    new ColorImageKeepoutMaskPair(c2bI,stack.ImprovedImageKeepoutMask))
                ;

            for (var i = 0; i < stack.Images.AllAlysMasks().Count(); i++)
            {
                var mask = stack.Images.AllAlysMasks().ElementAt(i);
                // A mask is attached only when it was requested above and actually loaded, and
                // only to a mask state found for its type. No new state is created on this path.
                if (chanOnOff.Keys.Contains(mask.ImageType) && mask.IsLoaded)
                {
                    var bCs = TryToFindCorrectMaskState(mask);

                    if (bCs != null)
                    {
                        bCs.MaskImage = mask;
                    }
                }
            }

            if (stack.Images.AllChemoColorMasks().Any() && ChemoColorPoreMaskState != null)
            {
                ChemoColorPoreMaskState.PoreMask = stack.ChemoColorPoreMask;
            }
            if (stack.Images.AllChemoPhaseMasks().Any() && ChemoPhasePoreMaskState != null)
            {
                ChemoPhasePoreMaskState.PoreMask = stack.ChemoPhasePoreMask;
            }


            if (stack.SupportsKeepoutMask && (KeepoutMaskBlendChannelState != null))
            {
                KeepoutMaskBlendChannelState.KeepoutMaskImage = stack.ImprovedImageKeepoutMask;
            }
        }

        /// <summary>
        /// Sets the blender colour for the pair's Current channel and attaches the image, only when
        /// the image is already loaded and the pair exists.
        /// </summary>
        private void SetBlenderAndStateImageIfLoaded(IColorImage i, IColorBlendChannelStateOriginalAndImprovedPair state)
        {
            if (state == null) return;

            if (i.IsLoaded)
            {
                _blender.SetFLRColor(state.Current.ColorBlendChannelImageIndex, i.ChannelColor);
                state.Current.FlrImage = i;
            }
        }

        /// <summary>
        /// Marks a channel on when its image exists and passes OkToBindImage. The JobImageTypeCode
        /// overload below does the same for a map keyed by job image code.
        /// </summary>
        private void AddIfOkToBindImage(IIncuCyteImage i, IImageType it, Dictionary<IImageType, bool> chanOnOff)
        {
            if (i != null && OkToBindImage(i))
            {
                chanOnOff.Add(it, true);
            }
        }

        private void AddIfOkToBindImage(IIncuCyteImage i, JobImageTypeCode it, Dictionary<JobImageTypeCode, bool> chanOnOff)
        {
            if (i != null && OkToBindImage(i))
            {
                chanOnOff.Add(it, true);
            }
        }
        
        /// <summary>
        /// Leaves exactly one channel enabled, the one for _adjustedImageType. Everything is
        /// disabled first, so the order of the two calls matters.
        /// </summary>
        private void ConfigureForAdjustedImage(IImageStack stack)
        {
            DisableAllBlendChannels();
            EnableChannelForImageType(stack);
        }

        /// <summary>
        /// Turns off the active phase state, all four phase states, all colour pairs, every
        /// analysis mask, the keep-out mask and both pore masks. Only the states' flags change; the
        /// blender is updated on the next sync.
        /// </summary>
        private void DisableAllBlendChannels()
        {
            if (PhaseBlendChannelState != null)
                PhaseBlendChannelState.BlendChannelEnabled = false;
            PhaseBlendChannelStates.ForEachNonNull(s=>s.BlendChannelEnabled = false);
            
            Color1BlendChannelStates.ForEachNonNull(s => DisableColorBlendChannelState(s));
            Color2BlendChannelStates.ForEachNonNull(s=>DisableColorBlendChannelState(s));
            
            foreach (var maskState in _maskBlendChannelStates)
            {
                if (maskState!=null)
                    maskState.BlendChannelEnabled = false;
            }
            if (KeepoutMaskBlendChannelState != null)
                KeepoutMaskBlendChannelState.BlendChannelEnabled = false;
            if (ChemoPhasePoreMaskState != null)
                ChemoPhasePoreMaskState.BlendChannelEnabled = false;
            if (ChemoColorPoreMaskState != null)
                ChemoColorPoreMaskState.BlendChannelEnabled = false;
        }

        private void DisableColorBlendChannelState(IColorBlendChannelStateOriginalAndImprovedPair state)
        {
            if (state != null)
                state.BlendChannelEnabled = false;
        }

        /// <summary>
        /// Enables the state for _adjustedImageType. Phase uses the active phase state; colour uses
        /// the Current side of the pair that contains the type on either side; analysis masks use
        /// the state for that job type. Any other kind throws, and a missing state is skipped.
        /// </summary>
        private void EnableChannelForImageType(IImageStack stack)
        {
            if (_adjustedImageType.IsPhase)
            {
                var s = PhaseBlendChannelState;
                if (s != null)
                {
                    s.BlendChannelEnabled = true;
                }
            }
            else if (_adjustedImageType.IsColor)
            {
                var s = TryToFindCurrentColorStateForAdjustedImageType(_adjustedImageType);
                if (s != null)
                {
                    s.BlendChannelEnabled = true;
                }
            }
            else if (_adjustedImageType.IsAlysJobMask)
            {
                var s = TryToFindCorrectMaskState((JobImageType)_adjustedImageType);
                if (s != null)
                {
                    s.BlendChannelEnabled = true;
                }
            }
            else
            {
                throw new UnexpectedCaseException("Unknown image type");
            }
        }
        
        /// <summary>
        /// Replaces the blender with a new one sized from ImageSize and built with the arguments 8
        /// and 11. The previous blender is disposed first. Nothing happens during an export.
        /// </summary>
        private void BindBlender()
        {
            var size = ImageSize;
            if (!_isExporting)
            {
                if (_blender != null)
                {
                    _blender.Dispose();
                    _blender = null;
                }
                _blender = IncuCyteImageBlender.CreateBlender(
                    size.Height, 
                    size.Width,
                    8,
                    11);
            }
        }

        /// <summary>
        /// Sets UseImprovedImageState to false on every colour pair that has it set, so each pair
        /// goes back to its original image.
        /// </summary>
        public void Clear_ColorBlendChannelStates_UseImproved_HACK()
        {
            Color1BlendChannelStates.ForEachNonNull(s => ClearUseImproved(s));
            Color2BlendChannelStates.ForEachNonNull(s => ClearUseImproved(s));
        }

        private void ClearUseImproved(IColorBlendChannelStateOriginalAndImprovedPair s)
        {
            if (s != null && s.UseImprovedImageState)
            {
                s.UseImprovedImageState = false;
            }
        }


        private void ClearBoundTracking()
        {
            _phaseBound = false;
            _color1Bound = false;
            _color2Bound = false;
            _anyMasksBound = false;
        }

        /// <summary>
        /// Binds phase, colours and masks from scratch. Bound tracking is cleared first, so the
        /// flags reflect only this stack. The context counts as loaded afterwards, and the
        /// required-channel flag is spent, so later binds keep the user's enabled states.
        /// </summary>
        private void BindStack(IImageStack stack)
        {
            ClearBoundTracking();
            BindPhase(stack);
            BindColors(stack);
            BindMasks(stack);
            _contextLoaded = true;
            _requiredChannelsSet = false;
        }

        /// <summary>
        /// Binds the stack's phase images and chooses the active phase state. A stack without phase
        /// images only clears the images on existing states and keeps the previous active state.
        /// </summary>
        private void BindPhase(IImageStack stack)
        {
            if (!stack.Images.HasPhases() && PhaseBlendChannelStates != null)
            {
                PhaseBlendChannelStates.ForEachNonNull(p => p.PhaseImage = null);
                return;
            }

            var pBrightField = stack.Images.BrightFieldSinglePlaneImage();
            var pCal = stack.Images.PhaseCalTest();
            var ps = stack.Images.PhaseSinglePlane();
            var pt = stack.Images.ChemoPhaseTop();
            var pb = stack.Images.ChemoPhaseBottom();

            // Calibration and single-plane images both bind into _phaseSingle, and the
            // single-plane image is bound second, so it wins when both exist.
            BindPhaseStackToStates(pCal, ps, pt, pb, pBrightField);

            // With a single-plane image, bright field is chosen only when the stack has one and
            // its state is already enabled. Otherwise the single-plane phase state is chosen.
            if (ps != null)
            {
                if (pBrightField != null && _brightField.BlendChannelEnabled)
                {
                    PhaseBlendChannelState = _brightField;
                }
                else
                {
                    PhaseBlendChannelState = _phaseSingle;
                }
            }
            else if (pCal != null)
            {
                PhaseBlendChannelState = _phaseSingle;
            }
            else if (pt != null && pb != null)
            {
                // For dual-plane stacks a previous top or bottom choice is kept. Top is the default.
                if (PhaseBlendChannelState == null ||
                    (PhaseBlendChannelState != _phaseTop && PhaseBlendChannelState != _phaseBottom))
                    PhaseBlendChannelState = _phaseTop != null ? _phaseTop : _phaseBottom;
            }
            else
            {
                throw new UnexpectedCaseException("expected phase single or phase top AND phase bottom.");
            }

            // On an initial bind or right after SetRequiredChannels, the enabled flag follows
            // _requiresPhase. At any other time the state keeps its previous value.
            if (PhaseBlendChannelState != null)
                PhaseBlendChannelState.BlendChannelEnabled = _performInitialBind || _requiredChannelsSet ? _requiresPhase : PhaseBlendChannelState.BlendChannelEnabled;
        }
        
        /// <summary>
        /// Binds the phase images into their states in this order. The image that binds last into a
        /// shared state is the one it keeps.
        /// </summary>
        private void BindPhaseStackToStates(PhaseCalTestImage pCal, IPhaseContrastImage ps, ChemoPhaseTopImage pt, ChemoPhaseBottomImage pb, BrightFieldSinglePlaneImage pBrightField)
        {
            BindPhaseImageToState(pCal, ref _phaseSingle);
            BindPhaseImageToState(ps, ref _phaseSingle);
            BindPhaseImageToState(pt, ref _phaseTop);
            BindPhaseImageToState(pb, ref _phaseBottom);
            BindPhaseImageToState(pBrightField, ref _brightField);
        }

        /// <summary>
        /// Counts enabled channels: the active phase state, enabled colour pairs of both colours,
        /// enabled analysis masks, and the keep-out and pore masks. Example: phase on, one colour 1
        /// pair on and two masks on gives 4.
        /// </summary>
        private int EnabledStateCount
        {
            get
            {
                var count = 0;
                if (PhaseBlendChannelState != null && PhaseBlendChannelState.BlendChannelEnabled)
                    count = count + 1;
                count += Color1BlendChannelStates.Where(s => s != null && s.BlendChannelEnabled).Count();
                count += Color2BlendChannelStates.Where(s => s != null && s.BlendChannelEnabled).Count();
                count += _maskBlendChannelStates.Where(s => s != null && s.BlendChannelEnabled).Count();
                
                if (KeepoutMaskBlendChannelState != null &&
                    KeepoutMaskBlendChannelState.BlendChannelEnabled)
                    count = count + 1;
                if (ChemoPhasePoreMaskState != null && 
                    ChemoPhasePoreMaskState.BlendChannelEnabled)
                    count = count + 1;
                if (ChemoColorPoreMaskState != null && 
                    ChemoColorPoreMaskState.BlendChannelEnabled)
                    count = count + 1;

                return count;
            }
        }

        /// <summary>
        /// Checks the active phase image's type, the representative type of each enabled colour
        /// pair, and each enabled analysis mask's type, returning at the first match.
        /// </summary>
        private bool IsAnyChannelEnabledForImageType(IImageType type)
        {
            if (PhaseBlendChannelState != null && PhaseBlendChannelState.BlendChannelEnabled && ((PhaseBlendChannelState.Image).ImageType).Equals(type))
            {
                return true;
            }
            if (Color1BlendChannelStates.
                Where(s => s != null && s.BlendChannelEnabled)
                .Any(s => ((s.RepresentativeImageType).Equals(type)) ))
            {
                return true;
            }
            if (Color2BlendChannelStates.
                Where(s => s != null && s.BlendChannelEnabled)
                .Any(s => (s.RepresentativeImageType).Equals(type)  ))
            {
                return true;
            }
            if (_maskBlendChannelStates.
                Where(s=>s!=null && s.BlendChannelEnabled)
                .Any(s => ((s.ImageType).Equals(type))))
            {
                return true;
            }
            return false;
        }
        
        private void BindColors(IImageStack stack)
        {
            BindColor1(stack);
            BindColor2(stack);
        }

        /// <summary>
        /// Clears the FLR image on both sides of a pair while keeping the pair and its settings for
        /// the next stack.
        /// </summary>
        private void NullColorImages(IColorBlendChannelStateOriginalAndImprovedPair pair)
        {
            if (pair == null) return;
            if (pair.Current != null)
                pair.Current.FlrImage = null;
            if (pair.Other != null)
                pair.Other.FlrImage = null;
        }

        /// <summary>
        /// Binds analysis masks, the keep-out mask, the global mask state and the pore masks. A
        /// stack without any mask only clears the images on existing states and leaves
        /// _firstTimeMasks unchanged.
        /// </summary>
        private void BindMasks(IImageStack stack)
        {
            if (!stack.Images.AllMasks().Any())
            {
                if (MaskBlendChannelStates!=null)
                {
                    MaskBlendChannelStates.ForEachNonNull(m=>m.MaskImage = null);
                }
                if (KeepoutMaskBlendChannelState != null)
                {
                    KeepoutMaskBlendChannelState.KeepoutMaskImage = null;
                }
                if (ChemoColorPoreMaskState != null)
                {
                    ChemoColorPoreMaskState.PoreMask = null;
                }
                if (ChemoPhasePoreMaskState != null)
                {
                    ChemoPhasePoreMaskState.PoreMask = null;
                }
                return;
            }

            foreach (var alysJobMask in stack.Images.AllAlysMasks())
            {
                // A state is created or updated for each analysis mask. The flag records that at
                // least one mask was bound during this BindStack.
                BindMask(alysJobMask);
                _anyMasksBound = true;
            }

            if (stack.SupportsKeepoutMask)
            {
                BindKeepoutMaskState(stack.ImprovedImageKeepoutMask);
            }
          

            // The global state is needed whenever a mask of either kind can be shown. Without one
            // it is set to null.
            if (stack.Images.AllAlysMasks().Any() || stack.SupportsKeepoutMask)
            {
                BindGlobalMaskState();
            }
            else
            {
                _globalMaskState = null;
            }

            // Pore masks are bound only when the stack also has analysis masks, each pore mask
            // only when its chemo mask images exist.
            if (stack.Images.AllAlysMasks().Any())
            {
                if (stack.Images.AllChemoColorMasks().Any())
                {
                    BindPoreMask(stack.ChemoColorPoreMask);
                }

                if (stack.Images.AllChemoPhaseMasks().Any())
                {
                    BindPoreMask(stack.ChemoPhasePoreMask);
                }
            }
            // From here on newly created mask states start disabled, so masks that appear on a
            // later stack do not switch themselves on.
            _firstTimeMasks = false;
        }

        /// <summary>
        /// Sets a phase state's flag only when its image passes OkToBindImage. A state whose image
        /// failed to load, or has none, keeps its current flag.
        /// </summary>
        private void EnableOrDisableStateIfNotNull(PhaseBlendChannelState state, bool enable)
        {
            if (state!=null && CanEnableImageInBlender(state))
            {
                state.BlendChannelEnabled = enable;
            }
        }

        private void EnableOrDisableStateIfNotNull(IColorBlendChannelStateOriginalAndImprovedPair state, bool enable)
        {
            if (state != null && CanEnableImageInBlender(state))
            {
                state.BlendChannelEnabled = enable;
            }
        }

        /// <summary>
        /// Applies the required flag to the states in order, single then top then bottom, and stops
        /// at the first one that ends up enabled. Example: with required true, a null single and a
        /// bindable top, top is enabled and bottom is left as it was. With required false, every
        /// bindable state is switched off.
        /// </summary>
        private void EnableOrDisableColor(IEnumerable<IColorBlendChannelStateOriginalAndImprovedPair> orderedCols, bool required)
        {
            foreach (var colState in orderedCols)
            {
                EnableOrDisableStateIfNotNull(colState, required);
                if (colState != null && colState.BlendChannelEnabled)
                    return;
            }
        }

        /// <summary>
        /// Same walk as EnableOrDisableColor for phase states: the first state that ends up enabled
        /// ends the loop.
        /// </summary>
        private void EnableOrDisablePhase(IEnumerable<PhaseBlendChannelState> orderedPhase, bool required)
        {
            foreach (var colState in orderedPhase)
            {
                EnableOrDisableStateIfNotNull(colState, required);
                if (colState != null && colState.BlendChannelEnabled)
                    return;
            }
        }

        /// <summary>
        /// Applies the required-channel flags to colour 1, colour 2 and phase, and copies them into
        /// the remembered enable choices. It returns true when any of the three channels is
        /// required.
        /// </summary>
        private bool SetCorrectDefaultStates(IImageStack stack)
        {
            var requiredEnabledNow = false;


            EnableOrDisableColor(new IColorBlendChannelStateOriginalAndImprovedPair[] {_color1BlendChannelStatePairSingle, _color1BlendChannelStatePairTop, _color1BlendChannelStatePairBottom}, _requiresColor1);
            requiredEnabledNow = requiredEnabledNow || _requiresColor1;

            EnableOrDisableColor(new IColorBlendChannelStateOriginalAndImprovedPair[] { _color2BlendChannelStatePairSingle, _color2BlendChannelStatePairTop, _color2BlendChannelStatePairBottom }, _requiresColor2);
            requiredEnabledNow = requiredEnabledNow || _requiresColor2;

            EnableOrDisablePhase(new[] { _phaseSingle, _phaseTop, _phaseBottom }, _requiresPhase);

            //this result is intended to ensure that only one phase is enabled
            if (_phaseTop != null && _phaseTop.BlendChannelEnabled && _phaseBottom != null)
                _phaseBottom.BlendChannelEnabled = false;
            
            requiredEnabledNow = requiredEnabledNow || _requiresPhase;
            _tryToEnablePhase = _requiresPhase;

            Color1BlendChannelStates.ForEachNonNull(s => s.ShouldTryToEnable = _requiresColor1);
            Color2BlendChannelStates.ForEachNonNull(s => s.ShouldTryToEnable = _requiresColor2);
            return requiredEnabledNow;
        }

        /// <summary>
        /// A colour pair can be enabled when its Current image passes OkToBindImage. The
        /// IBlendChannelState overload below checks the state's own image.
        /// </summary>
        private bool CanEnableImageInBlender(IColorBlendChannelStateOriginalAndImprovedPair state)
        {
            return state != null && OkToBindImage(state.Current.Image);
        }

        private bool CanEnableImageInBlender(IBlendChannelState state)
        {
            return state != null && OkToBindImage(state.Image);
        }

        /// <summary>
        /// Switches channels back on in the blender that the user chose to enable: phase, colour
        /// pairs, and masks with a remembered choice. Each only applies when something of that kind
        /// was bound in the last BindStack, and keep-out also needs stack support. Nothing runs
        /// during an export.
        /// </summary>
        private void TryToPersistStates()
        {
            if (_isExporting) return;

            if (_phaseBound && PhaseBlendChannelState != null && _tryToEnablePhase)
            {
                _blender.EnablePhase(true);
            }

            Color1BlendChannelStates.ForEachNonNull(s=>TryToPersistColorState(s, _color1Bound));
            Color2BlendChannelStates.ForEachNonNull(s => TryToPersistColorState(s, _color2Bound));
            
            if (_anyMasksBound)
            {
                for (var i = 0; i < _maskBlendChannelStates.Count; i++)
                {
                    var maskBlendChannelState = _maskBlendChannelStates[i];
                    if (maskBlendChannelState != null)
                    {
                        if (_tryToEnableMasks.ContainsKey(maskBlendChannelState))
                            _blender.EnableMask(maskBlendChannelState.MaskImageBlendChannelImageIndex,
                                _tryToEnableMasks[maskBlendChannelState]);
                    }
                }
            }

            if (_currentStack.SupportsKeepoutMask &&
                KeepoutMaskBlendChannelState != null &&
                _tryToEnableKeepoutMask)
            {
                _blender.EnableMask(KeepoutMaskBlendChannelState.MaskImageBlendChannelImageIndex, true);
            }
        }

        /// <summary>
        /// Enables the pair's Current channel in the blender when colour was bound and the pair is
        /// marked to be enabled. Nothing is ever switched off here.
        /// </summary>
        private void TryToPersistColorState(IColorBlendChannelStateOriginalAndImprovedPair state, bool colorBound)
        {
            if (colorBound && state != null)
            {
                if (state.ShouldTryToEnable)
                {
                    _blender.EnableFLR(state.Current.ColorBlendChannelImageIndex, true);
                }
            }
        }

        /// <summary>
        /// Writes the pair's ShouldTryToEnable to the blender's channel for its Current side and
        /// returns it. A null pair returns false and leaves the blender alone.
        /// </summary>
        private bool PreSetColorBlendChannelState(IColorBlendChannelStateOriginalAndImprovedPair state)
        {
            if (state != null)
            {
                _blender.EnableFLR(state.Current.ColorBlendChannelImageIndex, state.ShouldTryToEnable);
                return state.ShouldTryToEnable;
            }
            return false;
        }

        /// <summary>
        /// Sets the blender's phase flag to enable and _phaseBound. It returns that result, and
        /// returns false when there is no active phase state.
        /// </summary>
        private bool TryEnablePhase(bool enable)
        {
            var wasEnabled = (PhaseBlendChannelState != null && enable && _phaseBound);
            if (PhaseBlendChannelState != null)
                _blender.EnablePhase(enable && _phaseBound);
            return wasEnabled;
        }

        /// <summary>
        /// Writes enable and bound to the blender for the pair's Current channel. The overload
        /// below uses the Current state's own enabled flag instead of an argument.
        /// </summary>
        private bool TryEnableColor(IColorBlendChannelStateOriginalAndImprovedPair state, bool bound, bool enable)
        {
            if (state != null)
            {
                _blender.EnableFLR(state.Current.ColorBlendChannelImageIndex, enable && bound);
            }
            return state != null && enable && bound;
        }

        private bool TryEnableColor(IColorBlendChannelStateOriginalAndImprovedPair state, bool bound)
        {
            if (state != null)
            {
                _blender.EnableFLR(state.Current.ColorBlendChannelImageIndex, state.Current.BlendChannelEnabled && bound);
            }
            return (state != null && state.Current.BlendChannelEnabled) && bound;
        }

        /// <summary>
        /// Writes enable and bound to the mask's blender channel and returns it. A null state
        /// returns false and leaves the blender alone.
        /// </summary>
        private bool TryEnableMask(MaskBlendChannelState state, bool bound, bool enable)
        {
            var wasEnabled = (state != null && enable && bound);
            if (state!=null)
            {
                _blender.EnableMask(state.MaskImageBlendChannelImageIndex, enable && bound);
            }
            return wasEnabled;
        }

        private bool OkToBindImage(ColorImageKeepoutMaskPair pair)
        {
            if (pair == null) return false;
            return OkToBindImage(pair.ColorImage);
        }

        /// <summary>
        /// Null images and images whose load failed cannot bind. Loaded images can, and so can
        /// images not yet loaded that have no load exception, since they can still be loaded later.
        /// </summary>
        private bool OkToBindImage(IIncuCyteImage img)
        {
            if (img == null)
            {
                return false;
            }
            if (img.IsLoaded)
            {
                return true;
            }
            if (img.HasLoadException)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// True when the current stack has an analysis mask of exactly this image type. Without a
        /// stack the answer is false.
        /// </summary>
        private bool ImageStackHasMask(ImageType type)
        {
            if (_currentStack == null) return false;
            foreach (var mask in _currentStack.Images.AllAlysMasks())
            {
                if (mask.ImageType.Equals(type))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Finds or creates the state for this mask's job image type, attaches the image and syncs
        /// it to the blender. A new state is enabled only while _firstTimeMasks is true and is
        /// added to the list so that later stacks reuse it.
        /// </summary>
        private void BindMask(AlysJobMask iJobImage)
        {
            var state = TryToFindCorrectMaskState(iJobImage);
            if (state == null)
            {
                var friendlyName = iJobImage.ImageType.FriendlyName;
                var defaultColor = iJobImage.BlenderColorDefault;
                state = new MaskBlendChannelState(_blender, friendlyName, defaultColor, iJobImage.ImageType, _userPrefs);
                state.BlendChannelEnabled = _firstTimeMasks;
                _maskBlendChannelStates.Add(state);
            }
            state.MaskImage = iJobImage;
            state.SyncBlender(_blender);
        }

        /// <summary>
        /// Creates the colour pore mask state on first use, enabled only while _firstTimeMasks is
        /// true, then attaches the mask and syncs it to the blender. The phase overload below does
        /// the same for its own state.
        /// </summary>
        private void BindPoreMask(ChemoColorPoreMask mask)
        {
            if (ChemoColorPoreMaskState == null)
            {
                ChemoColorPoreMaskState = new ChemoPoreMaskBlendChannelState(_blender, mask, _userPrefs);
                ChemoColorPoreMaskState.BlendChannelEnabled = _firstTimeMasks;
            }
            ChemoColorPoreMaskState.PoreMask = mask;
            ChemoColorPoreMaskState.SyncBlender(_blender);
        }

        private void BindPoreMask(ChemoPhasePoreMask mask)
        {
            if (ChemoPhasePoreMaskState == null)
            {
                ChemoPhasePoreMaskState = new ChemoPoreMaskBlendChannelState(_blender, mask, _userPrefs);
                ChemoPhasePoreMaskState.BlendChannelEnabled = _firstTimeMasks;
            }
            ChemoPhasePoreMaskState.PoreMask = mask;
            ChemoPhasePoreMaskState.SyncBlender(_blender);
        }

        /// <summary>
        /// Creates the keep-out state on first use, enabled only while _firstTimeMasks is true,
        /// then attaches the keep-out image and syncs it to the blender.
        /// </summary>
        private void BindKeepoutMaskState(AllWellKeepoutMask keepoutImg)
        {
            if (KeepoutMaskBlendChannelState == null)
            {
                KeepoutMaskBlendChannelState = new KeepoutMaskBlendChannelState(_blender, _userPrefs);
                KeepoutMaskBlendChannelState.BlendChannelEnabled = _firstTimeMasks;
            }
            KeepoutMaskBlendChannelState.KeepoutMaskImage = keepoutImg;
            KeepoutMaskBlendChannelState.SyncBlender(_blender);
        }

        /// <summary>
        /// Created once and then only resynced, so the blend mode and weight survive from one stack
        /// to the next.
        /// </summary>
        private void BindGlobalMaskState()
        {
            if (_globalMaskState == null)
            {
                _globalMaskState = new GlobalMaskState(_blender, _userPrefs);
            }
            _globalMaskState.SyncBlender(_blender);
        }

        /// <summary>
        /// Returns the first state whose blender channel index matches, checking analysis masks,
        /// keep-out, colour pore and phase pore in that order, or null when none matches.
        /// </summary>
        private MaskBlendChannelStateBase TryToFindCorrectMaskState(int maskBlendChannelIndex)
        {
            foreach (var maskBlendChannelState in _maskBlendChannelStates)
            {
                if (maskBlendChannelState.MaskImageBlendChannelImageIndex == maskBlendChannelIndex)
                {
                    return maskBlendChannelState;
                }
            }
            if (KeepoutMaskBlendChannelState != null && 
                KeepoutMaskBlendChannelState.MaskImageBlendChannelImageIndex == maskBlendChannelIndex)
            {
                return KeepoutMaskBlendChannelState;
            }

            if (ChemoColorPoreMaskState != null && 
                ChemoColorPoreMaskState.MaskImageBlendChannelImageIndex == maskBlendChannelIndex)
            {
                return ChemoColorPoreMaskState;
            }

            if (ChemoPhasePoreMaskState != null && 
                ChemoPhasePoreMaskState.MaskImageBlendChannelImageIndex == maskBlendChannelIndex)
            {
                return ChemoPhasePoreMaskState;
            }

            return null;
        }

        /// <summary>
        /// Returns the analysis-mask state whose image type equals the given job type, or null.
        /// States without an image type are skipped.
        /// </summary>
        private MaskBlendChannelState TryToFindCorrectMaskState(JobImageType imageType)
        {
            foreach (var maskBlendChannelState in _maskBlendChannelStates)
            {
                if (maskBlendChannelState.ImageType != null &&
                    maskBlendChannelState.ImageType.Equals(imageType))
                {
                    return maskBlendChannelState;
                }
            }

            return null;
        }

        private MaskBlendChannelState TryToFindCorrectMaskState(AlysJobMask jobImage)
        {
            return TryToFindCorrectMaskState((JobImageType)(jobImage.ImageType));
        }

        /// <summary>
        /// Maps an image type to its colour pair by colour and plane. Colour CalTest types share
        /// the single-plane colour 1 pair, and any other type throws.
        /// </summary>
        private IColorBlendChannelStateOriginalAndImprovedPair TryToFindCorrectColorStatePair(IImageType iType)
        {
            if (iType is Color1ImageType)
            {
                return TryToFindCorrectColorState(iType as Color1ImageType);
            }
            if (iType is Color2ImageType)
            {
                return TryToFindCorrectColorState(iType as Color2ImageType);
            }

            if (iType is CalTestColorImageType)
            {
                return _color1BlendChannelStatePairSingle;
            }

            throw new UnexpectedCaseException("The blender only expects color caltest or col1/col2 image types.");
        }

        /// <summary>
        /// Returns the Current state of the first pair, colour 1 pairs before colour 2, that has
        /// the type on either side. This means the side in use is returned even when the type names
        /// the other side.
        /// </summary>
        private ColorBlendChannelState TryToFindCurrentColorStateForAdjustedImageType(IImageType adjustedImageType)
        {
            foreach (var colorBlendChannelState in Color1BlendChannelStates)
            {
                if (colorBlendChannelState == null) continue;
                var colCheck = TryToFindCurrentColorStateForAdjustedImageType(colorBlendChannelState, adjustedImageType);
                if (colCheck != null)
                {
                    return colCheck;
                }
            }
            foreach (var colorBlendChannelState in Color2BlendChannelStates)
            {
                if (colorBlendChannelState == null) continue;
                var colCheck = TryToFindCurrentColorStateForAdjustedImageType(colorBlendChannelState, adjustedImageType);
                if (colCheck != null)
                {
                    return colCheck;
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike the method above, returns the side whose image type actually matches, which may
        /// be the side not currently in use.
        /// </summary>
        private ColorBlendChannelState TryToFindCorrectColorState(IImageType adjustedImageType)
        {
            foreach (var colorBlendChannelState in Color1BlendChannelStates)
            {
                if (colorBlendChannelState == null) continue;
                var colCheck = TryToFindCorrectColorState(colorBlendChannelState, adjustedImageType);
                if (colCheck != null)
                {
                    return colCheck;
                }
            }
            foreach (var colorBlendChannelState in Color2BlendChannelStates)
            {
                if (colorBlendChannelState == null) continue;
                var colCheck = TryToFindCorrectColorState(colorBlendChannelState, adjustedImageType);
                if (colCheck != null)
                {
                    return colCheck;
                }
            }
            return null;
        }
        
        private ColorBlendChannelState TryToFindCurrentColorStateForAdjustedImageType(IColorBlendChannelStateOriginalAndImprovedPair state, IImageType iType)
        {
            if (state.Current.ImageType.Equals(iType) ||
                state.Other != null && state.Other.ImageType.Equals(iType))
                return state.Current;
            return null;
        }

        private ColorBlendChannelState TryToFindCorrectColorState(IColorBlendChannelStateOriginalAndImprovedPair state, IImageType iType)
        {
            if (state.Current.ImageType.Equals(iType))
            {
                return state.Current;
            }
            if (state.Other != null && state.Other.ImageType.Equals(iType))
            {
                return state.Other;
            }
            return null;
        }

        /// <summary>
        /// Picks the colour 1 pair for single, top or bottom acquisitions. A null type returns
        /// null, and a type that is none of the three throws. The colour 2 version below works the
        /// same way.
        /// </summary>
        private Color1BlendChannelStateOriginalAndImprovedPair TryToFindCorrectColorState(Color1ImageType iType)
        {
            if (iType == null) return null;
            if (iType.IsSinglePlaneAcq)
            {
                return _color1BlendChannelStatePairSingle;
            }
            if (iType.IsTop)
            {
                return _color1BlendChannelStatePairTop;
            }
            if (iType.IsBottom)
            {
                return _color1BlendChannelStatePairBottom;
            }
            throw new UnexpectedCaseException("unknown color image type");
        }

        private Color2BlendChannelStateOriginalAndImprovedPair TryToFindCorrectColorState(Color2ImageType iType)
        {
            if (iType == null) return null;
            if (iType.IsSinglePlaneAcq)
            {
                return _color2BlendChannelStatePairSingle;
            }
            if (iType.IsTop)
            {
                return _color2BlendChannelStatePairTop;
            }
            if (iType.IsBottom)
            {
                return _color2BlendChannelStatePairBottom;
            }
            throw new UnexpectedCaseException("unknown color image type");
        }


        /// <summary>
        /// Returns the phase state for an image by acquisition plane, with bright-field
        /// single-plane images mapped to _brightField. Unknown planes throw.
        /// </summary>
        public PhaseBlendChannelState GetPhaseBlendChannelStateForImage(IBlenderPhaseImage img)
        {
            if (img.ImageType.IsPhaseSinglePlaneAcq)
            {
                if (img.ImageType is BrightFieldSinglePlaneImageType)
                {
                    return _brightField;
                }
                else
                {
                    return _phaseSingle;
                }
            }
            if (img.ImageType.IsTop)
            {
                return _phaseTop;
            }
            if (img.ImageType.IsBottom)
            {
                return _phaseBottom;
            }
            throw new UnexpectedCaseException("unknown phase image type");
        }

        /// <summary>
        /// Dispatches to the colour 1 or colour 2 lookup below, each of which picks the pair by
        /// single, top or bottom plane. Other images throw.
        /// </summary>
        public IColorBlendChannelStateOriginalAndImprovedPair GetColorBlendChannelStateForImage(IBlenderColorImage img)
        {
            if (img is IBlenderColor1Image)
            {
                return GetColorBlendChannelStateForImage(img as IBlenderColor1Image);
            }
            if (img is IColor2Image)
            {
                return GetColorBlendChannelStateForImage(img as IBlenderColor2Image);
            }
            throw new UnexpectedCaseException("what kind of color image is this?");
        }

        private Color1BlendChannelStateOriginalAndImprovedPair GetColorBlendChannelStateForImage(IBlenderColor1Image img)
        {
            if (img.ImageType.IsColorSinglePlaneAcq)
            {
                return _color1BlendChannelStatePairSingle;
            }
            if (img.ImageType.IsTop)
            {
                return _color1BlendChannelStatePairTop;
            }
            if (img.ImageType.IsBottom)
            {
                return _color1BlendChannelStatePairBottom;
            }
            throw new UnexpectedCaseException("Unknown color 1 image type");
        }
        private Color2BlendChannelStateOriginalAndImprovedPair GetColorBlendChannelStateForImage(IBlenderColor2Image img)
        {
            if (img.ImageType.IsColorSinglePlaneAcq)
            {
                return _color2BlendChannelStatePairSingle;
            }
            if (img.ImageType.IsTop)
            {
                return _color2BlendChannelStatePairTop;
            }
            if (img.ImageType.IsBottom)
            {
                return _color2BlendChannelStatePairBottom;
            }
            throw new UnexpectedCaseException("Unknown color 2 image type");
        }
        
        /// <summary>
        /// Applies a required-channel flag to a pair, but only on an initial bind or right after
        /// SetRequiredChannels, so the user's choices are kept on every other bind.
        /// </summary>
        private void ManageDefaultColorEnabled(IColorBlendChannelStateOriginalAndImprovedPair pair, bool requiresChannel)
        {
            if (!_performInitialBind && !_requiredChannelsSet) return;
            if (pair == null) return;
            pair.BlendChannelEnabled = requiresChannel;
        }

        /// <summary>
        /// Binds the stack's colour 1 images into the single, top and bottom pairs and decides
        /// whether each pair uses its improved image. A stack without colour 1 images only clears
        /// the images on existing pairs.
        /// </summary>
        private void BindColor1(IImageStack stack)
        {
            if (!stack.Images.HasC1s() && Color1BlendChannelStates!=null)
            {
                Color1BlendChannelStates.ForEachNonNull(s=>NullColorImages(s));
                return;
            }

            var origC1Mask = stack.OriginalImageKeepoutMask;
            var impC1Mask = stack.ImprovedImageKeepoutMask;

            var c1Cal = stack.Images.ColorCalTest();
            var c1x = stack.Images.AllColors().C1SinglePlane();
            // The single-plane image doubles as the improved image only when the stack has a
            // colour 1 background.
            var c1s = ((c1x != null) && (stack.C1Background != null)) ? c1x : null;
            var c1t = stack.Images.AllColors().ChemoC1Top();
            // The improved top image is the preprocessed top image when the top image is missing
            // or has no background. Otherwise it is the top image itself, so both sides share one
            // image type and ColorStateHasBacksub reports true.
            var c1tI = ((c1t == null) || (c1t.MyBackground == null)
                ? (IBlenderColorImage) stack.Images.ChemoC1TopPreProc()
                : c1t);
            var c1b = stack.Images.AllColors().ChemoC1Bottom();
            var c1bI = stack.Images.ChemoC1BottomPreProc();

            bool hasC1s = false;
            bool hasC1Ttbs = false;
            bool hasC1bbs = false;

            // Improved is the default when an improved image can exist: a single plane with a
            // background, or chemo top and bottom with improved images. Calibration images are
            // never improved.
            if (c1x != null)
            {
                hasC1s = c1x.MyBackground != null;
            }
            else if (c1Cal != null)
            {
                hasC1s = false;
            }
            else
            {
                hasC1bbs = c1bI != null;
                hasC1Ttbs = c1tI != null;
            }

            // A pair that already has an improved side keeps the user's earlier choice. Example: a
            // pair switched to original stays original on the next stack, even when that stack has
            // a background.
            if (_color1BlendChannelStatePairSingle != null && _color1BlendChannelStatePairSingle.HasImproved)
                hasC1s = _color1BlendChannelStatePairSingle.UseImprovedImageState && hasC1s;
            if (_color1BlendChannelStatePairTop != null && _color1BlendChannelStatePairTop.HasImproved)
                hasC1Ttbs = _color1BlendChannelStatePairTop.UseImprovedImageState && hasC1Ttbs;
            if (_color1BlendChannelStatePairBottom != null && _color1BlendChannelStatePairBottom.HasImproved)
                hasC1bbs = _color1BlendChannelStatePairBottom.UseImprovedImageState && hasC1bbs;

            // The calibration image is bound first, so a single-plane image on the same stack
            // replaces it in the single pair.
            BindColor1StackToStates(
                new ColorImageKeepoutMaskPair(c1Cal, origC1Mask),
                new ColorImageKeepoutMaskPair(c1x, origC1Mask),
                new ColorImageKeepoutMaskPair(c1s, impC1Mask),
                new ColorImageKeepoutMaskPair(c1t, origC1Mask),
                new ColorImageKeepoutMaskPair(c1tI, impC1Mask),
                new ColorImageKeepoutMaskPair(c1b, origC1Mask),
                new ColorImageKeepoutMaskPair(c1bI, impC1Mask)
                );

            // The improved flags are applied after binding, because a pair created during this
            // bind does not exist before BindColor1StackToStates.
            ColorSetUseImproved(_color1BlendChannelStatePairSingle, hasC1s);
            ColorSetUseImproved(_color1BlendChannelStatePairTop, hasC1Ttbs);
            ColorSetUseImproved(_color1BlendChannelStatePairBottom, hasC1bbs);
            
            // The required-channel default is applied to the single and top pairs here.
            ManageDefaultColorEnabled(_color1BlendChannelStatePairSingle, _requiresColor1);
            ManageDefaultColorEnabled(_color1BlendChannelStatePairTop, _requiresColor1);
        }

        private void ColorSetUseImproved(IColorBlendChannelStateOriginalAndImprovedPair state, bool useImproved)
        {
            if (state == null) return;
            state.UseImprovedImageState = useImproved;
        }

        /// <summary>
        /// Binds the calibration image, without an improved side, into the single pair, then the
        /// single-plane, top and bottom images with their improved partners.
        /// </summary>
        private void BindColor1StackToStates(ColorImageKeepoutMaskPair c1Cal, ColorImageKeepoutMaskPair c1s,
            ColorImageKeepoutMaskPair c1bs, ColorImageKeepoutMaskPair c1t, ColorImageKeepoutMaskPair c1tI,
            ColorImageKeepoutMaskPair c1b,
            ColorImageKeepoutMaskPair c1bI)
        {
            BindColor1ImageToState(c1Cal, null, ref _color1BlendChannelStatePairSingle);
            BindColor1ImageToState(c1s, c1bs, ref _color1BlendChannelStatePairSingle);

            BindColor1ImageToState(c1t, c1tI, ref _color1BlendChannelStatePairTop);

            BindColor1ImageToState(c1b, c1bI, ref _color1BlendChannelStatePairBottom);
        }

        /// <summary>
        /// Colour 2 counterpart of BindColor1 without calibration images. A stack without colour 2
        /// images only clears the images on existing pairs.
        /// </summary>
        private void BindColor2(IImageStack stack)
        {
            if (!stack.Images.AllC2s().Any() && Color2BlendChannelStates != null)
            {
                Color2BlendChannelStates.ForEachNonNull(s => NullColorImages(s));
                return;
            }

            var origC2Mask = stack.OriginalImageKeepoutMask;
            var impC2Mask = stack.ImprovedImageKeepoutMask;

            var c2x = stack.Images.AllColors().C2SinglePlane();
            var c2s = ((c2x != null) && (stack.C2Background != null)) ? c2x : null;
            var c2t = stack.Images.AllColors().ChemoC2Top();
            // As for colour 1: the preprocessed top image is used unless the top image has its own
            // background.
            var c2tI = ((c2t == null) || (c2t.MyBackground == null)
                ? (IBlenderColorImage) stack.Images.ChemoC2TopPreProc()
                : c2t);
            var c2b = stack.Images.AllColors().ChemoC2Bottom();
            var c2bI = stack.Images.ChemoC2BottomPreProc();

            bool hasC2bs = false;
            bool hasC2Ttbs = false;
            bool hasC2bbs = false;

            // The improved default is the single-plane background when there is a single-plane
            // image, and otherwise whether the chemo top and bottom improved images exist.
            if (c2x != null)
            {
                hasC2bs = c2x.MyBackground != null;
            }
            else
            {
                hasC2bbs = c2bI != null;
                hasC2Ttbs = c2tI != null;
            }

            if (_color2BlendChannelStatePairSingle != null && _color2BlendChannelStatePairSingle.HasImproved)
                hasC2bs = _color2BlendChannelStatePairSingle.UseImprovedImageState && hasC2bs;
            if (_color2BlendChannelStatePairTop != null && _color2BlendChannelStatePairTop.HasImproved)
                hasC2Ttbs = _color2BlendChannelStatePairTop.UseImprovedImageState && hasC2Ttbs;
            if (_color2BlendChannelStatePairBottom != null && _color2BlendChannelStatePairBottom.HasImproved)
                hasC2bbs = _color2BlendChannelStatePairBottom.UseImprovedImageState && hasC2bbs;

            BindColor2StackToStates(
                new ColorImageKeepoutMaskPair(c2x, origC2Mask),
                new ColorImageKeepoutMaskPair(c2s, impC2Mask),
                new ColorImageKeepoutMaskPair(c2t, origC2Mask),
                new ColorImageKeepoutMaskPair(c2tI,impC2Mask),
                new ColorImageKeepoutMaskPair(c2b, origC2Mask),
                new ColorImageKeepoutMaskPair(c2bI, impC2Mask)
                );
            
            ColorSetUseImproved(_color2BlendChannelStatePairSingle, hasC2bs);
            ColorSetUseImproved(_color2BlendChannelStatePairTop, hasC2Ttbs);
            ColorSetUseImproved(_color2BlendChannelStatePairBottom, hasC2bbs);
            
            ManageDefaultColorEnabled(_color2BlendChannelStatePairSingle, _requiresColor2);
            ManageDefaultColorEnabled(_color2BlendChannelStatePairTop, _requiresColor2);
        }

        private void BindColor2StackToStates(ColorImageKeepoutMaskPair c2s, ColorImageKeepoutMaskPair c2bs,
            ColorImageKeepoutMaskPair c2t,
            ColorImageKeepoutMaskPair c2tI, ColorImageKeepoutMaskPair c2b, ColorImageKeepoutMaskPair c2bI)
        {
            BindColor2ImageToState(c2s, c2bs, ref _color2BlendChannelStatePairSingle);

            BindColor2ImageToState(c2t, c2tI, ref _color2BlendChannelStatePairTop);

            BindColor2ImageToState(c2b, c2bI, ref _color2BlendChannelStatePairBottom);
        }

        private void BindColor1ImageToState(ColorImageKeepoutMaskPair orig, ColorImageKeepoutMaskPair improved,
            ref Color1BlendChannelStateOriginalAndImprovedPair state)
        {
            // A state is created when either side can bind and orig carries an image, which
            // creation and update read.
            if (orig.ColorImage != null && (OkToBindImage(orig) || OkToBindImage(improved)))
            {
                if (state == null)
                {
                    state = new Color1BlendChannelStateOriginalAndImprovedPair(orig, improved, _blender,
                        orig.ColorImage.ImageType.FriendlyName, _userPrefs);
                }
                else
                {
                    state.UpdateImages(orig, improved, _blender, orig.ColorImage.ImageType.FriendlyName, _userPrefs);
                }
                // Recorded whenever this pair bound, even if only the improved side passed
                // OkToBindImage.
                _color1Bound = true;
            }
        }

        /// <summary>
        /// Colour 2 version of BindColor1ImageToState: it creates or updates the pair when orig has
        /// an image and either side can bind.
        /// </summary>
        private void BindColor2ImageToState(ColorImageKeepoutMaskPair orig, ColorImageKeepoutMaskPair improved,
            ref Color2BlendChannelStateOriginalAndImprovedPair state)
        {
            if (orig.ColorImage != null && (OkToBindImage(orig) || OkToBindImage(improved)))
            {
                if (state == null)
                {
                    state = new Color2BlendChannelStateOriginalAndImprovedPair(orig, improved, _blender,
                        orig.ColorImage.ImageType.FriendlyName, _userPrefs);
                }
                else
                {
                    state.UpdateImages(orig, improved, _blender, orig.ColorImage.ImageType.FriendlyName, _userPrefs);
                }
                _color2Bound = true;
            }
        }

        /// <summary>
        /// True when the colour image and its image type are both present.
        /// </summary>
        private bool OkToGetImageDetails(IBlenderColorImage iColorImage)
        {
            return iColorImage != null && iColorImage.ImageType != null;
        }

        /// <summary>
        /// Creates the state the first time a bindable image arrives, choosing bright-field or
        /// post-contrast display from the image type. The state is then reused and only its image
        /// is replaced.
        /// </summary>
        private void BindPhaseImageToState(IPhaseContrastImage img, ref PhaseBlendChannelState state)
        {
            if (OkToBindImage(img))
            {
                if (state == null)
                {
                    state = new PhaseBlendChannelState(_blender, _userPrefs, GetPhaseDisplayMode(img));
                }
                state.PhaseImage = img;
                _phaseBound = true;
            }
        }

        /// <summary>
        /// Calibration phase images always use post-contrast display when their state is created.
        /// </summary>
        private void BindPhaseImageToState(PhaseCalTestImage img, ref PhaseBlendChannelState state)
        {
            if (OkToBindImage(img))
            {
                if (state == null)
                {
                    state = new PhaseBlendChannelState(_blender, _userPrefs, PhaseDisplayMode.PostContrast);
                }
                state.PhaseImage = img;
                _phaseBound = true;
            }
        }

        private PhaseDisplayMode GetPhaseDisplayMode(IPhaseContrastImage img)
        {
            if (img.ImageType is BrightFieldSinglePlaneImageType)
            {
                return PhaseDisplayMode.BrightField;
            }
            return PhaseDisplayMode.PostContrast;
        }

        /// <summary>
        /// Stores the autoscale check on the pair's Current state. Only switching autoscale on
        /// reblends and refreshes the control, because the new scale values come from the blender.
        /// Switching it off leaves the last values in place.
        /// </summary>
        private void HandleColorAutoScaleChanged(ColorImageChannelImageAdjustmentControl sender, EventArgs e, IColorBlendChannelStateOriginalAndImprovedPair state)
        {
            if (state == null) throw new UnexpectedCaseException("Unknown color state");

            state.Current.ColorBlendChannelIntensityAutoScale = sender.AutoScaleCheckBox.Checked;

            if (sender.AutoScaleCheckBox.Checked)
            {
                SetBlenderStale(sender.AutoScaleCheckBox);
                sender.RefreshControl(state.Current);
            }
        }

        /// <summary>
        /// Syncs only the active phase state. The other phase states are not pushed to the blender.
        /// </summary>
        private void ApplyPhaseStatesToBlender()
        {
            if (PhaseBlendChannelState != null)
                PhaseBlendChannelState.SyncBlender(_blender);
        }

        /// <summary>
        /// Each pair syncs its Current state to the blender and passes the Other side along with
        /// it.
        /// </summary>
        private void ApplyColorStatesToBlender()
        {
            ApplyColorStateToBlender(_color1BlendChannelStatePairSingle);
            ApplyColorStateToBlender(_color1BlendChannelStatePairTop);
            ApplyColorStateToBlender(_color1BlendChannelStatePairBottom);

            ApplyColorStateToBlender(_color2BlendChannelStatePairSingle);
            ApplyColorStateToBlender(_color2BlendChannelStatePairTop);
            ApplyColorStateToBlender(_color2BlendChannelStatePairBottom);
        }

        /// <summary>
        /// Syncs every analysis mask, the keep-out mask, both pore masks and the global mask state.
        /// Null states are skipped.
        /// </summary>
        private void ApplyMaskStatesToBlender()
        {
            _maskBlendChannelStates.ForEach(x => ApplyMaskStateToBlender(x));
            ApplyMaskStateToBlender(KeepoutMaskBlendChannelState);
            ApplyMaskStateToBlender(ChemoColorPoreMaskState);
            ApplyMaskStateToBlender(ChemoPhasePoreMaskState);
            if (_globalMaskState != null)
            {
                _globalMaskState.SyncBlender(_blender);
            }
        }

        private void ApplyMaskStateToBlender(MaskBlendChannelStateBase x)
        {
            if (x == null) return;

            x.SyncBlender(_blender);
        }

        private void ApplyColorStateToBlender(Color1BlendChannelStateOriginalAndImprovedPair state)
        {
            if (state == null) return;
            state.Current.SyncBlender(_blender, state.Other);
        }

        private void ApplyColorStateToBlender(Color2BlendChannelStateOriginalAndImprovedPair state)
        {
            if (state == null) return;
            state.Current.SyncBlender(_blender, state.Other);
        }

        /// <summary>
        /// Reblends and then reads autoscale values back into the colour states. The order matters,
        /// because the blender only has fresh autoscale values after blending. Nothing happens
        /// while binding is muted.
        /// </summary>
        private void SetBlenderStale(Control optionalFocusMeAfterGetBlendedImage=null)
        {
            if (_bindingMute.IsMuted) return;

            UpdateBlendedImage(optionalFocusMeAfterGetBlendedImage);
            AlignAutoScaleValuesForColor();
        }

        private void AlignAutoScaleValuesForColor()
        {
            Color1BlendChannelStates.ForEachNonNull(s=>AlignAutoScaleValuesForColor(s));
            Color2BlendChannelStates.ForEachNonNull(s=>AlignAutoScaleValuesForColor(s));
        }

        /// <summary>
        /// Copies the blender's autoscale values into the pair's Current state, so the controls
        /// show what autoscale actually picked.
        /// </summary>
        private void AlignAutoScaleValuesForColor(IColorBlendChannelStateOriginalAndImprovedPair state)
        {
            if (state != null)
                state.Current.GetAutoscaleValuesFromBlender(_blender);
        }

        /// <summary>
        /// True when a pair has an improved side whose image type equals the original's, as happens
        /// when the top or bottom image serves as its own improved image.
        /// </summary>
        private bool ColorStateHasBacksub(IColorBlendChannelStateOriginalAndImprovedPair state)
        {
            if (state == null) return false;

            return state.HasImproved && state.Original.ImageType.Equals(state.Improved.ImageType);
        }

        /// <summary>
        /// Builds the on/off map passed to the stack's image loader: each bound state's image type
        /// is mapped to its enabled flag. An empty map comes back when there is no blender or no
        /// stack.
        /// </summary>
        private Dictionary<IImageType, bool> GetChannelsOnOff()
        {
            var onOff = new Dictionary<IImageType, bool>();
            if (_blender == null) return onOff;
            if (_currentStack == null) return onOff;

            if (IsImageLoadableState(_phaseSingle))
            {
                onOff.Add(_phaseSingle.Image.ImageType, _phaseSingle.BlendChannelEnabled);
            }
            if (IsImageLoadableState(_brightField))
            {
                onOff.Add(_brightField.Image.ImageType, _brightField.BlendChannelEnabled);
            }
            if (IsImageLoadableState(_phaseTop))
            {
                onOff.Add(_phaseTop.Image.ImageType, _phaseTop.BlendChannelEnabled);
            }
            if (IsImageLoadableState(_phaseBottom))
            {
                onOff.Add(_phaseBottom.Image.ImageType, _phaseBottom.BlendChannelEnabled);
            }

            if (IsImageLoadableState(_color1BlendChannelStatePairSingle))
            {
                onOff.Add(_color1BlendChannelStatePairSingle.Current.Image.ImageType, _color1BlendChannelStatePairSingle.BlendChannelEnabled);
            }
            if (IsImageLoadableState(_color1BlendChannelStatePairTop))
            {
                var enabled = _color1BlendChannelStatePairTop.BlendChannelEnabled;
                var hasBacksub = ColorStateHasBacksub(_color1BlendChannelStatePairTop);
                onOff.Add(_color1BlendChannelStatePairTop.Current.Image.ImageType, enabled);
                // The other side of a top or bottom pair is added too, but not when both sides
                // share one image type: Dictionary.Add would throw on the duplicate key. Single
                // pairs only ever add their Current image.
                if (IsImageLoadableState(_color1BlendChannelStatePairTop.Other) && !hasBacksub)
                {
                    onOff.Add(_color1BlendChannelStatePairTop.Other.Image.ImageType, enabled);
                }
            }
            if (IsImageLoadableState(_color1BlendChannelStatePairBottom))
            {
                var enabled = _color1BlendChannelStatePairBottom.BlendChannelEnabled;
                var hasBacksub = ColorStateHasBacksub(_color1BlendChannelStatePairBottom);
                onOff.Add(_color1BlendChannelStatePairBottom.Current.Image.ImageType, enabled);
                if (IsImageLoadableState(_color1BlendChannelStatePairBottom.Other) && !hasBacksub)
                {
                    onOff.Add(_color1BlendChannelStatePairBottom.Other.Image.ImageType, enabled);
                }
            }

            if (IsImageLoadableState(_color2BlendChannelStatePairSingle))
            {
                onOff.Add(_color2BlendChannelStatePairSingle.Current.Image.ImageType, _color2BlendChannelStatePairSingle.BlendChannelEnabled);
            }
            if (IsImageLoadableState(_color2BlendChannelStatePairTop))
            {
                var enabled = _color2BlendChannelStatePairTop.BlendChannelEnabled;
                var hasBacksub = ColorStateHasBacksub(_color2BlendChannelStatePairTop);
                onOff.Add(_color2BlendChannelStatePairTop.Current.Image.ImageType, enabled);

                if (IsImageLoadableState(_color2BlendChannelStatePairTop.Other) && !hasBacksub)
                {
                    onOff.Add(_color2BlendChannelStatePairTop.Other.Image.ImageType, enabled);
                }
            }
            if (IsImageLoadableState(_color2BlendChannelStatePairBottom))
            {
                var enabled = _color2BlendChannelStatePairBottom.BlendChannelEnabled;
                var hasBacksub = ColorStateHasBacksub(_color2BlendChannelStatePairBottom);
                onOff.Add(_color2BlendChannelStatePairBottom.Current.Image.ImageType, enabled);

                if (IsImageLoadableState(_color2BlendChannelStatePairBottom.Other) && !hasBacksub)
                {
                    onOff.Add(_color2BlendChannelStatePairBottom.Other.Image.ImageType, enabled);
                }
            }

            // Every analysis mask with an image is added, whether enabled or not, with its enabled
            // flag as the value.
            foreach (var maskState in MaskBlendChannelStates)
            {
                if (maskState.Image != null)
                {
                    onOff.Add(maskState.Image.ImageType, maskState.BlendChannelEnabled);
                }
            }

            // The colour pore mask is added only when its state reports that its member image
            // supports an image type. The phase pore mask travels through its own flag to
            // LoadImages.
            if (IsImageLoadableState(ChemoColorPoreMaskState) && ChemoColorPoreMaskState.MemberImageSupportsImageTypeHack)
            {
                onOff.Add(ChemoColorPoreMaskState.Image.ImageType, ChemoColorPoreMaskState.BlendChannelEnabled);
            }

            return onOff;
        }

        /// <summary>
        /// Pore mask states count as loadable when their PoreMask is set, rather than their Image
        /// as in the general overload below.
        /// </summary>
        private bool IsImageLoadableState(ChemoPoreMaskBlendChannelState state)
        {
            return (state!=null) && 
                (state.PoreMask != null);
        }

        private bool IsImageLoadableState(IBlendChannelState state)
        {
            return (state != null) &&
                (state.Image != null);
        }

        /// <summary>
        /// A colour pair is loadable when its Current side has an image. The other side is not
        /// checked here.
        /// </summary>
        private bool IsImageLoadableState(IColorBlendChannelStateOriginalAndImprovedPair state)
        {
            return (state != null) &&
                (state.Current.Image != null);
        }

        /// <summary>
        /// These three flags tell LoadImages whether the keep-out mask and each pore mask are
        /// wanted. Each is false when its state does not exist.
        /// </summary>
        private bool GetKeepoutMaskOnOff()
        {
            return KeepoutMaskBlendChannelState != null && KeepoutMaskBlendChannelState.BlendChannelEnabled;
        }

        private bool GetChemoPhasePoreMaskOnOff()
        {
            return ChemoPhasePoreMaskState != null && ChemoPhasePoreMaskState.BlendChannelEnabled;
        }

        private bool GetChemoColorPoreMaskOnOff()
        {
            return ChemoColorPoreMaskState != null && ChemoColorPoreMaskState.BlendChannelEnabled;
        }

        /// <summary>
        /// Copies this controller's states into another controller, binding each copy to the
        /// clone's blender. Phase states are copied only when a phase state is active, and the
        /// clone's active state is chosen by the same plane as here. Colour pairs, global mask
        /// state, analysis masks, keep-out and pore masks are cloned one by one.
        /// </summary>
        private void CopyCurrentBlenderToCloned(ImageBlendingControlController clone)
        {
            if (_currentStack == null) return;

            if (PhaseBlendChannelState != null)
            {
                clone._phaseSingle = PhaseBlendChannelState.CreateClone(_phaseSingle);
                clone._phaseTop = PhaseBlendChannelState.CreateClone(_phaseTop);
                clone._phaseBottom = PhaseBlendChannelState.CreateClone(_phaseBottom);

                if (PhaseBlendChannelState.Image.ImageType.IsPhaseSinglePlaneAcq)
                {
                    clone.PhaseBlendChannelState = clone._phaseSingle;
                }
                else if (PhaseBlendChannelState.Image.ImageType.IsTop)
                {
                    clone.PhaseBlendChannelState = clone._phaseTop;
                }
                else if (PhaseBlendChannelState.Image.ImageType.IsBottom)
                {
                    clone.PhaseBlendChannelState = clone._phaseBottom;
                }
                else
                {
                    throw new UnexpectedCaseException("unknown phase image type");
                }
            }
            clone._color1BlendChannelStatePairSingle = Color1BlendChannelStateOriginalAndImprovedPair.CreateClone(_color1BlendChannelStatePairSingle, clone._blender, clone._userPrefs);
            clone._color1BlendChannelStatePairTop = Color1BlendChannelStateOriginalAndImprovedPair.CreateClone(_color1BlendChannelStatePairTop, clone._blender, clone._userPrefs);
            clone._color1BlendChannelStatePairBottom = Color1BlendChannelStateOriginalAndImprovedPair.CreateClone(_color1BlendChannelStatePairBottom, clone._blender, clone._userPrefs);

            clone._color2BlendChannelStatePairSingle = Color2BlendChannelStateOriginalAndImprovedPair.CreateClone(_color2BlendChannelStatePairSingle, clone._blender, clone._userPrefs); 
            clone._color2BlendChannelStatePairTop = Color2BlendChannelStateOriginalAndImprovedPair.CreateClone(_color2BlendChannelStatePairTop, clone._blender, clone._userPrefs); 
            clone._color2BlendChannelStatePairBottom = Color2BlendChannelStateOriginalAndImprovedPair.CreateClone(_color2BlendChannelStatePairBottom, clone._blender, clone._userPrefs); 
                        
            clone._globalMaskState = Blending.BlendChannelStates.GlobalMaskState.Clone(_globalMaskState, clone._blender, _userPrefs);
            _maskBlendChannelStates.ForEach(x => clone._maskBlendChannelStates.Add(MaskBlendChannelState.Clone(x, clone._blender, _userPrefs)));
            // The clone treats masks as bound whenever there is at least one mask state to copy.
            clone._anyMasksBound = _maskBlendChannelStates.Any();
            
            clone.KeepoutMaskBlendChannelState = KeepoutMaskBlendChannelState.Clone(KeepoutMaskBlendChannelState, clone._blender, _userPrefs);
            clone.ChemoColorPoreMaskState = ChemoPoreMaskBlendChannelState.Clone(ChemoColorPoreMaskState, clone._blender, _userPrefs);
            clone.ChemoPhasePoreMaskState = ChemoPoreMaskBlendChannelState.Clone(ChemoPhasePoreMaskState, clone._blender, _userPrefs);
        }
    }
}
