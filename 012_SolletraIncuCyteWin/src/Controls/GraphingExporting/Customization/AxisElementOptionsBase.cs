/*
 * Binds the shared element-options panel to a chart axis and exposes the bound element as a
 * DevExpress Axis2D whose visibility it reports. Alongside it sit plain value holders for numeric
 * and date ranges, and for which headers of an axis panel's accordion are open.
 */
using System;
using DevExpress.XtraTreeList.Nodes;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;
using DevExpress.XtraCharts;
using DevExpress.XtraGrid.Views.Layout;
using Solletra.Collections;
using DevExpress.XtraCharts.Native;

namespace Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization
{
	public class AxisElementOptionsBase : ElementOptionsBase
	{
		#region CTORS

		protected AxisElementOptionsBase()
		{
		}

		public AxisElementOptionsBase(GraphCustomizationView customizationView, Axis2D element, TreeListNode node) : base (customizationView, element, node)
		{
		}

		#endregion	//	CTORS

		#region PUBLIC PROPERTIES

		public override string ElementDescription
		{
			get
			{
				return "Axis";
			}
		}

		public Axis2D AxisElement
		{
			get
			{
				return Element as Axis2D;
			}
		}

		#endregion	//	PUBLIC PROPERTIES

		#region PUBLIC OVERRIDES

		/// <summary>
		/// Reads the bound axis rather than the argument. It returns null when the bound element is
		/// not an Axis2D, and true for both Default and True visibility, so only an explicit False
		/// counts as hidden.
		/// </summary>
		public override bool? IsElementVisible(object element)
		{
			if (AxisElement == null)
				return null;
			return AxisElement.Visibility != DevExpress.Utils.DefaultBoolean.False;
		}

		#endregion	//	PUBLIC OVERRIDES
	}

	/// <summary>
	/// As a struct this is copied on assignment, so editing a copied range leaves the original
	/// unchanged.
	/// </summary>
	public struct MinMaxRange
	{
		public decimal Min { get; set; }
		public decimal Max { get; set; }
		public decimal Margin { get; set; }
	}

	public struct MinMaxDateRange
	{
		public DateTime Min { get; set; }
		public DateTime Max { get; set; }
	}

	public class AxisElementAccordionState
	{
		#region PUBLIC PROPERTIES

		public bool GeneralHeaderExpanded { get; set; }
		public bool TitleHeaderExpanded { get; set; }
		public bool ValuesHeaderExpanded { get; set; }
		public bool RangeHeaderExpanded { get; set; }

		#endregion	//	PUBLIC PROPERTIES
	}
}
