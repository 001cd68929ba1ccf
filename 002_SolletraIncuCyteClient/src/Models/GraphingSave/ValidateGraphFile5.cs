/*
 * Opens a graph file as XML and classifies it; callers set the path, call Validate, then read
 * FileContentXml, IsHistogram and IsTimePlot. Unparseable XML, or a root other than the graph or
 * graphs element, throws FileCouldNotBeParsedException naming the file. A root that is neither a
 * histogram nor a time plot throws an invalid-attribute exception.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Solletra.IncuCyte.Client.Models.GraphingSave
{
    /// <summary>
    /// Reads a graph file and tells whether it holds a time plot or a histogram; anything else
    /// cannot be opened.
    /// </summary>
    public class ValidateGraphFile5 : GraphingSaveBase
    {
        private string _filePath;

        public ValidateGraphFile5 SetFilePath(string filePath)
        {
            // Empty paths are rejected as well as null, so the check in Validate only catches a
            // missing SetFilePath call.
            if (string.IsNullOrEmpty(filePath)) throw new ArgumentNullException(nameof(filePath));
            _filePath = filePath;
            return this;
        }

        public ValidateGraphFile5 Validate()
        {
            if (_filePath == null) throw WasNotCalledException(nameof(SetFilePath));
            try
            {
                // Only XmlException is wrapped; errors such as a missing file propagate from
                // XElement.Load unchanged.
                FileContentXml = XElement.Load(_filePath);
            }
            catch (XmlException ex)
            {
                throw new FileCouldNotBeParsedException($"{Path.GetFileName(_filePath)} is not a graph file.", ex);
            }

            if (FileContentXml.Name != GraphXml.ELEMENT_GRAPH && FileContentXml.Name != GraphXml.ELEMENT_GRAPHS)
            {
                throw new FileCouldNotBeParsedException($"{Path.GetFileName(_filePath)} is not a graph file.");
            }
            // A missing histogram attribute reads as false.
            IsHistogram = FileContentXml.Attributes(GraphXml.ATTRIBUTE_IS_HISTOGRAM).Select(GraphXml.InvariantNullableBool).FirstOrDefault() ?? false;
            // A time plot holds its series in Graph elements below the document's root.
            IsTimePlot = !IsHistogram && (FileContentXml.Attributes(GraphXml.ATTRIBUTE_IS_TIME_PLOT).Select(GraphXml.InvariantNullableBool).FirstOrDefault()
                                          ?? FileContentXml.Elements(GraphXml.ELEMENT_GRAPH).Any());
            if (!IsHistogram && !IsTimePlot)
            {
                throw XmlAttributeInvalidValueException(GraphXml.ATTRIBUTE_IS_TIME_PLOT);
            }
            return this;
        }

        public XElement FileContentXml { get; private set; }

        public bool IsTimePlot { get; private set; }

        public bool IsHistogram { get; private set; }
    }
}
