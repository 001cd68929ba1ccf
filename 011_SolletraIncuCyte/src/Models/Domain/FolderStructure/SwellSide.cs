/*
 * One side of a swell, which is the child of a SwellFS and has JobFS children. Besides its string
 * id it holds the phase image location and the keyed, channel-ordered locations in FlrFiles. The
 * parser builds it from the files that share a swell and side prefix.
 */
using System;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.Models;

namespace Solletra.IncuCyte.Models.Domain.FolderStructure
{
    public class SwellSide : HierarchyMemberWithChildrenAndParent<SwellSide, SwellFS, string, JobFS>
    {
        #region Private Fields
        private readonly Keyed<ImageLocation>[] _flrFiles;

        private readonly ImageLocation _phaseFile;
        #endregion

        #region Public Properties

        public System.Collections.Generic.IEnumerable<Keyed<ImageLocation>> FlrFiles
        {
            get
            {
                return _flrFiles;
            }
        }

        public ImageLocation PhaseFile => _phaseFile;
        #endregion

        #region Public Constructors

        /// <summary>
        /// Both images are required; an empty FlrFiles array is allowed. The base constructor runs
        /// first, so the hierarchy helpers are already wired up when the checks run.
        /// </summary>
        public SwellSide(string id, ImageLocation phaseFile, Keyed<ImageLocation>[] flrFiles) : base(id)
        {
            if (phaseFile == null)
            {
                throw new ArgumentNullException("phaseFile");
            }

            if (flrFiles == null)
            {
                throw new ArgumentNullException("flrFiles");
            }

            _phaseFile = phaseFile;
            _flrFiles = flrFiles;
        }

        #endregion
    }
}
