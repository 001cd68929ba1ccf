/*
 * Replaces characters a database would reject with '#', where a character counts as rejected when
 * it is not DEL and CharHelper reports it as not XML-serializable.
 */
using System;
using System.Linq;
using System.Text;
using Solletra.SystemNamespaceExtensions;

namespace Solletra.IncuCyte {
    public static class IcText {
        public static bool IsDbRejectChar(Char c) {
            return c != SnAscii.DEL && !CharHelper.One.IsXmlSerializable(c);
        }

        public static String ReplaceDbRejectChars(this String s) {
            
            if(s.IsNullOrEmpty()) return s;
            var sb = new StringBuilder();
            var cs = s.ToCharArray();
            // Each input character yields exactly one output character, so the result keeps the
            // input's length and the position of every kept character.
            Array.ForEach(cs,ch => { if(IsDbRejectChar(ch)){ sb.Append('#');}
                                     else { sb.Append(ch);}
            });
            return sb.ToString();
        }
    }
}
