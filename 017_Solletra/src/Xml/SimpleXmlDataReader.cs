/*
 * Parses XML text once and looks up elements by dotted paths below the root. Lookups return typed
 * values, falling back to a caller-given alternative when the document or an element on the path
 * is missing.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using Solletra.Models;
using Solletra;

namespace Solletra.Xml
{
    public class SimpleXmlDataReader
    {
        #region Fields

        private readonly XDocument _document;

        #endregion

        #region Constructor

        public SimpleXmlDataReader(string xmlData)
        {
            // Invalid XML is traced and leaves _document null, which IsValid reports.
            try
            {
                _document = XDocument.Parse(xmlData);
            }
            catch (Exception ex)
            {
                SnTrace.WriteLine(ex);
            }
        }

        #endregion

        #region Properties

        public bool IsValid
        {
            get { return _document != null; }
        }

        #endregion

        #region Methods

        public XElement GetElement(string path)
        {
            return GetMaybeElement(path).Select(x => x, (XElement)null);
        }

        public float GetFloatValue(string path, float alternative = 0)
        {
            // Uses XElement's explicit float conversion, which parses XML number text and throws
            // on malformed content.
            return GetValue(path, x => (float)x, alternative);
        }

        public int GetIntValue(string path, int alternative = 0)
        {
            return GetValue(path, x => (int)x, alternative);
        }

        public Maybe<XElement> GetMaybeElement(string path)
        {
            // The root is the starting point and is not named in the path: "Size.Width" means
            // root, then its first Size child, then that child's first Width child. A missing step
            // leaves nothing for the following steps.
            return
                path.Split('.').Aggregate(
                    May.Be(_document).Select(x => x.Root),
                    (current, elementName) => current.Select(x => x.Element(elementName)));
        }

        public string GetStringValue(string path, string alternative = null)
        {
            return GetValue(path, x => (string) x, alternative);
        }

        private T GetValue<T>(string path, Func<XElement, T> finalTransformation, T alternative = default(T))
        {
            return GetMaybeElement(path).Select(finalTransformation, alternative);
        }

        #endregion
    }
}
