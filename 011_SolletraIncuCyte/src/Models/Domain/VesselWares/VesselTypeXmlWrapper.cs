/*
 * Reads and writes the XML description of a vessel type, which has one block of shared physical
 * data and one child block for each objective magnification (x20, x10, x04).
 * VesselTypeFromXMLConverter builds a VesselType from a vesselType element and one chosen
 * magnification. It takes the shared values from the element itself and the optics values from the
 * child named after the magnification code. Its two To methods write the shared part and a
 * per-magnification part. VesselTypeXmlWrapper keeps one wrapper per magnification, fills all
 * three from one element and rebuilds one element from them. SaveFile copies each wrapper's valid
 * swells into its vessel type before writing.
 */
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Vessels;
using Solletra.IncuCyte.Models.Devices.Optics;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Solletra.IncuCyte.Models.Domain.VesselWares
{
    /// <summary>
    /// Stateless static helpers that map between XElement trees and vessel type state. Malformed
    /// numbers and unknown enum names raise XMLReadException, but a missing element or attribute
    /// fails earlier with a NullReferenceException when .Value is read.
    /// </summary>
    public class VesselTypeFromXMLConverter
    {
        /// <summary>
        /// Element and attribute names used by both the read and write paths. Changing one alters
        /// the file format on both sides at once, and older files would then no longer be found.
        /// </summary>
        const string tag_vesselType = "vesselType";
        const string tag_vesselTypeID = "VesselTypeID";
        const string tag_vesselTypeCategoryID = "vesselTypeCategory";
        const string tag_outerVertices = "outerVertices";
        const string tag_innerVertices = "innerVertices";
        const string tag_growthArea = "growthArea";
        const string tag_thickness = "thickness";
        const string tag_flaskLipDepth = "flaskLipDepth";
        const string tag_plateWellDepth = "plateWellDepth";
        const string tag_plateWellShape = "plateWellShape";
        const string tag_vesselTypeManufacturerName = "vesselTypeManufacturerName";
        const string tag_catalogEntries = "catalogEntries";
        const string tag_catalogEntry = "catalogEntry";
        const string tag_validScanTypes = "validScanTypes";
        const string tag_scanType = "scanType";
        const string tag_fieldOfView = "fieldOfView";
        const string tag_width = "width";
        const string tag_height = "height";
        const string tag_available = "available";
        const string tag_offset = "offset";
        const string tag_swellSize = "swellSize";
        const string tag_sizeInSwells = "sizeInSwells";
        const string tag_validSwells = "validSwells";
        const string tag_sampleScanPattern = "sampleScanPattern";
        const string tag_samplePatternImagesPerSwell = "samplePatternImagesPerSwell";
        const string tag_swellSeperation = "swellSeperation";
        const string tag_x = "x";
        const string tag_y = "y";
        const string tag_vertex = "vertex";
        const string tag_name = "name";
        const string tag_swell = "swell";
        const string tag_rowCol = "rowCol";

        /// <summary>
        /// Reads every shared value from element and every optics value from magElement, then hands
        /// them all to VesselType.Create in a single state object. The other magnification blocks
        /// in the same element are ignored, so one call yields the vessel as seen through one
        /// objective only.
        /// </summary>
        public static VesselType FromXElement(XElement element, ObjectiveMagnification objectiveMagnification)
        {
            // For the x20 code this is the child element named "x20". If that child is absent,
            // magElement is null and the first use below throws.
            var magElement = element.Element(objectiveMagnification.TypeCode.ToString());

            var catalogEntries = GetCatalogEntries(element.Element(tag_catalogEntries));

            SizeF fieldOfView = GetFieldOfView(element.Element(tag_fieldOfView));

            // Each of these lookups assumes the element exists. A missing tag gives a
            // NullReferenceException here, not an XMLReadException.
            var flaskLipDepth = ParseFloatFromString(element.Element(tag_flaskLipDepth).Value);
            var growthArea = ParseFloatFromString(element.Element(tag_growthArea).Value);
            var growthSurfaceThickness = ParseFloatFromString(element.Element(tag_thickness).Value);

            // The ID is an attribute, not a child element, and it is parsed with the current
            // culture because no culture is passed.
            var id = ParseIntFromString(element.Attribute(tag_vesselTypeID).Value);

            var innerVertices = GetVertices(element.Element(tag_innerVertices));

            var mag = objectiveMagnification;

            var mfgName = element.Element(tag_vesselTypeManufacturerName).Value;

            var name = element.Attribute(tag_name).Value;
            // Offset, size in swells, separation, availability, swell size and valid swells all
            // come from the magnification block, so they can differ between x20, x10 and x04.
            var offset = GetOffset(magElement.Element(tag_offset));

            var outerVertices = GetVertices(element.Element(tag_outerVertices));

            var plateWellDepth = ParseFloatFromString(element.Element(tag_plateWellDepth).Value);
            var sizeInSwells = GetSizeInSwells(magElement);
            var sectorSeperation = GetSectorSeperation(magElement.Element(tag_swellSeperation));
            // bool.Parse accepts "true" or "false" in any letter case and throws FormatException
            // otherwise, which bypasses XMLReadException.
            var available = bool.Parse(magElement.Element(tag_available).Value);
            var swellSize = GetSwellSize(magElement);
            // Reads the same thickness element as growthSurfaceThickness, so both state fields
            // receive the same value.
            var thickness = ParseFloatFromString(element.Element(tag_thickness).Value);

            var typeCode = ParseTypeCode(element.Attribute(tag_vesselTypeCategoryID).Value);
            var validSwells = GetValidSwells(magElement.Element(tag_validSwells));
            var validscanTypes = GetScanTypes(element.Element(tag_validScanTypes));
            // plateWellShape is an attribute on the vesselType element, matching how
            // ToXElementBase writes it.
            var wellShape = GetWellShape(element.Attribute(tag_plateWellShape).Value);

            return VesselType.Create(new VesselTypeState()
            {
                Available = available,
                CatalogEntries = catalogEntries,
                FieldOfView = fieldOfView,
                FlaskLipDepth = flaskLipDepth,
                GrowthArea = growthArea,
                GrowthSurfaceThickness = growthSurfaceThickness,
                ID = id,
                InnerVertices = innerVertices,
                Magnification = mag.TypeCode,
                ManufacturerName = mfgName,
                Name = name,
                Offset = offset,
                OuterVertices = outerVertices,
                PlateWellDepth = plateWellDepth,
                SizeInSwells = sizeInSwells,
                SwellSeparation = sectorSeperation,
                SwellSize = swellSize,
                Thickness = thickness,
                TypeCode = typeCode,
                ValidSwells = validSwells,
                ValidVesselScanTypesCodes = validscanTypes,
                WellShape = wellShape
            });
        }

        /// <summary>
        /// Width and height are attributes of fieldOfView and are parsed as invariant-culture
        /// floats.
        /// </summary>
        private static SizeF GetFieldOfView(XElement xElement)
        {
            return ParseSizeFFromStrings(xElement.Attribute(tag_width).Value, xElement.Attribute(tag_height).Value);
        }

        /// <summary>
        /// The return type is nullable, but the method either returns a parsed value or throws, so
        /// null never comes back from here.
        /// </summary>
        private static WellShapeTypeCode? GetWellShape(string sCode)
        {
            WellShapeTypeCode code;
            // Enum.TryParse is case-sensitive here. A numeric string also succeeds, even when no
            // member has that value.
            var valid = Enum.TryParse(sCode, out code);
            if (!valid)
            {
                throw new XMLReadException();
            }
            return code;
        }

        /// <summary>
        /// An empty validScanTypes element yields an empty list. A missing one throws, because
        /// Elements is called on null.
        /// </summary>
        private static List<AcquisitionTypeCode> GetScanTypes(XElement element)
        {
            // ToList forces parsing now, so a bad scanType throws inside this call rather than
            // later when the list is read.
            return element.Elements(tag_scanType).Select(t => ParseAcquisitionTypeCode(t.Value)).ToList();
        }

        private static AcquisitionTypeCode ParseAcquisitionTypeCode(string acqType)
        {
            AcquisitionTypeCode code;
            var valid = Enum.TryParse(acqType, out code);
            if (!valid)
            {
                throw new XMLReadException();
            }
            return code;
        }

        /// <summary>
        /// Reads the swell children of validSwells in document order and keeps them as SwellState.
        /// The parameter is the validSwells element, despite its name.
        /// </summary>
        private static List<SwellState> GetValidSwells(XElement magElement)
        {
            var swellElements = magElement.Elements(tag_swell).Select(s => GetSwellState(s.Attribute(tag_rowCol).Value)).ToList();
            return swellElements;
        }

        private static SwellState GetSwellState(string rowCol)
        {
            // Text parsing of the rowCol value is left entirely to Swell.Parse.
            var swell = Swell.Parse(rowCol);
            return new SwellState(swell);
        }

        /// <summary>
        /// Same case-sensitive rule as the other enum parsers. An unknown category name becomes
        /// XMLReadException.
        /// </summary>
        private static VesselTypeCategoryCode ParseTypeCode(string typeCode)
        {
            VesselTypeCategoryCode code;
            bool valid = Enum.TryParse(typeCode, out code);
            if (!valid)
            {
                throw new XMLReadException();
            }
            return code;
        }

        /// <summary>
        /// Swell size is per magnification and is read from the swellSize child's width and height
        /// attributes.
        /// </summary>
        private static SizeF GetSwellSize(XElement magElement)
        {
            var swellSizeElement = magElement.Element(tag_swellSize);
            return ParseSizeFFromStrings(swellSizeElement.Attribute(tag_width).Value, swellSizeElement.Attribute(tag_height).Value);
        }

        private static SizeF GetSectorSeperation(XElement swellSepElement)
        {
            return ParseSizeFFromStrings(swellSepElement.Attribute(tag_width).Value, swellSepElement.Attribute(tag_height).Value);
        }

        /// <summary>
        /// Unlike swell size, the count of swells uses whole numbers, so "12.0" fails here.
        /// </summary>
        private static Size GetSizeInSwells(XElement magElement)
        {
            var sizeInSwellsElement = magElement.Element(tag_sizeInSwells);
            return ParseSizeFromStrings(sizeInSwellsElement.Attribute(tag_width).Value, sizeInSwellsElement.Attribute(tag_height).Value);
        }

        private static Size ParseSizeFromStrings(string width, string height)
        {
            // parsedHeight must be initialised because the && can skip the second TryParse, which
            // would leave it unassigned at the return.
            int parsedWidth, parsedHeight = 0;
            // Both values use the current culture and NumberStyles.Integer. For example, "8" and
            // "12" give Size(8, 12), while "8" and "x" throw XMLReadException.
            var valid = int.TryParse(width, out parsedWidth) && int.TryParse(height, out parsedHeight);
            if (!valid)
            {
                throw new XMLReadException();
            }
            return new Size(parsedWidth, parsedHeight);
        }

        private static PointF GetOffset(XElement offsetElement)
        {
            return ParsePointFromStrings(offsetElement.Attribute(tag_x).Value, offsetElement.Attribute(tag_y).Value);
        }

        /// <summary>
        /// Keeps vertex order as written, which matters for any polygon built from the list. An
        /// outerVertices or innerVertices element with no vertex children gives an empty
        /// VertexList.
        /// </summary>
        private static VertexList GetVertices(XElement element)
        {
            return new VertexList(element.Elements(tag_vertex).Select(v => ParsePointFromStrings(v.Attribute(tag_x).Value, v.Attribute(tag_y).Value)));
        }

        /// <summary>
        /// Catalog entries are plain strings taken from each catalogEntry's text, in document
        /// order.
        /// </summary>
        private static List<string> GetCatalogEntries(XElement xElement)
        {
            return xElement.Elements(tag_catalogEntry).Select(e => e.Value).ToList();
        }

        private static PointF ParsePointFromStrings(string x, string y)
        {
            // Initialised for the same reason as in ParseSizeFromStrings: short-circuiting can
            // skip the assignment of parsedY.
            float parsedX, parsedY = 0;
            // Invariant culture means "2.5" parses as 2.5 whatever the machine locale. "2,5" fails
            // because NumberStyles.Float does not allow a group separator.
            var valid = float.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out parsedX) && float.TryParse(y, NumberStyles.Float, CultureInfo.InvariantCulture, out parsedY);
            if (!valid)
            {
                throw new XMLReadException();
            }
            return new PointF(parsedX, parsedY);
        }

        private static SizeF ParseSizeFFromStrings(string width, string height)
        {
            float parsedWidth, parsedHeight = 0;
            var valid = float.TryParse(width, NumberStyles.Float, CultureInfo.InvariantCulture, out parsedWidth) && float.TryParse(height, NumberStyles.Float, CultureInfo.InvariantCulture, out parsedHeight);
            if (!valid)
            {
                throw new XMLReadException();
            }
            return new SizeF(parsedWidth, parsedHeight);
        }

        private static int ParseIntFromString(string i)
        {
            int parsedInt;
            var valid = int.TryParse(i, out parsedInt);
            if (!valid)
            {
                throw new XMLReadException();
            }
            return parsedInt;
        }

        /// <summary>
        /// Same invariant-culture rule as the point and size parsers. Values such as "1e-3" are
        /// accepted because NumberStyles.Float allows an exponent.
        /// </summary>
        private static float ParseFloatFromString(string f)
        {
            float parsedFloat;
            var valid = float.TryParse(f, NumberStyles.Float, CultureInfo.InvariantCulture, out parsedFloat);
            if (!valid)
            {
                throw new XMLReadException();
            }
            return parsedFloat;
        }

        /// <summary>
        /// Writes the shared vessel data. The category code is passed in separately instead of
        /// being read from State. Numbers go through XAttribute and XElement, which format them
        /// invariantly, so the parsers above can read them back.
        /// </summary>
        public static XElement ToXElementBase(ImpliedTypeVesselTypeState State, VesselTypeCategoryCode typeCode)
        {
            var element = new XElement(tag_vesselType,
                new XAttribute(tag_vesselTypeID, State.ID),
                new XAttribute(tag_vesselTypeCategoryID, typeCode),
                new XAttribute(tag_name, State.Name));
            // Vertices are written in list order as x and y attributes, the same shape GetVertices
            // reads.
            element.Add(new XElement(tag_outerVertices, State.OuterVertices.Select(v => new XElement(tag_vertex, new XAttribute(tag_x, v.X), new XAttribute(tag_y, v.Y)))));
            element.Add(new XElement(tag_innerVertices, State.InnerVertices.Select(v => new XElement(tag_vertex, new XAttribute(tag_x, v.X), new XAttribute(tag_y, v.Y)))));
            element.Add(new XElement(tag_growthArea, State.GrowthArea));
            element.Add(new XElement(tag_thickness, State.GrowthSurfaceThickness));
            element.Add(new XElement(tag_flaskLipDepth, State.FlaskLipDepth));
            element.Add(new XElement(tag_plateWellDepth, State.PlateWellDepth));
            // Written as an attribute, so GetWellShape must read it with Attribute rather than
            // Element.
            element.Add(new XAttribute(tag_plateWellShape, State.WellShape));
            element.Add(new XElement(tag_vesselTypeManufacturerName, State.ManufacturerName));
            var catalogEntries = new XElement(tag_catalogEntries);
            catalogEntries.Add(State.CatalogEntries.Select(c => new XElement(tag_catalogEntry, c)));
            element.Add(catalogEntries);
            // Scan types are stored by enum name, which ParseAcquisitionTypeCode turns back into
            // the code.
            element.Add(new XElement(tag_validScanTypes, State.ValidVesselScanTypesCodes.Select(s => new XElement(tag_scanType, s.ToString()))));
            element.Add(new XElement(tag_fieldOfView, new XAttribute(tag_width, State.FieldOfView.Width), new XAttribute(tag_height, State.FieldOfView.Height)));
            return element;
        }

        /// <summary>
        /// Builds one magnification block under the placeholder name "defaultmag". The caller must
        /// rename it to the magnification code, or the reader's lookup by code will not find it.
        /// </summary>
        public static XElement ToXElementOpticsSpecific(ImpliedTypeVesselTypeState State, List<SwellState> samplePattern, int imagesPerSwell)
        {
            var element = new XElement("defaultmag");

            element.Add(new XElement(tag_offset, new XAttribute(tag_x, State.Offset.X), new XAttribute(tag_y, State.Offset.Y)));
            element.Add(new XElement(tag_swellSize, new XAttribute(tag_width, State.SwellSize.Width), new XAttribute(tag_height, State.SwellSize.Height)));
            element.Add(new XElement(tag_sizeInSwells, new XAttribute(tag_width, State.SizeInSwells.Width), new XAttribute(tag_height, State.SizeInSwells.Height)));
            element.Add(new XElement(tag_validSwells, State.ValidSwells.Select(v => new XElement(tag_swell, new XAttribute(tag_rowCol, v.ToString())))));
            // The sample scan pattern and images-per-swell count are not read by the converter's
            // FromXElement. VesselTypeXmlWrapper reads them itself.
            element.Add(new XElement(tag_sampleScanPattern, samplePattern.Select(s => new XElement(tag_swell, new XAttribute(tag_rowCol, s.ToString())))));
            element.Add(new XElement(tag_samplePatternImagesPerSwell, imagesPerSwell));
            element.Add(new XElement(tag_swellSeperation, new XAttribute(tag_width, State.SwellSeparation.Width), new XAttribute(tag_height, State.SwellSeparation.Height)));
            element.Add(new XElement(tag_available, State.Available));
            return element;
        }
    }

    /// <summary>
    /// Holds a vessel type at three magnifications, each wrapper carrying its vessel state, valid
    /// swells, scan pattern and images per swell, and moves them to and from one XML element.
    /// </summary>
    public class VesselTypeXmlWrapper
    {
        const string tag_scanpattern = "sampleScanPattern";
        const string tag_imagesPerSwell = "samplePatternImagesPerSwell";
        const string tag_swell = "swell";
        const string tag_rowCol = "rowCol";
        /// <summary>
        /// These names must equal the magnification enum names, because ToXElement names the blocks
        /// with Magnification.ToString() and FromXElement finds them by these constants.
        /// </summary>
        const string tag_x20 = "x20";
        const string tag_x10 = "x10";
        const string tag_x04 = "x04";

        /// <summary>
        /// Only the x20 vessel supplies the shared base data. The x10 and x04 vessels contribute
        /// just their optics blocks.
        /// </summary>
        public XElement ToXElement()
        {
            // The ID check guards the merge: all three wrappers must describe the same vessel type
            // for the single base block to stand for them.
            SnAssert.IsTrue(X20Wrapper.VesselType.ID == X10Wrapper.VesselType.ID && X10Wrapper.VesselType.ID == X04Wrapper.VesselType.ID);

            var vessel20 = VesselType.Create(X20Wrapper.VesselType);
            var vessel10 = VesselType.Create(X10Wrapper.VesselType);
            var vessel04 = VesselType.Create(X04Wrapper.VesselType);

            var element = vessel20.ToXElementBase();
            var element20 = vessel20.ToXElementOpticsSpecific(X20Wrapper.ScanPattern, X20Wrapper.ScanPatternImagesPerSwell);
            // Renames the "defaultmag" placeholder so the block can be found again by
            // magnification.
            element20.Name = X20Wrapper.VesselType.Magnification.ToString();
            var element10 = vessel10.ToXElementOpticsSpecific(X10Wrapper.ScanPattern, X10Wrapper.ScanPatternImagesPerSwell);
            element10.Name = X10Wrapper.VesselType.Magnification.ToString();
            var element04 = vessel04.ToXElementOpticsSpecific(X04Wrapper.ScanPattern, X04Wrapper.ScanPatternImagesPerSwell);
            element04.Name = X04Wrapper.VesselType.Magnification.ToString();
            element.Add(element20);
            element.Add(element10);
            element.Add(element04);
            return element;
        }

        /// <summary>
        /// Every magnification block and every shared value must be present. Any failure throws
        /// before the wrapper properties are touched, so the old wrappers stay in place.
        /// </summary>
        public void FromXElement(XElement element)
        {
            var vessel20 = VesselType.FromXElement(element, new ObjectiveMagnification(ObjectiveMagnificationCode.x20));
            var vessel10 = VesselType.FromXElement(element, new ObjectiveMagnification(ObjectiveMagnificationCode.x10));
            var vessel04 = VesselType.FromXElement(element, new ObjectiveMagnification(ObjectiveMagnificationCode.x04));
            // Valid swells are turned from SwellState back into Swell through their zero-based row
            // and column.
            var validSwell20 = vessel20.ValidSwells.Select(x => new Swell(x.RowZeroBased, x.ColumnZeroBased));
            var validSwell10 = vessel10.ValidSwells.Select(x => new Swell(x.RowZeroBased, x.ColumnZeroBased));
            var validSwell04 = vessel04.ValidSwells.Select(x => new Swell(x.RowZeroBased, x.ColumnZeroBased));
            // The scan pattern and images per swell are read here because the vessel parser skips
            // them.
            var scanPattern20 = GetScanPattern(element.Element(tag_x20));
            var imagesPerSwell20 = GetImagesPerSwell(element.Element(tag_x20));
            var scanPattern10 = GetScanPattern(element.Element(tag_x10));
            var imagesPerSwell10 = GetImagesPerSwell(element.Element(tag_x10));
            var scanPattern04 = GetScanPattern(element.Element(tag_x04));
            var imagesPerSwell04 = GetImagesPerSwell(element.Element(tag_x04));

            // Replaces the existing wrappers outright. Images per swell is set after construction
            // because the constructor does not take it.
            X20Wrapper = new VesselStateScanPatternValidSwellsWrapper(vessel20, validSwell20.ToList(), scanPattern20);
            X20Wrapper.ScanPatternImagesPerSwell = imagesPerSwell20;
            X10Wrapper = new VesselStateScanPatternValidSwellsWrapper(vessel10, validSwell10.ToList(), scanPattern10);
            X10Wrapper.ScanPatternImagesPerSwell = imagesPerSwell10;
            X04Wrapper = new VesselStateScanPatternValidSwellsWrapper(vessel04, validSwell04.ToList(), scanPattern04);
            X04Wrapper.ScanPatternImagesPerSwell = imagesPerSwell04;
        }

        /// <summary>
        /// Uses int.Parse, so bad text gives FormatException rather than XMLReadException, and a
        /// missing element gives NullReferenceException.
        /// </summary>
        private int GetImagesPerSwell(XElement element)
        {
            return int.Parse(element.Element(tag_imagesPerSwell).Value);
        }

        /// <summary>
        /// Reads the swells of sampleScanPattern in document order. An empty pattern element gives
        /// an empty list.
        /// </summary>
        private List<SwellState> GetScanPattern(XElement xElement)
        {
            var magElement = xElement;
            var scanPatternElements = magElement.Element(tag_scanpattern).Elements(tag_swell);
            List<SwellState> swellStates = new List<SwellState>();
            foreach (var e in scanPatternElements)
            {
                var rowcol = e.Attribute(tag_rowCol).Value;
                swellStates.Add(new SwellState(Swell.Parse(rowcol)));
            }
            return swellStates;
        }

        /// <summary>
        /// These stay null until FromXElement or a setter assigns them. ToXElement, SaveFile and
        /// UpdateValidSwells need all three to be set.
        /// </summary>
        public VesselStateScanPatternValidSwellsWrapper X20Wrapper { get; set; }
        public VesselStateScanPatternValidSwellsWrapper X10Wrapper { get; set; }
        public VesselStateScanPatternValidSwellsWrapper X04Wrapper { get; set; }

        /// <summary>
        /// Returns the first vesselType child of the document's root element, or null if the root
        /// has none. The root's own name is not checked.
        /// </summary>
        public XElement LoadContext(string vesselXmlPath)
        {

            var reader = new StreamReader(vesselXmlPath);
            var file = reader.ReadToEnd();
            reader.Close();

            const string tag_vesselType = "vesselType";
            // XElement.Parse throws XmlException if the text is not well-formed XML.
            var element = XElement.Parse(file).Element(tag_vesselType);
            return element;

        }

        /// <summary>
        /// Maps a magnification to its wrapper, which may still be null if it has not been loaded.
        /// </summary>
        public VesselStateScanPatternValidSwellsWrapper VesselAtMagnification(ObjectiveMagnification selectedMag)
        {
            switch (selectedMag.TypeCode)
            {
                case ObjectiveMagnificationCode.x20:
                    return X20Wrapper;
                case ObjectiveMagnificationCode.x10:

                    return X10Wrapper;

                case ObjectiveMagnificationCode.x04:

                    return X04Wrapper;

                // Any code other than the three supported magnifications throws
                // UnexpectedCaseException.
                default:
                    throw new UnexpectedCaseException();
            }
        }

        /// <summary>
        /// Replaces one wrapper. ToXElement later checks that its vessel ID still matches the other
        /// two.
        /// </summary>
        public void SetVesselAtMagnification(ObjectiveMagnification objectiveMagnification, VesselStateScanPatternValidSwellsWrapper wrapper)
        {
            switch (objectiveMagnification.TypeCode)
            {
                case ObjectiveMagnificationCode.x20:
                    X20Wrapper = wrapper;
                    break;
                case ObjectiveMagnificationCode.x10:
                    X10Wrapper = wrapper;
                    break;
                case ObjectiveMagnificationCode.x04:
                    X04Wrapper = wrapper;
                    break;
                default:
                    throw new UnexpectedCaseException();
            }
        }

        /// <summary>
        /// The valid swells must be synchronised first, because ToXElement serialises from each
        /// wrapper's VesselType and not from the wrapper's own list.
        /// </summary>
        public void SaveFile(string filePath)
        {
            UpdateValidSwells();
            ToXElement().Save(filePath);
        }

        /// <summary>
        /// Copies each wrapper's edited valid swells into its vessel type, so the saved validSwells
        /// blocks reflect the wrappers.
        /// </summary>
        private void UpdateValidSwells()
        {

            X20Wrapper.VesselType.ValidSwells = X20Wrapper.ValidSwells;
            X10Wrapper.VesselType.ValidSwells = X10Wrapper.ValidSwells;
            X04Wrapper.VesselType.ValidSwells = X04Wrapper.ValidSwells;
        }
    }
}
