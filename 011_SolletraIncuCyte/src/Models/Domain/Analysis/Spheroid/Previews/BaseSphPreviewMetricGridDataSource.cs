/*
 * Builds the grid of spheroid metrics shown in a preview. The constructor adds a fixed set of
 * named columns. Subclasses then call AddSpheroidRow for bright-field results and AddAllColorRows
 * for colour channel results, and each row finds its cells by column name. Every row starts from
 * GetDefaultVals and is added only when that list has one entry per column, so any cell a row type
 * does not fill keeps its default. Bright-field results give one size-and-count row plus one
 * intensity row per enabled colour, while each colour channel result gives a single row that holds
 * both kinds of value.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Analysis.Previews;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Metrics.Descriptions;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentBrightField;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.SegmentColor;
using Solletra.IncuCyte.Models.Domain.Analysis.TaskResults;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Growth.Jobs;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.ImageTypes;
using Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Sets;
using Solletra.IncuCyte.Models.Domain.Jobs.SegmentColor;

namespace Solletra.IncuCyte.Models.Domain.Analysis.Spheroid.Previews
{
    /// <summary>
    /// Marks the class as code for design-time tooling, so it opens in the code view rather than a
    /// designer.
    /// </summary>
    [DesignerCategory("Code")]
    public abstract class BaseSphPreviewMetricGridDataSource : AnalysisPreviewMetricGridDataSource
	{
        /// <summary>
        /// Header of the first column, where every row writes its channel label or its
        /// channel-plus-colour label.
        /// </summary>
        private const string ImageChannel = "Image Channel";

        /// <summary>
        /// Supplies the header texts, which also act as the keys every row uses to find its cells,
        /// so headers and lookups must come from the same terminology.
        /// </summary>
        protected SphMetricDescriptionSet MetricDesc { get; }
        
        /// <summary>
        /// The header texts depend on result.UsePerWellTerminology. The columns are created here,
        /// once, before any row method can run.
        /// </summary>
        public BaseSphPreviewMetricGridDataSource(PreviewResult result)
        {
            MetricDesc = new SphMetricDescriptionSet(result.UsePerWellTerminology);
            AddColumns(MetricDesc);
        }

	    /// <summary>
	    /// Sets the left-to-right column order. The row methods do not rely on this order, because
	    /// each cell is found with Columns.IndexOf by its header text.
	    /// </summary>
	    private void AddColumns(SphMetricDescriptionSet metricDesc)
	    {
	        Columns.Add(ImageChannel);
	        Columns.Add(metricDesc.CountPrimary);
	        Columns.Add(metricDesc.LargestObjectArea);
	        Columns.Add(metricDesc.AvgArea);
	        Columns.Add(metricDesc.TotalAreaPrimary);
	        Columns.Add(metricDesc.AvgEccentricity);
	        Columns.Add(metricDesc.AvgMeanIntensity);
	        Columns.Add(metricDesc.MeanSummedIntensity);
	        Columns.Add(metricDesc.AvgIntegratedIntensity);
	        Columns.Add(metricDesc.TotalIntegratedIntensity);
	        Columns.Add(metricDesc.LargestObjectMeanIntensity);
	        Columns.Add(metricDesc.LargestObjectIntegratedIntensity);
	        Columns.Add(metricDesc.Count_mmSq);
	    }

	    /// <summary>
	    /// Adds one bright-field row first, then one row for colour 1, 2 and 3 in that order, for
	    /// each flag that is true. The metricDesc passed in must hold the same header texts the
	    /// columns were built with, or the name lookups will not find their columns.
	    /// </summary>
	    protected void AddSpheroidRow(ISphBfMetrics m, bool c1xchan, bool c2xchan, bool c3xchan, SphMetricDescriptionSet metricDesc, IProcDefObjectNameContext context, JobImageTypeCode maskType)
	    {
	        // Results retrieved from the DB seem to not figure in connected images so we need to make sure we dont try to read them.
	        if(m == null) { return;}
	        var row = NewRow();
	        var data = GetDefaultVals();
	        // When the default list does not match the column count, nothing is added, and that
	        // includes the colour rows.
	        if(data.Count == Columns.Count)
	        {
	            var chan = GetBrightFieldChannelName(context, maskType);
                data[Columns.IndexOf(ImageChannel)] = chan;
	            data[Columns.IndexOf(metricDesc.CountPrimary)] = m.Count.ToFormattedString();
                data[Columns.IndexOf(metricDesc.LargestObjectArea)] = m.LargestObjectArea.ToFormattedString();
                data[Columns.IndexOf(metricDesc.AvgArea)] = m.MeanArea.ToFormattedString();
                data[Columns.IndexOf(metricDesc.AvgEccentricity)] = m.MeanEccentricity.ToFormattedString();
                // Count per mm² is the count divided by the converted processed area. For example,
                // a count of 4 over 2,000,000 µm² (2 mm²) gives 2.
                var countArea_mmSq = new ImageAreaMicronsSq(m.ProcessedArea_umSq).ToArea_mmSq();
                data[Columns.IndexOf(metricDesc.Count_mmSq)] = (m.Count / countArea_mmSq.Value).ToFormattedString();
                data[Columns.IndexOf(metricDesc.TotalAreaPrimary)] = m.TotalArea_umSq.ToFormattedString();
                
                // The intensity columns keep their defaults in this row; the coincident colour
                // rows below fill them.
                row.ItemArray = data.ToArray();
                Rows.Add(row);

                // Each colour row fills only the intensity columns and leaves the size and count
                // columns at their defaults. Its label combines the bright-field channel name with
                // the colour's display name.
                if(c1xchan)
	            {
                    var ch1Row = NewRow();
                    var c1Data = GetDefaultVals();
	                var color = context.Cube.Colors.Color1.GetDisplayName(true);
	                c1Data[Columns.IndexOf(ImageChannel)] =
	                    SphChannelMetricProvider<ISphBfObject, ISphBfMetrics>.GetBrightFieldCoincidentColorMetricGroupName(chan, color);
	                c1Data[Columns.IndexOf(metricDesc.MeanSummedIntensity)] = m.Color1MeanSummedIntensity.ToFormattedString();
                    c1Data[Columns.IndexOf(metricDesc.AvgIntegratedIntensity)] = m.Color1MeanIntegratedIntensity.ToFormattedString();
                    c1Data[Columns.IndexOf(metricDesc.TotalIntegratedIntensity)] = m.Color1TotalIntegratedIntensity.ToFormattedString();
                    c1Data[Columns.IndexOf(metricDesc.LargestObjectMeanIntensity)] = m.LargestObjectColor1MeanIntensity.ToFormattedString();
                    c1Data[Columns.IndexOf(metricDesc.LargestObjectIntegratedIntensity)] = m.LargestObjectColor1TotalIntegratedIntensity.ToFormattedString();
                    ch1Row.ItemArray = c1Data.ToArray();
                    Rows.Add(ch1Row);
                }

                if(c2xchan)
                { 
                    var ch2Row = NewRow();
                    var c2Data = GetDefaultVals();
                    var color = context.Cube.Colors.Color2.GetDisplayName(true);
                    c2Data[Columns.IndexOf(ImageChannel)] =
                        SphChannelMetricProvider<ISphBfObject, ISphBfMetrics>.GetBrightFieldCoincidentColorMetricGroupName(chan, color);
                    c2Data[Columns.IndexOf(metricDesc.MeanSummedIntensity)] = m.Color2MeanSummedIntensity.ToFormattedString();
                    c2Data[Columns.IndexOf(metricDesc.AvgIntegratedIntensity)] = m.Color2MeanIntegratedIntensity.ToFormattedString();
                    c2Data[Columns.IndexOf(metricDesc.TotalIntegratedIntensity)] = m.Color2TotalIntegratedIntensity.ToFormattedString();
                    c2Data[Columns.IndexOf(metricDesc.LargestObjectMeanIntensity)] = m.LargestObjectColor2MeanIntensity.ToFormattedString();
                    c2Data[Columns.IndexOf(metricDesc.LargestObjectIntegratedIntensity)] = m.LargestObjectColor2TotalIntegratedIntensity.ToFormattedString();
                    ch2Row.ItemArray = c2Data.ToArray();
                    Rows.Add(ch2Row);
                }

                if(c3xchan)
                {
                    var ch3Row = NewRow();
                    var c3Data = GetDefaultVals();

                    var color = context.Cube.Colors.Color3.GetDisplayName(true);
                    c3Data[Columns.IndexOf(ImageChannel)] =
                        SphChannelMetricProvider<ISphBfObject, ISphBfMetrics>.GetBrightFieldCoincidentColorMetricGroupName(chan, color);
                    c3Data[Columns.IndexOf(metricDesc.MeanSummedIntensity)] = m.Color3MeanSummedIntensity.ToFormattedString();
                    c3Data[Columns.IndexOf(metricDesc.AvgIntegratedIntensity)] = m.Color3MeanIntegratedIntensity.ToFormattedString();
                    c3Data[Columns.IndexOf(metricDesc.TotalIntegratedIntensity)] = m.Color3TotalIntegratedIntensity.ToFormattedString();
                    c3Data[Columns.IndexOf(metricDesc.LargestObjectMeanIntensity)] = m.LargestObjectColor3MeanIntensity.ToFormattedString();
                    c3Data[Columns.IndexOf(metricDesc.LargestObjectIntegratedIntensity)] = m.LargestObjectColor3TotalIntegratedIntensity.ToFormattedString();
                    ch3Row.ItemArray = c3Data.ToArray();
                    Rows.Add(ch3Row);
                }
            }
	    }
        
	    /// <summary>
	    /// Converts the code to its job image type and resolves that type's object name under the
	    /// procedure-definition context. The result labels the bright-field row and is also part of
	    /// each colour row's label.
	    /// </summary>
	    protected string GetBrightFieldChannelName(IProcDefObjectNameContext context, JobImageTypeCode code)
	    {
            return code.ToJobImageType().ResolveObjectNameWithProcDef(context);
        }

        protected void AddAllColorRows(BaseSphAlysChannelTaskResultSet channelTaskResultSet, PreviewResult result, IProcDefObjectNameContext context)
        {
            var stack = result.Stack;
            // Keeps only colour task results of this exact generic type and sorts them by channel
            // SortOrder, so the rows come out in a fixed channel order whatever order the result
            // set holds.
            var tasks = channelTaskResultSet.All.OfType<ColorAlysChannelTaskResult<IBasicColorObject, ISphColorMetrics>>().OrderBy(x=>x.ChannelType.SortOrder).ToArray();
            foreach(var t in tasks)
            {
                var m = t.Metrics;
                SphColorMaskType maskType = t.ChannelType.GetSphColorMaskImageType();
                ColorImageType colorImageType = maskType.GetSourceImageType(null);
                // Takes the first image in the stack whose type matches the mask's source image
                // type. When no image matches, the value is null and AddColorRow skips that
                // channel.
                var i = stack.Images.Where(img => img.ImageType.Equals(colorImageType))
                    .FirstOrDefault();
                AddColorRow(i, maskType, m, MetricDesc, context);    
            }
        }

        /// <summary>
        /// Unlike the bright-field path, this puts size and intensity metrics, including
        /// AvgMeanIntensity, into one row. It returns without adding anything when either the image
        /// or the metrics is null.
        /// </summary>
        private void AddColorRow(IIncuCyteImage i, SphColorMaskType maskType, ISphColorMetrics m, SphMetricDescriptionSet metricDesc, IProcDefObjectNameContext context)
        {
            if(i == null || m == null) { return;}
            var chan = maskType.ResolveObjectNameWithProcDef(context);
            var row = NewRow();
            var data = GetDefaultVals();

            if(data.Count == Columns.Count)
            {
                data[Columns.IndexOf(ImageChannel)] = chan;
                data[Columns.IndexOf(metricDesc.CountPrimary)] = m.Count.ToFormattedString();
	            data[Columns.IndexOf(metricDesc.LargestObjectArea)] = m.LargestObjectArea.ToFormattedString();
	            data[Columns.IndexOf(metricDesc.AvgArea)] = m.MeanArea.ToFormattedString();
                data[Columns.IndexOf(metricDesc.AvgEccentricity)] = m.MeanEccentricity.ToFormattedString();
                data[Columns.IndexOf(metricDesc.AvgMeanIntensity)] = m.MeanIntensity.ToFormattedString();
                data[Columns.IndexOf(metricDesc.AvgIntegratedIntensity)] = m.MeanIntegratedIntensity.ToFormattedString();
                data[Columns.IndexOf(metricDesc.TotalIntegratedIntensity)] = m.TotalIntegratedIntensity.ToFormattedString();

                // The count per mm² cell is filled only when the image has Info, even though the
                // value comes from the metrics' processed area; otherwise the cell keeps its
                // default.
                if(i.Info != null)
                {
                    var countArea_mmSq = new ImageAreaMicronsSq(m.ProcessedArea_umSq).ToArea_mmSq();
                    data[Columns.IndexOf(metricDesc.Count_mmSq)] = (m.Count / countArea_mmSq.Value).ToFormattedString();
                }

                data[Columns.IndexOf(metricDesc.TotalAreaPrimary)] = m.TotalArea_umSq.ToFormattedString();

                row.ItemArray = data.ToArray();
                Rows.Add(row);
            }
        }

        /// <summary>
        /// Builds a new list on every call. The names are taken from MetricDesc, so they match the
        /// column headers exactly.
        /// </summary>
        public override List<string> GetDefaultHiddenColumnNames()
        {
            return new List<string> { MetricDesc.Count_mmSq, MetricDesc.TotalAreaPrimary, MetricDesc.AvgMeanIntensity };
        }
    }
}
