/*
 * Sets the units label on both colour channels of an optics config state from marker text found in
 * a cal test image site identifier.
 */
using System;
using System.Linq;
using Solletra.Drawing;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.DeepView;

namespace Solletra.IncuCyte.Models.Domain.Diagnostics.DeepView
{
    public static class CalTestImageSite
    {
        public static void GetUnits(ScanOpticsConfigState config, string imageSiteIdentifier)
        {
            string units = string.Empty;
            // The checks run in order and the first substring match wins. An identifier holding
            // both the slope and intercept markers gets "counts / ms". A null identifier throws
            // NullReferenceException from Contains.
            if (imageSiteIdentifier.Contains(IncuCyteConstants.CalTest.ImageSiteIdentifiers.AmbientSlopeSiteIdentifier))
            {
                units = "counts / ms";
            }
            else if (imageSiteIdentifier.Contains(IncuCyteConstants.CalTest.ImageSiteIdentifiers.AmbientInterceptIdentifier))
            {
                units = "counts";
            }
            else if (imageSiteIdentifier.Contains(IncuCyteConstants.CalTest.ImageSiteIdentifiers.SmoothedIdentifier))
            {
                units = string.Empty;
            }
            else
            {
                units = "unknown";
            }
            // Both channels always get the same units, and any existing values are overwritten.
            config.Cube.Colors.Color1.Units = config.Cube.Colors.Color2.Units = units;
        }
    }
}
