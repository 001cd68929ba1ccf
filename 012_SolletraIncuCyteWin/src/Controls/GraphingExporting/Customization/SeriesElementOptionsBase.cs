/*
 * Supplies the series layer of the chart customization options. It treats the edited element as a
 * DevExpress Series and exposes that series' view as a line, bar or point view, so derived option
 * panels can use whichever one applies. For the customization tree, visibility is read straight
 * from Series.Visible.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;

namespace Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization
{
    public class SeriesElementOptionsBase : ElementOptionsBase
    {
        #region constructors

        protected SeriesElementOptionsBase()
        {
        }

        public SeriesElementOptionsBase(GraphCustomizationView customizationView) : base(customizationView)
        {
        }

        public SeriesElementOptionsBase(GraphCustomizationView customizationView, Series seriesElement, TreeListNode node)
            : base(customizationView, seriesElement, node)
        {
        }

        #endregion

        #region properties

        public override string ElementDescription
        {
            get { return "Series"; }
        }

        public Series SeriesElement
        {
            get { return Element as Series; }
        }

        /// <summary>
        /// Each of these view accessors is null when the series uses another view type; for
        /// example, a bar series gives null here. Callers must check the result before using it.
        /// </summary>
        protected LineSeriesView LineView
        {
            get { return SeriesElement.View as LineSeriesView; }
        }

        protected BarSeriesView BarView
        {
            get { return SeriesElement.View as BarSeriesView; }
        }

        protected PointSeriesView PointView
        {
            get { return SeriesElement.View as PointSeriesView; }
        }

        #endregion

        #region methods

        public override bool? IsElementVisible(object element)
        {
            var s = element as Series;

            if (s == null)
                return null;

            return s.Visible;
        }

        #endregion
    }
}
