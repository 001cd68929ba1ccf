/*
 * Loads one scan-vessel image payload through a services object using fixed identifier, type,
 * retry settings and optional use config. It never lets a load failure escape. LoadPayload always
 * returns a context that holds the payload or the caught exception.
 */
using System;
using System.Xml.XPath;

using Solletra.Diagnostics;
using Solletra.IncuCyte.IO;

namespace Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages
{
    public class ScanVesselImagePayloader
    {
        public ScanVesselImagePayloader(IScanVesselImagePayloaderServices services, IScanVesselImageStackIdentifier identifier, ScanVesselImageType imageType,
            Solletra.IO.IReadOnlyRetrySpec retrySpec, ProcDefImageUseConfig useConfig = null)
        {
            // The use config is left out of the check because it is optional and defaults to null.
            SnAssert.NotNull(services, identifier, imageType, retrySpec);
            Services = services;
            Identifier = identifier;
            ImageType = imageType;
            RetrySpec = retrySpec;
            UseConfig = useConfig;
        }

        public ScanVesselImagePayloadContext LoadPayload()
        {
            ScanVesselImagePayload payload = null;
            Exception ex = null;

            // Any exception is traced and stored instead of thrown. On failure the context holds a
            // null payload and the exception.
            try
            {
                payload = Services.GetScanVesselImagePayload(Identifier, ImageType, RetrySpec, UseConfig);
            }
            catch (Exception e)
            {
                SnTrace.WriteLine(e);
                ex = e;
            }

            return new ScanVesselImagePayloadContext(Identifier, ImageType, payload, ex);
        }

        private IScanVesselImagePayloaderServices Services;
        private IScanVesselImageStackIdentifier Identifier;
        private ScanVesselImageType ImageType;
        private Solletra.IO.IReadOnlyRetrySpec RetrySpec;
        private ProcDefImageUseConfig UseConfig;
    }
}
