/*
 * Abstract base for scan vessel image types. Each type is identified by its TypeCode and is
 * obtained from a code through ToScanVesselImageType. A type carries a channel type and a storage
 * type, and its friendly name comes from the channel description. Equality and hashing use only
 * TypeCode. Derived types create the images, blending controls and calibration sets, while the
 * base forwards the as-saved export request to the scan vessel factory method.
 */
namespace Solletra.IncuCyte.Models.Domain.Images
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Solletra.IncuCyte.Drawing.DeepView;
    using Solletra.IncuCyte.Drawing.DeepView.Controls;
    using Solletra.IncuCyte.Models.Devices.Optics;
    using Solletra.IncuCyte.Models.Domain.Acquisition;
    using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
    using Solletra.IncuCyte.Models.Domain.Images.ChannelTypes;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Specialties.CalVals;
    using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
    using Solletra.IncuCyte.Models.Domain.Images.DeepView;
    using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;
    using Solletra.IncuCyte.Models.Domain.Images.StorageTypes;
    using Solletra.IncuCyte.Models.Domain.Jobs;
    using Solletra.IO;

    public abstract class ScanVesselImageType : ImageType
    {
        protected ScanVesselImageType(ImageChannelType aImageChannelType, ImageStorageType aImageStorageType)
        {
            ChannelType = aImageChannelType;
            StorageType = aImageStorageType;
        }

        public ImageChannelType ChannelType
        {
            get;
            private set;
        }

        public ImageStorageType StorageType
        {
            get;
            private set;
        }

        public abstract ScanVesselImageTypeCode TypeCode
        {
            get;
        }

        /// <summary>
        /// All draws its codes from TypeHelper.GetAllEnumValsExcept0. GetAllScanVesselImageTypes
        /// takes every value that Enum.GetValues returns, so the two sequences can differ.
        /// </summary>
        public static IEnumerable<ScanVesselImageType> All
        {
            get
            {
                return TypeHelper.GetAllEnumValsExcept0<ScanVesselImageTypeCode>().Select(x => x.ToScanVesselImageType());
            }
        }

        public override string FriendlyName
        {
            get { return ChannelType.Description; }
        }

        public override bool IsMask
        {
            get { return false; }
        }

        /// <summary>
        /// Two instances with the same TypeCode are equal even if they belong to different
        /// subclasses. Null, or any object that is not a ScanVesselImageType, gives false.
        /// GetHashCode uses the same code, so hashed collections agree with Equals.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as ScanVesselImageType;
            if (other == null)
            {
                return false;
            }

            return other.TypeCode == TypeCode;
        }

        public override int GetHashCode()
        {
            return TypeCode.GetHashCode();
        }

        /// <summary>
        /// Passes on the identifier, acquisition type, colors, unmixes and retry spec; the job
        /// image factory and the job are not passed on.
        /// </summary>
        public override IPrimaryImage CreatePrimaryImageForAsSavedExport(IScanVesselImageFactory svFactory, ScanVesselImageStackIdentifier identifier, AcquisitionType acqT, CubeColorSet colors, IEnumerable<VesselUnmixPair> unmixes, IJobImageFactory jFactory, Job job, IReadOnlyRetrySpec retrySpec)
        {
            return CreateScanVesselImageForAsSavedExport(svFactory, identifier, acqT, colors, unmixes, retrySpec);
        }

        public abstract IScanVesselImage CreateScanVesselImageForAsSavedExport(IScanVesselImageFactory factory, IScanVesselImageStackIdentifier identifier, AcquisitionType acqT, CubeColorSet cubeColors, IEnumerable<VesselUnmixPair> unmixes, IReadOnlyRetrySpec aRetrySpec);

        public static IEnumerable<ScanVesselImageType> GetAllScanVesselImageTypes()
        {
            foreach (ScanVesselImageTypeCode code in Enum.GetValues(typeof(ScanVesselImageTypeCode)))
            {
                yield return code.ToScanVesselImageType();
            }
        }

        /// <summary>
        /// Builds a DvScanVesselImageRequestSpec from the data spec, the identifier, this type and
        /// the request type.
        /// </summary>
        public DvImageRequestSpec CreateImageRequestSpec(DvSourceDataSpec dataSpec, ImageStackIdentifier identifier, int jobID, DvDataRequestType dataRequestType)
        {
            return new DvScanVesselImageRequestSpec(dataSpec, identifier, this, dataRequestType);
        }

        protected abstract ImageChannelOnState SelectImageChannelOnStateFrom(ImageChannelOnStateSetExt val);

        public abstract IDvBlendControl CreateDvBlendingControl(IDvBlendControlFactory factory, 
            IEnumerable<JobImageType> improvedTypes, bool isDualPlaneAnalysis);

        public abstract ColorCalValSet PickColorCalValSet(ColorCalValSets sets);
    }
}
