using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Solletra.IncuCyte.Win.Experiments
{
	/// <summary>
	/// Editor used in the ExperimentWindow preview for seeding.
	/// </summary>
	public class PassageEditor : DevExpress.XtraEditors.SpinEdit
	{		
		private System.ComponentModel.Container components = null;

		public PassageEditor()
		{
			InitializeComponent();
            // The spin range is 1 to 9999, so zero and negative passage numbers cannot be entered.
            Properties.MinValue = IncuCyteConstants.DB.IncuCyteDB.Tables.VesselDocumentations.Columns.Passage.MinValueUI;
            Properties.MaxValue = IncuCyteConstants.DB.IncuCyteDB.Tables.VesselDocumentations.Columns.Passage.MaxValue;
            // The width is fixed here in the constructor rather than left to the layout.
            this.Width = 74;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
