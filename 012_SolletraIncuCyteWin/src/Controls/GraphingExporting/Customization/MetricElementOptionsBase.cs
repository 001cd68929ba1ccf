namespace Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization {
    using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;
    using DevExpress.XtraTreeList.Nodes;

    /// <summary>
    /// Base class for metric element customization options.
    /// </summary>
    public class MetricElementOptionsBase : ElementOptionsBase {
        /// <summary>
        /// Initializes a new instance of the <see cref="MetricElementOptionsBase"/> class.
        /// </summary>
        protected MetricElementOptionsBase() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MetricElementOptionsBase"/> class.
        /// </summary>
        ///<param name="customizationView">Parent View</param>
        ///<param name="node">Parent Node</param>
        public MetricElementOptionsBase(GraphCustomizationView customizationView, TreeListNode node)
            : base(customizationView, null, node) {
        }

        /// <summary>
        /// Gets the Element Description
        /// </summary>
        public override string ElementDescription {
            // Fixed label for every metric options panel, whatever node or series it was created
            // for.
            get {
                return "Metric";
            }
        }
    }
}
