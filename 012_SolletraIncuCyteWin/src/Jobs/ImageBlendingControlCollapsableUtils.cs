/*
 * Groups a splitter, a navigation bar group and one hosted control into a single object built once
 * in the constructor. The abstract base stores them as generic references. Each subclass fixes the
 * control's concrete type through its constructor and hands it back through a typed property, so
 * callers get the editor or tool control without casting themselves.
 */
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using Solletra.Win.Layout;
using Solletra.IncuCyte.Win.Imaging;
using Solletra.IncuCyte.Win.Vessels;

namespace Solletra.IncuCyte.Win.Jobs
{
	public abstract class ImageBlendingControlCollapsableUtils
	{
		protected ImageBlendingControlCollapsableUtils(
			SnSplitter collapser, NavBarGroup group, Control control)
		{
			// All three references are checked together before any is stored, and the private
			// setters keep them unchanged for the object's lifetime.
			SnAssert.NotNull(collapser, group, control);
			Collapser = collapser;
			NavBarGroup = group;
			Control = control;
		}

		public SnSplitter Collapser { get; private set; }
		protected NavBarGroup NavBarGroup { get; private set; }
		protected Control Control { get; private set; }
	}

	public class ImageBlendingControlUnmixCollapsableUtils : ImageBlendingControlCollapsableUtils
	{
		public ImageBlendingControlUnmixCollapsableUtils(SnSplitter aCollapser, NavBarGroup aUnmixGroup,
			UnmixEditor aUnmixEditor)
			: base(aCollapser, aUnmixGroup, aUnmixEditor)
		{ }

		public NavBarGroup UnmixGroup { get { return NavBarGroup; } }
		/// <summary>
		/// This cast cannot fail: the only constructor takes an UnmixEditor, and only the base
		/// constructor can set Control.
		/// </summary>
		public UnmixEditor UnmixEditor { get { return (UnmixEditor)Control; } }
	}

	public class CountingMarkToolsCollapsableUtils : ImageBlendingControlCollapsableUtils
	{
		public CountingMarkToolsCollapsableUtils(SnSplitter aCollapser, NavBarGroup cMarkNavBarGroup,
			POIToolControl markingControl)
			: base(aCollapser, cMarkNavBarGroup, markingControl) { }
		/// <summary>
		/// The constructor only accepts a POIToolControl, so this cast matches what was stored.
		/// </summary>
		public POIToolControl MarkingControl { get { return (POIToolControl)Control; } }
		public NavBarGroup CountingMarkNavBarGroup { get { return NavBarGroup; } }
	}

	public class PrintingMarkToolsCollapsableUtils : ImageBlendingControlCollapsableUtils
	{
		public PrintingMarkToolsCollapsableUtils(SnSplitter aCollapser, NavBarGroup pMarkNavBarGroup,
			PrintingMarksToolControl control)
			: base(aCollapser, pMarkNavBarGroup, control) { }
		/// <summary>
		/// The constructor only accepts a PrintingMarksToolControl, so this cast matches what was
		/// stored.
		/// </summary>
		public PrintingMarksToolControl MarkingControl { get { return (PrintingMarksToolControl)Control; } }
		public NavBarGroup PrintingMarkNavBarGroup { get { return NavBarGroup; } }
	}
}
