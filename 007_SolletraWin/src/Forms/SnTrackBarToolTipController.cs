/*
 * Tooltip controller whose text comes from a supplied function. The function is called each time a
 * tip is about to show, so the tip reflects the value at that moment.
 */
using System;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using Solletra.Win.Controls;

namespace Solletra.Win.Forms
{
	public class SnTrackBarToolTipController : ToolTipController
	{
		private Func<string> _trackBarToolTipValue;

		public SnTrackBarToolTipController(Func<string> trackBarToolTipValue)
		{
			_trackBarToolTipValue = trackBarToolTipValue;
		}
		/// <summary>
		/// Replaces the show arguments with an HTML-enabled super tip, anchored left-bottom, before
		/// the base handling runs.
		/// </summary>
		protected override void OnBeforeShow(ToolTipControllerShowEventArgs e)
		{
			e.SuperTip = ControlExtensions.CreateSuperTip(_trackBarToolTipValue(), icon: ToolTipIconType.WindLogo);
			e.AllowHtmlText = DefaultBoolean.True;
			e.ToolTipLocation = ToolTipLocation.LeftBottom;
			e.ToolTipType = ToolTipType.SuperTip;
			base.OnBeforeShow(e);
		}
		/// <summary>
		/// Returns an empty string when no function was supplied.
		/// </summary>
		public string TrackBarToolTipValue => _trackBarToolTipValue == null ? "" : _trackBarToolTipValue();

		protected override void OnAutoPopTimerTick(object sender, EventArgs e)
		{
			base.OnAutoPopTimerTick(sender, e);
		}
	}
}
