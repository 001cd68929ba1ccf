using System.Collections.Generic;
using System.Text;

namespace Solletra.Text
{
    /// <summary>Something that shows lines of text to the user, such as a log box.</summary>
    public interface ITextShower
    {
        void ShowText(string line);

        void ShowText(StringBuilder sb);

        void ShowText(string format, params object[] args);

        void ShowText(IEnumerable<string> lines);
    }
}
