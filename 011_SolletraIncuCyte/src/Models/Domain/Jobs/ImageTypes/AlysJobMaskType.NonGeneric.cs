/*
 * Base class for analysis-job mask images, tied to an analysis channel type and a source
 * scan-vessel image type. It fixes IsMask and IsAlysJobMask to true, hands object naming to the
 * channel type, and registers itself in the labeled or the mask config list depending on its
 * on-disk file type. Subclasses supply the keepout flag and the default blender color, and they
 * may override the tooltip fetch methods, which do nothing here. A shared hover helper turns
 * background, filtered-out and out-of-well label values into text.
 */
using System.Drawing;
using Solletra.IncuCyte.Drawing.DeepView;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis;
using Solletra.IncuCyte.Models.Domain.Analysis.AlysChannelTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Repositories.Locals;
using Solletra.IncuCyte.Repositories.Locals.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes {
  public abstract class AlysJobMaskType :JobImageType {
    protected const string BackgroundDescription = "  Background";
    protected const string OutOfWellDescription = "  Unprocessed Area";
    protected const string FilteredOutDescription = "  (filtered out)";
    public const ImageFileTypeCode LabelsFileType = ImageFileTypeCode.TiffLabeled32;
    public const ImageFileTypeCode MaskFileType = ImageFileTypeCode.TiffGray8;

    /// <summary>
    /// The channel type must not be null; the source image type is stored as given, including null.
    /// </summary>
    protected AlysJobMaskType ( AlysChannelType act ,ScanVesselImageType sourceImageType ) {
      SnAssert.NotNull ( act );
      AlysChannelType = act;
      _sourceImageType = sourceImageType;
    }

    public abstract bool ContainsKeepoutMask { get; }

    /// <summary>
    /// Whether the mask holds per-pixel object labels (memory use, tooltips); masks that do override it.
    /// </summary>
    public virtual bool HoldsLabels => false;

    public AlysChannelType AlysChannelType { get; }

    private ScanVesselImageType _sourceImageType { get; }

    /// <summary>
    /// The proc def is ignored here; overrides can use it to choose a different source type.
    /// </summary>
    public virtual ScanVesselImageType GetSourceImageType ( ProcDef pd = null ) {
      return _sourceImageType;
    }

    public abstract Color BlenderColorDefault { get; }

    public sealed override bool IsMask => true;

    public sealed override bool IsAlysJobMask => true;

    protected override string GetObjectNameFromContext ( IProcDefObjectNameContext context ) {
      return AlysChannelType.GetObjectNameFromContext ( context );
    }

    /// <summary>
    /// Labeled files on disk go to the labeled list and all others to the mask list; the method
    /// returns whatever AddIfAbsent reports.
    /// </summary>
    public override bool AddImageTypeIfAbsent (DvEngineChannelConfigManager manager, AcquisitionType at ) {
      return FileTypeOnDisk.LabledImageOnDisk() ? manager.LabledConfigList.AddIfAbsent ( this ) : manager.MaskConfigList.AddIfAbsent (
       this );
    }

    public virtual void FetchAlysJobObjectInfo (
     JobRepository jobRepository, 
     DvAlysJobObjectToolTipInfo inf, 
     ImageStackIdentifierState ident,
     ProcDef pdef,
     JobTypeRepository jtRepos
      ) {}

    public virtual void FetchAlysPreviewObjectInfo (
     JobTaskResult result, 
     DvAlysJobObjectToolTipInfo inf,
     ProcDef pdef
      ) {}

    /// <summary>
    /// Returns true and sets the text when the ID is not a real object; otherwise it returns false
    /// and leaves the text unchanged.
    /// </summary>
    public bool IsMouseOverBackgroundUnprocessedOrFilteredOut(ref string currentMouseOver, int maxIndex, uint objectID) {
      if (objectID == 0) {
        currentMouseOver = BackgroundDescription;
      } else if (objectID >= maxIndex) {
        if (objectID < 0xfffffffe)
          currentMouseOver = FilteredOutDescription;
        else
          currentMouseOver = OutOfWellDescription;
      } else {
        return false;
      }
      return true;
      
    }

  }
}
