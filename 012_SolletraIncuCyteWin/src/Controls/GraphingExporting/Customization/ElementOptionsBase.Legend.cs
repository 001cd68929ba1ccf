/*
 * Adapts a chart legend to the shared element-options customization by passing the view, legend
 * and tree node to the base class and reporting visibility from the wrapped legend.
 */
using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;
using Solletra.IncuCyte.Win.Properties;
using System.ComponentModel.DataAnnotations;

namespace Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization {
    public class LegendElementOptionsBase : ElementOptionsBase {
        protected LegendElementOptionsBase() {
        }

        public LegendElementOptionsBase(GraphCustomizationView customizationView, Legend element, TreeListNode node) 
            : base(customizationView, element, node) { }

        public override string ElementDescription {
            get {
                return "Legend";
            }
        }

        /// <summary>
        /// Null when the base element is not a Legend, which makes IsElementVisible return null.
        /// </summary>
        public Legend LegendElement { get { return this.Element as Legend; } }

        public override bool? IsElementVisible(object element) {
            if (LegendElement == null)
                return null;

            // Default counts as visible, so only an explicit False hides the legend.
            return LegendElement.Visibility != DefaultBoolean.False;
        }
    }
}
