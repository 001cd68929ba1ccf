/*
 * Implements the scan vessel image services, payloader and factory-provider interfaces so that
 * each method throws an InvalidIncuCyteOperationException made by GetEx, carrying the method's own
 * name as its action text. No state is kept, so no call order matters. The ScanVesselImageFactory
 * property is the one member that does not throw: it returns a ThrowingScanVesselImageFactory
 * whose Services property returns a new instance of this class, so a caller can move between
 * factory and services freely and fails only when it asks for images, masks, seeds, engines or
 * optics settings.
 */
using System;
using Solletra;
using Solletra.Drawing.FreeImages;
using Solletra.Drawing.Sizes;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.Factories;
using Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Vessels.VesselScans;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.Services
{
    /// <summary>
    /// An IScanVesselImageServices for throwing.
    /// </summary>
    public class ThrowingScanVesselImageServices : IScanVesselImageServices, IScanVesselImagePayloaderServices, IScanVesselImageFactoryProvider
    {
        public ScanVesselImagePayloadLite GetScanVesselImagePayloadLite(IScanVesselImageStackIdentifier identifier, ScanVesselImageType imageType,
            IReadOnlyRetrySpec retrySpec, ProcDefImageUseConfig useConfig = null)
        {
            // The exception is thrown before identifier, imageType, retrySpec or useConfig are
            // read, so no retry ever takes place.
            throw GetEx("GetScanVesselImagePayloadLite");
        }

        public ScanVesselImagePayload GetScanVesselImagePayload(IScanVesselImageStackIdentifier identifier, ScanVesselImageType imageType,
            IReadOnlyRetrySpec retrySpec, ProcDefImageUseConfig useConfig = null)
        {
            throw GetEx("GetScanVesselImagePayload");
        }

        public byte[] GetScanVesselImageBytes(int vesselID, ScanDateTime sdt,
            Swell swell, SwellSite swellSite, ScanVesselImageType imageType, ImageFileTypeCode fileType, IReadOnlyRetrySpec retrySpec,
            ProcDefImageUseConfig useConfig = null)
        {
            // None of the vessel, scan time, swell, site or file type arguments are examined;
            // every combination gives the same exception.
            throw GetEx("GetScanVesselImageBytes");
        }

        /// <summary>
        /// Pulls an msk file for ChemoPhase violation overlays.
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="fileType"></param>
        /// <param name="useConfig"></param>
        /// <returns></returns>
        public byte[] GetChemoPhaseTopInitialMaskPayload(ScanVesselImageStackIdentifier identifier,
            ImageFileTypeCode fileType, ProcDefImageUseConfig useConfig = null)
        {
            // The action text is a hand-written literal, so renaming this method needs the string
            // changed too or the message will name the old member.
            throw GetEx("GetChemoPhaseTopInitialMaskPayload");
        }

        /// <summary>
        /// Pulls an msk file for ChemoPhase violation overlays.
        /// </summary>
        /// <param name="identifier"></param>
        /// <param name="fileType"></param>
        /// <param name="useConfig"></param>
        /// <returns></returns>
        public byte[] GetChemoPhaseBottomInitialMaskPayload(ScanVesselImageStackIdentifier identifier, 
            ImageFileTypeCode fileType, ProcDefImageUseConfig useConfig = null)
        {
            throw GetEx("GetChemoPhaseBottomInitialMaskPayload");
        }

        /// <summary>
        /// Factory.
        /// </summary>
        public IScanVesselImageFactory ScanVesselImageFactory
        {
            // Builds a new factory on each read rather than throwing, which lets code that only
            // fetches the factory run without error.
            get { return new ThrowingScanVesselImageFactory(); }
        }

        public IUnmixEngine CreateUnmixEngine()
        {
            throw GetEx("CreateUnmixEngine");
        }

        public IFi16GrayByteLoadFlipr CreateFi16GrayByteLoadFlipr(byte[] bytes)
        {
            // The byte array is not inspected, so null or empty input gives the same exception as
            // real image data.
            throw GetEx("CreateFi16GrayByteLoadFlipr");
        }

        #region helpers
        /// <summary>
        /// Get an ex.
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        private Exception GetEx(string action)
        {
            // The action name is passed next to the format string with its {0} placeholder, so the
            // message names the member that was called, such as 'CreateUnmixEngine'.
            return new InvalidIncuCyteOperationException("'{0}' is not expected to be invoked in ThrowingScanVesselImageServices.", action);
        }
        #endregion

        public byte[] GetSsaColorRangeInitialMaskPayload(ScanVesselImageStackIdentifier identifier, ImageFileTypeCode fileType, IReadOnlyRetrySpec retrySpec, string fileNameImageTypeComponent, ProcDefImageUseConfig useConfig = null)
        {
            // The fileNameImageTypeComponent text is never looked at; the call fails before any
            // argument is used.
            throw GetEx("GetSsaColorRangeInitialMaskPayload");
        }

        public byte[] GetSsaMovieImagePayload(ScanVesselImageStackIdentifier identifier, ImageFileTypeCode fileType, IReadOnlyRetrySpec retrySpec, ColorChannelType ct, ProcDefImageUseConfig useConfig = null)
        {
            throw GetEx("GetSsaMovieImagePayload");
        }

        public byte[] GetAdherentSubPopSeedPayload(ScanVesselImageStackIdentifier identifier, ProcDefImageUseConfig useConfig = null)
        {
            throw GetEx("GetAdherentSubPopSeedPayload");
        }

        /// <summary>
        /// No VesselScanSeed is returned, not even a default one; callers get the exception
        /// instead.
        /// </summary>
        public VesselScanSeed GetAdherentSubPopSeedScaleAndBias(ScanVesselImageStackIdentifier identifier)
        {
            throw GetEx("GetAdherentSubPopSeedScaleAndBias");
        }

        public ScanOpticsConfig GetScanOpticsConfig(int vesselID)
        {
            // vesselID is not looked up, so any value, valid or not, leads to the same exception.
            throw GetEx("GetScanOpticsConfig");
        }
    }
}
