/*
 * Keeps the shared state of a two-channel color image pair: each channel's decoded 16-bit gray
 * image, its background-subtraction settings, the spectral unmixing coefficients and an optional
 * keepout mask. The constructor decodes the payloads, in parallel when both are usable. It turns a
 * missing required unmix partner into an UnmixException and wraps each channel in a real or null
 * inner state before running color correction. Every setter leads to ColorCorrectIfAny, which
 * recomputes only when the inputs fingerprint changes and writes results back into each channel.
 * Removing the last registered client disposes both channels, and two adapter classes expose one
 * channel and its partner from a chosen side.
 */
using Solletra;
using Solletra.Collections;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Fingerprints;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorCorrections.Inputs;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.BasicChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Devices.Optics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages
{
    public class ColorImagePairInnerState
    {

        #region ctor

        /// <summary>
        /// Messages for the UnmixException the constructor puts on a channel that decoded but whose
        /// required unmix partner is unusable. The FailedToLoad form is chosen when the partner's
        /// load was attempted, and WasNotLoaded otherwise.
        /// </summary>
        public const string C1Message_RequiredUnmixPartner_FailedToLoad = "C2 is the required unmix partner of C1 and failed to load.";
        public const string C1Message_RequiredUnmixPartner_WasNotLoaded = "C2 is the required unmix partner of C1 and was not loaded.";
        public const string C2Message_RequiredUnmixPartner_FailedToLoad = "C1 is the required unmix partner of C2 and failed to load.";
        public const string C2Message_RequiredUnmixPartner_WasNotLoaded = "C1 is the required unmix partner of C2 and was not loaded.";
        
        /// <summary>
        /// A per-instance number taken from a shared static counter and shown only by ToString in
        /// debug builds.
        /// </summary>
        private UInt64 DebugID = DebugIdProvider.Next();
        private static NextULong DebugIdProvider = new NextULong();

        /// <summary>
        /// Images sharing this state. When UnregisterClient removes the last one, both channel
        /// states are disposed.
        /// </summary>
        private List<IColorImage> Clients;
        private bool IsDisposed;
        /// <summary>
        /// Once set through AboutToDisposeAlongWithAnyColorCorrectingPartner, it is never cleared,
        /// so ColorCorrectIfAny does nothing for the rest of this object's life.
        /// </summary>
        private bool _AboutToDisposeAlongWithAnyColorCorrectingPartner;
        private ILoadFliprFactory LoadFliprFactory;
        /// <summary>
        /// _C1 and _C2 hold either a ColorImageInnerState with a decoded image or a
        /// NullColorImageInnerState that keeps the attempt flag and exception. Both become null
        /// after the last client unregisters.
        /// </summary>
        private IColorImageInnerStateExt _C1;
        private Color1SpectralUnmixingCoefficient _C1Unmix;
        private IColorImageInnerStateExt _C2;
        private Color2SpectralUnmixingCoefficient _C2Unmix;
        private AllWellKeepoutMask _ImprovedImageKeepout;
        private OpticsConfig _opticsConfig;
        private IColorImageCorrector ColorCorrector;

        /// <summary>
        /// The LoadAttempted flags record whether a channel was requested at all, and the Payload
        /// and LoadEx arguments describe what arrived. Null unmix coefficients are replaced through
        /// EnsureNonNull, so later code reads ImpliesUnmixing without null checks.
        /// </summary>
        public ColorImagePairInnerState(
            bool aC1LoadAttempted, 
            ScanVesselImagePayload aC1Payload, 
            Color1SpectralUnmixingCoefficient aC1Unmix, 
            bool aUseC1BackSub,
            C1BackgroundImage aC1BackSub,
            Exception aC1LoadEx,
            bool aC2LoadAttempted,
            ScanVesselImagePayload aC2Payload, 
            Color2SpectralUnmixingCoefficient aC2Unmix, 
            bool aUseC2BackSub,
            C2BackgroundImage aC2BackSub,
            Exception aC2LoadEx, IColorImageCorrector aUnmixer, 
            ILoadFliprFactory aLoadFliprFactory,
            AllWellKeepoutMask aImprovedKeepout, OpticsConfig opticsConfig)
        {
            SnAssert.NotNull(new object[] { aUnmixer, aLoadFliprFactory, opticsConfig });

            _opticsConfig = opticsConfig;
            ColorCorrector = aUnmixer;
            LoadFliprFactory = aLoadFliprFactory;
            this.Clients = new List<IColorImage>();

            _C1Unmix = Color1SpectralUnmixingCoefficient.EnsureNonNull(aC1Unmix);
            _C2Unmix = Color2SpectralUnmixingCoefficient.EnsureNonNull(aC2Unmix);

            // A channel is decoded only if it has a payload and arrived with no exception. These
            // flags are narrowed again after decoding.
            bool C1_NonNullAndInitialLoadExIsNull = (aC1Payload != null) && (aC1LoadEx == null);
            Fi16Gray C1Image = null;
            bool C2_NonNullAndInitialLoadExIsNull = (aC2Payload != null) && (aC2LoadEx == null);
            Fi16Gray C2Image = null;

            // With both channels usable, the two decodes run as separate tasks, and Result blocks
            // until each finishes, so the constructor continues only once both images or their
            // errors are known.
            if (C1_NonNullAndInitialLoadExIsNull && C2_NonNullAndInitialLoadExIsNull)
            {
                var TaskMaker_C1 = LoadFliprFactory.CreateFi16GrayByteLoadFlipr(aC1Payload.ImageBytes);
                var loadTask_C1 = new Task<Fi16Gray>(TaskMaker_C1.LoadFlip);

                var TaskMaker_C2 = LoadFliprFactory.CreateFi16GrayByteLoadFlipr(aC2Payload.ImageBytes);
                var loadTask_C2 = new Task<Fi16Gray>(TaskMaker_C2.LoadFlip);

                loadTask_C1.Start();
                loadTask_C2.Start();

                C1Image = loadTask_C1.Result;
                C2Image = loadTask_C2.Result;

                // A decode error reported through the flipper's LoadEx replaces the channel's
                // exception, which later turns that channel into a null state.
                if(TaskMaker_C1.LoadEx != null)
                {
                    aC1LoadEx = TaskMaker_C1.LoadEx;
                }

                if (TaskMaker_C2.LoadEx != null)
                {
                    aC2LoadEx = TaskMaker_C2.LoadEx;
                }
            }
            else if(C1_NonNullAndInitialLoadExIsNull)
            {
                var TaskMaker_C1 = LoadFliprFactory.CreateFi16GrayByteLoadFlipr(aC1Payload.ImageBytes);
                C1Image = TaskMaker_C1.LoadFlip();
                if (TaskMaker_C1.LoadEx != null)
                {
                    aC1LoadEx = TaskMaker_C1.LoadEx;
                }
            }
            else if(C2_NonNullAndInitialLoadExIsNull)
            {
                var TaskMaker_C2 = LoadFliprFactory.CreateFi16GrayByteLoadFlipr(aC2Payload.ImageBytes);
                C2Image = TaskMaker_C2.LoadFlip();
                if (TaskMaker_C2.LoadEx != null)
                {
                    aC2LoadEx = TaskMaker_C2.LoadEx;
                }
            }

            //set load attempt failures
            if (C1_NonNullAndInitialLoadExIsNull && (!C2_NonNullAndInitialLoadExIsNull) && C2Unmix.ImpliesUnmixing)
            {
                if (aC2LoadAttempted)
                {
                    aC1LoadEx = new UnmixException(ColorImagePairInnerState.C1Message_RequiredUnmixPartner_FailedToLoad);
                }
                else
                {
                    aC1LoadEx = new UnmixException(ColorImagePairInnerState.C1Message_RequiredUnmixPartner_WasNotLoaded);
                }
            }

            // Mirrored rule: C2 needs C1 whenever the C1 coefficient implies unmixing.
            if (C2_NonNullAndInitialLoadExIsNull && (!C1_NonNullAndInitialLoadExIsNull) && C1Unmix.ImpliesUnmixing)
            {
                if (aC1LoadAttempted)
                {
                    aC2LoadEx = new UnmixException(ColorImagePairInnerState.C2Message_RequiredUnmixPartner_FailedToLoad);
                }
                else
                {
                    aC2LoadEx = new UnmixException(ColorImagePairInnerState.C2Message_RequiredUnmixPartner_WasNotLoaded);
                }
            }

            //everything is nullable here, but loaded value != null must == exception == null
            C1_NonNullAndInitialLoadExIsNull = C1_NonNullAndInitialLoadExIsNull && (aC1Payload != null) && (aC1LoadEx == null);
            if (C1_NonNullAndInitialLoadExIsNull)
            {
               _C1 = new ColorImageInnerState(aC1Payload, C1Image, aUseC1BackSub, aC1BackSub, aC1LoadEx);
            }
            else
            {
                // The null state keeps the attempt flag and exception so later callers can still
                // read why the channel has no image.
                _C1 = new NullColorImageInnerState(aC1LoadAttempted, aC1LoadEx);
            }

            C2_NonNullAndInitialLoadExIsNull = C2_NonNullAndInitialLoadExIsNull && (aC2Payload != null) && (aC2LoadEx == null);
            if (C2_NonNullAndInitialLoadExIsNull)
            {
                _C2 = new ColorImageInnerState(aC2Payload, C2Image, aUseC2BackSub, aC2BackSub, aC2LoadEx);
            }
            else
            {
                _C2 = new NullColorImageInnerState(aC2LoadAttempted, aC2LoadEx);
            }

            var inputs = new ColorCorrectInputs(_C2Unmix, this.C1, _C1Unmix, this.C2);
            // Stored before the first correction because ImprovedImageKeepoutImage reads this
            // field during it.
            this._ImprovedImageKeepout = aImprovedKeepout;
            this.ColorCorrectIfAny(inputs);
        }

        /// <summary>
        /// Builds a pair in which both channels were requested. Each ColorImagePayloadEx supplies
        /// the payload, the coefficient and any earlier load exception.
        /// </summary>
        public static ColorImagePairInnerState LoadedC1AndC2(
            ColorImagePayloadEx aC1Pair,
            ColorImagePayloadEx aC2Pair,
            bool aUseC1BackSub,
            C1BackgroundImage aC1BackSub,
            bool aUseC2BackSub,
            C2BackgroundImage aC2BackSub,
            IColorImageCorrector aUnmixer,
            ILoadFliprFactory aLoadFliprFactory,
            AllWellKeepoutMask aImprovedKeepout, OpticsConfig opticsConfig)
        {
            SnAssert.NotNull(new object[] { aC1Pair, aC2Pair });

            return new ColorImagePairInnerState(
                    true, aC1Pair.Payload, ColorImagePayloadEx.GetC1Unmix(aC1Pair), aUseC1BackSub, aC1BackSub, aC1Pair.LoadEx,
                    true, aC2Pair.Payload, ColorImagePayloadEx.GetC2Unmix(aC2Pair), aUseC2BackSub, aC2BackSub, aC2Pair.LoadEx,
                    aUnmixer, aLoadFliprFactory, aImprovedKeepout, opticsConfig
                );
        }

        /// <summary>
        /// Only C1 was requested, so C2 is marked not attempted and has no payload. The given C2
        /// coefficient is still kept, so if it implies unmixing, C1 ends up with the WasNotLoaded
        /// UnmixException instead of an image.
        /// </summary>
        public static ColorImagePairInnerState LoadedC1Only(ColorImagePayloadEx aC1Pair,
            Color2SpectralUnmixingCoefficient c2Unmix,
            bool aUseC1BackSub,
            C1BackgroundImage aC1BackSub,
            IColorImageCorrector aUnmixer,
            ILoadFliprFactory aLoadFliprFactory,
            AllWellKeepoutMask aImprovedKeepout, OpticsConfig opticsConfig)
        {
            SnAssert.NotNull(new object[] { aC1Pair});

            return new ColorImagePairInnerState(
                true, aC1Pair.Payload, ColorImagePayloadEx.GetC1Unmix(aC1Pair), aUseC1BackSub, aC1BackSub, aC1Pair.LoadEx,
                false, null, c2Unmix, false, null, null,
                aUnmixer, aLoadFliprFactory,
                aImprovedKeepout, opticsConfig);
        }

        /// <summary>
        /// Mirror of LoadedC1Only: only C2 is requested, and the given C1 coefficient decides
        /// whether C2 needs the missing C1.
        /// </summary>
        public static ColorImagePairInnerState LoadedC2Only(
            Color1SpectralUnmixingCoefficient c1Unmix,
            ColorImagePayloadEx aC2Pair, 
            bool aUseC2BackSub, 
            C2BackgroundImage aC2BackSub,
            IColorImageCorrector aUnmixer,
            ILoadFliprFactory aLoadFliprFactory,
            AllWellKeepoutMask aImprovedKeepout, OpticsConfig opticsConfig)
        {
            SnAssert.NotNull(new object[] { aC2Pair });

            return new ColorImagePairInnerState(
                false, null, c1Unmix, false, null, null,
                true, aC2Pair.Payload, ColorImagePayloadEx.GetC2Unmix(aC2Pair), aUseC2BackSub, aC2BackSub, aC2Pair.LoadEx,
                aUnmixer, aLoadFliprFactory,
                aImprovedKeepout, opticsConfig);
        }

        #endregion ctor

        #region Exposed Members

        /// <summary>
        /// Duplicates are not filtered, so an image added twice must be unregistered twice before
        /// disposal happens.
        /// </summary>
        public void RegisterClient(IColorImage image)
        {
            SnAssert.NotNull(new object[] { image });

            this.Clients.Add(image);
        }

        private void AssertNotDisposed()
        {
            if(this.IsDisposed)
            {
                throw new ObjectDisposedException(this.GetType().Name);
            }
        }

        /// <summary>
        /// Matches clients by reference, and an unknown image is ignored. Only removing the last
        /// client disposes both channel states and marks this object disposed. After that, the
        /// asserting getters and setters throw ObjectDisposedException, while C1 and C2 simply
        /// return null.
        /// </summary>
        public void UnregisterClient(IColorImage image)
        {
            var item = this.Clients.Where(c => c == image).FirstOrDefault();

            if (item == null) { return; }

            this.Clients.Remove(item);

            if (this.Clients.Any())
            {
                return;
            }

            if(C1 != null) { C1.Dispose(); }
            this._C1 = null;

            if(C2 != null) { C2.Dispose(); }
            this._C2 = null;

            IsDisposed = true;
        }

        /// <summary>
        /// Stops all further color correction, and nothing resets it.
        /// </summary>
        public void AboutToDisposeAlongWithAnyColorCorrectingPartner()
        {
            this._AboutToDisposeAlongWithAnyColorCorrectingPartner = true;
        }

        public IColorImageInnerState C1
        {
            get
            {
                return this._C1;
            }
        }

        /// <summary>
        /// Returns null when background subtraction is on but the background is missing, not yet
        /// loaded, or failed to load. Otherwise it returns the corrected image when C2's
        /// coefficient implies unmixing or subtraction is on, and the raw image in every other
        /// case. Example: UseBackSub is false and C2Unmix does not imply unmixing, so ImageRaw is
        /// returned.
        /// </summary>
        public Fi16Gray C1Image
        {
            get
            {
                AssertNotDisposed();

                if (this.C1.UseBackSub)
                {
                    if (this.C1.Background == null
                        || !this.C1.Background.LoadAttempted
                        || this.C1.Background.HasLoadException
                        )
                    {
                        return null;
                    }
                }

                if (C2Unmix.ImpliesUnmixing
                    || (this.C1.UseBackSub
                            && this.C1.Background != null
                            && !this.C1.Background.HasLoadException
                        )
                   )
                {
                    return this.C1.ImageColorCorrected;
                }

                return this.C1.ImageRaw;
            }
        }

        public Color1SpectralUnmixingCoefficient C1Unmix
        {
            get
            {
                AssertNotDisposed();

                return this._C1Unmix;
            }
        }

        public IColorImageInnerState C2
        {
            get
            {
                return this._C2;
            }
        }

        /// <summary>
        /// Applies the same rules as C1Image, with C1's coefficient deciding whether unmixing
        /// applies to C2.
        /// </summary>
        public Fi16Gray C2Image
        {
            get
            {
                AssertNotDisposed();

                if (this.C2.UseBackSub)
                {
                    if (this.C2.Background == null
                    || !this.C2.Background.LoadAttempted
                    || this.C2.Background.HasLoadException
                    )
                    {
                        return null;
                    }
                }

                if (this.C1Unmix.ImpliesUnmixing
                    || (this.C2.UseBackSub
                            && this.C2.Background != null
                            && !this.C2.Background.HasLoadException)
                )
                {
                    return this.C2.ImageColorCorrected;
                }

                return this.C2.ImageRaw;
            }
        }

        public Color2SpectralUnmixingCoefficient C2Unmix
        {
            get
            {
                AssertNotDisposed();

                return this._C2Unmix;
            }
        }

        /// <summary>
        /// The mask is passed to the corrector only when at least one channel subtracts a
        /// background. Otherwise, or when no mask is set, null is passed.
        /// </summary>
        private Fi8Gray ImprovedImageKeepoutImage
        {
            get
            {
                if (!_C1.UseBackSub && !_C2.UseBackSub)
                {
                    return null;
                }

                if (this._ImprovedImageKeepout == null) { return null; }
                return this._ImprovedImageKeepout.Image;
            }
        }

        /// <summary>
        /// Stores the mask, then applies backgrounds and coefficients with correction held back,
        /// and corrects once at the end. This way the corrector never sees a half-updated mix of
        /// old and new settings.
        /// </summary>
        public void SetColorCorrection(bool bg1use,
            C1BackgroundImage bg1,
            bool bg2use,
            C2BackgroundImage bg2,
            Color1SpectralUnmixingCoefficient c1Unmix,
            Color2SpectralUnmixingCoefficient c2Unmix,
            AllWellKeepoutMask improvedImageKeepout)
        {
            this._ImprovedImageKeepout = improvedImageKeepout;

            SetBackSub(
                bg1use, bg1, bg2use, bg2, colorCorrect: false);
            SetUnmix(c1Unmix, c2Unmix, colorCorrect: false);
            
            //after setting both
            ColorCorrectIfAny();
        }

        /// <summary>
        /// Holds the fingerprint of the last corrected input set, or of the last input set found
        /// uncorrectable. It is null until the first pass and is compared to skip repeated work.
        /// </summary>
        public ColorCorrectInputsFingerprint LastFingerprint { get; private set; }

        /// <summary>
        /// Public setters correct at once, while the private overloads let the batch setters defer
        /// correction to a single pass.
        /// </summary>
        public void SetUnmix(Color1SpectralUnmixingCoefficient aC1Unmix, Color2SpectralUnmixingCoefficient aC2Unmix)
        {
            SetUnmix(aC1Unmix, aC2Unmix, colorCorrect: true);
        }

        private void SetUnmix(Color1SpectralUnmixingCoefficient aC1Unmix, Color2SpectralUnmixingCoefficient aC2Unmix, bool colorCorrect)
        {
            this.AssertNotDisposed();

            aC1Unmix = Color1SpectralUnmixingCoefficient.EnsureNonNull(aC1Unmix);
            aC2Unmix = Color2SpectralUnmixingCoefficient.EnsureNonNull(aC2Unmix);

            this._C1Unmix = aC1Unmix;
            this._C2Unmix = aC2Unmix;

            if (colorCorrect)
            {
                ColorCorrectIfAny();
            }
        }

        public void SetBackSub(
            bool bg1use, 
            C1BackgroundImage bg1,
            bool bg2use, 
            C2BackgroundImage bg2
            )
        {
            SetBackSub(bg1use, bg1, bg2use, bg2, colorCorrect: true);
        }

        /// <summary>
        /// Sets all four values before running at most one correction.
        /// </summary>
        private void SetBackSub(
            bool bg1use,
            C1BackgroundImage bg1,
            bool bg2use,
            C2BackgroundImage bg2,
            bool colorCorrect
            )
        {
            this.SetC1UseBackSub(bg1use, colorCorrect: false);
            this.SetC1Background(bg1, colorCorrect: false);

            this.SetC2UseBackSub(bg2use, colorCorrect: false);
            this.SetC2Background(bg2, colorCorrect: false);

            if (colorCorrect)
            {
                ColorCorrectIfAny();
            }
        }

        public void SetC1UseBackSub(bool val)
        {
            SetC1UseBackSub(val, colorCorrect: true);
        }

        /// <summary>
        /// An unchanged value returns before any correction. SetC1Background has no such early
        /// return and always reaches ColorCorrectIfAny, where the fingerprint may still skip the
        /// work.
        /// </summary>
        private void SetC1UseBackSub(bool val, bool colorCorrect)
        {
            this.AssertNotDisposed();

            if (this.C1.UseBackSub == val) { return; }
            this._C1.UseBackSub = val;

            if (colorCorrect)
            {
                ColorCorrectIfAny();
            }
        }

        public void SetC1Background(C1BackgroundImage i)
        {
            SetC1Background(i, colorCorrect: true);
        }

        private void SetC1Background(C1BackgroundImage i, bool colorCorrect)
        {
            this.AssertNotDisposed();

            this._C1.Background = i;

            if (colorCorrect)
            {
                ColorCorrectIfAny();
            }
        }

        public void SetC2UseBackSub(bool val)
        {
            SetC2UseBackSub(val, colorCorrect: true);
        }

        /// <summary>
        /// Same early return as SetC1UseBackSub, applied to C2.
        /// </summary>
        private void SetC2UseBackSub(bool val, bool colorCorrect)
        {
            this.AssertNotDisposed();

            if (this.C2.UseBackSub == val) { return; }
            this._C2.UseBackSub = val;

            if (colorCorrect)
            {
                ColorCorrectIfAny();
            }
        }

        public void SetC2Background(C2BackgroundImage i)
        {
            SetC2Background(i, colorCorrect: true);
        }

        private void SetC2Background(C2BackgroundImage i, bool colorCorrect)
        {
            this.AssertNotDisposed();

            this._C2.Background = i;

            if (colorCorrect)
            {
                ColorCorrectIfAny();
            }
        }

        /// <summary>
        /// Clears both channels first and then corrects once, so correction sees both cleared.
        /// </summary>
        public void ClearBackSub()
        {
            this._C1.ClearBackSub();
            this._C2.ClearBackSub();

            //after setting both
            ColorCorrectIfAny();
        }

        /// <summary>
        /// Builds the inputs from the current fields. Each channel is paired with its partner's
        /// coefficient, in the same order the constructor uses.
        /// </summary>
        private void ColorCorrectIfAny()
        {
            var inputs = new ColorCorrectInputs(_C2Unmix, this.C1, _C1Unmix, this.C2);
            ColorCorrectIfAny(inputs);
        }

        /// <summary>
        /// Returns early when correction is suppressed or the fingerprint equals the last one. If
        /// no channel can be corrected, only the fingerprint is recorded and the channel images are
        /// left as they are. Otherwise both channels' resolved inputs go to the corrector together
        /// with the keepout image and the optics config.
        /// </summary>
        private void ColorCorrectIfAny(ColorCorrectInputs inputs)
        {
            if (_AboutToDisposeAlongWithAnyColorCorrectingPartner) { return; }

            var f = inputs.GetFingerprint();
            if (ColorCorrectInputsFingerprint.EqualFingerprints(LastFingerprint, f)) { return; }

            if (!inputs.AnyColorCorrectAble)
            {
                LastFingerprint = f;
                return;
            }

            var c1Inputs = inputs.C1.GetResolvedInputs();
            var c2Inputs = inputs.C2.GetResolvedInputs();

            var corrected = ColorCorrector.ColorCorrect(ImprovedImageKeepoutImage, c1Inputs, c2Inputs, _opticsConfig);

            // The fingerprint is recorded only after the corrector returns, so if the corrector
            // throws, the next call tries again.
            LastFingerprint = f;

            // Null states are skipped. A real channel that is not marked to take the result
            // receives null, which clears any earlier corrected image.
            if (inputs.C1.InnerState.IsNullInnerState == false)
            {
                Fi16Gray dest = null;
                if (inputs.C1_TakeColorCorrectResult) { dest = corrected.Color1; }
                this._C1.SetColorCorrected(dest);
            }

            if (inputs.C2.InnerState.IsNullInnerState == false)
            {
                Fi16Gray dest = null;
                if (inputs.C2_TakeColorCorrectResult) { dest = corrected.Color2; }
                this._C2.SetColorCorrected(dest);
            }
        }

        /// <summary>
        /// The channel type decides which channel's exception it reads from this state, and a null
        /// type yields null.
        /// </summary>
        public Exception GetLoadException(ColorBasicImageChannelType channelType)
        {
            if(channelType == null) { return null; }
            return channelType.GetLoadException(this);
        }

        /// <summary>
        /// Debug builds show the ID and each client's text, or "clientless" when there are none.
        /// Other builds use the default object text.
        /// </summary>
        public override string ToString()
        {
            if (SnDev.IsDebug)
            {
                var sb = new StringBuilder();
                sb.AppendFormat("ColorPairInnerState ID={0}", this.DebugID);
                sb.Append(" (");
                if (this.Clients.Any())
                {
                    // L marks where the client list starts, so the separator is added only before
                    // the second and later clients.
                    var L = sb.Length;
                    foreach (var c in this.Clients)
                    {
                        if (sb.Length > L) { sb.Append(", "); }
                        sb.Append(c.ToString());
                    }
                }
                else
                {
                    sb.Append("clientless");
                }
                sb.Append(")");

                return sb.ToString();
            }

            return base.ToString();
        }

        /// <summary>
        /// For debugging
        /// </summary>
        public string DebugDescription
        {
            // Reads C1Image and C2Image, so it throws ObjectDisposedException once disposed and
            // reflects the same null, raw or corrected choice those getters make.
            get
            {
                var C1I = this.C1Image.ToStringSafe();
                var C2I = this.C2Image.ToStringSafe();
                var optionalC2I = (this.C2Image);

                return StringExtensions.FormatSafe("C1[I={0}; {1}] C2[I={2}; {3}]", 
                    C1I, C1.DebugDescription, C2I, C2.DebugDescription);
            }
        }

        #endregion Exposed Members

    }

    /// <summary>
    /// Lets channel-specific code work with "its" channel and its unmix partner from either side of
    /// the same shared state.
    /// </summary>
    public abstract class ColorImagePairInnerStateForMe
    {
        protected ColorImagePairInnerStateForMe(ColorImagePairInnerState aInnerState)
        {
            SnAssert.NotNull(new object[] { aInnerState });
            this.InnerState = aInnerState;
        }

        public ColorImagePairInnerState InnerState { get; private set; }
        public abstract IColorImageInnerState MyInnerState { get; }
        public abstract Fi16Gray MyImage { get; }
        public abstract Fi16Gray MyImageRaw { get; }
        public abstract IColorImageInnerState MyUnmixPartnerInnerState { get; }
        public abstract ColorCorrectChannelInputsFingerprint MyLastFingerPrint { get; }
    }

    /// <summary>
    /// C1 side: MyImage follows the C1Image selection rules, MyImageRaw bypasses them, and the
    /// partner is C2.
    /// </summary>
    public class ColorImagePairInnerStateForColor1 : ColorImagePairInnerStateForMe
    {
        public ColorImagePairInnerStateForColor1(ColorImagePairInnerState aInnerState)
            : base(aInnerState)
        { }

        public override IColorImageInnerState MyInnerState
        {
            get { return this.InnerState.C1; }
        }

        public override Fi16Gray MyImage
        {
            get { return this.InnerState.C1Image; }
        }

        public override Fi16Gray MyImageRaw
        {
            get { return this.InnerState.C1.ImageRaw; }
        }

        public override IColorImageInnerState MyUnmixPartnerInnerState
        {
            get { return this.InnerState.C2; }
        }

        /// <summary>
        /// Returns null until the shared state has recorded a fingerprint.
        /// </summary>
        public override ColorCorrectChannelInputsFingerprint MyLastFingerPrint
        {
            get 
            {
                if (this.InnerState.LastFingerprint == null) { return null; }
                return this.InnerState.LastFingerprint.C1;
            }
        }
    }

    /// <summary>
    /// Mirror of the C1 adapter with the channels swapped.
    /// </summary>
    public class ColorImagePairInnerStateForColor2 : ColorImagePairInnerStateForMe
    {
        public ColorImagePairInnerStateForColor2(ColorImagePairInnerState aInnerState)
            : base(aInnerState)
        { }

        public override IColorImageInnerState MyInnerState
        {
            get { return this.InnerState.C2; }
        }

        public override Fi16Gray MyImage
        {
            get { return this.InnerState.C2Image; }
        }
        
        public override Fi16Gray MyImageRaw
        {
            get { return this.InnerState.C2.ImageRaw; }
        }

        public override IColorImageInnerState MyUnmixPartnerInnerState
        {
            get { return this.InnerState.C1; }
        }

        public override ColorCorrectChannelInputsFingerprint MyLastFingerPrint
        {
            get
            {
                if (this.InnerState.LastFingerprint == null) { return null; }
                return this.InnerState.LastFingerprint.C2;
            }
        }
    }

 }
