using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Solletra.IncuCyte.Client;
using Solletra.IncuCyte.Client.Mvvm.ViewModels;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Status;
using Solletra.IncuCyte.Models;
using Solletra.IncuCyte.Models.Analysis;



namespace Solletra.IncuCyte.Win.MainViews.ViewCompletedScans
{
	///<summary>
	/// Defines an updated 'View Completed Scans' control.
	///</summary>
	[System.ComponentModel.ToolboxItem( false )]
	public class ViewCompletedScansControl
    {
		///<summary>
		/// Create an instance of this class.
		///</summary>
		public ViewCompletedScansControl()
		{
		}
    }
}
