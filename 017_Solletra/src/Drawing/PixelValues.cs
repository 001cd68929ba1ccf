using System.Collections.Generic;
using System.Linq;
using System.Text;
using Solletra.Models;

namespace Solletra.Drawing
{
    /// <summary>
    /// This contains a list of image types (<see cref="FlrImages"/> and <see cref="Masks"/>)
    /// with each image's raw pixel data, all at one pixel location.
    /// </summary>
    public class PixelValues
    {
        /// <summary>
        /// One value per FLR image.
        /// </summary>
        public List<Keyed<uint>> FlrImages { get { return _flrImages; } }

        /// <summary>
        /// One value per mask image.
        /// </summary>
        public List<Keyed<uint>> Masks { get { return _masks; } }

        /// <summary>
        /// Helper to debug pixel values.
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();

            sb.AppendLine("Pixel values:");
            // Empty lists are left out entirely, so with no values the text is only the header
            // line.
            if (FlrImages.Any())
            {
                FormatList(sb, "- FLR:", FlrImages);
            }

            if (Masks.Any())
            {
                FormatList(sb, "- Mask:", Masks);
            }

            return sb.ToString();
        }

        private static void FormatList(StringBuilder builder, string typeName, IEnumerable<Keyed<uint>> values)
        {
            builder.AppendLine(typeName);
            foreach (var f in values)
            {
                // Each entry prints as "    [key]: value" on its own line.
                builder.AppendFormat("    [{0}]: {1}", f.Key, f.Value);
                builder.AppendLine();
            }
        }

        private readonly List<Keyed<uint>> _flrImages = new List<Keyed<uint>>();
        private readonly List<Keyed<uint>> _masks = new List<Keyed<uint>>();
    }
}
