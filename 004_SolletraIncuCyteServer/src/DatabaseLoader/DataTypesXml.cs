namespace Solletra.IncuCyte.Server.DatabaseLoader
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using System.Text;

    using Solletra.IncuCyte.Server.DomainModel;

    /// <summary>
    /// Static utility class of methods for converting common (non-primitive) DataTypes
    /// to and from Xml.
    /// </summary>
    public static class DataTypesXml
    {

        /// <summary>
        /// Returns string representation of a list of sectors.
        /// </summary>
        public static string ToString(List<Sector> sectors)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Sector s in sectors)
            {
                sb.Append(s.ToString());
                sb.Append(" ");
            }

            if (sb.Length > 0)
            {
                // Drops the separator after the last item; an empty list gives an empty string,
                // not a single space.
                sb.Remove(sb.Length - 1, 1); // remove the trailing space
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns string representation of a list of points.
        /// </summary>
        public static string ToString(List<PointF> points)
        {
            StringBuilder sb = new StringBuilder();
            foreach (PointF p in points)
            {
                sb.Append("(");
                // Numbers are appended with invariant culture formatting, and ToPointFList
                // parses them back the same way, so the decimal separator is never a comma.
                sb.Append(p.X.ToString(CultureInfo.InvariantCulture));
                sb.Append(", ");
                sb.Append(p.Y.ToString(CultureInfo.InvariantCulture));
                sb.Append(")");
                sb.Append(" ");
            }

            if (sb.Length > 0)
            {
                sb.Remove(sb.Length - 1, 1); // remove the trailing space
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns list of PointFs from string. Like a point F list created from a point F
        /// list string. Can't use StringParser to create a PointF, can't enclose "ident pair" in 
        /// parens cause StringParser wouldn't know how to interpret it.
        /// </summary>
        public static List<PointF> ToPointFList(string s)
        {
            List<PointF> list = new List<PointF>();

            StringParser sp = new StringParser(s);
            // Brackets and commas count as white space, so "(8.5, 1.25)" is read as the two words
            // "8.5" and "1.25".
            sp.SetExtraCharsToIgnore("(,)");
            while (!sp.Done())
            {
                float x = float.Parse(sp.NextWord(), CultureInfo.InvariantCulture);
                // Points are read in pairs; an odd word count makes the last Y parse an empty
                // string and throw FormatException.
                float y = float.Parse(sp.NextWord(), CultureInfo.InvariantCulture);
                PointF point = new PointF(x, y);
                list.Add(point);
            }

            return list;
        }

        /// <summary>
        /// Returns a list of sectors from string. Where it's hard to create sectors
        /// this way cause this function doesn't know which images go with which sectors.
        /// </summary>
        public static List<Sector> ToSectorList(string s)
        {
            List<Sector> list = new List<Sector>();

            StringParser sp = new StringParser(s);
            while (!sp.Done())
            {
                // Each word is handed to the Sector constructor, which must accept exactly the
                // text Sector.ToString writes.
                Sector sector = new Sector(sp.NextWord());
                list.Add(sector);
            }

            return list;
        }

    }
}
