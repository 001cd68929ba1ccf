/*
 * Reads the swell and side parts from a file name by dash position. Directory and extension are
 * removed first.
 */
using System.IO;

namespace Solletra.IncuCyte.Models.Domain.FolderStructure
{
    internal static class VesselStructureParserExtensions
    {
        /// <summary>
        /// "A1-2-C1.tif" gives "A1". A leading dash or no dash at all gives null.
        /// </summary>
        internal static string GetSwell(this string imagePath)
        {
            var file = Path.GetFileNameWithoutExtension(imagePath);
            var swellEnd = file.IndexOf('-');
            if (swellEnd > 0)
            {
                return file.Substring(0, swellEnd);
            }
            return null;
        }

        /// <summary>
        /// Returns the text between the first and second dash: "A1-2-C1" gives "2". It returns null
        /// when there is no second dash, when a dash is the last character, or for "A1--x", where
        /// the second dash follows the first at once and the end is not past the start.
        /// </summary>
        internal static string GetSwellSide(this string imagePath)
        {
            var file = Path.GetFileNameWithoutExtension(imagePath);
            var swellSideStart = file.IndexOf('-');
            var swellSideEnd = -1;
            if (swellSideStart >= 0)
            {
                swellSideStart++;
                if (swellSideStart >= file.Length)
                {
                    return null;
                }
                swellSideEnd = file.IndexOf('-', swellSideStart);
            }
            if (swellSideEnd > swellSideStart)
            {
                return file.Substring(swellSideStart, swellSideEnd - swellSideStart);
            }
            return null;
        }
    }
}
