/*
 * Builds tray-type state objects from a tray XML element by reading it forward-only with an
 * XmlReader, in a fixed element order. Each element is read by name, so a missing or misplaced
 * element makes the reader throw XmlException instead of being skipped. The tray reader hands each
 * cutout to XmlTrayTypeCutoutState.FromXml, which reads one whole cutout up to its end tag and
 * leaves the reader on what follows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.VesselWares;
using System.Xml.Linq;
using Solletra.IncuCyte.Texts;
using System.Xml;
using System.Drawing;
using System.Globalization;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
	public class XmlTrayTypeState : TrayTypeState
	{
		// these variants are nec because different versions of the tray.xml have 
		// different element names and ordering
		public bool Available;

		/// <summary>
		/// Constructs a TrayTypeState from a tray element.
		/// </summary>
		public static XmlTrayTypeState FromXml(
			XElement elem)
		{
			XmlTrayTypeState state =
				new XmlTrayTypeState();
			XmlReader reader =
				elem.CreateReader();
			reader.ReadStartElement("tray");

			state.ID =
				XmlConvert.ToInt32(
					reader.ReadElementString(
						"trayTypeID"
						)
					);
			state.IdBits =
				XmlConvert.ToByte(
					reader.ReadElementString(
						"idBits"
						)
					);
			// The flag is stored as an integer: 0 gives false and any other value, such as 2,
			// gives true.
			state.Available =
				Convert.ToBoolean(
					XmlConvert.ToInt32(
						reader.ReadElementString(
							"available"
							)
						)
					);
			state.Thickness =
				XmlConvert.ToSingle(
					reader.ReadElementString(
						"thickness"
						)
					);
			state.Name =
				reader.ReadElementString("name");
			reader.ReadStartElement("size");
			state.Size =
				new System.Drawing.SizeF(
					XmlConvert.ToSingle(
						reader.ReadElementString(
							"width"
							)
						),
					XmlConvert.ToSingle(
						reader.ReadElementString(
							"height"
							)
						)
					);
			reader.ReadEndElement(); // size
			reader.MoveToContent(); // handles whitespace preservation
			// MoveToContent skips whitespace, so IsEmptyElement is asked of cutouts itself. It
			// must be read before ReadStartElement moves past the tag, because an empty cutouts
			// element has no end tag to read.
			bool empty =
				reader.IsEmptyElement;
			reader.ReadStartElement("cutouts");
			state.Cutouts =
				new List<TrayTypeCutoutState>();
			if (!empty)
			{
				reader.MoveToContent();
				while (reader.LocalName == "cutout")
				{
					XmlTrayTypeCutoutState cs =
						XmlTrayTypeCutoutState.FromXml(
							reader
							);
					state.Cutouts.Add(cs);
				}
				reader.ReadEndElement();
			}
			// This ReadEndElement consumes the tray end tag in both cases, since a non-empty
			// cutouts end tag was already read above.
			reader.ReadEndElement(); // cutouts

			return
				state;
		}

		public XmlTrayTypeState()
		{
		}
	}

	public class XmlTrayTypeCutoutState : TrayTypeCutoutState
	{
		// These variants are necessary since different versions of the tray.xml file generate
		// different cutout table layouts.
		public int CutoutPosition;

		public XmlTrayTypeCutoutState()
		{
		}

		public static XmlTrayTypeCutoutState FromXml(
			XmlReader reader)
		{
			XmlTrayTypeCutoutState state =
				new XmlTrayTypeCutoutState();
			reader.ReadStartElement("cutout");
			state.CutoutPosition =
				XmlConvert.ToInt32(
					reader.ReadElementString(
						"cutoutPosition"
						)
					);
			state.Orientation =
				XmlConvert.ToInt32(
					reader.ReadElementString(
						"orientation"
						)
					);
			state.Vertices =
				ToPointFList(
					reader.ReadElementString(
						"vertices"
						)
					);
			reader.MoveToContent();
			bool empty =
				reader.IsEmptyElement;
			// Same empty-element check as for cutouts: an empty validVesselTypeIDs element has no
			// end tag, so ReadEndElement runs only for the non-empty form.
			reader.ReadStartElement("validVesselTypeIDs");
			state.CutoutVesselTypes =
				new List<TrayTypeCutoutVesselTypeState>();
			if (!empty)
			{
				reader.MoveToContent();
				while (reader.LocalName == "validVesselTypeID")
				{
					// Each entry holds three words: the vessel type ID, then an x and y offset.
					// For example, 12 1.5 -3 gives ID 12 and offset (1.5, -3).
					StringParser sParser =
						new StringParser(
							reader.ReadElementString(
								"validVesselTypeID"
								) +
							" "
							);
					TrayTypeCutoutVesselTypeState ctstate =
						new TrayTypeCutoutVesselTypeState();
					ctstate.VesselTypeID =
						Int32.Parse(
							sParser.NextWord()
							);
					float xOffset =
						float.Parse(
							sParser.NextWord(),
							CultureInfo.InvariantCulture
							);
					float yOffset =
						float.Parse(
							sParser.NextWord(),
							CultureInfo.InvariantCulture
							);
					ctstate.Offset =
						new PointF(
							xOffset,
							yOffset
							);
					state.CutoutVesselTypes.Add(ctstate);
					reader.MoveToContent();
				}
				reader.ReadEndElement();
			}
			state.Name =
				reader.ReadElementString("name");
			// Closes cutout, leaving the reader on the next sibling that the caller's loop tests.
			reader.ReadEndElement(); // cutout

			return
				state;
		}

		/// <summary>
		/// Reads words in pairs, x then y, until the parser is done, so points come out in written
		/// order; parentheses and commas are passed to the parser as characters to ignore.
		/// </summary>
		private static List<PointF>
			ToPointFList(
			string s)
		{
			List<PointF>
				pointFList =
				new List<PointF>();
			StringParser
				p =
				new StringParser(
					s
					);
			p.SetExtraCharsToIgnore(
				"(,)"
				);
			while (!p.Done())
			{
				float x =
					float.Parse(
						p.NextWord(),
						CultureInfo.InvariantCulture
						);
				float y =
					float.Parse(
						p.NextWord(),
						CultureInfo.InvariantCulture
						);
				PointF
					point =
					new PointF(
						x,
						y
						);
				pointFList.Add(point);
			}
			return
				pointFList;
		}
	}
}
