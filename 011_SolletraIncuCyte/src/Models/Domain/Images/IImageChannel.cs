/*
 * Describes an image channel by the image types it yields for a given Cube and whether it was
 * collected. Color channels add a name and acquisition-time, stare-time and frame-count values.
 */
using System.Collections.Generic;

using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Models.Domain.Images {

    public interface IImageChannel {
        IEnumerable<ScanVesselImageType> GetImageTypes(Cube c);
        bool GetCollected();
    }

    public interface IColorImageChannel : IImageChannel {
        string ColorName { get; }

        int GetAcquisitionTime();
        int GetStareTime();

        int GetFrameCount();
    }
}
