/*
 * Presents a phase image channel adjustment control as a compact blender navbar group that draws
 * nothing beyond the base caption. Its enabled state is kept in step with the control's PhaseCheck
 * in both directions. A PhaseCheck change sets IsInputEnabled, and a change of the compact
 * checkbox is written back to PhaseCheck through InputEnabledChanged.
 */
using System;
using System.Drawing;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Win.Jobs;
using DevExpress.XtraNavBar.ViewInfo;

namespace Solletra.IncuCyte.Win.VesselViewing.BlenderControls
{
    public class PhaseBlenderControl : CompactBlenderControlBase, IAcquiredBlenderControl
    {
        private PhaseImageChannelAdjustmentControl _phaseAdjustmentControl;

        public PhaseBlenderControl(PhaseImageChannelAdjustmentControl phaseAdjustmentControl)
        {
            _phaseAdjustmentControl = phaseAdjustmentControl;
            _phaseAdjustmentControl.PhaseCheck.CheckedChanged += PhaseCheck_CheckedChanged;
            Expanded = _phaseAdjustmentControl.Expanded;
            IsInputEnabled = _phaseAdjustmentControl.IsInputEnabled;
            Appearance.BackColor = Color.White;
            Appearance.BackColor2 = Color.FromArgb(145, 179, 222);
        }

        private void PhaseCheck_CheckedChanged(object sender, EventArgs e)
        {
            // IsInputEnabled returns early when the value already matches, so an update coming
            // back from InputEnabledChanged does not loop further.
            IsInputEnabled = _phaseAdjustmentControl.PhaseCheck.Checked;
        }

        public override AdjustImageChannelImageControlBase FullBlenderControl
        {
            get { return _phaseAdjustmentControl; }
        }

        public override void DrawInheritedControl(CustomDrawObjectEventArgs e, Rectangle bounds, int editButtonLeft)
        {
        }

        protected override void InputEnabledChanged()
        {
            _phaseAdjustmentControl.PhaseCheck.Checked = IsInputEnabled;
        }

        public override string ChannelName
        {
            get
            {
                return _phaseAdjustmentControl.PhaseCheck.Text;
            }
        }

        #region IAcquiredBlenderControl

        public IAcquiredBlenderControlIndex Index
        {
            // Each read returns a new index object.
            get { return new PhaseBlenderControlIndex(); }
        }

        #endregion
    }
}
