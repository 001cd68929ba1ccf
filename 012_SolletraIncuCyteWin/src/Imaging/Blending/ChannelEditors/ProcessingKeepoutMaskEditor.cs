/*
 * A WinForms control for one mask channel, in which a check box inside _mask enables or disables
 * the whole _controlPanel, and the outlines toggle enables or disables the outline width trackbar.
 * The color picker opens a shared color dialog and keeps the chosen color only on OK. Callers
 * first call Init to reset everything, then read or drive the child controls through the exposed
 * properties. ErrorState and StandardState switch the control between a locked state with a
 * message and normal use.
 */
using System;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Jobs;

namespace Solletra.IncuCyte.Win.Imaging.Blending.ChannelEditors
{
    public partial class ProcessingKeepoutMaskEditor : AdjustImageChannelImageControlBase, IDisableableAdjustImageChannelImageControlBase, IMaskEditor, IMaskImageAdjustmentControl
    {
        private Solletra.Win.Forms.SnColorDialog _colorDialog;

        public ProcessingKeepoutMaskEditor()
        {
            // The tooltip text comes from OutlineWidthTip, so it always shows the trackbar's
            // current value, for example "3".
            _maskOutlineWidth.ToolTipController = new Solletra.Win.Forms.SnTrackBarToolTipController(OutlineWidthTip);

            this.initialHeight = this.Height;
            _colorDialog = new Solletra.Win.Forms.SnColorDialog();

            SetupGroupBox();

            // The check box drives _controlPanel.Enabled and the outlines toggle drives the width
            // trackbar's Enabled, so each parent setting gates its dependent inputs.
            _mask.CheckEdit.CheckedChanged += new EventHandler(_mask_CheckedChanged);
            _maskColorButton.Click += new EventHandler(_maskColorButton_Click);
            // The handler takes no arguments, so this event's delegate differs from the
            // EventHandler used for the two events above.
            _maskOutlines.CheckedChanged += _maskOutlines_CheckedChanged;

            _maskOutlines.UpdatePalette(Solletra.Win.Controls.SnRoundTogglePresetColorPalettes.SnRoundToggleOnOffPalette);
        }

        private void SetupGroupBox()
        {
            //add spaces to beginning until the title text is more or less wider than the button
            string sp = "";
            while (true)
            {
                System.Drawing.Size textSize = TextRenderer.MeasureText(sp, _mask.Font);
                if (textSize.Width > _mask.PreferredSize.Width)
                {
                    break;
                }

                sp = sp + " ";
            }
        }

        public void Init()
        {
            // The control stays disabled until the caller enables it, and every input is put back
            // to a known starting value.
            this.Enabled = false; //Until the image appears and the caller calls Init()
            // Unchecking also disables _controlPanel through _mask_CheckedChanged, but only when
            // the box was checked before.
            _mask.CheckEdit.Checked = false;
            _maskOutlines.Checked = false;
            _maskColorButton.Color = System.Drawing.Color.Transparent;
            // This resets the width to the trackbar's lower bound, which the designer sets to 1.
            _maskOutlineWidth.Value = _maskOutlineWidth.TrackBarMin;
        }

        string OutlineWidthTip()
        {
            return _maskOutlineWidth.Value.ToString();
        }

        void _mask_CheckedChanged(object sender, EventArgs e)
        {
            _controlPanel.Enabled = _mask.CheckEdit.Checked;
        }

        void _maskColorButton_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current color, and Cancel leaves the picker unchanged.
            if (_colorDialog.ShowColorDialog(this, _maskColorButton.Color) == DialogResult.OK)
            {
                _maskColorButton.Color = _colorDialog.Color;
            }
        }

        void _maskOutlines_CheckedChanged()
        {
            _maskOutlineWidth.Enabled = _maskOutlines.Checked;
        }


        public System.Drawing.Color MaskColor
        {
            get { return _maskColorButton.Color; }
            set { _maskColorButton.Color = value; }
        }

        public DevExpress.XtraEditors.CheckEdit MaskCheckBox
        {
            get { return _mask.CheckEdit; }
        }

        public VesselViewing.DeepViews.RollUps.RollupCheckEdit CheckContainer
        {
            get
            {
                return _mask;
            }
        }


        public Solletra.Win.Controls.SnColorPicker MaskColorButton
        {
            get { return _maskColorButton; }
        }

        public Solletra.Win.Controls.SnRoundToggleSwitchControl OutlinesCheckBox
        {
            get { return _maskOutlines; }
        }

        public DevExpress.XtraEditors.TrackBarControl OutlineWidthTrackBar
        {
            // This returns the DevExpress trackbar inside the custom control rather than the
            // wrapper.
            get { return _maskOutlineWidth.TrackBar; }
        }
     
        #region IJobImageMaskStateChangeable

        /// <summary>
        /// The message is shown upper-cased, so "no data" becomes "NO DATA". Both the check box and
        /// the panel are locked.
        /// </summary>
        public void ErrorState(string errorString)
        {
            _mask.Text = errorString.ToUpper();
            _controlPanel.Enabled = false;

            _mask.Enabled = false;

            // EnabledChanged is raised by hand because this control's own Enabled property is not
            // changed here.
            this.OnEnabledChanged(new EventArgs());
        }

        public void StandardState()
        {
            // This re-enables the panel even when the box is unchecked, and it does not restore
            // _mask.Text. Call EnableSubControlsAppropriately afterwards to match the panel to the
            // box again.
            _mask.Enabled = true;
            _controlPanel.Enabled = true;
        }

        #endregion

        public bool IsInputEnabled
        {
            get { return _mask.CheckEdit.Checked; }
            // Setting this fires _mask_CheckedChanged when the value changes, so the panel
            // follows.
            set { _mask.CheckEdit.Checked = value; }
        }


        #region IDisableableAdjustImageChannelControl

        public DevExpress.XtraEditors.CheckEdit EnablingCheckbox
        {
            get { return _mask.CheckEdit; }
        }

        #endregion

        #region IMaskImageAdjustmentControl

        /// <summary>
        /// This uses the same OK-only logic as the picker's click handler, so callers can open the
        /// dialog from code.
        /// </summary>
        public void MaskColorButtonClicked()
        {
            if (_colorDialog.ShowColorDialog(this, _maskColorButton.Color) == DialogResult.OK)
            {
                _maskColorButton.Color = _colorDialog.Color;
            }
        }

        public void EnableSubControlsAppropriately()
        {
            _controlPanel.Enabled = _mask.CheckEdit.Checked;
        }

        #endregion
    }
}
