/*
 * Presents a keepout mask editor as a blender navbar group with a colour picker. The constructor
 * copies the editor's expanded and input-enabled state and stores the channel adjuster position it
 * is given. After that, colour button clicks go to the editor's MaskColorButtonClicked, and the
 * group's enabled state is written to the editor's MaskCheckBox. The channel name and picker
 * colour are read from the editor on each access.
 */
using System;
using System.Drawing;
using Solletra.IncuCyte.Win.Imaging.Blending.ChannelEditors;
using Solletra.IncuCyte.Models.UIs;
using DevExpress.XtraNavBar.ViewInfo;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Jobs;

namespace Solletra.IncuCyte.Win.VesselViewing.BlenderControls
{
    public class KeepoutMaskBlenderControl : BlenderControlWithColorPickerBase
    {
        private ProcessingKeepoutMaskEditor _maskAdjustmentControl;

        public KeepoutMaskBlenderControl(ProcessingKeepoutMaskEditor maskAdjustmentControl, IMaskBlendChannelAdjusterPosition channelAdjusterPositionIndex)
            : base(maskAdjustmentControl)
        {
            _maskAdjustmentControl = maskAdjustmentControl;
            Expanded = _maskAdjustmentControl.Expanded;
            ChannelAdjusterPositionIndex = channelAdjusterPositionIndex;
            // The editor's IsInputEnabled is copied first into its enabling checkbox and then into
            // this group, so both start out matching.
            IsInputEnabled = _maskAdjustmentControl.EnablingCheckbox.Checked = _maskAdjustmentControl.IsInputEnabled;
            Appearance.BackColor = Color.White;
            Appearance.BackColor2 = Color.FromArgb(242, 167, 97);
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

        /// <summary>
        /// Set once in the constructor; the private setter keeps it fixed after that.
        /// </summary>
        public IMaskBlendChannelAdjusterPosition ChannelAdjusterPositionIndex { get; private set; }

        protected override Color ColorPickerColor
        {
            get { return _maskAdjustmentControl.MaskColor; }
        }
    }
}
