namespace Solletra.IncuCyte.Win.Jobs
{
	partial class SkeletonMaskAdjustmentControl
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		protected override void InitializeComponent()
		{
            this._tubeSkeletons = new DevExpress.XtraEditors.CheckEdit();
            this._maskColorButton = new Solletra.Win.Controls.SnColorPicker();
            this.label11 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this._tubeSkeletons.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _tubeSkeletons
            // 
            this._tubeSkeletons.Location = new System.Drawing.Point(3, 2);
            this._tubeSkeletons.Name = "_tubeSkeletons";
            this._tubeSkeletons.Properties.AutoWidth = true;
            this._tubeSkeletons.Properties.Caption = "Show Tube Skeletons";
            this._tubeSkeletons.Size = new System.Drawing.Size(124, 19);
            this._tubeSkeletons.TabIndex = 0;
            this._tubeSkeletons.CheckedChanged += new System.EventHandler(this._tubeSkeletons_CheckedChanged);
            // 
            // _maskColorButton
            // 
            this._maskColorButton.Color = System.Drawing.Color.Red;
            this._maskColorButton.BackColor = System.Drawing.Color.Transparent;
            this._maskColorButton.Location = new System.Drawing.Point(174, 1);
            this._maskColorButton.Name = "_maskColorButton";
            this._maskColorButton.Size = new System.Drawing.Size(19, 18);
            this._maskColorButton.TabIndex = 9;
            this._maskColorButton.Click += new System.EventHandler(this._maskColorButton_Click);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(138, 4);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(29, 13);
            this.label11.TabIndex = 8;
            this.label11.Text = "Color:";
            // 
            // SkeletonMaskAdjustmentControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._tubeSkeletons);
            this.Controls.Add(this._maskColorButton);
            this.Controls.Add(this.label11);
            this.Name = "SkeletonMaskAdjustmentControl";
            this.Size = new System.Drawing.Size(200, 20);
            ((System.ComponentModel.ISupportInitialize)(this._tubeSkeletons.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        #endregion

        private DevExpress.XtraEditors.CheckEdit _tubeSkeletons;
        private Solletra.Win.Controls.SnColorPicker _maskColorButton;
        private DevExpress.XtraEditors.LabelControl label11;
	}
}
