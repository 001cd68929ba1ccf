using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Solletra.IncuCyte.Win.Experiments
{
	/// <summary>
	/// Editor used in the ExperimentWindow preview for seeding plates.
	/// </summary>
	public class BarcodeEditor : DevExpress.XtraEditors.TextEdit
	{		
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Every barcode editor gets its length limit here in the constructor, wherever it is
		/// placed.
		/// </summary>
		public BarcodeEditor()
		{		
			InitializeComponent();
            // Caps barcode entry at 20 characters through the TextEdit MaxLength property.
            this.Properties.MaxLength = IncuCyteConstants.VesselBarCodeMaxLength;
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
