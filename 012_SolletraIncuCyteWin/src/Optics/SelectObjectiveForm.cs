/*
 * Modal dialog that lists the given objectives in a combo box and returns the chosen one through
 * SelectedObjective after OK.
 */
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Win.Forms;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Win.Optics
{
	public partial class SelectObjectiveForm : IcFormBase
	{
		public SelectObjectiveForm()
		{
		}

		/// <summary>
		/// Requires at least one objective and preselects the first. With exactly one objective the
		/// combo is disabled, so that choice is fixed.
		/// </summary>
		public void LoadContext(IEnumerable<Objective> objectives)
		{
			SnAssert.NotNull(objectives);
			SnAssert.IsTrue(objectives.Any()); //atleast one default entry should be present.

			_objectivesComboBox.Properties.Items.Clear();
			_objectivesComboBox.Properties.Items.AddRange(objectives.ToArray());
			_objectivesComboBox.SelectedIndex = 0;

			_objectivesComboBox.Enabled = objectives.Count() > 1;
		}

		public Objective SelectedObjective
		{
			get
			{
				return (Objective)_objectivesComboBox.SelectedItem;
			}
		}

		private void _okButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		/// <summary>
		/// The designer also sets this button as the form's CancelButton, so Escape ends here as
		/// well.
		/// </summary>
		private void _cancelButton_Click(object sender, System.EventArgs e)
		{
			DialogResult = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}

	}
}
