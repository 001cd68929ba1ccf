using Solletra.IncuCyte.Models.Domain.Images.DeepView;
namespace Solletra.IncuCyte.Drawing.DeepView.Controls {
  using System;
  using System.Collections.Generic;
  using System.Linq;

  using Solletra.IncuCyte.Models.Domain.Analysis.ATP.ImageTypes;
  using Solletra.IncuCyte.Models.Domain.Analysis.OrganoidQC;
  using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
  using Solletra.IncuCyte.Models.Domain.Images;
  using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
  using Solletra.IncuCyte.Models.Domain.Images.DeepView;
  using Solletra.IncuCyte.Models.Domain.Images.PhaseImages;
  using Solletra.IncuCyte.Models.Domain.Images.PhaseImages.SinglePlanes;
  using Solletra.IncuCyte.Models.Domain.Jobs;
  using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;

  /// <summary>
  /// Control types as enumerated by the DV UI Mgr Generic Control API.
  /// </summary>
  public interface IDvBlendControl : IDisposable {
    /// <summary>
    /// Raised when the user changes this control.
    /// </summary>
    event Action BlendControlChanged;

    /// <summary>
    /// Receives the full control list so one control can act on its top/bottom partners.
    /// </summary>
    void UpdateConfig(DvEngineChannelConfigManager _configManager, List<IDvBlendControl> controls);
    /// <summary>
    /// Reverse direction: refreshes the control from the current configuration.
    /// </summary>
    void UpdateFromConfig(DvEngineChannelConfigManager _configManager);

    /// <summary>
    /// Return true if the control is an instance of a standard or custom Tool control type.
    /// These are handled specially in channel configuration - the DV engine is blind to them and they
    /// can't be programmatically controlled as part of state management.
    /// </summary>
    /// <returns></returns>
    bool IsTool { get; }

    /// <summary>
    /// Something near the bottom of the control chain - anything derived directly from vessel image
    /// data (as opposed to adjustments to the channel's metadata, or programmed updates to the image
    /// chain from the full channel stack, from other channel config controls, or custom calculations, etc).
    /// This is the class by which new top/bottom switches are activated. The channel should have
    /// a control in the type catalog like this that is configured for bottom enable, but not disabled/fixed.
    /// </summary>
    bool ContainsScanVesselImages { get; }

    /// <summary>
    /// Tells whether this control holds the top/bottom partner of the given image type.
    /// </summary>
    bool ContainsTopBottomPartner(IImageType _imageType);
    /// <summary>
    /// Clears the partner's checked state through the config manager, so top and bottom are not
    /// both active.
    /// </summary>
    void UncheckTopBottomPartner(DvEngineChannelConfigManager configManager);
  }
}
