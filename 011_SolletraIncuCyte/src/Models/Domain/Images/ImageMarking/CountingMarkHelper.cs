using System.Linq;
using Solletra;

namespace Solletra.IncuCyte.Models.Domain.Images.ImageMarking
{
    public static class CountingMarkHelper
    {
        /// <summary>
        /// Gets a letter from a number:
        /// 
        /// 0 = A
        /// 25 = Z
        /// 26 = AA
        /// 
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        public static string GetLetter(int val)
        {
            string result = "";
            // This is bijective base-26: after each digit it subtracts 1, so 26 becomes "AA" and
            // 701 becomes "ZZ". Negative input returns an empty string.
            for (; val >= 0; val = val / 26 - 1)
            {
                // Adding 65 maps 0..25 onto 'A'..'Z'.
                result = "{0}{1}".FormatSafe(char.ConvertFromUtf32(val % 26 + 65), result);
            }
            return result;
        }
    }
}
