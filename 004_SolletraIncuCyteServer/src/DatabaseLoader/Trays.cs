/*
 * Reads an XML document of trays, with their cutouts and the vessel types each cutout accepts,
 * into Tray objects and hands the whole list to BLL.Trays.InsertTrays. Reading is strictly
 * sequential: the list reader calls the per-tray reader once per tray element, and that reader
 * calls the per-cutout reader once per cutout, all sharing one XmlReader. Each reader must leave
 * the reader just past its own closing tag so the caller's next check sees the following sibling.
 * Child elements must appear in exactly the order read, because each ReadElementString names the
 * element it expects and throws on any other.
 */
namespace Solletra.IncuCyte.Server.DatabaseLoader
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.IO;
    using System.Drawing;
    using System.Xml;

    using Solletra.IncuCyte.Server.DomainModel;
    using Solletra.IncuCyte.Server.BLL;

    /// <summary>
    /// Static utility class of methods for loading trays.
    /// </summary>
    public static class Trays
    {
        /// <summary>
        /// Deserialize xml then load Database with data Database.
        /// </summary>
        public static void Load(string xml)
        {
            // All parsing finishes before anything is inserted, so malformed XML throws here and
            // nothing reaches the database.
            var loadedTrays = ReadXml(xml);
            BLL.Trays.InsertTrays(loadedTrays);
        }

        /// <summary>
        /// Deserializes Xml into a list of trays.
        /// </summary>
        static List<Tray> ReadXml(string xml)
        {
            List<Tray> trays = new List<Tray>();

            using (TextReader tr = new StringReader(xml))
            {
                XmlTextReader reader = new XmlTextReader(tr);
                // With no resolver, external DTDs or entities referenced by the document are never
                // fetched.
                reader.XmlResolver = null;
                reader.WhitespaceHandling = System.Xml.WhitespaceHandling.Significant;

                reader.ReadStartElement("trays");
                // The loop ends once the reader sits on the closing trays tag, which
                // ReadEndElement then consumes.
                while (reader.LocalName == "tray")
                {
                    Tray tray = ReadXml(reader);
                    trays.Add(tray);
                }

                reader.ReadEndElement(); // unread "trays" closing tag
            }

            return trays;
        }

        /// <summary>
        /// Deserialize xml into a tray. Load trays stored procedure will need tray object
        /// data to load database record.
        /// </summary>
        static Tray ReadXml(XmlReader reader)
        {
            Tray tray = new Tray();

            // ATTRIBUTES
            reader.ReadStartElement("tray");
            tray.TrayTypeID = System.Xml.XmlConvert.ToInt32(reader.ReadElementString("trayTypeID"));
            tray.IDBits = System.Xml.XmlConvert.ToInt32(reader.ReadElementString("idBits"));
            // The flag is stored as an integer, so "0" gives false and any other integer gives
            // true.
            tray.Available = Convert.ToBoolean(System.Xml.XmlConvert.ToInt32(reader.ReadElementString("available")));
            tray.Thickness = System.Xml.XmlConvert.ToSingle(reader.ReadElementString("thickness"));
            tray.Name = reader.ReadElementString("name");
            reader.ReadStartElement("size");
            // C# evaluates arguments left to right, so width is read before height, matching the
            // required element order inside size.
            tray.Size = new SizeF(System.Xml.XmlConvert.ToSingle(reader.ReadElementString("width")), System.Xml.XmlConvert.ToSingle(reader.ReadElementString("height")));
            reader.ReadEndElement(); // </size>;
            // Skips whitespace and comments so the IsEmptyElement check below looks at the cutouts
            // element itself.
            reader.MoveToContent();

            // CUTOUTS
            bool isEmpty = reader.IsEmptyElement;
            // For an empty cutouts element this call consumes the whole element and no end tag
            // follows, which is why isEmpty is captured beforehand and ReadEndElement is skipped.
            reader.ReadStartElement("cutouts");
            tray.Cutouts = new List<Cutout>();
            if (!isEmpty)
            {
                reader.MoveToContent();
                while (reader.LocalName == "cutout")
                {
                    Cutout cutout = new Cutout();
                    ReadXml(cutout, reader);
                    tray.Cutouts.Add(cutout); // Cutout includes its valid vessel types list
                }

                reader.ReadEndElement(); // </cutouts>
            }

            reader.ReadEndElement(); // </tray>

            return tray;
        }

        /// <summary>
        /// Deserialize xml into a cutout.
        /// </summary>
        static void ReadXml(Cutout cutout, XmlReader reader)
        {

            // <cutout>
            reader.ReadStartElement("cutout");

            // <position>
            cutout.CutoutPosition = System.Xml.XmlConvert.ToInt32(reader.ReadElementString("cutoutPosition"));

            // <orientation>
            cutout.Orientation = System.Xml.XmlConvert.ToInt32(reader.ReadElementString("orientation"));

            // <vertices>(8.50, 1.25), (8.50, 8.71), (17.50, 8.71), (17.50, 1.25)</vertices>
            cutout.Vertices = DataTypesXml.ToPointFList(reader.ReadElementString("vertices"));

            // <validVesselTypeIDs>...</validVesselTypeIDs>
            reader.MoveToContent();
            // Same empty-element handling as cutouts: a self-closing validVesselTypeIDs has no
            // separate end tag to read.
            bool isEmpty = reader.IsEmptyElement;
            reader.ReadStartElement("validVesselTypeIDs");
            cutout.CutoutVesselTypes = new List<CutoutVesselType>();
            if (!isEmpty)
            {
                reader.MoveToContent();
                while (reader.LocalName == "validVesselTypeID")
                {
                    // format <validVesselTypeID>101 5.59, 3.125</validVesselTypeID>
                    //      XK-TCflask 10
                    //      X offset (right handed coordinate)
                    //      Y offset
                    StringParser sp = new StringParser(reader.ReadElementString("validVesselTypeID") + " ");
                    // Words are read in order: the first is the vessel type ID as an integer, the
                    // next two are the X and Y offsets, all parsed with invariant culture.
                    CutoutVesselType cvt = new CutoutVesselType();
                    cvt.VesselTypeID = int.Parse(sp.NextWord(), System.Globalization.CultureInfo.InvariantCulture);
                    float x = float.Parse(sp.NextWord(), System.Globalization.CultureInfo.InvariantCulture);
                    float y = float.Parse(sp.NextWord(), System.Globalization.CultureInfo.InvariantCulture);
                    cvt.Offset = new PointF(x, y);
                    cutout.CutoutVesselTypes.Add(cvt);

                    // setup index for next read 
                    reader.MoveToContent();
                }
                
                reader.ReadEndElement(); // </validVesselTypeIDs>
            }

            // <name>?</name>
            cutout.Name = reader.ReadElementString("name");
            reader.ReadEndElement(); // </cutout>
        }
    }
}
