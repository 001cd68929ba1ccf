/*
 * Supplies the detail panel for a selected image mark. The helper chooses the counting or printing
 * editor by the mark's runtime type, loads the mark into it and forwards that editor's change
 * event. The counting editor shows the mark's notes and a small label image drawn by the mark.
 * Typing in the notes writes them back into the mark and raises a change. While a mark is loading,
 * a mute scope stops the notes box's TextChanged from echoing back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Solletra.IncuCyte.Models.Domain;

using Solletra.IncuCyte.Win.Controls;
using DevExpress.XtraEditors;
using Solletra.FlowControl;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Win.Imaging.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Acquisition;

namespace Solletra.IncuCyte.Win.PictureShowing.ImageMarking
{
    /// <summary>
    /// Holds one instance of each editor, and every call for a mark of that type reuses it.
    /// </summary>
    public class ImageMarkDetailsEditorHelper
    {
        private CountingMarkDetailsEditor _cmEditor = new CountingMarkDetailsEditor();
        private PrintingMarkDetailsEditor _pmEditor = new PrintingMarkDetailsEditor();

        /// <summary>
        /// These start null and are invoked directly, so a handler must be assigned before an
        /// editor raises a change.
        /// </summary>
        public System.Action<PrintingMark> PrintingMarkDetailsChanged;
        public System.Action<VesselImageMark> CountingMarkDetailsChanged;


        public ImageMarkDetailsEditorHelper()
        {
            _cmEditor.CountingMarkDetailsChanged += new System.Action<VesselImageMark>(Editor_CountingMarkDetailsChanged);
            _pmEditor.PrintingMarkDetailsChanged += new System.Action<PrintingMark>(Editor_PrintingMarkDetailsChanged);

        }

      

        void Editor_PrintingMarkDetailsChanged(PrintingMark mark)
        {
            PrintingMarkDetailsChanged.Invoke(mark);
        }

        void Editor_CountingMarkDetailsChanged(VesselImageMark mark)
        {
            CountingMarkDetailsChanged.Invoke(mark);
        }

        /// <summary>
        /// Getting reads only the counting editor, while setting applies the value to both editors.
        /// </summary>
        public DockStyle Dock
        {
            get
            {
                return _cmEditor.Dock;
            }
            set
            {
                _cmEditor.Dock = _pmEditor.Dock = value;

            }
        }
        
        public Control GetControlForMark(BaseImageMark mark, bool allowEdit, bool isArchive)
        {
            
            // VesselImageMark is tested first. Any mark that is neither type throws
            // UnexpectedCaseException.
            if (mark is VesselImageMark)
            {
                _cmEditor.LoadContext(mark as VesselImageMark, allowEdit, isArchive);
                return _cmEditor;
            }
            else if (mark is PrintingMark)
            {
                _pmEditor.LoadContext(mark as PrintingMark, allowEdit, isArchive);
                return _pmEditor;
            }
            else
            {
                throw new UnexpectedCaseException("mark type unknown");
            }
        }

    }

    public class CountingMarkDetailsEditor : IcControlBase
    {
        #region Fields (8) 

        private VesselImageMark _mark;
        private Muteable _mute = new Muteable();

        public CountingMarkDetailsEditor()
        {
            // The label bitmap matches the picture box size and is created once. Each LoadContext
            // draws into the same image.
            _snapshotPictureBox.Image = new Bitmap(_snapshotPictureBox.Width, _snapshotPictureBox.Height);
        }

        public void LoadContext(VesselImageMark mark, bool allowEdit, bool isArchive)
        {
            _mark = mark;
            // Setting Text raises TextChanged. The mute makes that handler return without writing
            // the mark or raising the event.
            using (new Mute(_mute))
            {
                _notesTxtBx.Text = _mark.Notes;

                using (Graphics g = Graphics.FromImage(_snapshotPictureBox.Image))
                {
                    _mark.DrawControlLabel(g, true);
                }
            }

            // Notes are editable only when editing is allowed and the mark is not from an archive.
            _notesTxtBx.Enabled = allowEdit && !isArchive;
        }

        private void _notesTxtBx_TextChanged(object sender, EventArgs e)
        {
            if (_mute.IsMuted)
            {
                return;
            }
            
            // Copies the text into the mark, so every keystroke updates it and notifies listeners.
            _mark.Notes = _notesTxtBx.Text;

            CountingMarkDetailsChanged.Invoke(_mark);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion 
        #region Events (1)

        /// <summary>
        /// Starts with an empty handler, so the Invoke in _notesTxtBx_TextChanged works with no
        /// subscriber.
        /// </summary>
        public event Action<VesselImageMark> CountingMarkDetailsChanged = a => {};

        #endregion

        protected override void InitializeComponent()
        {
            this.snGroupBox1 = new DevExpress.XtraEditors.GroupControl();
            this._notesTxtBx = new DevExpress.XtraEditors.MemoEdit();
            this.snGroupBox4 = new DevExpress.XtraEditors.GroupControl();
            this._snapshotPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.snGroupBox1)).BeginInit();
            this.snGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.snGroupBox4)).BeginInit();
            this.snGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._snapshotPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // snGroupBox1
            // 
            this.snGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.snGroupBox1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.snGroupBox1.Controls.Add(this._notesTxtBx);
            this.snGroupBox1.Location = new System.Drawing.Point(4, 55);
            this.snGroupBox1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.snGroupBox1.LookAndFeel.UseWindowsXPTheme = true;
            this.snGroupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.snGroupBox1.Name = "snGroupBox1";
            this.snGroupBox1.Size = new System.Drawing.Size(226, 261);
            this.snGroupBox1.TabIndex = 14;
            this.snGroupBox1.Text = "Notes";
            this.snGroupBox1.UseDisabledStatePainter = false;
            // 
            // _notesTxtBx
            // 
            this._notesTxtBx.Dock = System.Windows.Forms.DockStyle.Fill;
            this._notesTxtBx.Location = new System.Drawing.Point(4, 20);
            this._notesTxtBx.Name = "_notesTxtBx";
            this._notesTxtBx.Properties.ScrollBars = System.Windows.Forms.ScrollBars.None;
            this._notesTxtBx.Size = new System.Drawing.Size(218, 237);
            this._notesTxtBx.TabIndex = 7;
            this._notesTxtBx.TextChanged += new System.EventHandler(this._notesTxtBx_TextChanged);
            // 
            // snGroupBox4
            // 
            this.snGroupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.snGroupBox4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.snGroupBox4.Controls.Add(this._snapshotPictureBox);
            this.snGroupBox4.Location = new System.Drawing.Point(4, -5);
            this.snGroupBox4.LookAndFeel.UseDefaultLookAndFeel = false;
            this.snGroupBox4.LookAndFeel.UseWindowsXPTheme = true;
            this.snGroupBox4.Margin = new System.Windows.Forms.Padding(0);
            this.snGroupBox4.Name = "snGroupBox4";
            this.snGroupBox4.Size = new System.Drawing.Size(102, 58);
            this.snGroupBox4.TabIndex = 17;
            this.snGroupBox4.Text = "Point of Interest";
            this.snGroupBox4.UseDisabledStatePainter = false;
            // 
            // _snapshotPictureBox
            // 
            this._snapshotPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
            this._snapshotPictureBox.Location = new System.Drawing.Point(36, 21);
            this._snapshotPictureBox.Name = "_snapshotPictureBox";
            this._snapshotPictureBox.Size = new System.Drawing.Size(32, 32);
            this._snapshotPictureBox.TabIndex = 13;
            this._snapshotPictureBox.TabStop = false;
            // 
            // CountingMarkDetailsEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScrollMargin = new System.Drawing.Size(1, 0);
            this.Controls.Add(this.snGroupBox4);
            this.Controls.Add(this.snGroupBox1);
            this.Name = "CountingMarkDetailsEditor";
            this.Size = new System.Drawing.Size(236, 320);
            ((System.ComponentModel.ISupportInitialize)(this.snGroupBox1)).EndInit();
            this.snGroupBox1.ResumeLayout(false);
            this.snGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.snGroupBox4)).EndInit();
            this.snGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._snapshotPictureBox)).EndInit();
            this.ResumeLayout(false);

        }


        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox _snapshotPictureBox;
        private DevExpress.XtraEditors.GroupControl snGroupBox1;
        private DevExpress.XtraEditors.MemoEdit _notesTxtBx;
        private DevExpress.XtraEditors.GroupControl snGroupBox4;
    }
}
