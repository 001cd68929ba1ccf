/*
 * Wraps a track bar and an icon into a zoom selector whose track bar runs 0 to 9. Code sets the
 * position through ZoomLevel without raising UserChangedValue. A change to the track bar value
 * that does not come from that setter passes through _trackBar_Scroll and raises it. CurrentZoom
 * is stored apart from the track bar and feeds only its value tooltip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using Solletra.IncuCyte.Drawing;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win;
using Solletra.Win.Controls;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.Drawing
{
    /// <summary>
    /// A tool for editing the zoom level.
    /// </summary>
    public class IncuCyteZoomEditor : IcControlBase
    {
        /// <summary>
        /// True only while the ZoomLevel setter assigns the track bar value, so the change event
        /// that assignment triggers is not reported as a user change.
        /// </summary>
        private bool _suppress;
        private int _currentZoom;
        private System.ComponentModel.IContainer components;
        protected SnTrackBar _trackBar;
        private PictureBox pictureBox1;

        /// <summary>
        /// Constructor.
        /// </summary>
        public IncuCyteZoomEditor()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor,true);
            pictureBox1.SetSuperTip("Zoom");
            // Overrides the designer's maximum of 6, giving ten positions, 0 to 9. This body
            // relies on InitializeComponent having already created _trackBar and pictureBox1.
            _trackBar.Properties.Maximum = 9;
            _trackBar.Properties.Minimum = 0;
             _trackBar.ToolTipController = new SnTrackBarToolTipController(ZoomTrackBarTooltipValue);
        }

        private string ZoomTrackBarTooltipValue()
        {
            // Shows CurrentZoom one-based, so a CurrentZoom of 0 shows "1".
            return "{0}".FormatSafe(CurrentZoom + 1);
        }

        public int CurrentZoom
        {
            get { return _currentZoom; }
            set
              {
                  // The track bar is repainted only when the stored value actually changes;
                  // assigning the same value again just stores it.
                  var dirty = _currentZoom != value;
                  _currentZoom = value;
                  if (dirty)
                      _trackBar.Invalidate();
              }
        }
        /// <summary>
        /// The zoom level.  Externally it is 1 based for simplicity of implementation.
        /// [Internally, though, the control is zero based.]
        /// </summary>
        public IncuCyteZoomLevel ZoomLevel
        {
            get
            {
                return new IncuCyteZoomLevel(_trackBar.Value);
            }
            set
            {
                // Brackets the assignment so the EditValueChanged handler sees the flag and stays
                // quiet.
                _suppress = true;
                _trackBar.Value = value.ValueZeroBased;
                _suppress = false;
            }
        }
        /// <summary>
        /// Notifies the caller that the user has changed the value.
        /// </summary>
        public event EventHandler UserChangedValue;

        private void _trackBar_Scroll(object sender, EventArgs e)
        {
            if (_suppress)
                return;
            if (UserChangedValue != null)
                UserChangedValue(this, new EventArgs());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            SuperToolTip superToolTip1 = new SuperToolTip();
            ToolTipTitleItem toolTipTitleItem1 = new ToolTipTitleItem();
            ToolTipItem toolTipItem1 = new ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncuCyteZoomEditor));
            this._trackBar = new SnTrackBar();
            this.pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._trackBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._trackBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // _trackBar
            // 
            this._trackBar.EditValue = null;
            this._trackBar.Location = new Point(33, 3);
            this._trackBar.Name = "_trackBar";
            this._trackBar.Properties.Appearance.BackColor = Color.Transparent;
            this._trackBar.Properties.Appearance.Options.UseBackColor = true;
            this._trackBar.Properties.LargeChange = 1;
            this._trackBar.Properties.Maximum = 6;
            this._trackBar.Properties.ShowValueToolTip = true;
            this._trackBar.Properties.TickStyle = TickStyle.None;
            this._trackBar.RightToLeft = RightToLeft.No;
            this._trackBar.Size = new Size(149, 45);
            toolTipTitleItem1.Text = "Zoom:";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "test";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this._trackBar.SuperTip = superToolTip1;
            this._trackBar.TabIndex = 0;
            this._trackBar.EditValueChanged += new EventHandler(this._trackBar_Scroll);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new Point(3, 10);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(23, 23);
            this.pictureBox1.TabIndex = 10;
            this.pictureBox1.TabStop = false;
            // 
            // IncuCyteZoomEditor
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this._trackBar);
            this.Name = "IncuCyteZoomEditor";
            this.Size = new Size(183, 49);
            ((System.ComponentModel.ISupportInitialize)(this._trackBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._trackBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
