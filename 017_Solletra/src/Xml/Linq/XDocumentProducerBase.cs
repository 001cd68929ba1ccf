/*
 * Saves the element a subclass builds in ToXElement as the root of a new XML document at a file
 * path, creating the target directory first if needed.
 */
using System.IO;
using System.Xml;
using System.Xml.XPath;

using System.Xml.Linq;

namespace Solletra.Xml.Linq
{
    public abstract class XDocumentProducerBase
    {
        #region Methods

        public abstract XElement ToXElement();

        public void Save(string fileName)
        {
            SnAssert.NotNull(fileName);

            var fileInfo = new FileInfo(fileName);
            var info = fileInfo.Directory;

            if (!info.Exists)
            {
                info.Create();
            }

            // ToXElement runs only after the directory exists, so a subclass that fails here can
            // still leave a newly created directory behind.
            var element = ToXElement();
            var document = new XDocument(element);
            document.Save(fileName);
        }

        #endregion
    }
}
