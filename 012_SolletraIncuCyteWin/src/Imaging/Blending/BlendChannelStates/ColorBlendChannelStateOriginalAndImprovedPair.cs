/*
 * Manages the two blend states for one colour: one for the original image and an optional one for
 * the background-subtracted (improved) image. Whichever is selected is exposed as Current, with
 * the other as Other. Subclasses supply the concrete states through two factory methods, which the
 * image constructor and UpdateImages call. Enabled and expanded flags are written to both states
 * so switching keeps the user's choices, and the Current setter carries the enabled flag across
 * every switch. UseImprovedImageState also toggles background subtraction on plain colour images.
 */
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images;
using Solletra.IncuCyte.Models.Domain.Images.CalTests;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;

namespace Solletra.IncuCyte.Win.Imaging.Blending.BlendChannelStates
{
    public abstract class ColorBlendChannelStateOriginalAndImprovedPair : IColorBlendChannelStateOriginalAndImprovedPair
    {
        /// <summary>
        /// Backing field for Current. Its setter reads the old value to carry the enabled flag
        /// across.
        /// </summary>
        private ColorBlendChannelState _current;

        /// <summary>
        /// Copy constructor. It receives already-cloned states and rebuilds the selection from the
        /// source pair.
        /// </summary>
        public ColorBlendChannelStateOriginalAndImprovedPair(ColorBlendChannelStateOriginalAndImprovedPair originalPair, ColorBlendChannelState colorOriginalStateClone, ColorBlendChannelState colorImprovedStateClone)
        {
            this.Original = colorOriginalStateClone;
            this.Improved = colorImprovedStateClone;
            if (originalPair.UseImprovedImageState == true)
            {
                Current = Improved;
            }
            else
            {
                Current = Original;
            }
            this.RepresentativeImageType = originalPair.RepresentativeImageType;
            // Enabled is applied to both states before UseImprovedImageState reselects Current.
            // Each Current switch copies the enabled flag from the previous Current, so the flag
            // survives the switch.
            this.BlendChannelEnabled = originalPair.BlendChannelEnabled;
            // Reassigning the selection also sets Other, which the earlier Current assignment did
            // not, and reapplies the background-subtraction flag to the image.
            this.UseImprovedImageState = originalPair.UseImprovedImageState;
            
        }

        public ColorBlendChannelStateOriginalAndImprovedPair(ColorImageKeepoutMaskPair orig, ColorImageKeepoutMaskPair improved, IIncuCyteImageBlender blender, string colorName, IncuCyteUserPreferences prefs)
        {
            // The original image is required; the improved one is optional.
            SnAssert.NotNull(orig);
            Original = CreateNewOriginalState(blender, colorName, prefs, orig.ColorImage.ImageType);
            Original.FlrImage = orig.ColorImage;
            Original.KeepoutMaskImage = orig.KeepoutMask;
            // First assignment: with no previous Current the state is marked disabled, and
            // SetDefaults next also leaves it disabled.
            Current = Original;
            Original.SetDefaults();
            RepresentativeImageType = orig.ColorImage.ImageType;

            if (improved != null && improved.ColorImage != null)
            {
                Improved = CreateNewImprovedState(blender, colorName, prefs, improved.ColorImage.ImageType);
                Improved.FlrImage = improved.ColorImage;
                Improved.KeepoutMaskImage = improved.KeepoutMask;
                // When an improved image exists it becomes Current, so new pairs start on the
                // improved state. Other is left unset here.
                Current = Improved;
                Improved.SetDefaults();
            }
        }

        protected abstract ColorBlendChannelState CreateNewOriginalState(IIncuCyteImageBlender blender, string colorName, IncuCyteUserPreferences prefs, IImageType imageType);
        protected abstract ColorBlendChannelState CreateNewImprovedState(IIncuCyteImageBlender blender, string colorName, IncuCyteUserPreferences prefs, IImageType imageType);

        public IImageType RepresentativeImageType { get; protected set; }

        public bool BlendChannelEnabled
        {
            // Read from Current only, but written to both states so switching keeps the setting.
            get { return Current.BlendChannelEnabled; }
            set
            {
                if (Original != null)
                {
                    Original.BlendChannelEnabled = value;
                }
                if (Improved != null)
                {
                    Improved.BlendChannelEnabled = value;
                }
            }
        }

        public ColorBlendChannelState Current
        {
            get { return _current; }
            // Example: Current is Original with enabled true. Assigning Improved sets
            // Improved.BlendChannelEnabled to true, whatever it held before.
            protected set
            {
                //restore the old setting for enabled.
                var old_enabled = (_current != null) ? _current.BlendChannelEnabled : false;
               
                _current = value;
                _current.BlendChannelEnabled = old_enabled;
            }
        }

        public ColorBlendChannelState Original { get; protected set; }

        public ColorBlendChannelState Improved { get; protected set; }

