using System;
using System.Collections.Generic;
using System.Drawing;
using System.Security.Principal;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.Images;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Analysis.Chemotaxis.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis.Interfaces;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.Exports;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.AcquisitionTypes.Chemotaxis
{
    /// <summary>
    /// This Type Represents the Type of Object Mask that gets written out during Analysis.
    /// Used Prior to Alys in BlenderJobPayload Type Mask Case
    /// </summary>
    [JsonSerializeObject]
    public class ChemoAcquisitionPoreMaskType : ScanVesselImageMaskType, IChemoImageType, IDvKeyValueMaskImageType
    {
        /// <summary>
        /// Built on the phase channel type, so the mask follows phase on/off state and settings.
        /// </summary>
        public ChemoAcquisitionPoreMaskType():
            base(ImageChannelTypeCode.Phase.ToImageChannelType())
        {

        }
        public override ScanVesselImageTypeCode TypeCode => ScanVesselImageTypeCode.ChemoAcquisitionPoreMask;
        public override bool IsDualPlaneAcq => true;
        /// <summary>
        /// Stored file-name token; changing it leaves existing masks unfound on load.
        /// </summary>
        public override string FileNameImageTypeComponent => "ChemoPoreM";
        public override string FriendlyName => $"Color Pore Mask";
        /// <summary>
        /// Gives "Chemo Color Pore Mask".
        /// </summary>
        public override string UserPrefPrefix => $"{"Chemo"} {FriendlyName}";
        public override IScanVesselImage CreateScanVesselImageForAsSavedExport(
            IScanVesselImageFactory factory, IScanVesselImageStackIdentifier identifier,
            AcquisitionType acqT, CubeColorSet colors, IEnumerable<VesselUnmixPair> unmixes, 
            IReadOnlyRetrySpec retrySpec) => new ChemoAcquisitionPoreMask(factory.Services, identifier, retrySpec);

        /// <summary>
        /// the ChemoPoreMask assumes the role of the PhaseMask for all use in the image blending
        /// </summary>
        protected override ImageChannelOnState SelectImageChannelOnStateFrom(ImageChannelOnStateSetExt val) => val.Phase;

        /// <summary>
        /// For the time being (10 April 2020), because the bluring effect did not integrate well with the both
        /// overall image effect we decided that PoreMask be represented by a color.
        /// </summary>
        public override Color BlenderColorDefault => IncuCyteConstants.ColorPoreMaskDefaultBlenderColor;

        /// <summary>
        /// Must match the 8-bit gray TIFF that the mask image decodes.
        /// </summary>
        public override ImageFileTypeCode FileTypeOnDisk => ImageFileTypeCode.TiffGray8;
        /// <summary>
        /// Masks go in the key-value config list, not in the colour or phase lists.
        /// </summary>
        public override IDvEngineChannelConfigList GetConfigListForType(DvEngineChannelConfigManager manager) =>
            manager.KeyValueConfigList;

        /// <summary>
        /// This function is only relevant if we show ChemoPoreMasks in the blender and we don't as of 05 May 2020.
        /// </summary>
        public override bool AddImageTypeIfAbsent(DvEngineChannelConfigManager manager, AcquisitionType at) =>
            manager.KeyValueConfigList.AddIfAbsent(this);

        /// <summary>
        /// From: 06 May 2020: This is the only relevant interface for ScanVesselImageMaskTypes because we never show
        /// them ind the blender.
        /// </summary>
        public override IDvBlendControl CreateDvBlendingControl(IDvBlendControlFactory factory,
            IEnumerable<JobImageType> improvedTypes, bool isDualPlaneAcq) =>
            throw new UnexpectedCaseException("We are not deep viewing this image type");

        /// <summary>
        /// Any deep-view control request for this type throws.
        /// </summary>
        public IDvBlendControl CreateDvBlendingControl(IDvBlendControlFactory factory, ProcDef pdef) => 
            throw new UnexpectedCaseException("We are not deep viewing this image type");

        /// <summary>
        /// Fixed key for this mask in key-value labelled images; other mask types must not use it.
        /// </summary>
        public uint LabledImageKey => 0xFFFFFFFE;

        /// <summary>
        /// Each enumeration yields new instances of the three top colour mask types.
        /// </summary>
        public IEnumerable<JobImageType> EmbeddedIn
        {
            get
            {
                yield return new ChemoColor1TopMaskType();
                yield return new ChemoColor2TopMaskType();
                yield return new ChemoColor3TopMaskType();
            }
        }

        /// <summary>
        /// I assume this is "checked" because of "PickColorCalValSet" but I don't remember know where. I do not think
        /// that CalVals apply to this. This was inherited in the Pore Masks refactoring. But, I will go ahead and provide
        /// a basic implementation. This is part of IColorImageTypes -- which this is not.
        /// </summary>
        public override ColorCalValSet PickColorCalValSet(ColorCalValSets set) => null;

        /// <summary>
        /// Groups the mask with the channel masks in blend controls.
        /// </summary>
        public DvBlendControlGroup ControlGroup => DvBlendControlGroup.ChannelMasks;
    }
}
