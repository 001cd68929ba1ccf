/*
 * Lets the user pick a color palette for the metric series of a time-plot graph. The constructor
 * stores the graph data, series builder and palette mode, then applies styles, fills the combo box
 * and subscribes to its change event, in that order. In PaletteOptions.None mode the palette item
 * is hidden and no handler is attached. A user selection is written back to the vessel's
 * PaletteName and sets IsDirty. In AllColors mode it also regroups the wells and rebuilds the
 * series through the builder. _isInitializing is shared by InitializeOptions and the handler to
 * suppress reactions to selection changes made by code.
 */
namespace Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization {
    using Solletra.IncuCyte.Client.Models.GraphingExporting;
    using Solletra.IncuCyte.Win.Models.GraphingExporting;
    using Solletra.IncuCyte.Models.Domain.Graphing;
    using Solletra.Win.Controls;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraLayout.Utils;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
    using DevExpress.Mvvm;
    using DevExpress.XtraEditors;
    using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;

    /// <summary>
    /// Customization options for metric elements.
    /// </summary>
    public partial class MetricElementOptions : MetricElementOptionsBase {
        /// <summary>
        /// True while code itself changes the combo box, so OnPaletteChanged ignores those changes
        /// rather than treating them as user choices.
        /// </summary>
        private bool _isInitializing;
        private TimePlotGraphData _timePlotData;
        private TimePlotSeriesListCustomizationBuilder _builder;
        /// <summary>
        /// None hides the editor, AllColors rebuilds the series on each change, and ColorPerPoint
        /// only records the name and sets its own tooltip.
        /// </summary>
        private PaletteOptions _paletteOptions;

