/*
 * Image type for a seed image: 16-bit grayscale on the phase channel, stored on disk as a 16-bit
 * gray TIFF and called Seed both for display and in file names. Among its overrides, only the
 * identity, naming and storage members return values; every blending, DeepView configuration,
 * export, calibration and on-state member throws IcNotExpectedFunctionalityException, so callers
 * must keep seed images off those paths.
 */
using System;
using System.Collections.Generic;
using Solletra.IO;
using Solletra.IncuCyte.Drawing.DeepView.Controls;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;
using Solletra.IncuCyte.Models.Domain.Images.StorageTypes;

namespace Solletra.IncuCyte.Models.Domain.Images.ColorImages.SinglePlanes
{
    public class AdherentSubPopSeedImageType : ScanVesselImageType
    {
        /// <summary>
        /// Channel and storage are fixed here, so the type takes no arguments; the Gray16 storage
        /// matches the TiffGray16 file type used on disk.
        /// </summary>
        public AdherentSubPopSeedImageType()
            : base(
                ImageChannelTypeCode.Phase.ToImageChannelType(),
                new Gray16ImageStorageType())
        {}

        public override ScanVesselImageTypeCode TypeCode => ScanVesselImageTypeCode.AdherentSubPopSeed;

        public override string FriendlyName => "Seed";

        /// <summary>
        /// Empty, whereas the color single-plane types return FriendlyName.
        /// </summary>
        public override string UserPrefPrefix => string.Empty;

        /// <summary>
        /// Even reading this property throws; no blender group offset exists for this type.
        /// </summary>
        public override int ImageTypeBlenderGroupOffset0 => throw new IcNotExpectedFunctionalityException();

        public override string FileNameImageTypeComponent => "Seed";

        public override ImageFileTypeCode FileTypeOnDisk => ImageFileTypeCode.TiffGray16;

        /// <summary>
        /// Throws instead of registering anything with the manager, for any acquisition type.
        /// </summary>
        public override bool AddImageTypeIfAbsent(DvEngineChannelConfigManager manager, AcquisitionType at) =>
            throw new IcNotExpectedFunctionalityException();

        public override IDvBlendControl CreateDvBlendingControl(
                IDvBlendControlFactory factory,
                IEnumerable<JobImageType> improvedTypes,
                Boolean isDualPlaneAnalysis) =>
            throw new IcNotExpectedFunctionalityException();

        public override IScanVesselImage CreateScanVesselImageForAsSavedExport(
                IScanVesselImageFactory factory,
                IScanVesselImageStackIdentifier aIdentifier,
                AcquisitionType acqT,
                CubeColorSet colors,
                IEnumerable<VesselUnmixPair> unmixes,
                IReadOnlyRetrySpec aRetrySpec) =>
            throw new IcNotExpectedFunctionalityException();

        public override IDvEngineChannelConfigList GetConfigListForType(
            DvEngineChannelConfigManager manager) =>
            throw new IcNotExpectedFunctionalityException();

        public override ColorCalValSet PickColorCalValSet(
            ColorCalValSets set) =>
            throw new IcNotExpectedFunctionalityException();

        /// <summary>
        /// Any on-state lookup through this type throws, whatever set is passed.
        /// </summary>
        protected override ImageChannelOnState SelectImageChannelOnStateFrom(
            ImageChannelOnStateSetExt val) =>
            throw new IcNotExpectedFunctionalityException();
    }
}
