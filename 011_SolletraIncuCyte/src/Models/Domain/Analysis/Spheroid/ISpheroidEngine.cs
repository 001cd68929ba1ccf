/*
 * Declares the spheroid engine with three process overloads. They take brightfield, z-std and
 * three FLR images; the same plus a ChipDescriptor; or brightfield with z-std and z-max images.
 * Each returns the engine interface. The corrected-image pyramid, brightfield labels, objects and
 * metrics are added to the inherited colour getters.
 */
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Previewing;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid
{
    public interface ISpheroidEngine : IBaseSpheroidEngine
    {
        ISpheroidEngine process( IImage8uC1Data brightFieldImage, IImage8uC1Data zStdImage,
            IFlrImageData FLR1Image, IFlrImageData FLR2Image, IFlrImageData FLR3Image );

        /// <summary>
        /// Takes the same inputs as the overload above, plus a ChipDescriptor.
        /// </summary>
        ISpheroidEngine process( IImage8uC1Data brightFieldImage, IImage8uC1Data zStdImage, IFlrImageData FLR1Image, IFlrImageData FLR2Image, IFlrImageData FLR3Image, ChipDescriptor chipData );

        /// <summary>
        /// The embedded path: the engine corrects the brightfield background itself from the
        /// z-stack's standard deviation and maximum images.
        /// </summary>
        ISpheroidEngine process( IImage8uC1Data brightFieldImage, IImage8uC1Data zStdImage, IImage8uC1Data zMaxImage );

        void getBFCorrectedImagePyramid( ILockingImage8uC1List imgPyramid );

        void getBfLabels( IImage32uC1Data image );
        void getBfLabelsPyramid( ILockingImage32uC1List imgPyramid );

        List<SphBfObject> getBfObjects( bool includeFailedObjects );

        SphBfMetrics getBfImageMetrics();
    }
}
