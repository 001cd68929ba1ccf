namespace Solletra.IncuCyte.Win.Analysis.Creation.Views
{
    partial class NewOrExistingProcDefWizardStepControl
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
        private void InitializeComponent()
        {
            this._table = new Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls.WizardTableLayout();
            this._CopyExistingRadioButton = new Solletra.IncuCyte.Win.Controls.FlatWizardItem();
            this._UseExistingRadioButton = new Solletra.IncuCyte.Win.Controls.FlatWizardItem();
            this._CreateNewRadioButton = new Solletra.IncuCyte.Win.Controls.FlatWizardItem();
            this._table.SuspendLayout();
            this.SuspendLayout();
            // 
            // _table
            // 
            this._table.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._table.ColumnCount = 1;
            this._table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._table.Controls.Add(this._UseExistingRadioButton, 0, 2);
            this._table.Controls.Add(this._CopyExistingRadioButton, 0, 1);
            this._table.Controls.Add(this._CreateNewRadioButton, 0, 0);
            this._table.Location = new System.Drawing.Point(0, 0);
            this._table.Name = "_table";
            this._table.RowCount = 3;
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this._table.Size = new System.Drawing.Size(948, 533);
            this._table.TabIndex = 4;
            // 
            // _CopyExistingRadioButton
            // 
            this._CopyExistingRadioButton.AllowFocus = false;
            this._CopyExistingRadioButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._CopyExistingRadioButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._CopyExistingRadioButton.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._CopyExistingRadioButton.Appearance.Options.UseBackColor = true;
            this._CopyExistingRadioButton.Appearance.Options.UseFont = true;
            this._CopyExistingRadioButton.Appearance.Options.UseTextOptions = true;
            this._CopyExistingRadioButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._CopyExistingRadioButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._CopyExistingRadioButton.AutoSize = true;
            this._CopyExistingRadioButton.AutoWidthInLayoutControl = true;
            this._CopyExistingRadioButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._CopyExistingRadioButton.GroupIndex = 1;
            this._CopyExistingRadioButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.copy_32x32;
            this._CopyExistingRadioButton.ItemDescription = "Use a previously-created Analysis Definition as a template to launch a new analysi" +
                "s.";
            this._CopyExistingRadioButton.ItemImage = global::Solletra.IncuCyte.Win.Properties.Resources.copy_32x32;
            this._CopyExistingRadioButton.ItemTitle = "Copy Existing Analysis Definition";
            this._CopyExistingRadioButton.Location = new System.Drawing.Point(3, 357);
            this._CopyExistingRadioButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._CopyExistingRadioButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._CopyExistingRadioButton.Name = "_CopyExistingRadioButton";
            this._CopyExistingRadioButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._CopyExistingRadioButton.Size = new System.Drawing.Size(530, 46);
            this._CopyExistingRadioButton.TabIndex = 5;
            this._CopyExistingRadioButton.TabStop = false;
            this._CopyExistingRadioButton.Text = "<size=+6><b>Copy Existing Analysis Definition</b></size><br>Use a previously-create" +
                "d Analysis Definition as a template to launch a new analysis.";
            // 
            // _UseExistingRadioButton
            // 
            this._UseExistingRadioButton.AllowFocus = false;
            this._UseExistingRadioButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._UseExistingRadioButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._UseExistingRadioButton.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._UseExistingRadioButton.Appearance.Options.UseBackColor = true;
            this._UseExistingRadioButton.Appearance.Options.UseFont = true;
            this._UseExistingRadioButton.Appearance.Options.UseTextOptions = true;
            this._UseExistingRadioButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._UseExistingRadioButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._UseExistingRadioButton.AutoSize = true;
            this._UseExistingRadioButton.AutoWidthInLayoutControl = true;
            this._UseExistingRadioButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._UseExistingRadioButton.GroupIndex = 1;
            this._UseExistingRadioButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.additemflat_32x32;
            this._UseExistingRadioButton.ItemDescription = "Launch the analysis using a previously-created Analysis Definition.";
            this._UseExistingRadioButton.ItemImage = global::Solletra.IncuCyte.Win.Properties.Resources.additemflat_32x32;
            this._UseExistingRadioButton.ItemTitle = "Use Existing Analysis Definition";
            this._UseExistingRadioButton.Location = new System.Drawing.Point(3, 180);
            this._UseExistingRadioButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._UseExistingRadioButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._UseExistingRadioButton.Name = "_UseExistingRadioButton";
            this._UseExistingRadioButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._UseExistingRadioButton.Size = new System.Drawing.Size(428, 46);
            this._UseExistingRadioButton.TabIndex = 5;
            this._UseExistingRadioButton.TabStop = false;
            this._UseExistingRadioButton.Text = "<size=+6><b>Use Existing Analysis Definition</b></size><br>Launch the analysis usin" +
                "g a previously-created Analysis Definition.";
            // 
            // _CreateNewRadioButton
            // 
            this._CreateNewRadioButton.AllowFocus = false;
            this._CreateNewRadioButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._CreateNewRadioButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._CreateNewRadioButton.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._CreateNewRadioButton.Appearance.Options.UseBackColor = true;
            this._CreateNewRadioButton.Appearance.Options.UseFont = true;
            this._CreateNewRadioButton.Appearance.Options.UseTextOptions = true;
            this._CreateNewRadioButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._CreateNewRadioButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this._CreateNewRadioButton.AutoSize = true;
            this._CreateNewRadioButton.AutoWidthInLayoutControl = true;
            this._CreateNewRadioButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._CreateNewRadioButton.GroupIndex = 1;
            this._CreateNewRadioButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.add_32x32;
            this._CreateNewRadioButton.ItemDescription = "Select representative images, tune the Analysis Definition, then launch the analys" +
                "is.";
            this._CreateNewRadioButton.ItemImage = global::Solletra.IncuCyte.Win.Properties.Resources.add_32x32;
            this._CreateNewRadioButton.ItemTitle = "Create New Analysis Definition";
            this._CreateNewRadioButton.Location = new System.Drawing.Point(3, 3);
            this._CreateNewRadioButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._CreateNewRadioButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._CreateNewRadioButton.Name = "_CreateNewRadioButton";
            this._CreateNewRadioButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._CreateNewRadioButton.Size = new System.Drawing.Size(529, 46);
            this._CreateNewRadioButton.TabIndex = 5;
            this._CreateNewRadioButton.TabStop = false;
            this._CreateNewRadioButton.Text = "<size=+6><b>Create New Analysis Definition</b></size><br>Select representative ima" +
                "ges, tune the Analysis Definition, then launch the analysis.";
            // 
            // NewOrExistingProcDefWizardStepControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._table);
            this.MinimumSize = new System.Drawing.Size(950, 536);
            this.Name = "NewOrExistingProcDefWizardStepControl";
            this.Size = new System.Drawing.Size(950, 536);
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.WizardTableLayout _table;
        private Solletra.IncuCyte.Win.Controls.FlatWizardItem _CreateNewRadioButton;
        private Solletra.IncuCyte.Win.Controls.FlatWizardItem _UseExistingRadioButton;
        private Solletra.IncuCyte.Win.Controls.FlatWizardItem _CopyExistingRadioButton;
    }
}
