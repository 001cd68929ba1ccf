/*
 * Adds the title layer of the customization options. It casts the edited element to ChartTitle and
 * allows titles to be added and removed. Removal takes the title out of the chart's Titles
 * collection and sets IsDirty. Visibility treats Default as visible, so only an explicit False
 * counts as hidden, and anything that is not a title yields null.
 */
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;

namespace Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization
{
    public class TitleElementOptionsBase : ElementOptionsBase
    {
        #region constructors

        protected TitleElementOptionsBase()
        {
        }

        public TitleElementOptionsBase(GraphCustomizationView customizationView) : base(customizationView)
        {
        }

        #endregion

        #region properties

        public override string ElementDescription
        {
            get { return "Title"; }
        }

        public ChartTitle TitleElement
        {
            get { return Element as ChartTitle; }
        }

        public override bool CanAdd
        {
            get { return true; }
        }

        public override bool CanRemove
        {
            get { return true; }
        }

        #endregion

        #region methods

        /// <summary>
        /// The as cast turns an argument that is not a title into null before Remove is called.
        /// </summary>
        public override void RemoveElement(object element)
        {
            CustomizationView.Chart.Titles.Remove(element as ChartTitle);
            IsDirty = true;
        }

        public override bool? IsElementVisible(object element)
        {
            var t = element as ChartTitle;
            if (t == null)
                return null;

            return t.Visibility != DevExpress.Utils.DefaultBoolean.False;
        }

        #endregion
    }
}
