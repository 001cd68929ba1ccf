using System.Security.Cryptography;
using System.Text;

namespace VelveVo.AppUtils
{
    public static class MixedAppUtils
    {
        private const string Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789";

        /// <summary>
        /// A new random 16-character alphanumeric string on every call, used as a database password
        /// for archives and exports.
        /// </summary>
        public static string GenerateRandomArchiveString()
        {
            byte[] random = new byte[16];
            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(random);
            }
            StringBuilder sb = new StringBuilder(random.Length);
            foreach (byte b in random)
            {
                sb.Append(Alphabet[b % Alphabet.Length]);
            }
            return sb.ToString();
        }
    }
}
