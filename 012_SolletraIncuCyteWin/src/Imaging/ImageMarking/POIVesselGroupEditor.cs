/*
 * User control holding a name text box and a color button for one image mark group. LoadContext
 * fills both under a Mute so loading raises no change. After that, typing a name, or choosing OK
 * in the color dialog, raises GroupChanged. The owning form reads the values back through
 * GroupNameText and GroupColor.
 */
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

using Solletra.FlowControl;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win.Imaging.ImageMarking
{
    public class POIVesselGroupEditor : IcControlBase
    {
        #region Fields

        /// <summary>
        /// Mute flag shared by both change handlers, which ignore input while it is muted.
        /// </summary>
        private Muteable ValueChanged;
        private IContainer components;

        private Button _groupColor;
        private DevExpress.XtraEditors.GroupControl snGroupBox1;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.TextEdit _groupNameTxt;
        private DevExpress.XtraEditors.LabelControl label2;

        #endregion

        #region Constructor and Component Designer generated code

        public event System.Action GroupChanged;

        public POIVesselGroupEditor()
        {
            _groupNameTxt.TextChanged += _groupNameTxt_TextChanged;
            _groupColor.Click         += _groupColor_Click;

            ValueChanged = new Muteable();
        }

        #endregion

        private void _groupColor_Click(object sender, System.EventArgs e)
        {
            // While muted, a click is ignored and no dialog opens.
            if (ValueChanged.IsMuted)
            {
                return;
            }

            // invoke color dialog
            using (var colorDialog = new ColorDialog())
            {
                // The button's background is the stored group color, so the dialog opens on the
                // current color.
                colorDialog.Color = _groupColor.BackColor;

                if (colorDialog.ShowDialog(this) == DialogResult.OK)
                {
                    _groupColor.BackColor = colorDialog.Color;
                    OnGroupChanged();
                }
            }
        }

        private void _groupNameTxt_TextChanged(object sender, System.EventArgs e)
        {
            if (ValueChanged.IsMuted)
            {
                return;
            }

            OnGroupChanged();
        }


        public void OnGroupChanged()
        {
            // Null-conditional because no handler is attached by default.
            GroupChanged?.Invoke();
        }

        public void LoadContext(VesselImageMarkGroup group)
        {
            // suppress events while loading data
            using (new Mute(ValueChanged))
            {
                _groupNameTxt.Text     = group.GroupName;
                _groupColor.BackColor = group.GroupColor;
            }
        }

        /// <summary>
        /// Trimmed, so leading and trailing spaces are never saved and blank text reads as empty.
        /// </summary>
        public string GroupNameText => _groupNameTxt.Text.Trim();

        public Color GroupColor => _groupColor.BackColor;

        /// <summary>
        /// Clear does not mute, so a text change made here raises GroupChanged, and both inputs are
        /// left disabled.
        /// </summary>
        public void Clear()
        {
            _groupNameTxt.Text        = string.Empty;
            _groupColor.BackColor     = Color.Empty;
            _groupColor.Enabled = _groupNameTxt.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            this._groupColor = new System.Windows.Forms.Button();
            this.snGroupBox1 = new DevExpress.XtraEditors.GroupControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this._groupNameTxt = new DevExpress.XtraEditors.TextEdit();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.snGroupBox1)).BeginInit();
            this.snGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _groupColor
            // 
            this._groupColor.Location = new System.Drawing.Point(51, 57);
            this._groupColor.Name = "_groupColor";
            this._groupColor.Size = new System.Drawing.Size(24, 24);
            this._groupColor.TabIndex = 4;
            // 
            // snGroupBox1
            // 
            this.snGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.snGroupBox1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            this.snGroupBox1.Controls.Add(this._groupColor);
            this.snGroupBox1.Controls.Add(this.label1);
            this.snGroupBox1.Controls.Add(this._groupNameTxt);
            this.snGroupBox1.Controls.Add(this.label2);
            this.snGroupBox1.Location = new System.Drawing.Point(3, -5);
            this.snGroupBox1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.snGroupBox1.LookAndFeel.UseWindowsXPTheme = true;
            this.snGroupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.snGroupBox1.Name = "snGroupBox1";
            this.snGroupBox1.Size = new System.Drawing.Size(292, 271);
            this.snGroupBox1.TabIndex = 38;
            this.snGroupBox1.Text = "Group Properties";
            this.snGroupBox1.UseDisabledStatePainter = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Name:";
            // 
            // _groupNameTxt
            // 
            this._groupNameTxt.Location = new System.Drawing.Point(51, 29);
            this._groupNameTxt.Name = "_groupNameTxt";
            this._groupNameTxt.Size = new System.Drawing.Size(234, 20);
            this._groupNameTxt.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Color:";
            // 
            // POIVesselGroupEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.snGroupBox1);
            this.Name = "POIVesselGroupEditor";
            this.Size = new System.Drawing.Size(299, 270);
            ((System.ComponentModel.ISupportInitialize)(this.snGroupBox1)).EndInit();
            this.snGroupBox1.ResumeLayout(false);
            this.snGroupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

    }

}
