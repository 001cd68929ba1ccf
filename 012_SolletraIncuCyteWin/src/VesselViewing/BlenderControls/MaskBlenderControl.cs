/*
 * Presents a mask image channel adjustment control as a blender navbar group with a colour picker.
 * The constructor copies the control's expanded and input-enabled state and gives the colour
 * button a tooltip. After that, colour button clicks go to MaskColorButtonClicked, and the group's
 * enabled state is written to the control's MaskCheckBox. The channel name and picker colour are
 * read from the control on each access.
 */
using System;
using System.Drawing;
using Solletra.IncuCyte.Win.Jobs;
using DevExpress.XtraNavBar.ViewInfo;
using System.Windows.Forms;

namespace Solletra.IncuCyte.Win.VesselViewing.BlenderControls
{
    public class MaskBlenderControl : BlenderControlWithColorPickerBase
    {
        private MaskImageChannelImageAdjustmentControl _maskAdjustmentControl;

        public MaskBlenderControl(MaskImageChannelImageAdjustmentControl maskAdjustmentControl)
            : base(maskAdjustmentControl)
        {
            _maskAdjustmentControl = maskAdjustmentControl;
            Expanded = _maskAdjustmentControl.Expanded;
            // The control's IsInputEnabled goes first into its enabling checkbox and then into
            // this group, so both start out matching.
            IsInputEnabled = _maskAdjustmentControl.EnablingCheckbox.Checked = _maskAdjustmentControl.IsInputEnabled;
            Appearance.BackColor = Color.White;
            Appearance.BackColor2 = Color.FromArgb(242, 167, 97);
            ColorButton.ShowToolTip = true;
            ColorButton.ToolTipText = "Mask Color";
        }

        protected override void HandleColorButtonClicked()
        {
            _maskAdjustmentControl.MaskColorButtonClicked();
        }

        public override AdjustImageChannelImageControlBase FullBlenderControl
        {
            get { return _maskAdjustmentControl; }
        }

        protected override void InputEnabledChanged()
        {
            _maskAdjustmentControl.MaskCheckBox.Checked = IsInputEnabled;
        }

        public override string ChannelName
        {
            get
            {
                return _maskAdjustmentControl.MaskCheckBox.Text;
            }
        }
        public AcquiredBlenderControlTypeCode TypeCode
        {
            get
            {
                return AcquiredBlenderControlTypeCode.Phase;
            }
        }

        protected override Color ColorPickerColor
        {
            get { return _maskAdjustmentControl.MaskColor; }
        }
    }
}
