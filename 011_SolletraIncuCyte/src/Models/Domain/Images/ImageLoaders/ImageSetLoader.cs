/*
 * Wraps a collection of images in an IcImageLoadSet and loads those whose image type is switched
 * on in a channel map. The parameterless LoadImages builds that map with every type present in the
 * set enabled. The overload scans the Colors, Phases and AlysJobImages groups and creates one
 * IncuCyteImageLoader per enabled, not-yet-attempted image. It then runs their Load methods inline
 * when there is one and with Parallel.Invoke when there are several. The bool result says whether
 * any load was started.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Solletra.DateTimeManagement;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.Loading;
using Solletra.IncuCyte.Models.Domain.Images;


namespace Solletra.IncuCyte.Models.Domain.Images.ImageLoaders
{
    public class ImageSetLoader
    {
        private IcImageLoadSet ImageSet;
        private OpticsConfig _opticsConfig;

        public ImageSetLoader(IEnumerable<IIncuCyteImage> aImages, OpticsConfig opticsConfig)
        {
            SnAssert.NotNull(opticsConfig);
            ImageSet = new IcImageLoadSet(aImages);
            _opticsConfig = opticsConfig;
        }

        public bool LoadImages()
        {
            Dictionary<IImageType, bool> images = new Dictionary<IImageType, bool>();
            foreach (IIncuCyteImage img in ImageSet.Images)
            {
                // Duplicate types collapse into one key, so the map lists each type present once,
                // set to true.
                images[img.ImageType] = true;
            }
            return LoadImages(images);
        }

        public bool LoadImages(Dictionary<IImageType, bool> channels)
        {
            var watch = new SnStopwatch();

            List<IImageLoader> loaders = new List<IImageLoader>();

            /**
             *  Colors
             * */
            foreach (var image in ImageSet.Colors)
            {
                // A type missing from the map counts as off, and images whose LoadAttempted is
                // already set are skipped.
                if (channels.ContainsKey(image.ImageType) && channels[image.ImageType] && !image.LoadAttempted)
                {
                    loaders.Add(new IncuCyteImageLoader(image));
                }
            }

            /**
             *  PhaseContrasts
             * */
            foreach (var image in ImageSet.Phases)
            {
                if (channels.ContainsKey(image.ImageType) && channels[image.ImageType] && !image.LoadAttempted)
                {
                    loaders.Add(new IncuCyteImageLoader(image));
                }
            }

            /**
             *  AlysJobImages
             * */
            foreach (var image in ImageSet.AlysJobImages)
            {
                if (channels.ContainsKey(image.ImageType) && channels[image.ImageType] && !image.LoadAttempted)
                {
                    loaders.Add(new IncuCyteImageLoader(image));
                }
            }

            // Each loader's Load becomes a parameterless Action, so the loads can be run together.
            var actions = loaders.Select(l => new Action(l.Load)).ToArray();

            // Returns false when nothing qualifies, for example with an empty map or when every
            // matching image is already attempted.
            if (!actions.Any())
                return false;

            // A single load runs on the calling thread. Parallel.Invoke blocks until all actions
            // finish, so either way the method returns only after every started load has
            // completed, and exceptions from parallel loads arrive wrapped in an
            // AggregateException.
            if (actions.Count() == 1)
                actions[0]();
            else
                System.Threading.Tasks.Parallel.Invoke(actions);

            return true;
        }


    }
}
