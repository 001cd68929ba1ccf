/*
 * Holds the result of one scan-vessel image load attempt. It keeps the identifier and image type,
 * plus either the payload or the exception from the load.
 */
using System;
using System.Xml.Serialization;
using Newtonsoft.Json;

using Solletra.Diagnostics;

namespace Solletra.IncuCyte.Models.Domain.Images.ScanVesselImages
{
    public class ScanVesselImagePayloadContext
    {
        public ScanVesselImagePayloadContext(IScanVesselImageStackIdentifier identifier, ScanVesselImageType imageType, ScanVesselImagePayload payload, Exception loadEx)
        {
            // Only identifier and imageType are checked. Payload and loadEx may each be null.
            SnAssert.NotNull(identifier, imageType);
            Identifier = identifier;
            ImageType = imageType;
            Payload = payload;
            LoadEx = loadEx;
        }

        public IScanVesselImageStackIdentifier Identifier { get; }

        public ScanVesselImageType ImageType { get; }

        public ScanVesselImagePayload Payload { get; }

        public Exception LoadEx { get; }
    }
}
