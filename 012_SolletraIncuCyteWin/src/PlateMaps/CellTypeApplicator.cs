/*
 * Dialog that collects a passage number, a seeding density and a density unit, and passes each
 * change to an embedded DilutionApplicator. The applicator holds the cell type, the selected wells
 * and the plate-map font, and it also does the final write to a PlateMap. The constructor sets the
 * density and the unit before calling LoadContext, so the applicator starts with those values.
 * Change handlers are attached only after that. ApplyToPlateMap hands the whole job to the
 * applicator.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Domain;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.Win.Controls;
using System.Drawing;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using Solletra.IncuCyte.Win.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraEditors.Repository;
using Solletra.IncuCyte.Client;
using Newtonsoft.Json.Linq;
using Solletra.Win;
using Newtonsoft.Json;


namespace Solletra.IncuCyte.Win.PlateMaps
{
    public partial class CellTypeApplicator : IcFormBase
    {
        public CellTypeApplicator(CellType cellType, int defaultSeedingDensity, int increment, IEnumerable<Point> selection, Font plateMapFont, int subtract)
            : base()
        {
            Text = "Adding " + cellType.CalculatedDescription + " cells to plate...";

            SeedingDensity = defaultSeedingDensity;

            // Clamps the spin step to at least 1; for example, an increment of 0 or -5 becomes 1.
            _seedingDensityBox.Properties.Increment = Math.Max(1, increment);

            // Selects the first unit ("cells / well"), so UnitsText is not empty when it goes to
            // LoadContext.
            _units.SelectedIndex = 0;

            _DilutionApplicator.LoadContext(cellType, selection, plateMapFont, UnitsText, SeedingDensity, Convert.ToDecimal(subtract), Passage);

            InitializeStyles();
            // Handlers are attached last, so the initial assignments above do not trigger
            // PlateMapChanged calls.
            InitializeEventing();
        }

        private void InitializeStyles()
        {
            _layoutControl.ApplyStandardLookAndFeel();

            _passageBox.ApplyStandardLookAndFeel();
            _seedingDensityBox.ApplyStandardLookAndFeel();
            _units.ApplyStandardLookAndFeel();

            _okButton.ApplyStandardLookAndFeel(_okLayoutControlItem, true);
        }

        private void InitializeEventing()
        {
            _passageBox.ValueChanged += _passageBox_ValueChanged;
            _seedingDensityBox.ValueChanged += _seedingDensityBox_ValueChanged;
            _units.SelectedValueChanged += _units_SelectedValueChanged;
            _DilutionApplicator.DilutionOperatorChanged += _DilutionApplicator_DilutionOperatorChanged;
        }

        private void _passageBox_ValueChanged(object sender, EventArgs e)
        {
            _DilutionApplicator.Passage = Passage;         
            _DilutionApplicator.PlateMapChanged(sender, e);
        }

        /// <summary>
        /// A manual dilution operator takes over the density, so the box is disabled. When
        /// switching back, the applicator is brought back into line if its value differs from the
        /// box.
        /// </summary>
        private void _DilutionApplicator_DilutionOperatorChanged(bool manual)
        {
            _seedingDensityBox.Enabled = !manual;

            if( !manual && _DilutionApplicator.DilutableValue != SeedingDensity)
            {
                _seedingDensityBox_ValueChanged(_DilutionApplicator, EventArgs.Empty);
            }
        }

        private void _units_SelectedValueChanged(object sender, EventArgs e)
        {
            _DilutionApplicator.UnitsText = UnitsText;
            // A unit change takes the operator-or-units path rather than PlateMapChanged.
            _DilutionApplicator.DilutionOperatorOrUnitsChanged(sender, e);
        }

        private void _seedingDensityBox_ValueChanged(object sender, EventArgs e)
        {
            _DilutionApplicator.DilutableValue = SeedingDensity;
            _DilutionApplicator.PlateMapChanged(sender, e);
        }

        string UnitsText { get { return _units.Text; } }

        public int Passage
        {
            // The editor holds a decimal; the mask "G0" keeps it whole.
            get { return Convert.ToInt32(_passageBox.Value); }
            set
            {
                _passageBox.Value = value;
                // A value that reads back as 0 clears the editor to empty instead of showing zero.
                if (_passageBox.Value == 0) _passageBox.EditValue = null;
            }
        }

        public double SeedingDensity
        {
            // The editor stores a decimal, and this property converts it to and from double.
            get { return Convert.ToDouble(_seedingDensityBox.Value); }
            set { _seedingDensityBox.Value = Convert.ToDecimal(value); }
        }

        public void ApplyToPlateMap(PlateMap Map)
        {
            _DilutionApplicator.ApplyToPlateMap(Map);
        }

        protected override void OnLoad(EventArgs e)
        {
            // When there is an owner, the dialog takes the owner's window icon.
            if (Owner != null)
                this.Icon = Owner.Icon;
            
            base.OnLoad(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }        
       
    }
}
