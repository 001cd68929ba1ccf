/*
 * Search-result view of a vessel. It holds the vessel and type IDs, type name, wide mode, image
 * size, channel states, color unmix pairs, documentation, acquisition type, three color names,
 * magnification, cube, a has-been-scanned flag and scan type display text. First and last scan
 * times are nullable, so an unscanned vessel can leave them null.
 */
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using System;

namespace Solletra.IncuCyte.Models.Domain.Vessels
{
  public interface ISearchVessel
  {
    int VesselID { get; }
    int VesselTypeID { get; }
    string VesselTypeName { get; }
    bool WideMode { get; }
    ImageSize ImageSize { get; }
    ImageChannelOnStateSet Channels { get; }
    VesselUnmixPairState[] ColorUnmixes { get; }
    DateTime? FirstScanDateTime { get; }
    DateTime? LastScanDateTime { get; }
    VesselDocumentationState VesselDocumentation { get; }
    AcquisitionTypeCode AcquisitionType { get; }
    String Color1Name { get; }
    String Color2Name { get; }
    String Color3Name { get; }
    String Magnification { get; }
    String Cube { get; }
    Boolean HasBeenScanned { get; }
    string ScanTypeDisplayText { get; }
  }
}
