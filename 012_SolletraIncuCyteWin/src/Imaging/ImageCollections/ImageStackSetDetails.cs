/*
 * Fills a read-only group box of labels with a summary of a ProcDefImageStackSet: job type, stack
 * count, objective magnification, cube name, and for each of phase and two colour channels either
 * the image-size text or "Not Required". The constructor blanks the value labels, and
 * SetImageStackSetDetails then overwrites them on each call. The two colour caption labels are
 * renamed from the cube's colours only when those colours are present, and Clear never resets
 * them.
 */
using System;
using System.Linq;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Jobs.ProcDefs.ImageStacks;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win.Imaging.ImageCollections
{
    /// <summary>
    /// Shows details of a single image stack.
    /// </summary>
    [System.ComponentModel.DesignerCategory("Code")]
    public class ImageStackSetDetails : IcControlBase
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.GroupControl groupBox1;
        private DevExpress.XtraEditors.LabelControl _col2ValLabel;
        private DevExpress.XtraEditors.LabelControl _col1ValLabel;
        private DevExpress.XtraEditors.LabelControl _phaseValLabel;
        private DevExpress.XtraEditors.LabelControl _col2Label;
        private DevExpress.XtraEditors.LabelControl _col1Label;
        private DevExpress.XtraEditors.LabelControl _phaseLabel;
        private DevExpress.XtraEditors.LabelControl label2;
        private DevExpress.XtraEditors.LabelControl _cube;
        private DevExpress.XtraEditors.LabelControl label1;
        private DevExpress.XtraEditors.LabelControl label4;
        private DevExpress.XtraEditors.LabelControl _magnificationLabel;
        private DevExpress.XtraEditors.LabelControl _imageCollectionCount;
        private DevExpress.XtraEditors.LabelControl _jobTypeLabel;
        private DevExpress.XtraEditors.LabelControl label3;

        /// <summary>
        /// Constructor.
        /// </summary>
        public ImageStackSetDetails()
            : base()
        {
            // Replaces designer placeholder texts such as "label3" with empty strings; Clear reads
            // the label fields, so they must already be created when this constructor body runs.
            this.Clear();
            // Overrides the designer caption "Set by code:" shown beside the cube name.
            label4.Text = "Optical Module:";
        }

        /// <summary>
        /// Sets the displayed image collection details.
        /// </summary>
        public void SetImageStackSetDetails(ProcDefImageStackSet procDefImageStackSet)
        {
            _magnificationLabel.Text = procDefImageStackSet.Magnification.ToString();

            _cube.Text = procDefImageStackSet.Cube.Name;

            _jobTypeLabel.Text = procDefImageStackSet.JobType.ToString();

            // Count() enumerates the stacks each time; an empty set shows "0".
            _imageCollectionCount.Text = procDefImageStackSet.Stacks.Count().ToString();

            // One string is shared by every required channel. For example, 1280 by 960 pixels at
            // 1.2345 µm/pixel gives "1280  x 960 @ 1.23 µm/pixel", since the 0.00 format rounds to
            // two decimals.
            string str = procDefImageStackSet.ImageSize.Size_pixels.Width + "  x " + procDefImageStackSet.ImageSize.Size_pixels.Height + " @ " + string.Format("{0:0.00}", procDefImageStackSet.ImageSize.MicronsPerPixel) + " µm/pixel";

            if ( procDefImageStackSet.RequiresPhase )
               _phaseValLabel.Text = str;
            else
               _phaseValLabel.Text = "Not Required";

            if (procDefImageStackSet.RequiresColor1)
               _col1ValLabel.Text = str;
            else
               _col1ValLabel.Text = "Not Required";

             if ( procDefImageStackSet.RequiresColor2 )
               _col2ValLabel.Text = str;
            else
               _col2ValLabel.Text = "Not Required";

            CubeColorSet cubeColorSet = procDefImageStackSet.Cube.Colors;
            // The acquisition type decides the display names for the cube colours used in the
            // channel captions below.
            AcquisitionType at = procDefImageStackSet.AssertedAcquisitionType().ToAcquisitionType();

            // When a cube colour is null the caption keeps its earlier text: the designer's
            // "Green:" or "Red:", or the name set by a previous call.
            if ( cubeColorSet.Color1 != null )
               _col1Label.Text = at.GetCubeColorDisplayName(cubeColorSet.Color1) + ":";

            if ( cubeColorSet.Color2 != null )
               _col2Label.Text = at.GetCubeColorDisplayName(cubeColorSet.Color2) + ":";
        }

        /// <summary>
        /// Wipes out the data.
        /// </summary>
        public void Clear()
        {
            // Only value labels are blanked here; the phase and colour caption labels keep their
            // current text.
            _col1ValLabel.Text = string.Empty;
            _jobTypeLabel.Text = string.Empty;
            _magnificationLabel.Text = string.Empty;
            _phaseValLabel.Text = string.Empty;
            _col2ValLabel.Text = string.Empty;
            _imageCollectionCount.Text = string.Empty;
            _cube.Text = string.Empty;
        }

        /// <summary>
        /// Clean up resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Form Designer Code

        /// <summary>
        /// Creates and lays out the child controls.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.groupBox1 = new DevExpress.XtraEditors.GroupControl();
            this._col2ValLabel = new DevExpress.XtraEditors.LabelControl();
            this._col1ValLabel = new DevExpress.XtraEditors.LabelControl();
            this._phaseValLabel = new DevExpress.XtraEditors.LabelControl();
            this._col2Label = new DevExpress.XtraEditors.LabelControl();
            this._col1Label = new DevExpress.XtraEditors.LabelControl();
            this._phaseLabel = new DevExpress.XtraEditors.LabelControl();
            this.label2 = new DevExpress.XtraEditors.LabelControl();
            this._cube = new DevExpress.XtraEditors.LabelControl();
            this.label1 = new DevExpress.XtraEditors.LabelControl();
            this.label4 = new DevExpress.XtraEditors.LabelControl();
            this._magnificationLabel = new DevExpress.XtraEditors.LabelControl();
            this._imageCollectionCount = new DevExpress.XtraEditors.LabelControl();
            this._jobTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.label3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Style3D;
            this.groupBox1.Controls.Add(this._col2ValLabel);
            this.groupBox1.Controls.Add(this._col1ValLabel);
            this.groupBox1.Controls.Add(this._phaseValLabel);
            this.groupBox1.Controls.Add(this._col2Label);
            this.groupBox1.Controls.Add(this._col1Label);
            this.groupBox1.Controls.Add(this._phaseLabel);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this._cube);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this._magnificationLabel);
            this.groupBox1.Controls.Add(this._imageCollectionCount);
            this.groupBox1.Controls.Add(this._jobTypeLabel);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.groupBox1.LookAndFeel.UseWindowsXPTheme = true;
            this.groupBox1.Location = new System.Drawing.Point(0, -4);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
            this.groupBox1.Size = new System.Drawing.Size(427, 107);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.Text = "Job Type, Required Channels, etc. ";
            this.groupBox1.UseDisabledStatePainter = false;
            // 
            // _col2ValLabel
            // 
            this._col2ValLabel.AutoSize = true;
            this._col2ValLabel.Location = new System.Drawing.Point(273, 89);
            this._col2ValLabel.Name = "_col2ValLabel";
            this._col2ValLabel.Size = new System.Drawing.Size(35, 13);
            this._col2ValLabel.TabIndex = 18;
            this._col2ValLabel.Text = "label8";
            // 
            // _col1ValLabel
            // 
            this._col1ValLabel.AutoSize = true;
            this._col1ValLabel.Location = new System.Drawing.Point(273, 67);
            this._col1ValLabel.Name = "_col1ValLabel";
            this._col1ValLabel.Size = new System.Drawing.Size(35, 13);
            this._col1ValLabel.TabIndex = 17;
            this._col1ValLabel.Text = "label7";
            // 
            // _phaseValLabel
            // 
            this._phaseValLabel.AutoSize = true;
            this._phaseValLabel.Location = new System.Drawing.Point(273, 45);
            this._phaseValLabel.Name = "_phaseValLabel";
            this._phaseValLabel.Size = new System.Drawing.Size(35, 13);
            this._phaseValLabel.TabIndex = 15;
            this._phaseValLabel.Text = "label6";
            // 
            // _col2Label
            // 
            this._col2Label.AutoSize = true;
            this._col2Label.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._col2Label.Location = new System.Drawing.Point(236, 89);
            this._col2Label.Name = "_col2Label";
            this._col2Label.Size = new System.Drawing.Size(30, 13);
            this._col2Label.TabIndex = 13;
            this._col2Label.Text = "Red:";
            // 
            // _col1Label
            // 
            this._col1Label.AutoSize = true;
            this._col1Label.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._col1Label.Location = new System.Drawing.Point(227, 67);
            this._col1Label.Name = "_col1Label";
            this._col1Label.Size = new System.Drawing.Size(39, 13);
            this._col1Label.TabIndex = 11;
            this._col1Label.Text = "Green:";
            // 
            // _phaseLabel
            // 
            this._phaseLabel.AutoSize = true;
            this._phaseLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._phaseLabel.Location = new System.Drawing.Point(226, 45);
            this._phaseLabel.Name = "_phaseLabel";
            this._phaseLabel.Size = new System.Drawing.Size(40, 13);
            this._phaseLabel.TabIndex = 9;
            this._phaseLabel.Text = "Phase:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(27, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Job Type:";
            // 
            // _cube
            // 
            this._cube.AutoSize = true;
            this._cube.Location = new System.Drawing.Point(86, 89);
            this._cube.Name = "_cube";
            this._cube.Size = new System.Drawing.Size(35, 13);
            this._cube.TabIndex = 22;
            this._cube.Text = "label5";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 67);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Objective:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(11, 89);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(70, 13);
            this.label4.TabIndex = 21;
            this.label4.Text = "Set by code:";
            // 
            // _magnificationLabel
            // 
            this._magnificationLabel.AutoSize = true;
            this._magnificationLabel.Location = new System.Drawing.Point(86, 67);
            this._magnificationLabel.Name = "_magnificationLabel";
            this._magnificationLabel.Size = new System.Drawing.Size(35, 13);
            this._magnificationLabel.TabIndex = 14;
            this._magnificationLabel.Text = "label3";
            // 
            // _imageCollectionCount
            // 
            this._imageCollectionCount.AutoSize = true;
            this._imageCollectionCount.Location = new System.Drawing.Point(86, 45);
            this._imageCollectionCount.Name = "_imageCollectionCount";
            this._imageCollectionCount.Size = new System.Drawing.Size(35, 13);
            this._imageCollectionCount.TabIndex = 20;
            this._imageCollectionCount.Text = "label4";
            // 
            // _jobTypeLabel
            // 
            this._jobTypeLabel.AutoSize = true;
            this._jobTypeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._jobTypeLabel.Location = new System.Drawing.Point(86, 24);
            this._jobTypeLabel.Name = "_jobTypeLabel";
            this._jobTypeLabel.Size = new System.Drawing.Size(41, 13);
            this._jobTypeLabel.TabIndex = 16;
            this._jobTypeLabel.Text = "label4";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 19;
            this.label3.Text = "No. of Stacks:";
            // 
            // ImageStackSetDetails
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.groupBox1);
            this.Name = "ImageStackSetDetails";
            this.Size = new System.Drawing.Size(430, 103);
            ((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion




    }

}
