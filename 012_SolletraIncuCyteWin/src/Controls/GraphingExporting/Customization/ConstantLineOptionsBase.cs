/*
 * Exposes a constant line as a customizable chart element, labeled "Constant Line", and gives
 * typed access to the element held by the base options class.
 */
namespace Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization {
    using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;
    using DevExpress.XtraCharts;

    public class ConstantLineOptionsBase : ElementOptionsBase {
        protected ConstantLineOptionsBase() {
        }

        public ConstantLineOptionsBase(GraphCustomizationView customizationView)
            : base(customizationView) {
        }

        public override string ElementDescription {
            get { return "Constant Line"; }
        }

        public ConstantLine ConstantLineElement {
            // The `as` cast yields null when Element is not a ConstantLine, so callers must check
            // for null.
            get { return this.Element as ConstantLine; }
        }
    }
}
