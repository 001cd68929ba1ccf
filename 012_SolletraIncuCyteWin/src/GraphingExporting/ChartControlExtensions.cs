/*
 * Extension methods on the DevExpress ChartControl for zooming, swapping series, and saving or
 * loading the chart layout as bytes. The zoom-state checks read both axes and their maximum zoom
 * percents through GetAxesData, which accepts only XY and SwiftPlot diagrams and throws for any
 * other type. Loading a layout goes through an XmlDocument first. The palette-name attributes are
 * pulled out of the XML, the cleaned XML is loaded into the chart, and then the palettes rebuilt
 * from the saved repository are added back and made active. SerializeChartLayoutMinimalSeriesData
 * keeps only the first series, and it does this on a clone.
 */
namespace Solletra.IncuCyte.Win.GraphingExporting
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using DevExpress.Charts.Native;
    using DevExpress.XtraCharts;
    using DevExpress.XtraCharts.Native;
    using Solletra;

    public static class ChartControlExtensions
    {
        public static void ZoomIn(this ChartControl chart)
        {
            IChartContainer container = chart;

            container?.Chart.Zoom(1, ZoomingKind.ZoomIn, chart);
        }

        public static void ZoomOut(this ChartControl chart)
        {
            IChartContainer container = chart;

            container?.Chart.Zoom(-1, ZoomingKind.ZoomOut, chart);
        }

        /// <summary>
        /// Copies each axis's whole range into its visual range, which shows all data on both axes
        /// at once.
        /// </summary>
        public static void ZoomAllTheWayOut(this ChartControl chart)
        {
            Tuple<AxisBase, double, AxisBase, double> axesData = GetAxesData(chart);
            AxisBase axisX = axesData.Item1;
            AxisBase axisY = axesData.Item3;

            axisX.VisualRange.MinValue = axisX.WholeRange.MinValue;
            axisX.VisualRange.MaxValue = axisX.WholeRange.MaxValue;

            axisY.VisualRange.MinValue = axisY.WholeRange.MinValue;
            axisY.VisualRange.MaxValue = axisY.WholeRange.MaxValue;
        }

        public static void UndoZoom(this ChartControl chart)
        {
            IChartContainer container = chart;

            container?.Chart.UndoZoom();
        }

        /// <summary>
        /// The new series are added before any old ones are removed, so the collection is never
        /// empty between the two steps. The old series sit at indices 0 to seriesCount-1 ahead of
        /// the appended ones. Removing from the top index down keeps the remaining indices valid.
        /// For example, with 3 old and 2 new series, indices 2, 1 and 0 are removed, which leaves
        /// just the 2 new series.
        /// </summary>
        public static void AddRangeAndRemoveExistingItems(this ChartControl chart, Series[] series)
        {
            int seriesCount = chart.Series.Count;
            chart.Series.AddRange(series.ToArray());

            for (int i = (seriesCount - 1); i >= 0; i--)
            {
                chart.Series.RemoveAt(i);
            }
        }

        /// <summary>
        /// The loop stops above index 0, so the first series is kept. An empty collection is left
        /// as it is.
        /// </summary>
        public static void RemoveAllButOneSeries(this ChartControl chart)
        {
            for (int i = (chart.Series.Count - 1); i > 0; i--)
            {
                chart.Series.RemoveAt(i);
            }
        }

        public static byte[] SerializeChartLayout(this ChartControl chart)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                chart.SaveToStream(stream);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Works on a clone, so trimming down to one series for a smaller layout leaves the
        /// displayed chart's series untouched. With no series there is nothing to trim, and the
        /// chart itself is serialized.
        /// </summary>
        public static byte[] SerializeChartLayoutMinimalSeriesData(this ChartControl chart)
        {
            if (chart.Series.Any())
            {
                ChartControl chartClone = chart.Clone() as ChartControl;
                RemoveAllButOneSeries(chartClone);
                return SerializeChartLayout(chartClone);
            }
            else
            {
                return SerializeChartLayout(chart);
            }
        }

        public static void DeserializeChartLayout(this ChartControl chart, object chartLayout)
        {
            ChartControlExtensions.DeserializeChartLayout(chart, chartLayout, null);
        }

        /// <summary>
        /// The layout must be a byte array holding the chart's XML. If legendTitles is given,
        /// series are reattached to legends by matching title before palettes are restored. After
        /// loading, the first recovered palette and the first recovered indicator palette become
        /// the active ones.
        /// </summary>
        public static void DeserializeChartLayout(this ChartControl chart, object chartLayout, List<String> legendTitles)
        {
            SnAssert.IsTrue(chartLayout is Byte[]);

            List<Palette> palettes = new List<Palette>();
            List<Palette> indicatorPalettes = new List<Palette>();
            XmlDocument doc = new XmlDocument();
            using (MemoryStream stream = new MemoryStream((byte[])chartLayout))
            {
                doc.Load(stream);
            }
            /// We need to remove these XML nodes as they cause XML Parsing Errors when loading
            /// into the charting control. These XML nodes are use for settings specific to the colors
            /// of the charting control. We save this information elsewhere to be restored manually
            /// afterwards.
            palettes = GetPaletteTypeInfoAndRemoveFromXML(doc, ChartXPath, CustomPaletteAttrName, CustomPalettesXPath);
            // The XML is written back into a fresh stream after both palette attributes have been
            // removed, so the chart loads the cleaned version.
            indicatorPalettes = GetPaletteTypeInfoAndRemoveFromXML(doc, ChartXPath, CustomIndicatorPalettesAttrName, CustomIndicatorPalettesXPath);

            /// We need to go through a memory stream because Document Controls don't have
            /// the LoadFromXmlDocument interface implemented.
            using (MemoryStream stream = new MemoryStream())
            {
                // The saved document is loaded from the stream after the position is reset
                // between Save and LoadFromStream.
                doc.Save(stream);
                // Without rewinding, LoadFromStream would start reading at the end of the data
                // just written.
                stream.Position = 0;
                chart.LoadFromStream(stream);
            }

            /// Restore settings specific to colors of the chart control for greater alignment with
            /// the customized colors of the main application.
            if (legendTitles != null)
            {
                FixSeriesLegends(chart, legendTitles);
            }
            foreach (var palette in palettes)
            {
                chart.PaletteRepository.Add(palette.Name, palette);
            }
            foreach (var indicatorPalette in indicatorPalettes)
            {
                chart.IndicatorsPaletteRepository.Add(indicatorPalette.Name, indicatorPalette);
            }
            if (palettes.Count > 0)
            {
                chart.PaletteName = palettes[0].Name;
            }
            if (indicatorPalettes.Count > 0)
            {
                chart.IndicatorsPaletteName = indicatorPalettes[0].Name;
            }
        }

        /// <summary>
        /// Applies only to XY diagrams. Series are matched to legendTitles by position. A title
        /// equal to the default legend's title keeps the series on that default legend, and any
        /// other title selects the first extra legend that has that title.
        /// </summary>
        private static void FixSeriesLegends(ChartControl chart, List<String> legendTitles)
        {
            if (!(chart.Diagram is XYDiagram))
            {
                return;
            }
            List<Series> seriesList = chart.Series.AsEnumerable().OfType<Series>().ToList();
            for (int i = 0; i < seriesList.Count; ++i)
            {
                seriesList[i].Legend = (legendTitles[i] == chart.Legend.Title.Text) ? chart.Legend : chart.Legends.First(l => l.Title.Text == legendTitles[i]);
            }
        }

        /// <summary>
        /// Reads the palette name from the given attribute on the first chart node, collects the
        /// matching palettes from the repository nodes, and then removes only that attribute,
        /// leaving the repository XML in place. If there is no chart node or the attribute is
        /// missing, it returns an empty list and leaves the document unchanged.
        /// </summary>
        static List<Palette> GetPaletteTypeInfoAndRemoveFromXML(XmlDocument doc, String mainNodeXPath, String paletteAttrName, String paletteXPath)
        {
            var cpNodes = doc.SelectNodes(mainNodeXPath);
            if (cpNodes.Count > 0)
            {
                XmlNode cpNode = cpNodes.Item(0).Attributes.GetNamedItem(paletteAttrName);
                XmlNodeList paletteNode = doc.SelectNodes(paletteXPath);
                if (cpNode != null && paletteNode != null)
                {
                    string paletteName = cpNode.Value;
                    var palette = GetPaletteFromNodes(paletteNode, paletteName);
                    cpNodes.Item(0).Attributes.RemoveNamedItem(paletteAttrName);
                    return palette;
                }
            }
            return new List<Palette>();
        }

        /// <summary>
        /// Walks the children of the first repository node and keeps those whose Name attribute
        /// equals customPaletteName. Any exception is caught, and the palettes completed before it
        /// are returned, so an empty node list (where Item(0) is null) produces an empty list.
        /// </summary>
        static List<Palette> GetPaletteFromNodes(XmlNodeList paletteNodeList, String customPaletteName)
        {
            bool success = true;
            List<Palette> myPalettes = new List<Palette>();
            try
            {
                if (!String.IsNullOrEmpty(customPaletteName) && paletteNodeList != null)
                {
                    XmlNode mainPaletteNode = paletteNodeList.Item(0).FirstChild;
                    for (; mainPaletteNode != null; mainPaletteNode = mainPaletteNode.NextSibling)
                    {
                        XmlNode paletteNode = mainPaletteNode;
                        if (String.Compare(paletteNode.Attributes.GetNamedItem(PaletteAttrName)?.Value, customPaletteName) == 0)
                        {
                            /// Extract the colors for the palette from the Palette node
                            /// that is parsed from the input XmlNodeList.
                            XmlNodeList colorNodes = paletteNode.SelectNodes(PaletteColorsXPath);
                            Palette newPalette = new Palette(customPaletteName);
                            for (int i = 0; i < colorNodes.Count; ++i)
                            {
                                String rgbString = colorNodes.Item(i).Attributes.GetNamedItem(PaletteAttrColor)?.Value;
                                if (rgbString != null)
                                {
                                    // Colors are stored as "R,G,B". For example, "255,0,128"
                                    // splits into three parts, and each part is parsed as an
                                    // integer.
                                    String[] rgbValueStrings = rgbString.Split(',');

                                    /// Check the RGB color value is valid by parsing each
                                    /// component string back to an integer.
                                    int rgbValue;
                                    if (rgbValueStrings.Length == 3 &&
                                        success &&
                                        int.TryParse(rgbValueStrings[0], out rgbValue) &&
                                        int.TryParse(rgbValueStrings[1], out rgbValue) &&
                                        int.TryParse(rgbValueStrings[2], out rgbValue))
                                    {
                                        // Color.FromArgb rejects components outside 0 to 255. Such
                                        // an exception lands in the catch below and drops the
                                        // palette being built.
                                        Color c = Color.FromArgb(
                                            Int32.Parse(rgbValueStrings[0]),
                                            Int32.Parse(rgbValueStrings[1]),
                                            Int32.Parse(rgbValueStrings[2]));
                                        newPalette.Add(c);
                                    }
                                }
                            }
                            /// Only save palettes that actually have a set of
                            /// colors.
                            if (newPalette.Count > 0)
                            {
                                myPalettes.Add(newPalette); ;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            { }
            return myPalettes;
        }

        /// <summary>
        /// Compares the internal visual and whole range bounds on both axes. A difference in any
        /// one of the four bounds counts as zoomed in.
        /// </summary>
        public static bool IsZoomedIn(this ChartControl chart)
        {
            Tuple<AxisBase, double, AxisBase, double> axesData = GetAxesData(chart);
            return axesData.Item1.VisualRange.MaxValueInternal != axesData.Item1.WholeRange.MaxValueInternal ||
            axesData.Item1.VisualRange.MinValueInternal != axesData.Item1.WholeRange.MinValueInternal ||
            axesData.Item3.VisualRange.MinValueInternal != axesData.Item3.WholeRange.MinValueInternal ||
            axesData.Item3.VisualRange.MaxValueInternal != axesData.Item3.WholeRange.MaxValueInternal;
        }

        public static bool IsAtMaxZoomIn(this ChartControl chart)
        {
            Tuple<AxisBase, double, AxisBase, double> axesData = GetAxesData(chart);
            AxisBase axisX = axesData.Item1;
            AxisBase axisY = axesData.Item3;
            double maxZoomRatioX = axesData.Item2;
            double maxZoomRatioY = axesData.Item4;
            // AxisXMaxZoomPercent is a percentage, so the narrowest allowed width is the whole
            // width divided by percent/100. For example, a whole range of 0 to 1000 at 500 percent
            // gives a width of 1000 / 5 = 200.
            double maxVisibleWidthX = (axisX.WholeRange.MaxValueInternal - axisX.WholeRange.MinValueInternal) / (maxZoomRatioX / 100d);
            double maxVisibleWidthY = (axisY.WholeRange.MaxValueInternal - axisY.WholeRange.MinValueInternal) / (maxZoomRatioY / 100d);
            double currentVisibleWidthX = axisX.VisualRange.MaxValueInternal - axisX.VisualRange.MinValueInternal;
            double currentVisibleWidthY = axisY.VisualRange.MaxValueInternal - axisY.VisualRange.MinValueInternal;
            /// The precision was chosen based on the point from which the
            /// doubles are acceptably equal, by using the debugger to watch for
            /// the condition being triggered from zooming into a chart in the UI.
            return SnMath.DoubleEquals(maxVisibleWidthX, currentVisibleWidthX, 0.000001f) && SnMath.DoubleEquals(maxVisibleWidthY, currentVisibleWidthY, 0.000001f);
        }

        /// <summary>
        /// Returns the X axis, X max zoom percent, Y axis and Y max zoom percent, in that order, as
        /// Item1 to Item4. XY diagrams are checked before SwiftPlot diagrams.
        /// </summary>
        static Tuple<AxisBase, double, AxisBase, double> GetAxesData(ChartControl chart)
        {
            AxisBase axisX = null;
            AxisBase axisY = null;
            double maxZoomRatioX;
            double maxZoomRatioY;
            /// We should have identical behavior with our handling of graph
            /// controls, so we check if the charting control is an XY diagram
            /// or a swift plot diagram.
            XYDiagram xyDiagram = chart.Diagram as XYDiagram;
            SwiftPlotDiagram swiftDiagram = chart.Diagram as SwiftPlotDiagram;
            if (xyDiagram != null)
            {
                axisX = xyDiagram.AxisX;
                axisY = xyDiagram.AxisY;
                maxZoomRatioX = xyDiagram.ZoomingOptions.AxisXMaxZoomPercent;
                maxZoomRatioY = xyDiagram.ZoomingOptions.AxisYMaxZoomPercent;
            }
            else if (swiftDiagram != null)
            {
                axisX = swiftDiagram.AxisX;
                axisY = swiftDiagram.AxisY;
                maxZoomRatioX = swiftDiagram.ZoomingOptions.AxisXMaxZoomPercent;
                maxZoomRatioY = swiftDiagram.ZoomingOptions.AxisYMaxZoomPercent;
            }
            else
            {
                throw new UnexpectedCaseException("The type of graph diagram is unexpected.");
            }
            return Tuple.Create(axisX, maxZoomRatioX, axisY, maxZoomRatioY);
        }

        /// <summary>
        /// XPath expressions and attribute names that locate the palette settings inside the
        /// chart's serialized XML layout.
        /// </summary>
        static readonly String ChartXPath = "/ChartXmlSerializer/Chart";
        static readonly String CustomPaletteAttrName = "PaletteName";
        static readonly String CustomPalettesXPath = "/ChartXmlSerializer/Chart/XtraPaletteRepository";
        static readonly String CustomIndicatorPalettesAttrName = "IndicatorsPaletteName";
        static readonly String CustomIndicatorPalettesXPath = "/ChartXmlSerializer/Chart/XtraIndicatorsPaletteRepository";
        static readonly String PaletteAttrName = "Name";
        static readonly String PaletteAttrColor = "Color";
        static readonly String PaletteColorsXPath = "./ Palette/*";
    }
}
