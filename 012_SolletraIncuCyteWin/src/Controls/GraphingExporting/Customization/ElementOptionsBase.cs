/*
 * Common base for customization panels, each tied to a GraphCustomizationView and optionally to
 * one chart element and its tree node. Derived panels override InitializeOptions to load control
 * values from the element. SetChartElement rebinds the panel to another element and reruns
 * InitializeOptions, which the constructors do not call. By default the add, remove, create and
 * visibility hooks report no support.
 */
using System;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList.Nodes;
using Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Controls.GraphingExporting.Customization
{
	public abstract class ElementOptionsBase : IcControlBase
	{
		#region CTORS

		protected ElementOptionsBase()
		{
		}

		/// <summary>
		/// A panel with no bound element is marked shared or unselectable, and its Element and Node
		/// stay null.
		/// </summary>
		public ElementOptionsBase (GraphCustomizationView customizationView)
		{
			CustomizationView = customizationView;
			IsSharedOrUnselectable = true;
		}

		public ElementOptionsBase (GraphCustomizationView customizationView, object element, TreeListNode node)
		{
			CustomizationView = customizationView;
			Element = element;
			Node = node;

			IsSharedOrUnselectable = false;
		}

		#endregion	//	CTORS

		#region PUBLIC PROPERTIES

		public abstract string ElementDescription { get; }
		public GraphCustomizationView CustomizationView { get; }	
		
		public bool IsSharedOrUnselectable { get; set; }
		/// <summary>
		/// Only derived panels set this, after a user edit; nothing here clears it.
		/// </summary>
		public bool IsDirty { get; protected set; }

		public object Element { get; private set; }
		public TreeListNode Node { get; private set; }

		#endregion	//	PUBLIC PROPERTIES

		#region PUBLIC READ-ONLY PROPERTIES

		public virtual bool CanAdd { get { return false; } }
		
		public virtual bool CanRemove { get { return false; } }

		#endregion	//	PUBLIC READ-ONLY PROPERTIES

		#region PUBLIC METHODS

		public virtual void RemoveElement(object element)
		{
		}

		/// <summary>
		/// Null means visibility is unknown or does not apply.
		/// </summary>
		public virtual bool? IsElementVisible(object element)
		{
			return null;
		}

		public void SetChartElement(object element, TreeListNode node)
		{
			Element = element;
			Node = node;

			InitializeOptions();
		}

		protected virtual void InitializeOptions()
		{
		}

		/// <summary>
		/// Throws NotSupportedException unless a panel that can add elements overrides it.
		/// </summary>
		public virtual TreeListNode CreateElement(TreeListNode parentNode)
		{
			throw new NotSupportedException();
		}

		#endregion //PUBLIC METHODS
	}
}
