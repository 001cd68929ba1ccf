/*
 * Loads the images for one color channel pair and hands each channel a shared
 * ColorImagePairInnerState. CreateImageLoader picks the loader by which channels the pair holds.
 * Each single-channel Load fetches the payload, together with the background if that has not been
 * tried yet, then builds the inner state and passes it to the channel.
 */
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds;
using Solletra.IncuCyte.Models.Devices.Optics;
using System.Threading.Tasks;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading
{
    public abstract class ColorImageLoader : IImageLoader
    {
        protected OpticsConfig _opticsConfig;
        /// <summary>
        /// A pair with both channels gets the combined loader; otherwise it gets the loader for
        /// whichever channel exists. A pair with neither channel throws UnexpectedCaseException.
        /// </summary>
        public static ColorImageLoader CreateImageLoader(ColorImageLoaderPair pair, IColorImageCorrector aUnmixer, OpticsConfig config)
        {
            if (pair.C1 != null && pair.C2 != null)
            {
                return new Color1And2ImageLoader(pair, aUnmixer, config);
            }
            else if (pair.C1 != null)
            {
                return new Color1ImageLoader(pair, aUnmixer, config);
            }
            else if (pair.C2 != null)
            {
                return new Color2ImageLoader(pair, aUnmixer, config);
            }

            throw new UnexpectedCaseException();
        }

        protected ColorImageLoader(ColorImageLoaderPair aPair, IColorImageCorrector aUnmixer, OpticsConfig config)
        {
            SnAssert.NotNull(new object[] { aPair, aUnmixer, config });
            this.Pair = aPair;
            this.Unmixer = aUnmixer;
            this._opticsConfig = config;
        }

        protected ColorImageLoaderPair Pair { get; private set; }
        protected IColorImageCorrector Unmixer { get; private set; }

        public abstract void Load();
    }

    public class Color1ImageLoader : ColorImageLoader
    {
        public Color1ImageLoader(ColorImageLoaderPair aPair, IColorImageCorrector aUnmixer, OpticsConfig config)
            : base(aPair, aUnmixer, config)
        {
            // The factory creates this loader only with C1 set, and this check also covers direct
            // construction.
            SnAssert.NotNull(new object[] { Pair.C1 });
        }

        public override void Load()
        {
            var c1 = Pair.C1;
            var c1_useBackSub = c1.UseBackSub;
            var c1BackSub = Pair.C1BackSub;

            // The background is loaded only if one is set and no load was attempted before, so an
            // already loaded or already failed background is not retried.
            bool loadBackSub = (c1BackSub != null) && (!c1BackSub.LoadAttempted);

            //C1
            var c1Loader = new ColorImagePayloader(c1);

            ColorImagePayloadEx c1Payload;

            if (loadBackSub)
            {
                // The payload and background load in parallel, and Result waits for both. The
                // background's state is therefore settled before the inner state's constructor
                // corrects with it.
                var C1_LoadTask = new Task<ColorImagePayloadEx>(c1Loader.LoadPayload);
                C1_LoadTask.Start();

                var C1BG_LoadTask = new Task<bool>(c1BackSub.LoadImage);
                C1BG_LoadTask.Start();

                c1Payload = C1_LoadTask.Result;
                var c1BgLoad = C1BG_LoadTask.Result;
            }
            else
            {
                c1Payload = c1Loader.LoadPayload();
            }
            
            // A new decoder factory is created for each load.
            var innerStateFactory = new LoadFliprFactory();

            // C1 is passed alone with the channel's own C2 coefficient. If that coefficient
            // implies unmixing, the missing C2 makes C1 carry an UnmixException instead of an
            // image.
            var innerState = ColorImagePairInnerState.LoadedC1Only(c1Payload, c1.Color2Unmix, c1_useBackSub, c1BackSub,
                Unmixer, innerStateFactory, Pair.ImprovedImageKeepout, _opticsConfig);

            // The channel receives the state only after decoding and the constructor's first
            // correction have finished.
            c1.LoadImage(innerState);
        }
    }

    public class Color2ImageLoader : ColorImageLoader
    {
        public Color2ImageLoader(ColorImageLoaderPair aPair, IColorImageCorrector aUnmixer, OpticsConfig config)
            : base(aPair, aUnmixer, config)
        {
            SnAssert.NotNull(new object[] { Pair.C2 });
        }

        /// <summary>
        /// Mirror of the C1 load with the channels swapped. C2 takes the C1 coefficient as its
        /// partner rule.
        /// </summary>
        public override void Load()
        {
            var c2 = Pair.C2;
            var c2_useBackSub = c2.UseBackSub;
            var c2BackSub = Pair.C2BackSub;

            bool loadBackSub = (c2BackSub != null) && (!c2BackSub.LoadAttempted);

            //C2
            var c2Loader = new ColorImagePayloader(c2);

            ColorImagePayloadEx c2Payload;

            if (loadBackSub)
            {
                var C2_LoadTask = new Task<ColorImagePayloadEx>(c2Loader.LoadPayload);
                C2_LoadTask.Start();

                var C2BG_LoadTask = new Task<bool>(c2BackSub.LoadImage);
                C2BG_LoadTask.Start();

                c2Payload = C2_LoadTask.Result;
                var c2BgLoad = C2BG_LoadTask.Result;
            }
            else
            {
                c2Payload = c2Loader.LoadPayload();
            }

            var innerStateFactory = new LoadFliprFactory();

            var innerState = ColorImagePairInnerState.LoadedC2Only(c2.Color1Unmix, c2Payload, c2_useBackSub, c2BackSub,
                Unmixer, innerStateFactory, Pair.ImprovedImageKeepout, _opticsConfig);

            c2.LoadImage(innerState);
        }
    }
}
