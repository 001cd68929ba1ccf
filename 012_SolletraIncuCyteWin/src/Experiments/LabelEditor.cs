using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Solletra.IncuCyte.Win.Experiments
{
	/// <summary>
	/// Editor used in the ExperimentWindow preview for plating.
	/// </summary>
	public class LabelEditor : DevExpress.XtraEditors.TextEdit
	{		
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Each instance gets its length limit here in the constructor, wherever it is placed.
		/// </summary>
		public LabelEditor()
		{		
			InitializeComponent();
            // Caps label entry at 50 characters, the same as the cell type editor.
            this.Properties.MaxLength = IncuCyteConstants.DB.IncuCyteDB.Tables.VesselDocumentations.Columns.Name.MaxLen;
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
