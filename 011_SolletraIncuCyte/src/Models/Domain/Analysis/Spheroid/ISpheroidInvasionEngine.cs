/*
 * Declares the spheroid invasion engine. Two process overloads, with or without a ChipDescriptor,
 * take brightfield, z-std and three FLR images. The brightfield results are split into a whole set
 * and an invading set, each with labels, a label pyramid, objects and metrics.
 */
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Jobs.Previewing;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;
using System.Collections.Generic;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid
{
    public interface ISpheroidInvasionEngine : IBaseSpheroidEngine
    {
        ISpheroidInvasionEngine process( IImage8uC1Data brightFieldImage, IImage8uC1Data zStdImage,
            IFlrImageData FLR1Image, IFlrImageData FLR2Image, IFlrImageData FLR3Image );

        ISpheroidInvasionEngine process( IImage8uC1Data brightFieldImage, IImage8uC1Data zStdImage, IFlrImageData FLR1Image, IFlrImageData FLR2Image, IFlrImageData FLR3Image, ChipDescriptor chipData );

        void getBfWholeLabels( IImage32uC1Data image );
        void getBfWholeLabelsPyramid( ILockingImage32uC1List imgPyramid );
        List<SphBfObject> getBfWholeObjects( bool includeFailedObjects );
        SphBfMetrics getBfWholeImageMetrics();

        /// <summary>
        /// The invading getters mirror the whole getters one for one.
        /// </summary>
        void getBfInvadingLabels( IImage32uC1Data image );
        void getBfInvadingLabelsPyramid( ILockingImage32uC1List imgPyramid );
        List<SphBfObject> getBfInvadingObjects( bool includeFailedObjects );
        SphBfMetrics getBfInvadingImageMetrics();
    }
}
