using DevExpress.Utils;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;
using Solletra.IncuCyte.Win.Properties;
using System.ComponentModel.DataAnnotations;
using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization {
    /// <summary>
    /// Maintains the accordion state for when customizing the Legend
    /// Note:  this is a source file extension for the Legend customization
    /// </summary>
    public class LegendElementAccordionState {
        /// <summary>
        /// Whether the general accordion group is expanded
        /// </summary>
        public bool GeneralHeaderExpanded { get; set; }
        /// <summary>
        /// Whether the title accordion group is expanded
        /// </summary>
        public bool TitleHeaderExpanded { get; set; }
        /// <summary>
        /// Whether the layout accordion group is expanded
        /// </summary>
        public bool LayoutHeaderExpanded { get; set; }
    }
}
