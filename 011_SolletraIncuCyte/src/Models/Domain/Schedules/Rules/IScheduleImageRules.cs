/*
 * Image rules for a scheduled vessel: image size, the valid image densities and the site points
 * for each density, and checks on acquisition type and vessel validity. They also cover whether
 * wide mode is available or forced, saved-image mirroring and clockwise rotation, the optics
 * config, the rules config, and orientation of a millimetre size for drawing.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using System.Collections.Generic;
using System.Drawing;

namespace Solletra.IncuCyte.Models.Domain.Schedules.Rules
{
    public interface IScheduleImageRules
    {
        ImageSize ImageSize { get; }
        
        IEnumerable<int> ValidImagesDensities { get; }
        IEnumerable<PointF> GetImageSites(int imageDensity);
        bool IsValidImageDensity(int imageDensity);

        bool IsValidAcquisitionType();

        bool IsWideModeAvailable { get; }
        bool ForceWideMode { get; }

        bool SavedImageMirrored { get; }
        int SavedImageClockwiseRotation { get; }

        bool ValidVessel { get; }

        OpticsConfig OpticsConfig { get; }

        IScheduleImageRulesConfig Config { get; }

        SizeF OrientForDrawing(SizeF size_mm);
    }
}