        public bool UseImprovedImageState
        {
            get
            {
                return Current.IsImprovedImage;
            }
            set
            {
                // Always restarts from Original, then moves to Improved when value is true. Every
                // step passes the enabled flag along through the Current setter.
                Current = Original; Other = Improved;

                if (value == true)
                {
                    Current = Improved; Other = Original;
                }
                // With no image there is nothing to toggle.
                if (Current.Image == null) { return; }

                var colorImageCheck = Current.Image as ColorImage;
                if (colorImageCheck != null)
                {
                    // Background subtraction is switched only for colour images that have a
                    // background; other ColorImage instances are left as they are.
                    if(colorImageCheck.MyBackground != null)
                    {
                        colorImageCheck.UseBackSub = value;
                    }

                }
                else if (Current.Image is ChemoColorPreProcImage)
                {
                    //leave this one alone.
                }
                else if (Current.Image is ColorCalTestImage)
                {
                    //leave this one alone.
                }
                else
                {
                    // Any other image type is treated as a programming error.
                    throw new UnexpectedCaseException("Images are expected to be color or preproc or colorcaltest images.");
                }
            }
        }

        public ColorBlendChannelState Other { get; protected set; }

        /// <summary>
        /// False after Dispose, or when UpdateImages found no improved image.
        /// </summary>
        public bool HasImproved { get { return Improved != null; } }

        public void Dispose()
        {
            // Disposes each state that is present, then drops both references.
            if (Original != null) { Original.Dispose(); }
            if (Improved != null) { Improved.Dispose(); }
            Original = null;
            Improved = null;
        }

        public bool Expanded
        {
            get 
            {
                // The pair counts as expanded if either state is expanded. The setter writes the
                // same value to both.
                if (Improved == null)
                {
                    return Original.Expanded;
                }
                else
                {
                    return (Improved.Expanded || Original.Expanded);
                }
            }
            set 
            {
                if (Improved != null)
                {
                    Improved.Expanded = value;
                }

                Original.Expanded = value; 
            }
        }

        public bool ShouldTryToEnable { get; set; }

        public void UpdateImages(ColorImageKeepoutMaskPair orig, ColorImageKeepoutMaskPair improved, IIncuCyteImageBlender blender, string colorName, IncuCyteUserPreferences prefs)
        {
            // Expanded and enabled are captured before any state is replaced, then copied onto the
            // updated states so a refresh keeps the user's view.
            var origExpandedState = (Original != null) ? this.Expanded : (Improved != null && Improved.Expanded);
            var ctype = this.BlendChannelEnabled;

            if (orig.ColorImage != null)
            {
                // Existing states are reused, keeping their weights and intensities. A new state
                // is created and given defaults only when none exists.
                if (Original == null)
                {
                    Original = CreateNewOriginalState(blender, colorName, prefs, orig.ColorImage.ImageType);
                    Original.SetDefaults();
                }
                Original.FlrImage = orig.ColorImage;
                Original.KeepoutMaskImage = orig.KeepoutMask;
                this.Original.Expanded = origExpandedState;
                this.Original.BlendChannelEnabled = ctype;
            }
            else
            {
                // Without an original image, the original state is dropped.
                Original = null;
            }

            if (improved != null && improved.ColorImage != null)
            {
                if (Improved == null)
                {
                    Improved = CreateNewImprovedState(blender, colorName, prefs, improved.ColorImage.ImageType);
                    Improved.SetDefaults();
                }
                Improved.FlrImage = improved.ColorImage;
                Improved.KeepoutMaskImage = improved.KeepoutMask;
                Improved.Expanded = origExpandedState;
                Improved.BlendChannelEnabled = ctype;
            }
            else
            {
                // If the improved image disappears while its state was selected, selection falls
                // back to Original, carrying the enabled flag over.
                var improvedWasCurrent = (Improved != null && Current == Improved);
                Improved = null;
                if (improvedWasCurrent && Original != null)
                {
                    UseImprovedImageState = false;
                }
            }
        }


        public bool OriginalImageHasLoadException
        {
            get
            {
                if (Original == null || Original.Image == null) { return false; }
                // Counts only after a load was attempted; an image that has not been loaded
                // reports no exception.
                return Original.Image.LoadAttempted && Original.Image.HasLoadException;
            }

        }

        public bool ImprovedImageHasLoadException
        {
            get
            {
                if (Improved == null || Improved.Image == null) { return false; }
                if (Improved.Image.LoadAttempted)
                {
                    // The failure that matters depends on background subtraction: the backsub
                    // exception flag when the image is using it, the plain load flag when it is
                    // not.
                    if (Improved.FlrImage.IsUsingBacksub)
                    {
                        return Improved.FlrImage.HasBacksubImageLoadException;
                    }
                    else
                    {
                        return Improved.FlrImage.HasLoadException;
                    }
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
