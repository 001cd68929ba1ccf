/*
 * Supplies the whole-chart options panel: it binds CustomizationView.Chart as the element and
 * describes it as "Graph".
 */
using DevExpress.XtraTreeList.Nodes;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;

namespace Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization
{
	public class ChartElementOptionsBase : ElementOptionsBase
	{
		#region CTORS

		protected ChartElementOptionsBase()
		{
		}

		/// <summary>
		/// The cast to object selects the base constructor that takes an element and a node.
		/// </summary>
		public ChartElementOptionsBase(GraphCustomizationView customizationView, TreeListNode node) : base(customizationView, (object)customizationView.Chart, node)
		{
		}

		#endregion	//	CTORS

		#region PUBLIC PROPERTIES

		public override string ElementDescription
		{
			get
			{
				return "Graph";
			}
		}

		#endregion	//	PUBLIC PROPERTIES
	}
}