        /// <summary>
        /// Initializes a new instance of the <see cref="MetricElementOptions"/> class.
        /// </summary>
        protected MetricElementOptions() {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="MetricElementOptions"/> class.
        /// </summary>
        ///<param name="customizationView">Parent View</param>
        ///<param name="node">Parent Node</param>
        ///<param name="builder">Series Builder</param>
        ///<param name="timePlotData">Time Plot Data</param>
        ///<param name="paletteOptions">Palette Options</param>
        public MetricElementOptions(GraphCustomizationView customizationView, TreeListNode node, TimePlotGraphData timePlotData, TimePlotSeriesListCustomizationBuilder builder, PaletteOptions paletteOptions)
            : base(customizationView, node) {
            _timePlotData = timePlotData;
            _builder = builder;
            _paletteOptions = paletteOptions;

            // InitializeEventing runs last, so the initial LoadPalettes and SelectedPaletteName
            // assignments happen before the handler is attached and cannot trigger it.
            this.InitializeStyles();
            this.InitializeProperties();
            this.InitializeEventing();
        }

        /// <summary>
        /// Initialize Styles.
        /// </summary>
        private void InitializeStyles() {
            _metricsAccordionControl.ApplyStandardLookAndFeel();
            _metricsLayoutControl.ApplyStandardLookAndFeel();

            if (_paletteOptions != PaletteOptions.None)
                _paletteComboBox.ApplyStandardLookAndFeel();
        }

        /// <summary>
        /// Initialize Properties
        /// </summary>
        private void InitializeProperties() {
            //-PALETTE-
            if (_paletteOptions == PaletteOptions.None) {
                // Hides the layout item and its combo box; none of the palette loading below runs
                // in this mode.
                _paletteComboBoxLayoutControlItem.Visibility = LayoutVisibility.Never;
            } else {
                // Extra entries are added to the chart's palettes. "Custom" is added only when the
                // vessel already uses it, and "Plate Map Replicates" only when wells are
                // ungrouped. For example, PaletteName "Custom" with GroupBy None offers both.
                var preloadedPalettes = new List<string>();
                
                if (_timePlotData.SupportData.Vessel.PaletteName == "Custom")
                    preloadedPalettes.Add("Custom");

                 if (_timePlotData.SupportData.Vessel.GroupBy == RegionGroup.None)
                    preloadedPalettes.Add("Plate Map Replicates");


                _paletteComboBox.LoadPalettes(CustomizationView.Chart, preloadedPalettes);

                // A null or empty name falls back to the default palette's name, stored in the
                // vessel data so later reads see the same value.
                if (string.IsNullOrEmpty(_timePlotData.SupportData.Vessel.PaletteName))
                    _timePlotData.SupportData.Vessel.PaletteName = GraphView.DefaultPalette.Name;

                _paletteComboBox.SelectedPaletteName = _timePlotData.SupportData.Vessel.PaletteName;

                //-Set Tooltip-
                if (_paletteOptions == PaletteOptions.AllColors)
                    _paletteComboBox.SetSuperTip("Select a color palette to use across all metric series.");
                else if (_paletteOptions == PaletteOptions.ColorPerPoint)
                    _paletteComboBox.SetSuperTip("Select a color palette to use across all metric traces.");
            }
        }

        /// <summary>
        /// Initialize Eventing
        /// </summary>
        private void InitializeEventing() {
            if (_paletteOptions != PaletteOptions.None)
                _paletteComboBox.SelectedValueChanged += this.OnPaletteChanged;
        }

        /// <summary>
        /// Initialize Options
        /// </summary>
        protected override void InitializeOptions() {
            _isInitializing = true;

            if (_paletteOptions != PaletteOptions.None) {
                // The list is reloaded only while the vessel's palette is "Custom", so that entry,
                // plus "Plate Map Replicates" for ungrouped wells, is offered again; any change
                // event raised meanwhile is ignored.
                if (_timePlotData.SupportData.Vessel.PaletteName == "Custom") {
                    var preloadedPalettes = new List<string> {"Custom"};

                    if (_timePlotData.SupportData.Vessel.GroupBy == RegionGroup.None)
                        preloadedPalettes.Add("Plate Map Replicates");

                    _paletteComboBox.LoadPalettes(CustomizationView.Chart, preloadedPalettes);
                }
            }
            
            _isInitializing = false;
        }

        /// <summary>
        /// Palette comboBox was Changed.
        /// </summary>
        private void OnPaletteChanged(object sender, EventArgs e) {
            // Skips selection changes made by code under the flag.
            if (_isInitializing)
                return;

            // Leaving a custom palette needs confirmation. On refusal the selection is set back to
            // "Custom" under the flag, so the revert does not re-enter this handler, and nothing
            // else changes. On acceptance the "Custom" entry is removed from the list.
            if (_timePlotData.SupportData.Vessel.PaletteName == "Custom") {
                var preferences = this.CustomizationView.ParentGraph.SupportData.Preferences;
                if (!ServiceContainer.Default.GetRequiredService<IGraphExportMessageService>().ConfirmLoseCustomPalette(this, preferences)) {
                    _isInitializing = true;
                    _paletteComboBox.SelectedPaletteName = "Custom";
                    _isInitializing = false;
                    return;
                } else {
                    _paletteComboBox.RemovePalette("Custom");
                }
            }

            // Only AllColors rebuilds the series here; ColorPerPoint just records the chosen name
            // below.
            if (_paletteOptions == PaletteOptions.AllColors) {
                // "Plate Map Replicates" groups wells by replicate and colors them from a mapping
                // derived from the graph tables. Any other choice leaves wells ungrouped and uses
                // the selected palette directly.
                if (_paletteComboBox.SelectedPaletteName == "Plate Map Replicates") {

                    var graphTables = _timePlotData.GraphTables;

                    var replicateColorMapping = _timePlotData.SupportData.RetrieveReplicatePalette(graphTables);

                    _builder.GroupWellsBy(RegionGroup.Replicates)
                            .UsingPalette(replicateColorMapping);

                } else {
                    _builder.GroupWellsBy(RegionGroup.None)
                            .UsingPalette(_paletteComboBox.SelectedPalette);
                }

                // Runs after both grouping and palette are set on the builder, so the rebuilt
                // series use the new choice.
                _builder.Build();
            }

            // Saved in every mode, so the next InitializeProperties preselects this palette.
            _timePlotData.SupportData.Vessel.PaletteName = _paletteComboBox.SelectedPaletteName;

            IsDirty = true;
        }
    }
}
