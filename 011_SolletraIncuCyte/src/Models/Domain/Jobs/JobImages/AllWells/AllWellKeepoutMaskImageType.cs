/*
 * Describes the all-well keep-out mask as an image type for the blending view. It is a mask that
 * is neither phase nor color, stored on disk as a 32-bit labeled TIFF, registered in the manager's
 * key-value channel configuration list and drawn by a dedicated all-well mask control. Most
 * descriptive flags are constants marked JsonIgnore, so they are not written out when the type is
 * serialized. Every instance counts as the same type: Equals accepts any instance of this class
 * and GetHashCode returns one fixed code. EmbeddedIn reports which analysis job mask types carry
 * this mask.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;
using Newtonsoft.Json;

namespace Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells
{
    public class AllWellKeepoutMaskImageType : IDvKeyValueMaskImageType, INotAnIIncuCyteImageImageType
    {
        #region IImageType

        [JsonIgnore]
        public string FriendlyName => AllWellKeepoutMask.ImageTypeFriendlyName;

        [JsonIgnore]
        public bool IsPhaseSinglePlaneAcq => false;

        [JsonIgnore]
        public bool IsColorSinglePlaneAcq => false;

        [JsonIgnore]
        public bool IsMask => true;

        [JsonIgnore]
        public bool IsAlysJobMask => false;

        [JsonIgnore]
        public bool IsSinglePlaneAcqAlysJobMask => false;

        [JsonIgnore]
        public string FileNameImageTypeComponent => "XLabels";

        [JsonIgnore]
        public int BlenderChannelIndex0 => AllWellKeepoutMask.BlenderDefaultIndex;

        [JsonIgnore]
        public Color BlenderColorDefault => IncuCyteConstants.KeepoutMaskImageDefaultColor;

        [JsonIgnore]
        public bool IsTop => false;

        [JsonIgnore]
        public bool IsBottom => false;

        /// <summary>
        /// This offset has no value for this type. Reading it throws NotSupportedException, so
        /// callers must not ask for it.
        /// </summary>
        [JsonIgnore]
        public int ImageTypeBlenderGroupOffset0
        {
            get { throw new System.NotSupportedException(); }
        }

        [JsonIgnore]
        public bool IsSinglePlaneAcq => false;

        [JsonIgnore]
        public Models.Domain.Images.ImageFileTypeCode FileTypeOnDisk => Models.Domain.Images.ImageFileTypeCode.TiffLabeled32;

        [JsonIgnore]
        public bool IsPhase => false;

        [JsonIgnore]
        public bool IsColor => false;

        #endregion // IImageType

        #region IIBlenderHookableKeyValueImageType

        /// <summary>
        /// The acquisition type is ignored: the type goes into the key-value list whatever the
        /// acquisition, and the list's AddIfAbsent result is returned.
        /// </summary>
        public bool AddImageTypeIfAbsent(DvEngineChannelConfigManager manager, AcquisitionType at)
        {
            return
            manager.KeyValueConfigList.AddIfAbsent(this);
        }

        public IDvEngineChannelConfigList GetConfigListForType(DvEngineChannelConfigManager manager)
        {
            return manager.KeyValueConfigList;
        }

        /// <summary>
        /// allwell chans may not be serialized.
        /// </summary>
        public bool EqualTypes(IImageType other)
        {
            return
            this.GetType().Equals( other.GetType() );
        }

        /// <summary>
        /// Fixed at uint.MaxValue, the highest value a uint key can take.
        /// </summary>
        public uint LabledImageKey => uint.MaxValue;

        [JsonIgnore]
        public IEnumerable<JobImageType> EmbeddedIn
        {
            get
            {
                // Evaluated lazily on each enumeration. All job image types are scanned, and only
                // the AlysJobMaskType entries whose ContainsKeepoutMask is set are yielded.
                IEnumerable< AlysJobMaskType > aljmtypes =
                    JobImageType.GetAllJobImageTypes()
                    .Where( t => t is AlysJobMaskType )
                    .Select( t => t as AlysJobMaskType );

                foreach ( AlysJobMaskType t in aljmtypes )
                {
                    if ( t.ContainsKeepoutMask ) yield return t;
                }
            }
        }

        public override bool Equals(object obj)
        {
            // For null or any other type, obj as this class yields null, and object.Equals(null,
            // null) is true, so the result is false. For any instance of this class,
            // object.Equals(instance, null) is false, so the result is true whichever instance it
            // is.
            return !object.Equals( obj as AllWellKeepoutMaskImageType, null );
        }

        public override int GetHashCode()
        {
            // All instances are equal under Equals, so they share one hash taken from the
            // AllWellKeepoutMask image type code.
            return IcImageTypeCode.AllWellKeepoutMask.GetHashCode();
        }

        #endregion // IIBlenderHookableKeyValueImageType


        #region IDvImageType

        public Image GetIcon( ProcDef pd )
        {
            return null;
        }

        public IDvBlendControl CreateDvBlendingControl( IDvBlendControlFactory factory, ProcDef pdef )
        {
            return factory.CreateAllWellMaskControl( this );
        }

        public DvBlendControlGroup ControlGroup => DvBlendControlGroup.KeepoutMasks;

        #endregion // IDvImageType
    }
}
