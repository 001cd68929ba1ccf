/*
 * Base for converters; its helper rejects a null element and checks only the element's local name,
 * ignoring any namespace.
 */
using System.Xml;
using System.Xml.XPath;

using System.Xml.Linq;

namespace Solletra.Xml.Linq
{
    public abstract class XElementConverterBase
    {
        #region protected methods

        protected void AssertXNameLocalName(XElement xe, string expectedLocalName)
        {
            SnAssert.NotNull(xe);

            xe.AssertLocalName(expectedLocalName);
        }

        #endregion
    }
}
