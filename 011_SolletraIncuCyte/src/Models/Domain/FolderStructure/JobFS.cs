/*
 * A job found under the jobs folder for one swell side, and the leaf of the tree. Id is the job
 * folder's name. It holds two keyed sets of image locations: mask images, keyed by the file-name
 * parts after the swell and side, and background-subtraction images, keyed by channel. The parser
 * builds it and adds it to a SwellSide, whose AddChild sets Parent. It derives directly from the
 * parent helper, so it is its own owner.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.Models;

namespace Solletra.IncuCyte.Models.Domain.FolderStructure
{
    public class JobFS : HierarchyMemberWithParent<SwellSide, JobFS>
    {
        #region Private Fields
        private readonly Keyed<ImageLocation>[] _backgroundSubtractionImages;

        private readonly string _id;
        private readonly Keyed<ImageLocation>[] _maskImages;
        #endregion

        #region Public Properties
        public IEnumerable<Keyed<ImageLocation>> BackgroundSubtractionImages
        {
            get
            {
                return _backgroundSubtractionImages;
            }
        }

        public string Id => _id;

        public IEnumerable<Keyed<ImageLocation>> MaskImages
        {
            get
            {
                return _maskImages;
            }
        }
        #endregion

        #region Public Constructors
        /// <summary>
        /// All three arguments must be non-null, but empty arrays are accepted. The arrays are kept
        /// by reference.
        /// </summary>
        public JobFS(string id, Keyed<ImageLocation>[] maskImages, Keyed<ImageLocation>[] backgroundSubtractionImages)
        {
            if (id == null)
            {
                throw new ArgumentNullException("id");
            }

            if (maskImages == null)
            {
                throw new ArgumentNullException("maskImages");
            }

            if (backgroundSubtractionImages == null)
            {
                throw new ArgumentNullException("backgroundSubtractionImages");
            }
            _id = id;
            _maskImages = maskImages;
            _backgroundSubtractionImages = backgroundSubtractionImages;
        }

        #endregion Public Constructors

        /// <summary>
        /// Matches the key exactly, for example "C1" for a file named "A1-2-C1-Background.tif". If
        /// no image has that key it returns the default value. If more than one image has the key,
        /// SingleOrDefault throws InvalidOperationException.
        /// </summary>
        public Keyed<ImageLocation> GetBackgroundSubtractionImage(string key)
        {
            return _backgroundSubtractionImages.SingleOrDefault(x => x.Key == key);
        }
    }
}
