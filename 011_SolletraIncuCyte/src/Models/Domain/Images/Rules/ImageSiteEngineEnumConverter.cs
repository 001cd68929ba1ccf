/*
 * Casts each of three enum types to its underlying integer value. There is no validation, so
 * values without a defined enum member pass through unchanged.
 */
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using System;
using BitMiracle.LibTiff.Classic;

namespace Solletra.IncuCyte.Models.Domain.Images.Rules
{
    public class ImageSiteEngineEnumConverter
    {
        public static int Convert(ObjectiveMagnificationCode code)
        {
            return (int)code;
        }

        public static int Convert(AcquisitionTypeCode code)
        {
            return (int)code;
        }

        public static int Convert(ScanVesselImageTypeCode code)
        {
            return (int)code;
        }
    }
}
