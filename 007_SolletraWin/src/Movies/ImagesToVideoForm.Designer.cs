using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Solletra.Win.Controls;

using System;

namespace Solletra.Win.Movies
{
    public partial class ImagesToVideoForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components is not null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        protected override void InitializeComponent()
        {
            this.txtFolder = new DevExpress.XtraEditors.TextEdit();
            this.btnFolder = new DevExpress.XtraEditors.SimpleButton();
            this.lblFolder = new DevExpress.XtraEditors.LabelControl();
            this.clbFiles = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.txtQuality = new DevExpress.XtraEditors.TextEdit();
            this.txtFrameRate = new DevExpress.XtraEditors.TextEdit();
            this.btnVideoWriter = new DevExpress.XtraEditors.SimpleButton();
            this.lblVideoWriter = new DevExpress.XtraEditors.LabelControl();
            this.txtVideoWriter = new DevExpress.XtraEditors.TextEdit();
            this.trbQuality = new DevExpress.XtraEditors.TrackBarControl();
            this.trbFrameRate = new DevExpress.XtraEditors.TrackBarControl();
            this.lblQuality = new DevExpress.XtraEditors.LabelControl();
            this.lblFrameRate = new DevExpress.XtraEditors.LabelControl();
            this.cbxFormat = new Solletra.Win.Controls.SnComboBoxEdit();
            this.lblFormat = new DevExpress.XtraEditors.LabelControl();
            this.btnOutputFilename = new DevExpress.XtraEditors.SimpleButton();
            this.txtOutputFilename = new DevExpress.XtraEditors.TextEdit();
            this.lblOutputFilename = new DevExpress.XtraEditors.LabelControl();
            this.lblWriter = new DevExpress.XtraEditors.LabelControl();
            this.cbxWriter = new Solletra.Win.Controls.SnComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)this.trbQuality).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.trbFrameRate).BeginInit();
            this.SuspendLayout();
            // 
            // txtFolder
            // 
            this.txtFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFolder.Location = new System.Drawing.Point(107, 14);
            this.txtFolder.Name = "txtFolder";
            this.txtFolder.Size = new System.Drawing.Size(636, 20);
            this.txtFolder.TabIndex = 1;
            this.txtFolder.TextChanged += new EventHandler(this.txtFolder_TextChanged);
            this.txtFolder.DoubleClick += new EventHandler(this.txtFolder_DoubleClick);
            // 
            // btnFolder
            // 
            this.btnFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFolder.Location = new System.Drawing.Point(749, 12);
            this.btnFolder.Name = "btnFolder";
            this.btnFolder.Size = new System.Drawing.Size(23, 23);
            this.btnFolder.TabIndex = 2;
            this.btnFolder.Text = "...";
            this.btnFolder.Click += new EventHandler(this.btnFolder_Click);
            // 
            // lblFolder
            // 
            this.lblFolder.AutoSize = true;
            this.lblFolder.Location = new System.Drawing.Point(12, 17);
            this.lblFolder.Name = "lblFolder";
            this.lblFolder.Size = new System.Drawing.Size(39, 13);
            this.lblFolder.TabIndex = 0;
            this.lblFolder.Text = "Folder:";
            // 
            // clbFiles
            // 
            this.clbFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.clbFiles.CheckOnClick = true;
            this.clbFiles.Location = new System.Drawing.Point(15, 40);
            this.clbFiles.Name = "clbFiles";
            this.clbFiles.Size = new System.Drawing.Size(757, 394);
            this.clbFiles.TabIndex = 3;
            // 
            // txtQuality
            // 
            this.txtQuality.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtQuality.Location = new System.Drawing.Point(722, 496);
            this.txtQuality.Name = "txtQuality";
            this.txtQuality.Properties.Appearance.Options.UseTextOptions = true;
            this.txtQuality.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtQuality.Properties.ReadOnly = true;
            this.txtQuality.Size = new System.Drawing.Size(50, 20);
            this.txtQuality.TabIndex = 16;
            // 
            // txtFrameRate
            // 
            this.txtFrameRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFrameRate.Location = new System.Drawing.Point(722, 469);
            this.txtFrameRate.Name = "txtFrameRate";
            this.txtFrameRate.Properties.Appearance.Options.UseTextOptions = true;
            this.txtFrameRate.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtFrameRate.Properties.ReadOnly = true;
            this.txtFrameRate.Size = new System.Drawing.Size(50, 20);
            this.txtFrameRate.TabIndex = 11;
            // 
            // btnVideoWriter
            // 
            this.btnVideoWriter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVideoWriter.Location = new System.Drawing.Point(692, 522);
            this.btnVideoWriter.Name = "btnVideoWriter";
            this.btnVideoWriter.Size = new System.Drawing.Size(80, 23);
            this.btnVideoWriter.TabIndex = 19;
            this.btnVideoWriter.Text = "Create Video";
            this.btnVideoWriter.Click += new EventHandler(this.btnVideoWriter_Click);
            // 
            // lblVideoWriter
            // 
            this.lblVideoWriter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVideoWriter.AutoSize = true;
            this.lblVideoWriter.Location = new System.Drawing.Point(561, 527);
            this.lblVideoWriter.Name = "lblVideoWriter";
            this.lblVideoWriter.Size = new System.Drawing.Size(39, 13);
            this.lblVideoWriter.TabIndex = 17;
            this.lblVideoWriter.Text = "Frame:";
            // 
            // txtVideoWriter
            // 
            this.txtVideoWriter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txtVideoWriter.Location = new System.Drawing.Point(606, 524);
            this.txtVideoWriter.Name = "txtVideoWriter";
            this.txtVideoWriter.Properties.Appearance.Options.UseTextOptions = true;
            this.txtVideoWriter.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.txtVideoWriter.Properties.ReadOnly = true;
            this.txtVideoWriter.Size = new System.Drawing.Size(80, 20);
            this.txtVideoWriter.TabIndex = 18;
            // 
            // trbQuality
            // 
            this.trbQuality.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trbQuality.Location = new System.Drawing.Point(305, 496);
            this.trbQuality.Name = "trbQuality";
            this.trbQuality.Properties.LargeChange = 100;
            this.trbQuality.Properties.Maximum = 10000;
            this.trbQuality.Properties.TickFrequency = 1000;
            this.trbQuality.Size = new System.Drawing.Size(411, 45);
            this.trbQuality.TabIndex = 15;
            this.trbQuality.Value = 768;
            this.trbQuality.ValueChanged += new EventHandler(this.trbQuality_ValueChanged);
            // 
            // trbFrameRate
            // 
            this.trbFrameRate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trbFrameRate.Location = new System.Drawing.Point(305, 469);
            this.trbFrameRate.Name = "trbFrameRate";
            this.trbFrameRate.Properties.Maximum = 50;
            this.trbFrameRate.Properties.Minimum = 1;
            this.trbFrameRate.Size = new System.Drawing.Size(411, 45);
            this.trbFrameRate.TabIndex = 10;
            this.trbFrameRate.Value = 25;
            this.trbFrameRate.ValueChanged += new EventHandler(this.trbFrameRate_ValueChanged);
            // 
            // lblQuality
            // 
            this.lblQuality.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblQuality.AutoSize = true;
            this.lblQuality.Location = new System.Drawing.Point(234, 499);
            this.lblQuality.Name = "lblQuality";
            this.lblQuality.Size = new System.Drawing.Size(42, 13);
            this.lblQuality.TabIndex = 14;
            this.lblQuality.Text = "Quality:";
            // 
            // lblFrameRate
            // 
            this.lblFrameRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFrameRate.AutoSize = true;
            this.lblFrameRate.Location = new System.Drawing.Point(234, 472);
            this.lblFrameRate.Name = "lblFrameRate";
            this.lblFrameRate.Size = new System.Drawing.Size(65, 13);
            this.lblFrameRate.TabIndex = 9;
            this.lblFrameRate.Text = "Frame Rate:";
            // 
            // cbxFormat
            // 
            this.cbxFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbxFormat.Location = new System.Drawing.Point(107, 469);
            this.cbxFormat.Name = "cbxFormat";
            this.cbxFormat.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbxFormat.Size = new System.Drawing.Size(121, 21);
            this.cbxFormat.TabIndex = 8;
            // 
            // lblFormat
            // 
            this.lblFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new System.Drawing.Point(12, 472);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(42, 13);
            this.lblFormat.TabIndex = 7;
            this.lblFormat.Text = "Format:";
            // 
            // btnOutputFilename
            // 
            this.btnOutputFilename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOutputFilename.Location = new System.Drawing.Point(749, 440);
            this.btnOutputFilename.Name = "btnOutputFilename";
            this.btnOutputFilename.Size = new System.Drawing.Size(23, 23);
            this.btnOutputFilename.TabIndex = 6;
            this.btnOutputFilename.Text = "...";
            this.btnOutputFilename.Click += new EventHandler(this.btnOutputFilename_Click);
            // 
            // txtOutputFilename
            // 
            this.txtOutputFilename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtOutputFilename.Location = new System.Drawing.Point(107, 442);
            this.txtOutputFilename.Name = "txtOutputFilename";
            this.txtOutputFilename.Size = new System.Drawing.Size(636, 20);
            this.txtOutputFilename.TabIndex = 5;
            this.txtOutputFilename.TextChanged += new EventHandler(this.txtOutputFilename_TextChanged);
            this.txtOutputFilename.DoubleClick += new EventHandler(this.txtOutputFilename_DoubleClick);
            // 
            // lblOutputFilename
            // 
            this.lblOutputFilename.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOutputFilename.AutoSize = true;
            this.lblOutputFilename.Location = new System.Drawing.Point(12, 445);
            this.lblOutputFilename.Name = "lblOutputFilename";
            this.lblOutputFilename.Size = new System.Drawing.Size(61, 13);
            this.lblOutputFilename.TabIndex = 4;
            this.lblOutputFilename.Text = "Output File:";
            // 
            // lblWriter
            // 
            this.lblWriter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblWriter.AutoSize = true;
            this.lblWriter.Location = new System.Drawing.Point(13, 499);
            this.lblWriter.Name = "lblWriter";
            this.lblWriter.Size = new System.Drawing.Size(38, 13);
            this.lblWriter.TabIndex = 12;
            this.lblWriter.Text = "Writer:";
            // 
            // cbxWriter
            // 
            this.cbxWriter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbxWriter.Location = new System.Drawing.Point(107, 496);
            this.cbxWriter.Name = "cbxWriter";
            this.cbxWriter.Properties.Items.AddRange(new Object[] {
            "FFmpeg",
            "Video for Windows"});
            this.cbxWriter.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.cbxWriter.Size = new System.Drawing.Size(121, 21);
            this.cbxWriter.TabIndex = 13;
            // 
            // ImagesToVideoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(784, 557);
            this.Controls.Add(this.cbxWriter);
            this.Controls.Add(this.lblWriter);
            this.Controls.Add(this.txtQuality);
            this.Controls.Add(this.txtFrameRate);
            this.Controls.Add(this.btnVideoWriter);
            this.Controls.Add(this.lblVideoWriter);
            this.Controls.Add(this.txtVideoWriter);
            this.Controls.Add(this.trbQuality);
            this.Controls.Add(this.trbFrameRate);
            this.Controls.Add(this.lblQuality);
            this.Controls.Add(this.lblFrameRate);
            this.Controls.Add(this.cbxFormat);
            this.Controls.Add(this.lblFormat);
            this.Controls.Add(this.btnOutputFilename);
            this.Controls.Add(this.txtOutputFilename);
            this.Controls.Add(this.lblOutputFilename);
            this.Controls.Add(this.clbFiles);
            this.Controls.Add(this.lblFolder);
            this.Controls.Add(this.btnFolder);
            this.Controls.Add(this.txtFolder);
            this.Name = "ImagesToVideoForm";
            this.Text = "Images to Video";
            ((System.ComponentModel.ISupportInitialize)this.trbQuality).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.trbFrameRate).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        } // method

        #endregion

        // form controls
        private TextEdit txtFolder;
        private SimpleButton btnFolder;
        private LabelControl lblFolder;
        private CheckedListBoxControl clbFiles;
        private TextEdit txtQuality;
        private TextEdit txtFrameRate;
        private SimpleButton btnVideoWriter;
        private LabelControl lblVideoWriter;
        private TextEdit txtVideoWriter;
        private TrackBarControl trbQuality;
        private TrackBarControl trbFrameRate;
        private LabelControl lblQuality;
        private LabelControl lblFrameRate;
        private SnComboBoxEdit cbxFormat;
        private LabelControl lblFormat;
        private SimpleButton btnOutputFilename;
        private TextEdit txtOutputFilename;
        private LabelControl lblOutputFilename;
        private LabelControl lblWriter;
        private SnComboBoxEdit cbxWriter;
    }
}
