/*
 * Table layout panel for wizard pages that can be emptied and refilled with controls, each added
 * with a percentage row style.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls
{
	public class WizardTableLayout : TableLayoutPanel
	{
		private IContainer components;
		public WizardTableLayout()
			: base()
		{
			this.InitializeComponent();
		}

		public void ClearControls()
		{
			Controls.Clear();
			// Row styles are cleared along with the controls, so a refill starts without old rows.
			RowStyles.Clear();
		}

		public void AddControl(Control c)
		{
			// Integer division binds first: RowCount 3 gives 100 / 3 = 33, plus 1 is 34 percent;
			// RowCount must be nonzero.
			RowStyles.Add(new RowStyle() { SizeType = SizeType.Percent, Height = 100 / RowCount + 1 });
			Controls.Add(c);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion
    }
}
