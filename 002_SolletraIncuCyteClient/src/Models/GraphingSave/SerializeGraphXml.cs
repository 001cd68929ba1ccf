using System;
using System.Xml.Linq;

namespace Solletra.IncuCyte.Client.Models.GraphingSave
{
    /// <summary>
    /// Turns a graph document into the text of a graph file (or of a drag and drop).
    /// </summary>
    public class SerializeGraphXml
    {
        private XElement _content;

        public SerializeGraphXml SetContent(XElement content)
        {
            _content = content ?? throw new ArgumentNullException(nameof(content));
            return this;
        }

        public SerializeGraphXml Serialize()
        {
            if (_content == null) throw new GraphingSaveBase().WasNotCalledException(nameof(SetContent));
            Text = new XDocument(new XDeclaration("1.0", "utf-8", null), _content).Declaration + Environment.NewLine + _content;
            return this;
        }

        public string Text { get; private set; }
    }
}
