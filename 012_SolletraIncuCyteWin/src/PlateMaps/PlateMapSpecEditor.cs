/*
 * A fixed-size dialog with row and column spinners and a check box for keeping the lists. The
 * caller sets SizeEditable after construction, shows the dialog, and on OK reads Rows, Columns and
 * PreserveLists.
 */
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Forms;

namespace Solletra.IncuCyte.Win.PlateMaps
{
    /// <summary>
    /// Asks for a new plate map: its size (fixed unless SizeEditable) and whether the current
    /// reference lists carry over.
    /// </summary>
    public class PlateMapSpecEditor : IcFormBase
    {
        /// <summary>
        /// Both spinners take 1 to 64, and assigning a Value outside that range throws, so the
        /// constructor fails for a size such as 96 rows.
        /// </summary>
        readonly NumericUpDown _rows = new NumericUpDown { Minimum = 1, Maximum = 64, Width = 60 };
        readonly NumericUpDown _columns = new NumericUpDown { Minimum = 1, Maximum = 64, Width = 60 };
        readonly CheckBox _preserveLists = new CheckBox { Text = "Keep the growth condition, cell type and compound lists", AutoSize = true, Checked = true };

        /// <summary>
        /// Columns come before rows here, the reverse of the order in which the dialog shows them.
        /// </summary>
        public PlateMapSpecEditor(int columns, int rows, bool atpSensors)
        {
            Text = atpSensors ? "New Plate Map (with indicators)" : "New Plate Map";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(380, 130);
            _rows.Value = rows;
            _columns.Value = columns;
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(210, 95) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(295, 95) };
            var panel = new FlowLayoutPanel { Location = new Point(10, 10), Size = new Size(360, 80), FlowDirection = FlowDirection.LeftToRight };
            panel.Controls.AddRange(new Control[] { new Label { Text = "Rows", AutoSize = true }, _rows, new Label { Text = "Columns", AutoSize = true }, _columns });
            // The break after the columns spinner puts the check box on its own line.
            panel.SetFlowBreak(_columns, true);
            panel.Controls.Add(_preserveLists);
            Controls.AddRange(new Control[] { panel, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
            // The size is locked unless the caller opts in after construction.
            SizeEditable = false;
        }

        public bool SizeEditable
        {
            // Only _rows is read because the setter always keeps both spinners alike.
            get { return _rows.Enabled; }
            set { _rows.Enabled = _columns.Enabled = value; }
        }

        /// <summary>
        /// DecimalPlaces stays at 0, so the cast drops nothing.
        /// </summary>
        public int Rows => (int)_rows.Value;

        public int Columns => (int)_columns.Value;

        /// <summary>
        /// Checked by default, so the lists carry over unless the user clears the box.
        /// </summary>
        public bool PreserveLists => _preserveLists.Checked;
    }
}
