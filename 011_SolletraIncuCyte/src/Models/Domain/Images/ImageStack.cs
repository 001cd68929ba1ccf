/*
 * Holds one image stack: an identifier, the images gathered for it, the blended image size and an
 * optics configuration that the private constructor requires. Public constructors either copy
 * images and chip info from a process-definition stack or take an optional image sequence. Alys
 * images can be removed from the list, and a static helper also disposes them. LoadImages hands
 * the list and optics to an image set loader, and other members read or clear scan-vessel image
 * data in place.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Domain.Vessels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Solletra.Collections;

namespace Solletra.IncuCyte.Models.Domain.Images
{
    public class ImageStack : IImageStack
    {
        /// <summary>
        /// Snapshots the Alys images into a list first, so removal and disposal act on the same
        /// set; removal runs before disposal, so the stack holds none of the disposed images
        /// afterwards.
        /// </summary>
        public static void ClearAndDisposeAlysImages(ImageStack istack)
        {
            var jobImages = IncuCyteImageExtentions.AllAlysImages(istack.Images).ToList();
            istack.Images.RemoveAll(i => jobImages.Contains(i));
            jobImages.ForEach(i => i.Dispose());
        }

        /// <summary>
        /// ToString switches to its longer format when DebugID is above 0 or DebugName has text.
        /// </summary>
        private ulong DebugID = 0;
        public string DebugName;
        static Solletra.Collections.NextULong DebugIdProvider = new Solletra.Collections.NextULong();

        /// <summary>
        /// Runs the empty private constructor first; optics config must not be null, but identifier
        /// and size are not checked.
        /// </summary>
        private ImageStack(
            IScanVesselImageStackIdentifier aIdentifier,
            ImageSize aImageSize,
            OpticsConfig opticsConfig
        ) : this()
        {
            SnAssert.NotNull(opticsConfig);

            Identifier = aIdentifier;
            Images = new List<IIncuCyteImage>();
            ImageSize = aImageSize;
            OpticsConfig = opticsConfig;
        }

        public ImageStack(ProcDefImageStack stack, ImageSize blendedImageSize, OpticsConfig config)
            : this(stack.Identifier, blendedImageSize, config)
        {
            Images.AddRange(stack.Images);
            ChipInfo = stack.ChipInfo;
        }

        public ImageStack(IScanVesselImageStackIdentifier aIdentifier,
       IEnumerable<IIncuCyteImage> images, ImageSize blendedImageSize, OpticsConfig config)
      : this(aIdentifier, blendedImageSize, config)
        {
            // A null sequence leaves the list empty instead of throwing.
            if (images != null)
            {
                Images.AddRange(images);
            }
        }

        private ImageStack()
        {
        }

        public IScanVesselImageStackIdentifier Identifier { get; private set; }

        public override string ToString()
        {
            // Example: DebugName 'a' with ID 0 gives the type name, dbgID=0, 'a' and the
            // identifier in brackets; with no name and ID 0 only the type name and identifier are
            // shown.
            if (!String.IsNullOrWhiteSpace(DebugName) || DebugID > 0)
            {
                return "{0} dbgID={1} '{2}' [{3}]".FormatSafe(GetType().Name, DebugID, DebugName, Identifier);
            }
            return "{0} [{1}]".FormatSafe(GetType().Name, Identifier);
        }


        public Jobs.ProcDefs.ImageStacks.ProcDefImageStackChip ChipInfo { get; private set; }

        public bool EqualIdentifierExtended(ImageStack other)
        {
            if (other == null)
            {
                return false;
            }

            // Equal only when the identifiers match and EqualChips accepts both chip infos; a null
            // other gives false.
            return ScanVesselImageStackIdentifier.EqualsIdentifierExtended(this.Identifier, this.ChipInfo, other.Identifier, other.ChipInfo);
        }

        public Devices.Optics.OpticsConfig OpticsConfig { get; }

        public List<IIncuCyteImage> Images { get; protected set; }

        /// <summary>
        /// Removes AlysJobImage instances without disposing them, unlike ClearAndDisposeAlysImages.
        /// </summary>
        public virtual void ClearAlysJobImages()
        {
            Images.RemoveAll(i => i is AlysJobImage);
        }

        public void LoadImages(Dictionary<IImageType, bool> channels)
        {
            var loader = new Images.ImageLoaders.ImageSetLoader(Images, OpticsConfig);
            loader.LoadImages(channels);
        }

        public ImageSize ImageSize { get; private set; }

        public string OriginationDescription
        {
            get
            {
                // Takes the first scan-vessel image in list order; with none, the fixed text
                // Unknown is returned.
                var x = Images.Where(i => i is IScanVesselImage).FirstOrDefault();
                if (x != null)
                {
                    return ((IScanVesselImage)x).Info.Description;
                }
                return "Unknown"; // Unexpected.
            }
        }

        public void ClearScanVesselImagePayloads()
        {
            IncuCyteImageExtentions.AllScanVesselImages(Images).ForEach(i => i.ClearPayload());
        }

        public Domain.Images.ImageStacks.ImageStackTypes.ImageStackType StackType
        {
            get
            {
                // Computed from the current images on every read, so it follows changes to the
                // list.
                return Images.GetQualificationAsserted().ImageStackType;
            }
        }

        public bool HasAlysJobImages()
        {
            return IncuCyteImageExtentions.AllAlysImages(Images).Any();
        }
    }
}
