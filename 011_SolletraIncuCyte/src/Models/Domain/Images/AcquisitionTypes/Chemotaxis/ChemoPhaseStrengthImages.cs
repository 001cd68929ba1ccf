/*
 * Describes the phase "initial mask" images of the top and bottom planes, which sit outside the
 * normal image hierarchy. The abstract base fixes every shared answer: a phase, non-mask,
 * non-color, dual-plane type stored as 8-bit gray TIFF, with no blender index and no icon. Its
 * members for blender config lists and the group offset throw. Each subclass gives only the plane,
 * a display name and the file-name fragment, which it takes from the matching strength image
 * class.
 */
using System;
using System.Drawing;
using Solletra.Drawing.FreeImages;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.ImageTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis
{
    [JsonSerializeObject]
    public abstract class ChemoPhaseStrengthImageType : INotAnIIncuCyteImageImageType
    {
        #region Sigh whatever.

        /// <summary>
        /// Always false, because IsSinglePlaneAcq below is fixed to false.
        /// </summary>
        public bool IsPhaseSinglePlaneAcq => IsSinglePlaneAcq;
        public bool IsColorSinglePlaneAcq => false;

        public bool IsMask => false;
        public abstract string FriendlyName { get; }
        public bool IsAlysJobMask => false;
        /// <summary>
        /// Always false, because IsAlysJobMask is false.
        /// </summary>
        public bool IsSinglePlaneAcqAlysJobMask => IsAlysJobMask && IsSinglePlaneAcq;
        /// <summary>
        /// -1 marks that the type has no blender channel slot.
        /// </summary>
        public int BlenderChannelIndex0 => -1;
        public bool IsBottom => !IsTop;
        public abstract string FileNameImageTypeComponent { get; }
        public abstract bool IsTop { get; }

        /// <summary>
        /// Throws whenever it is read, so nothing that walks blender groups may touch this type.
        /// </summary>
        public int ImageTypeBlenderGroupOffset0 => throw new NotImplementedException();

        public bool IsSinglePlaneAcq => false;
        public ImageFileTypeCode FileTypeOnDisk => ImageFileTypeCode.TiffGray8;
        public bool IsPhase => true;
        public bool IsColor => false;

        public IDvEngineChannelConfigList GetConfigListForType(DvEngineChannelConfigManager manager)
        {
            throw new NotImplementedException("There should never be a config list for this type because it is never shown in the blender");
        }

        public bool AddImageTypeIfAbsent(DvEngineChannelConfigManager manager, AcquisitionType at)
        {
            throw new NotImplementedException("There should never be a config list to add to for this type because it is never shown in the blender");
        }

        public bool EqualTypes(IImageType other)
        {
            // Compares runtime types, so a top and a bottom instance differ while any two
            // instances of one subclass are equal. The other argument must be non-null.
            return GetType().Equals(other.GetType());
        }

        public Image GetIcon(ProcDef pd)
        {
            return null;
        }
        #endregion
    }

    [JsonSerializeObject]
    public class ChemoPhaseTopStrengthImageType : ChemoPhaseStrengthImageType
    {
        public override bool IsTop => true;
        public override string FriendlyName => "Chemo Phase Top Initial Mask";
        /// <summary>
        /// Reads the fragment from ChemoPhaseTopStrengthImage so the type and the loader use the
        /// same file-name piece.
        /// </summary>
        public override string FileNameImageTypeComponent => ChemoPhaseTopStrengthImage.FileNameImageTypeComponent;
    }

    [JsonSerializeObject]
    public class ChemoPhaseBottomStrengthImageType : ChemoPhaseStrengthImageType
    {
        public override bool IsTop => false;
        public override string FriendlyName => "Chemo Phase Bottom Initial Mask";
        public override string FileNameImageTypeComponent => ChemoPhaseBottomStrengthImage.FileNameImageTypeComponent;
    }
}
