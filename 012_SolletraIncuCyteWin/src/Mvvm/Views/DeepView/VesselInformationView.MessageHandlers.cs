/*
 * Message handlers for the vessel information view: a plate map message goes to PlateMap_Changed,
 * while search job and analysis job API messages each reload the analysis information.
 */
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Jobs;
using Solletra.IncuCyte.Models.Domain.PlateMaps;
using Solletra.Mvvm.Services;

namespace Solletra.IncuCyte.Win.Mvvm.Views.DeepView
{
	public partial class VesselInformationView : VesselInformationViewBase, IWindowView
	{
		private void OnPlateMapMessage( PlateMap pm )
		{
			PlateMap_Changed( pm );
		}

		/// <summary>
		/// Search job messages and both analysis job API messages lead to the same LoadAnalysisInfo
		/// call.
		/// </summary>
		private void OnSearchJobMessage( SearchJob message )
		{
			LoadAnalysisInfo();
		}

		private void OnAlysJobDetailsApiMessage( IAlysJobDetailsApi message )
		{
			LoadAnalysisInfo();
		}

		private void OnAlysJobGridApiMessage( IAlysJobGridApi message )
		{
			LoadAnalysisInfo();
		}
	}
}
