/*
 * Builds and holds one 8-bit grayscale keep-out mask covering all wells. The mask is generated
 * either from an analysis job's labeled image or from a color image, through MaskGenerator. Each
 * GenerateMask call first sets IsErrorState from its input checks. On bad input it returns and
 * leaves any earlier mask in place. On success the new mask replaces Image, whose setter disposes
 * the mask it held before. IsLoaded and LoadAttempted are read from Image and IsErrorState, so a
 * caller can tell a missing mask from a failed one.
 */
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Tiffs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages;
using Newtonsoft.Json;
using System.Diagnostics.Contracts;
using System.Drawing;
using VelveVo.Processing;
using Solletra.IncuCyte.Models.Domain.Analysis.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Drawing.DeepView.Controls;

namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells
{
    public class AllWellKeepoutMask : DisposableBase
    {
        #region Data


        #region Mutables.

        /// <summary>
        /// Backing store for Image. This instance owns the mask, so it is disposed when replaced or
        /// when this object is disposed by the user.
        /// </summary>
        Fi8Gray _Image;

        #endregion // Mutables.

        #endregion // Data


        #region Constructor.

        /// <summary>
        /// Initial idea was to handle per well keepout masks. But technical challenges, and ill defined concept. Decided on all well masks.
        /// </summary>
        public AllWellKeepoutMask()
        {
        }

        #endregion // Constructor.


        #region ----------  Mutables.  ----------

        public bool IsErrorState { get; private set; }

        public bool IsLoaded => ( Image != null );

        /// <summary>
        /// True after a successful generation or a rejected input. If a failed call follows a
        /// successful one, this and IsLoaded are both true while IsErrorState is also true, because
        /// the earlier mask is kept.
        /// </summary>
        public bool LoadAttempted => ( Image != null || IsErrorState );


        public Fi8Gray Image
        {
            get
            {
                return _Image;
            }

            // The new value is stored before the old one is disposed, so Image never points at a
            // disposed mask. Assigning null is how Dispose releases the held mask.
            protected set
            {
                Fi8Gray old = _Image;
                _Image = value;
                if ( old != null )
                {
                    old.Dispose();
                    old = null;
                }
            }
        }

        #endregion // ----------  Mutables.  ----------


        #region ----------  Overrides.  ----------

        protected override void Dispose( bool userCalled )
        {
            if ( !this.IsDisposed )
            {
                if ( userCalled )
                {
                    // Going through the setter disposes the held mask. When userCalled is false,
                    // the managed image is left alone.
                    Image = null;
                }
            }

            base.Dispose( userCalled );
        }

        #endregion // ----------  Overrides.  ----------


        #region For Labeled image, designed for V3 objects and osw ouput.

        /// <summary>
        /// Assumes the labled image wells are hinky due to multi layouts. Therefore any non-zero non 125 area must be hinky.
        /// </summary>
        public void GenerateMask( AlysJobMask jobImage )
        {
            IsErrorState = ( jobImage == null || jobImage.Labels == null );

            if ( IsErrorState ) return;

            SnAssert.IsTrue( jobImage.LoadAttempted );

            // The sink takes its size from the labels and gets null tags. It is filled completely
            // before it is assigned, so Image only changes once the new mask exists.
            Fi8Gray gray = ScanVesselImage.CreateSegmentationMaskSink( jobImage.Labels.Size, null );
            MaskGenerator.generateWellMask( jobImage.Labels, gray );
            Image = gray;
        }

        #endregion // For Labeled image, designed for V3 objects and osw ouput.


        #region For Color image

        public void GenerateMask( IColorImage colImage )
        {
            IsErrorState = ( colImage == null || ( colImage.LoadException != null ) );

            if ( IsErrorState ) return;

            SnAssert.IsTrue( colImage.LoadAttempted );

            // Unlike the labeled overload, the mask is assigned first and filled in place
            // afterward. Its size is taken from the color image's pixel width and height.
            Image =
                new Fi8Gray( colImage.Info.Size.Size_pixels.Width, colImage.Info.Size.Size_pixels.Height, null );

            MaskGenerator.generateWellMask( colImage.ImageRaw, 125, Image );
        }

        #endregion // For Color image


        #region Properties

        public static Color BlenderColorDefault => IncuCyteConstants.KeepoutMaskImageDefaultColor;

        /// <summary>
        /// Read by AllWellKeepoutMaskImageType as its BlenderChannelIndex0.
        /// </summary>
        public static int BlenderDefaultIndex => 8;

        public static string ImageTypeFriendlyName => @"Processing Keep-out Mask";

        #endregion // Properties
    }
}
