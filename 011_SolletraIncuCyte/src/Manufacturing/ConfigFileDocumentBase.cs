/*
 * Keeps a text file as an in-memory list of lines. Subclasses find, replace and append lines by
 * keyword, then the list is written back. The list stays null until Load succeeds, and that null
 * is how the class tells a loaded document from an empty one. Subclasses supply the encoding used
 * for both reading and writing, the comment prefix that keyword lookups skip, and a short name
 * used in error messages. Lookups match a keyword anywhere inside a line, not only at its start.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Solletra.IncuCyte.Manufacturing
{
    public abstract class ConfigFileDocumentBase
    {
        private const int LineNotFoundIndex = -1;

        /// <summary>
        /// Null means not loaded; each Load replaces it with a fresh list.
        /// </summary>
        private List<String> _lines;

        public ConfigFileDocumentBase()
        {
            _lines = null;
        }

        /// <summary>
        /// Throws ConfigFileException naming the file kind when no file is at the path.
        /// </summary>
        public void Load(string path)
        {
            if (File.Exists(path))
            {
                using (StreamReader sr = new StreamReader(path, FileEncoding))
                {
                    _lines = new List<string>();

                    // Read line by line in case the read of the file is allowed but there is an
                    // error parsing the file.
                    string line;

                    while ((line = sr.ReadLine()) != null)
                    {
                        _lines.Add(line);
                    }
                }
            }
            else
            {
                throw new ConfigFileException("{0} template file {1} does not exist.", ShortSuffixlessFileDescription, path);
            }
        }

        /// <summary>
        /// Does nothing when nothing was loaded. Otherwise it overwrites the target, since append
        /// is false, and writes each line followed by the writer's newline.
        /// </summary>
        public void Save(string path)
        {
            if(_lines == null)
                return;

            using (StreamWriter sr = new StreamWriter(path, false, this.FileEncoding))
            {
                foreach (string line in _lines)
                {
                    sr.WriteLine(line);
                }
                sr.Flush();
            }

        }

        /// <summary>
        /// Replaces the whole line found by GetLineIndex, so callers pass the complete new line
        /// with the keyword included.
        /// </summary>
        protected void UpdateLine(string keyword, string lineUpdate)
        {
            AssertLoaded();

            int idx = GetLineIndex(keyword);

            if (idx != LineNotFoundIndex)
            {
                _lines[idx] = lineUpdate;
            }
            else
            {
                throw new ConfigFileException(this.CouldNotFindLineFormat, keyword);
            }
        }

        protected void AddLine(string newLine)
        {
            _lines.Add(newLine);
        }

        protected void AssertLoaded()
        {
            if (_lines == null)
            {
                throw new ConfigFileException(
                    "The {0} File Document has not been loaded.",
                    ShortSuffixlessFileDescription);
            }
        }

        private string CouldNotFindLineFormat
        {
            get
            {
                return "Could not find " + this.ShortSuffixlessFileDescription +
                    " file line for {0}";
            }
        }

        /// <summary>
        /// Returns the first non-comment line whose text contains the keyword. With keyword "Fan",
        /// an earlier line "FanSpeed 3" would match before "Fan 2".
        /// </summary>
        private int GetLineIndex(string lineIdentifingKeyword)
        {
            if (_lines == null)
            {
                return LineNotFoundIndex;
            }

            for (int idx = 0; idx < _lines.Count; ++idx)
            {
                if (!IsComment(_lines[idx]) && _lines[idx].Contains(lineIdentifingKeyword))
                {
                    return idx;
                }
            }

            return LineNotFoundIndex;
        }

        protected string GetLine(string lineIdentifingKeyword)
        {
            int idx = GetLineIndex(lineIdentifingKeyword);

            if (idx != LineNotFoundIndex)
            {
                return _lines[idx];
            }
            else
            {
                throw new ConfigFileException("Could not find line for keyword " + lineIdentifingKeyword);
            }
        }

        /// <summary>
        /// Unlike GetLineIndex, this checks every line, comment lines included.
        /// </summary>
        private IEnumerable<int> GetLineIndices(string lineIdentifingKeyword)
        {
            if (_lines == null)
            {
                yield break;
            }

            for (int idx = 0; idx < _lines.Count; ++idx)
            {
                if (_lines[idx].Contains(lineIdentifingKeyword))
                {
                    yield return idx;
                }
            }
        }

        protected List<string> GetLines(string lineIdentifingKeyword)
        {
            if (_lines == null)
            {
                return new List<string>();
            }
            else
            {
                return GetLineIndices(lineIdentifingKeyword).Select(i => _lines[i]).ToList();
            }
        }

        protected bool ContainsLine(string lineIdentifingKeyword)
        {
            return this.GetLines(lineIdentifingKeyword).Count > 0;
        }

        /// <summary>
        /// Leading whitespace is ignored, so an indented comment still counts as a comment.
        /// </summary>
        private bool IsComment(string line)
        {
            return line.TrimStart().StartsWith(CommentLineIndicator);
        }

        protected abstract Encoding FileEncoding { get; }

        protected abstract string ShortSuffixlessFileDescription { get; }

        protected abstract string CommentLineIndicator { get; }
    }
}
