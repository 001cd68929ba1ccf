/*
 * Builds and owns the images handed to one analyzer run on one vessel. CreateForLAJ builds it from
 * a live ScanVessel, and CreateForLoadSavedProcDef builds it from a saved state. Each factory
 * assembles the vessel, chip and image use configuration, then asks the acquisition type's image
 * stack type to create the images. Both then pass through the constructor. ToState goes the other
 * way for persistence. Disposal releases every image and the keepout mask.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Solletra.IncuCyte.Models.Data.TableRows;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.Channels.Ons;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Images.Rules;
using Solletra.IncuCyte.Models.Domain.Jobs.JobImages.AllWells;
using Solletra.IncuCyte.Models.Domain.Scans;

namespace Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks
{
    /// <summary>
    /// Contains the images that will be supplied to a ProcDef/analyzer for purposes of performing one ProcDef/analyzer run on one (logical) Vessel.
    /// </summary>
    public class ProcDefImageStack : DisposableBase
    {
        /// <summary>
        /// Set to null during disposal, so Images returns null after Dispose.
        /// </summary>
        private IScanVesselImage[] _Images;
        private AllWellKeepoutMask _originalImageKeepoutMask;

        public ProcDefImageStack(int aID, ScanVesselImageStackIdentifier aIdentifier, IEnumerable<IScanVesselImage> aImages, ProcDefImageStackVessel aStackVessel, ProcDefImageStackChip aChipInfo)
        {
            // aImages is not asserted and is copied into an array, so later changes to the source
            // sequence do not reach the stack.
            SnAssert.NotNull(aIdentifier, aStackVessel);

            ID = aID;
            Identifier = aIdentifier;
            _Images = aImages.ToArray();
            StackVessel = aStackVessel;
            ChipInfo = aChipInfo;
            StackIdentifier = new ProcDefImageStackIdentifier(Identifier, ChipInfo);

            // The keepout mask is only created for all-well acquisition types that have at least
            // one color image. Otherwise it stays null.
            if (StackVessel.AcquisitionType.AllWell && _Images.AllColors().Any())
            {
                OriginalImageKeepoutMask = new AllWellKeepoutMask();
            }
        }

        /// <summary>
        /// Image channels, cube and color unmixes come from the scan vessel itself, while the
        /// analyzed channels come from the caller. The stack ID is 0 on this path, whereas the load
        /// path keeps the saved ID.
        /// </summary>
        public static ProcDefImageStack CreateForLAJ(ImageChannelOnSet analyzedChannels, ScanVessel v, JobType jt, VesselDataRow vesselDataRow, ProcDefImageStackIdentifier procDefIdentifier, IScanVesselImageFactory factory)
        {
            var imageChannels = new ImageChannelOnSet(v.ImageChannels);
            var optics = v.OpticsConfig.Cube;

            var services = factory.Services;

            var colorUnmixes = v.ColorUnmixes;
            var scanVesselImageStackIdentifier = procDefIdentifier.Identifier;
            var fastFlr = IncuCyteConstants.ImpatientIORetrySpec;
            var imgStackChip = procDefIdentifier.Chip;
            var imageUseConfig = new ProcDefImageUseConfig(true, imgStackChip);

            var vesselDataDoc = v.Documentation().GetDataRow();
            var imageSiteVesselType = v.VesselType().GetImageSiteVesselType();
            var vessel = new ProcDefImageStackVessel(vesselDataRow, vesselDataDoc, imageSiteVesselType);

            var acquisitionType = v.AcquisitionType();
            // The image stack type is chosen from the acquisition type derived from vesselDataRow,
            // while v's own acquisition type is passed into image creation.
            var images = vessel.AcquisitionType.GetImageStackTypeProper().CreateProcDefImageStackImages(services, scanVesselImageStackIdentifier, acquisitionType, jt, imageChannels, analyzedChannels, optics, colorUnmixes, fastFlr, imageUseConfig).ToArray();

            return new ProcDefImageStack(0, scanVesselImageStackIdentifier, images, vessel, imgStackChip);
        }
        /// <summary>
        /// The state holds no optics and no analyzed channels, so the caller supplies the cube and
        /// the channel set to prepare. Image channels are rebuilt from the saved vessel data row.
        /// </summary>
        public static ProcDefImageStack CreateForLoadSavedProcDef(ProcDefImageStackState aState, JobType jt, ImageChannelOnSet bePreparedToLoad, Cube c, IScanVesselImageFactory aFactory)
        {
            var services = aFactory.Services;
            var colorUnmixes = new List<VesselUnmixPair>();
            foreach (var un in aState.ColorUnmixes)
            {
                var v = new VesselUnmixPair(un);
                colorUnmixes.Add(v);
            }

            var scanVesselImageStackIdentifier = new ScanVesselImageStackIdentifier(aState.Identifier);
            var fastFlr = IncuCyteConstants.ImpatientIORetrySpec;
            var imgStackChip = ProcDefImageStackChip.CreateChip(aState.ChipInfo);
            var imageUseConfig = new ProcDefImageUseConfig(true, imgStackChip);
            var vessel = new ProcDefImageStackVessel(aState.StackVessel);
            var acquisitionType = vessel.AcquisitionType;
            var imageChannels = new ImageChannelOnSet(vessel.DataVessel);

            var images = vessel.AcquisitionType.GetImageStackTypeProper().CreateProcDefImageStackImages(services, scanVesselImageStackIdentifier, acquisitionType, jt, imageChannels, bePreparedToLoad, c, colorUnmixes, fastFlr, imageUseConfig).ToArray();

            return new ProcDefImageStack(aState.ID, scanVesselImageStackIdentifier, images, vessel, imgStackChip);
        }

        public int ID { get; private set; }

        public ScanVesselImageStackIdentifier Identifier { get; private set; }

        public ProcDefImageStackIdentifier StackIdentifier { get; private set; }

        public IEnumerable<IScanVesselImage> Images { get { return _Images; } }

        public ProcDefImageStackVessel StackVessel { get; private set; }

        public ProcDefImageStackChip ChipInfo { get; private set; }

        /// <summary>
        /// setID is stored only in the returned state, not on this stack.
        /// </summary>
        public ProcDefImageStackState ToState(int setID)
        {
            var chipState = ProcDefImageStackChipState.Create(ChipInfo);

            var state = new ProcDefImageStackState();
            state.ChipInfo = chipState;
            state.ID = ID;
            state.Identifier = new ScanVesselImageStackIdentifierState(Identifier);
            state.ImageStackSetID = setID;
            state.StackVessel = ProcDefImageStackVesselState.Create(StackVessel);

            var colorUnmixesStates = new List<VesselUnmixPairState>();
            // Only the first color image's unmixes are recorded. With no color image the state
            // gets an empty unmix array.
            var color = Images.AllColors().FirstOrDefault();
            if (color != null)
            {
                foreach (var unmix in color.ColorUnmixes)
                {
                    var un = new VesselUnmixPairState(unmix);
                    colorUnmixesStates.Add(un);
                }
            }
            state.ColorUnmixes = colorUnmixesStates.ToArray();

            return state;
        }

        /// <summary>
        /// The setter disposes the previous mask after the new one is stored, so assigning null
        /// releases the current mask.
        /// </summary>
        public AllWellKeepoutMask OriginalImageKeepoutMask
        {
            get { return _originalImageKeepoutMask; }
            private set
            {
                var old = OriginalImageKeepoutMask;
                _originalImageKeepoutMask = value;
                if (old != null)
                {
                    old.Dispose();
                    old = null;
                }
            }
        }

        #region Overrides
        /// <summary>
        /// Managed cleanup runs once, and only when userCalled is true. The base disposal runs on
        /// every call.
        /// </summary>
        protected override void Dispose(Boolean userCalled)
        {
            if (!IsDisposed)
            {
                if (userCalled) // Dispose all disposable objects
                {
                    if (_Images != null)
                    {
                        // The array is copied and the field cleared before each image is disposed,
                        // so Images is already null while disposal runs.
                        var ss = _Images.ToList();
                        _Images = null;
                        ss.ForEach(i => i.Dispose());
                    }

                    OriginalImageKeepoutMask = null;
                }
            }
            base.Dispose(userCalled);
        }
        #endregion Overrides

    }

}
