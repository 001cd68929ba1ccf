/*
 * Creates phase and color calibration-test images. Every image it builds gets the same services
 * object from the constructor, plus the stack identifier and retry settings passed on each call.
 * Callers reach it through the image types' CreateImage methods, which pick which of the two
 * methods to call.
 */
using Solletra.Diagnostics;
using System.Xml.Serialization;
using System.Data.Linq.Mapping;
using Newtonsoft.Json;


namespace Solletra.IncuCyte.Models.Domain.Images.CalTests
{
    public class CalTestImageFactory : ICalTestImageFactory
    {
        public CalTestImageFactory(ICalTestImageServices s)
        {
            // Fails at construction rather than handing a null services object to every image
            // built later.
            SnAssert.NotNull(s);
            _services = s;
        }

        public IPhaseCalTestImage CreatePhaseCalTestImage(ICalTestImageStackIdentifier i, Solletra.IO.IReadOnlyRetrySpec aRetrySpec)
        {
            return new PhaseCalTestImage(_services, i, aRetrySpec);
        }

        public IColorCalTestImage CreateColorCalTestImage(ICalTestImageStackIdentifier i, Solletra.IO.IReadOnlyRetrySpec aRetrySpec)
        {
            return new ColorCalTestImage(_services, i, aRetrySpec);
        }

        ICalTestImageServices _services;
    }
}
