/*
 * Panel with one checkbox that turns the tube-skeleton mask on or off, plus a color picker that is
 * enabled only while the box is checked. Clicking the picker opens a color dialog, and choosing OK
 * copies the chosen color into it. The checkbox, picker and color are exposed through the mask
 * interface. IsInputEnabled and EnablingCheckbox map onto the same checkbox.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Jobs
{
	public partial class SkeletonMaskAdjustmentControl : AdjustImageChannelImageControlBase, IDisableableAdjustImageChannelImageControlBase, IMaskImageAdjustmentControl
	{
		private ColorDialog _colorDialog;

		public SkeletonMaskAdjustmentControl()
		{
			// Records the height at construction so that Available can restore it after a
			// collapse.
			initialHeight = Height;
			_colorDialog = new ColorDialog();
		}

		public SkeletonMaskAdjustmentControl(Color initialColor, int maskImageBlendingIndex)
			: base(maskImageBlendingIndex)
		{
			_maskColorButton.Color = initialColor;
			initialHeight = Height;
			_colorDialog = new ColorDialog();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Syncs the picker with the checkbox's state at load, before any CheckedChanged event
			// has run.
			_maskColorButton.Enabled = _tubeSkeletons.Checked;
		}

		private void _maskColorButton_Click(object sender, EventArgs e)
		{
			// Cancelling the dialog leaves the current color unchanged.
			if (_colorDialog.ShowDialog(this) != DialogResult.OK) return;
			_maskColorButton.Color = _colorDialog.Color;
		}


		#region "|   IMaskImageAdjustmentControl members   |"

		public CheckEdit MaskCheckBox
		{
			get { return _tubeSkeletons; }
		}

		public SnColorPicker MaskColorButton
		{
			get { return _maskColorButton; }
		}

		public Color MaskColor
		{
			get { return _maskColorButton.Color; }
			set { _maskColorButton.Color = value; }
		}

		#endregion

		private void _tubeSkeletons_CheckedChanged(object sender, EventArgs e)
		{
			_maskColorButton.Enabled = _tubeSkeletons.Checked;
		}


		#region "|   IDisableableAdjustImageChannelImageControlBase members   |"

		public bool IsInputEnabled
		{
			get { return _tubeSkeletons.Checked; }
			// Setting this goes through the checkbox, so its CheckedChanged handler keeps the
			// color picker's Enabled in step.
			set { _tubeSkeletons.Checked = value; }
		}

		public CheckEdit EnablingCheckbox
		{
			get { return MaskCheckBox; }
		}

		#endregion
	}
}
