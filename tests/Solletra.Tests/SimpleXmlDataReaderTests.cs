/*
 * Reads a nested element's text through a dotted path and checks that the float getter keeps the
 * fraction, returning 1.5.
 */
using Solletra.Xml;
using Xunit;

namespace Solletra.Tests
{
    public class SimpleXmlDataReaderTests
    {
        [Fact]
        public void TheFloatGetterReturnsTheFractionalValue()
        {
            var reader = new SimpleXmlDataReader("<Settings><Display><Gamma>1.5</Gamma></Display></Settings>");

            Assert.Equal(1.5f, reader.GetFloatValue("Display.Gamma"));
        }
    }
}
