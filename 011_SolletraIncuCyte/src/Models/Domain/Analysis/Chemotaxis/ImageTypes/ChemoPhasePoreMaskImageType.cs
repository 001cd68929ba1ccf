/*
 * Describes the phase pore keep-out mask produced by the deep-view engine, modelled as a key-value
 * mask rather than as a job image type. It registers in the manager's key-value config list and
 * reports itself as a mask in no plane that is neither phase nor color. It is stored as a 32-bit
 * labeled TIFF and is declared as embedded in the chemo phase top mask. Blending uses a mask
 * control placed in the keep-out group.
 */
using System.Collections.Generic;
using System.Drawing;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes
{
    /// <summary>
    /// Note that here we are *NOT* using JobMaskType, because the Chemotaxis.Top Phase Pore channel
    /// is identical on Analyze-as-Saved and Alys jobs.
    /// Further note that we ARE using  INotAnIIncuCyteImageImageType: these images are
    /// created by C++ (ie, in deep view) and are thus not IIncuCyte at all.
    /// </summary>
    public class ChemoPhasePoreMaskImageType : IDvKeyValueMaskImageType, INotAnIIncuCyteImageImageType
    {
        #region IImageType
        public string FriendlyName => "Phase Pore";
        public bool IsPhaseSinglePlaneAcq => false;
        public bool IsColorSinglePlaneAcq => false;
        public bool IsMask => true;
        public bool IsAlysJobMask => true;
        public bool IsSinglePlaneAcqAlysJobMask => false;
        public string FileNameImageTypeComponent => "ChemoPhPoreMask";
        public int BlenderChannelIndex0 => 6;// ColorToAddPhasePore
        public bool IsTop => false;
        public bool IsBottom => false;
        public int ImageTypeBlenderGroupOffset0 => 3;// columnCount
        public bool IsSinglePlaneAcq => false;
        public Color BlenderColorDefault => IncuCyteConstants.PhasePoreMaskDefaultBlenderColor;
        public bool IsPhase => false;
        public bool IsColor => false;
        public IDvEngineChannelConfigList GetConfigListForType(DvEngineChannelConfigManager manager)
            => manager.KeyValueConfigList;

        public bool AddImageTypeIfAbsent(DvEngineChannelConfigManager manager,
            Models.Domain.Acquisition.AcquisitionType at)
            => manager.KeyValueConfigList.AddIfAbsent(this);

        #endregion

        #region IDvImageImageType
        public ImageFileTypeCode FileTypeOnDisk => ImageFileTypeCode.TiffLabeled32;

        /// <summary>
        /// Compares runtime types only, so any two ChemoPhasePoreMaskImageType instances match.
        /// </summary>
        public bool EqualTypes(IImageType other)
            => GetType().Equals(other.GetType());

        /// <summary>
        /// Static object.Equals(x, null) is true only when x is null, so this returns true exactly
        /// when obj is a ChemoPhasePoreMaskImageType; all instances are therefore equal.
        /// </summary>
        public override bool Equals(object obj)
            => !Equals(obj as ChemoPhasePoreMaskImageType, null);

        /// <summary>
        /// Every instance hashes to the same IcImageTypeCode value, which is consistent with all
        /// instances being equal.
        /// </summary>
        public override int GetHashCode()
            => IcImageTypeCode.ChemoPhasePoreMask.GetHashCode();
        #endregion

        #region IDvKeyValueMaskImageType
        public uint LabledImageKey => 4294967294u;

        /// <summary>
        /// Yields a new ChemoPhaseTopMaskType on each enumeration.
        /// </summary>
        public IEnumerable<JobImageType> EmbeddedIn
        {
            get
            {
                yield return new ChemoPhaseTopMaskType();
            }
        }


        #endregion

        #region IDvBlendControlledImageType
        /// <summary>
        /// The group passed here matches ControlGroup below; both are KeepoutMasks.
        /// </summary>
        public IDvBlendControl CreateDvBlendingControl(IDvBlendControlFactory factory, ProcDef pdef)
            => factory.CreateMaskControl(this, pdef, DvBlendControlGroup.KeepoutMasks);

        /// <summary>
        /// No icon is provided, so callers receive null.
        /// </summary>
        public Image GetIcon(ProcDef pd)
            => null;

        public DvBlendControlGroup ControlGroup => DvBlendControlGroup.KeepoutMasks;
        #endregion

    }
}
