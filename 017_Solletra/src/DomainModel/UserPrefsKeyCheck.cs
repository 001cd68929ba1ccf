/*
 * Rewrites a key so that each character other than a dot, ASCII digit or ASCII letter becomes an
 * underscore, keeping the length unchanged.
 */
namespace Solletra.DomainModel
{
    public class UserPrefsKeyCheck
    {
        public static string ValidChannelKey(string s)
        {
            for (int i = 0; i < s.Length; i++)
            {
                int d = s[i];
                if (d != '.' && (d < '0' || d > '9') && (d < 'A' || d > 'Z') && (d < 'a' || d > 'z'))
                    s = s.Replace(s[i].ToString(), "_");
            }
            return s;
        }
    }
}
