
/*
 * Loads a two-channel colour image pair in parallel. Each image's payload is fetched on its own
 * task, and each background image is loaded on a task only if it exists and no load was tried
 * before. The method then blocks on every started task. It builds one ColorImagePairInnerState
 * from both payloads, the backgrounds, each image's use-background flag, the corrector, a flip
 * factory, the pair's keepout and the optics configuration. The same state object is handed to
 * both images. Payload failures arrive inside ColorImagePayloadEx instead of being thrown.
 */
namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading {
    public class Color1And2ImageLoader : ColorImageLoader {
        public Color1And2ImageLoader(ColorImageLoaderPair aPair, IColorImageCorrector aUnmixer, Solletra.IncuCyte.Models.Devices.Optics.OpticsConfig config) : base(aPair, aUnmixer, config) { 
            // Runs after the base constructor has stored the pair; both images must be present.
            SnAssert.NotNull(Pair.C1, Pair.C2); }
        public override void Load() {
            IColor1Image c1img = Pair.C1;
            IColor2Image c2img = Pair.C2;
            Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds.C1BackgroundImage c1back = Pair.C1BackSub;
            Solletra.IncuCyte.Models.Domain.Jobs.JobImages.Backgrounds.C2BackgroundImage c2back = Pair.C2BackSub;
            // ColorImagePayloader catches load exceptions, so this task completes with a payload
            // or a recorded error.
            System.Threading.Tasks.Task<Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading.ColorImagePayloadEx> c1imgLoaderPack = new System.Threading.Tasks.Task<ColorImagePayloadEx>(new Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading.ColorImagePayloader(c1img).LoadPayload);
            c1imgLoaderPack.Start();
            System.Threading.Tasks.Task<Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading.ColorImagePayloadEx> c2imgLoaderPack = new System.Threading.Tasks.Task<ColorImagePayloadEx>(new Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading.ColorImagePayloader(c2img).LoadPayload);
            c2imgLoaderPack.Start();
            // A background whose load was already attempted is not loaded again; neither is a
            // missing background.
            bool c1backLoadNeeded = c1back != null && !c1back.LoadAttempted;
            System.Threading.Tasks.Task<bool> c1backLoadBool = null;
            if (c1backLoadNeeded) {
                c1backLoadBool = new System.Threading.Tasks.Task<bool>(c1back.LoadImage);
                c1backLoadBool.Start();
            }
            bool c2backLoadNeeded = c2back != null && !c2back.LoadAttempted;
            System.Threading.Tasks.Task<bool> c2backLoadBool = null;
            if (c2backLoadNeeded) {
                c2backLoadBool = new System.Threading.Tasks.Task<bool>(c2back.LoadImage);
                c2backLoadBool.Start();
            }
            // Result blocks until each payload task finishes.
            Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading.ColorImagePayloadEx c1imgLoader = c1imgLoaderPack.Result;
            Solletra.IncuCyte.Models.Domain.Images.ColorImages.Loading.ColorImagePayloadEx c2imgLoader = c2imgLoaderPack.Result;
            // The success flags are read only to wait for the background loads, so both
            // backgrounds are settled before the inner state is built. An exception thrown inside
            // LoadImage would surface here, wrapped in an AggregateException.
            if (c1backLoadBool != null) {
                bool c1backLoadSuccess = c1backLoadBool.Result;
            }
            if (c2backLoadBool != null) {
                bool c2backLoadSuccess = c2backLoadBool.Result;
            }
            Solletra.Drawing.FreeImages.LoadFliprFactory fliprFac = new Solletra.Drawing.FreeImages.LoadFliprFactory();
            // Loaded payloads, backgrounds and settings are combined into one shared state object.
            Solletra.IncuCyte.Models.Domain.Images.ColorImages.ColorImagePairInnerState c1State = ColorImagePairInnerState.LoadedC1AndC2(c1imgLoader, c2imgLoader, c1img.UseBackSub, c1back, c2img.UseBackSub, c2back, Unmixer, fliprFac, Pair.ImprovedImageKeepout, _opticsConfig);
            // Both images receive the same state instance.
            c1img.LoadImage(c1State);
            c2img.LoadImage(c1State);
        }
    }
}
