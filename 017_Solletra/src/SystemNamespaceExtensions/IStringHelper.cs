using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace Solletra.SystemNamespaceExtensions
{
    /// <summary>
    /// String building helpers, reached through <see cref="StringHelper.One"/>.
    /// </summary>
    public interface IStringHelper
    {
        string Delimit(IList list);
        string Delimit(IList list, string delimiter);
        string FormatSafely(string format, params object[] args);
        void AppendSafely(StringBuilder sb, string format, params object[] args);
        void AppendLineSafely(StringBuilder sb, string format, params object[] args);
        void AppendPrefixingAorAn(StringBuilder sb, string s, bool capitalLetterPrefix);
        int MaxWidth(IEnumerable<string> strings, Font f, Graphics g);
    }

    /// <summary>
    /// Turns one list item into its text for <see cref="StringHelper.Delimit(IList, string, IStringHelperFormatter)"/>.
    /// </summary>
    public interface IStringHelperFormatter
    {
        string Format(object o);
    }

    /// <summary>
    /// Null checks reached through <see cref="ObjectHelper.One"/>.
    /// </summary>
    public interface IObjectHelper
    {
        bool HasMatchingNullness(params object[] args);
    }
}
