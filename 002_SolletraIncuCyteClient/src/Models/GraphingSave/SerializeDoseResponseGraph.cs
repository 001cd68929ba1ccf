/*
 * Round-trips dose-response graphs through XML. A graph element holds the Base64 chart layout and
 * one element per data source. Each source's settings and fit constraints are attributes, and its
 * well measurements are child Well elements. Every value is written as invariant-culture text and
 * parsed back the same way, so files read alike in every locale. Deserializing a source restores
 * only its inputs and then calls Calculate, so fit results come from the refit, not from the file.
 * KineticEc50Serialize reuses the per-source methods for each scan.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using Solletra.IncuCyte.Client.Models.GraphingExporting;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Client.Models.GraphingSave
{
    /// <summary>
    /// XML form of dose-response graphs. A source is written with its settings, constraints and
    /// well values; reading it back refits the curve from those values.
    /// </summary>
    public static class SerializeDoseResponseGraph
    {
        /// <summary>
        /// Root element name, which IsDoseResponse tests before anything is deserialized.
        /// </summary>
        public const string ElementGraph = "DoseResponseGraph";
        private const string ElementSource = "DoseResponseDataSource";
        private const string ElementWell = "Well";

        public static bool IsDoseResponse(XElement xml) => xml != null && xml.Name == ElementGraph;

        public static XElement SerializeGraphToXml(DoseResponseGraphData data)
        {
            if (data == null) throw new ArgumentNullException(nameof(data));
            // A null layout is written as empty Base64 text and reads back as an empty array, not
            // null.
            return new XElement(ElementGraph,
                new XElement("ChartLayout", Convert.ToBase64String(data.ChartLayout ?? new byte[0])),
                data.DataSourceList.Select(SerializeDataSource));
        }

        public static DoseResponseGraphData DeserializeGraphFromXml(XElement xml)
        {
            // A null element or any other root name is rejected with FormatException before
            // anything is read.
            if (!IsDoseResponse(xml)) throw new FormatException("Not a dose-response graph.");
            return new DoseResponseGraphData
            {
                ChartLayout = Convert.FromBase64String((string)xml.Element("ChartLayout") ?? ""),
                DataSourceList = xml.Elements(ElementSource).Select(DeserializeDataSource).ToList()
            };
        }

        public static XElement SerializeDataSource(DoseResponseDataSource s)
        {
            // Attribute names come from nameof, so renaming a property changes the XML. Files
            // written before such a rename then fail to read that attribute.
            return new XElement(ElementSource,
                Attr(nameof(s.DataSourceID), s.DataSourceID),
                Attr(nameof(s.VesselName), s.VesselName),
                Attr(nameof(s.VesselID), s.VesselID),
                Attr(nameof(s.SessionTypeID), (int)s.SessionTypeID),
                Attr(nameof(s.SessionDescriptor), s.SessionDescriptor),
                Attr(nameof(s.AnalysisID), s.AnalysisID),
                Attr(nameof(s.AnalysisTypeID), (int)s.AnalysisTypeID),
                Attr(nameof(s.FirstScanTime), s.FirstScanTime.ToString("o", CultureInfo.InvariantCulture)),
                Attr(nameof(s.ScanTime), s.ScanTime.ToString("o", CultureInfo.InvariantCulture)),
                Attr(nameof(s.RelativeTimeStamp), s.RelativeTimeStamp),
                Attr(nameof(s.CompoundReplicateName), s.CompoundReplicateName),
                Attr(nameof(s.MetricName), s.MetricName),
                Attr(nameof(s.SelectedCompoundUnits), s.SelectedCompoundUnits),
                Attr(nameof(s.SelectedCompoundColor), s.SelectedCompoundColor.ToArgb()),
                Attr(nameof(s.ConcentrationMarkerKind), s.ConcentrationMarkerKind),
                Attr(nameof(s.ConcentrationMarkerSize), s.ConcentrationMarkerSize),
                Attr(nameof(s.WellMarkerKind), s.WellMarkerKind),
                Attr(nameof(s.WellMarkerSize), s.WellMarkerSize),
                Attr(nameof(s.ScientificNotationAxisY), s.ScientificNotationAxisY),
                Attr(nameof(s.SynchronizeColors), s.SynchronizeColors),
                Attr(nameof(s.TopPlateauMin), s.TopPlateauMin),
                Attr(nameof(s.TopPlateauMax), s.TopPlateauMax),
                Attr(nameof(s.BottomPlateauMin), s.BottomPlateauMin),
                Attr(nameof(s.BottomPlateauMax), s.BottomPlateauMax),
                Attr(nameof(s.SlopeMin), s.SlopeMin),
                Attr(nameof(s.SlopeMax), s.SlopeMax),
                s.WellValues.Select(w => new XElement(ElementWell,
                    Attr("Row", w.Swell?.RowZeroBased ?? -1),
                    Attr("Column", w.Swell?.ColumnZeroBased ?? -1),
                    Attr("Concentration", w.Concentration),
                    Attr("Value", w.Value))));
        }

        public static DoseResponseDataSource DeserializeDataSource(XElement x)
        {
            // Every attribute must be present and well formed. Str turns a missing one into empty
            // text, and Guid.Parse, double.Parse, DateTime.Parse or bool.Parse then throw
            // FormatException.
            var s = new DoseResponseDataSource
            {
                DataSourceID = Guid.Parse(Str(x, nameof(DoseResponseDataSource.DataSourceID))),
                VesselName = Str(x, nameof(DoseResponseDataSource.VesselName)),
                VesselID = (int)Num(x, nameof(DoseResponseDataSource.VesselID)),
                SessionTypeID = (SessionTypeCode)(int)Num(x, nameof(DoseResponseDataSource.SessionTypeID)),
                SessionDescriptor = Str(x, nameof(DoseResponseDataSource.SessionDescriptor)),
                AnalysisID = (int)Num(x, nameof(DoseResponseDataSource.AnalysisID)),
                AnalysisTypeID = (JobTypeCode)(int)Num(x, nameof(DoseResponseDataSource.AnalysisTypeID)),
                FirstScanTime = DateTime.Parse(Str(x, nameof(DoseResponseDataSource.FirstScanTime)), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
                ScanTime = DateTime.Parse(Str(x, nameof(DoseResponseDataSource.ScanTime)), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind),
                RelativeTimeStamp = Str(x, nameof(DoseResponseDataSource.RelativeTimeStamp)),
                CompoundReplicateName = Str(x, nameof(DoseResponseDataSource.CompoundReplicateName)),
                MetricName = Str(x, nameof(DoseResponseDataSource.MetricName)),
                SelectedCompoundUnits = Str(x, nameof(DoseResponseDataSource.SelectedCompoundUnits)),
                SelectedCompoundColor = Color.FromArgb((int)Num(x, nameof(DoseResponseDataSource.SelectedCompoundColor))),
                ConcentrationMarkerKind = Str(x, nameof(DoseResponseDataSource.ConcentrationMarkerKind)),
                ConcentrationMarkerSize = (int)Num(x, nameof(DoseResponseDataSource.ConcentrationMarkerSize)),
                WellMarkerKind = Str(x, nameof(DoseResponseDataSource.WellMarkerKind)),
                WellMarkerSize = (int)Num(x, nameof(DoseResponseDataSource.WellMarkerSize)),
                ScientificNotationAxisY = bool.Parse(Str(x, nameof(DoseResponseDataSource.ScientificNotationAxisY))),
                SynchronizeColors = bool.Parse(Str(x, nameof(DoseResponseDataSource.SynchronizeColors))),
                TopPlateauMin = Num(x, nameof(DoseResponseDataSource.TopPlateauMin)),
                TopPlateauMax = Num(x, nameof(DoseResponseDataSource.TopPlateauMax)),
                BottomPlateauMin = Num(x, nameof(DoseResponseDataSource.BottomPlateauMin)),
                BottomPlateauMax = Num(x, nameof(DoseResponseDataSource.BottomPlateauMax)),
                SlopeMin = Num(x, nameof(DoseResponseDataSource.SlopeMin)),
                SlopeMax = Num(x, nameof(DoseResponseDataSource.SlopeMax))
            };
            // Wells are appended to the source's WellValues list in file order.
            foreach (var w in x.Elements(ElementWell))
            {
                int row = (int)Num(w, "Row"), column = (int)Num(w, "Column");
                // Only the row decides here. Row -1 gives a null Swell, while Row 2 and Column 5
                // give Swell(2, 5).
                s.WellValues.Add(new DoseResponseDataSource.WellValue(row < 0 ? null : new Swell(row, column), Num(w, "Concentration"), Num(w, "Value")));
            }
            // Calculate recomputes the fit from the restored well values, which is why no fit
            // results are stored.
            return s.Calculate();
        }

        /// <summary>
        /// Null values become empty text, the same text Str returns for a missing attribute, so the
        /// two cannot be told apart when reading.
        /// </summary>
        private static XAttribute Attr(string name, object value) =>
            new XAttribute(name, Convert.ToString(value, CultureInfo.InvariantCulture) ?? "");

        private static string Str(XElement x, string name) => (string)x.Attribute(name) ?? "";

        /// <summary>
        /// Empty text throws FormatException here, so a single missing numeric attribute fails the
        /// whole source.
        /// </summary>
        private static double Num(XElement x, string name) => double.Parse(Str(x, name), CultureInfo.InvariantCulture);
    }
}
