namespace Solletra.IncuCyte.Win.Controls {
    partial class MinMaxEditor {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MinMaxEditor));
            this._maxChkBox = new Solletra.Win.Controls.SnCheckEdit();
            this._minChkBox = new Solletra.Win.Controls.SnCheckEdit();
            this._max = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            this._min = new Solletra.IncuCyte.Win.Controls.SnSpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this._maxChkBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._minChkBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._max.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._min.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _maxChkBox
            // 
            this._maxChkBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._maxChkBox.Location = new System.Drawing.Point(127, 5);
            this._maxChkBox.Name = "_maxChkBox";
            this._maxChkBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._maxChkBox.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this._maxChkBox.Properties.Appearance.Options.UseFont = true;
            this._maxChkBox.Properties.Appearance.Options.UseForeColor = true;
            this._maxChkBox.Properties.AutoWidth = true;
            this._maxChkBox.Properties.Caption = "max";
            this._maxChkBox.Properties.PictureChecked = ((System.Drawing.Image)(resources.GetObject("_maxChkBox.Properties.PictureChecked")));
            this._maxChkBox.Properties.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("_maxChkBox.Properties.PictureUnchecked")));
            this._maxChkBox.Size = new System.Drawing.Size(47, 20);
            this._maxChkBox.TabIndex = 2;
            // 
            // _minChkBox
            // 
            this._minChkBox.Location = new System.Drawing.Point(0, 5);
            this._minChkBox.Name = "_minChkBox";
            this._minChkBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._minChkBox.Properties.Appearance.ForeColor = System.Drawing.Color.White;
            this._minChkBox.Properties.Appearance.Options.UseFont = true;
            this._minChkBox.Properties.Appearance.Options.UseForeColor = true;
            this._minChkBox.Properties.AutoWidth = true;
            this._minChkBox.Properties.Caption = "min";
            this._minChkBox.Properties.PictureChecked = ((System.Drawing.Image)(resources.GetObject("_minChkBox.Properties.PictureChecked")));
            this._minChkBox.Properties.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("_minChkBox.Properties.PictureUnchecked")));
            this._minChkBox.Size = new System.Drawing.Size(43, 20);
            this._minChkBox.TabIndex = 0;
            // 
            // _max
            // 
            this._max.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._max.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._max.IsFloatValue = true;
            this._max.Location = new System.Drawing.Point(177, 3);
            this._max.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._max.MinimumSize = new System.Drawing.Size(77, 0);
            this._max.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._max.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._max.Name = "_max";
            this._max.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._max.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._max.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._max.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._max.Properties.Appearance.Options.UseBackColor = true;
            this._max.Properties.Appearance.Options.UseFont = true;
            this._max.Properties.Appearance.Options.UseForeColor = true;
            this._max.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._max.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this._max.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._max.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._max.Properties.Mask.ShowPlaceHolders = false;
            this._max.Properties.Name = "Properties";
            this._max.Properties.NullValuePromptShowForEmptyValue = true;
            this._max.Properties.ValidateOnEnterKey = true;
            this._max.Size = new System.Drawing.Size(77, 24);
            this._max.TabIndex = 3;
            this._max.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // _min
            // 
            this._min.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this._min.IsFloatValue = true;
            this._min.Location = new System.Drawing.Point(46, 3);
            this._min.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this._min.MinimumSize = new System.Drawing.Size(77, 0);
            this._min.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this._min.Mode = Solletra.IncuCyte.Win.Controls.LookMode.Text;
            this._min.Name = "_min";
            this._min.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._min.Properties.Appearance.BackColor = System.Drawing.Color.DimGray;
            this._min.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F);
            this._min.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._min.Properties.Appearance.Options.UseBackColor = true;
            this._min.Properties.Appearance.Options.UseFont = true;
            this._min.Properties.Appearance.Options.UseForeColor = true;
            this._min.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._min.Properties.Mask.EditMask = "[-+]?([0-9]*[.])?[0-9]+([eE][-+]?[0-9]+)?";
            this._min.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this._min.Properties.Mask.ShowPlaceHolders = false;
            this._min.Properties.Name = "Properties";
            this._min.Properties.NullValuePromptShowForEmptyValue = true;
            this._min.Properties.ValidateOnEnterKey = true;
            this._min.Size = new System.Drawing.Size(77, 24);
            this._min.TabIndex = 1;
            this._min.Value = new decimal(new int[] {
            0,
            0,
            0,
            262144});
            // 
            // MinMaxEditor
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._max);
            this.Controls.Add(this._min);
            this.Controls.Add(this._maxChkBox);
            this.Controls.Add(this._minChkBox);
            this.Name = "MinMaxEditor";
            this.Size = new System.Drawing.Size(257, 29);
            ((System.ComponentModel.ISupportInitialize)(this._maxChkBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._minChkBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._max.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._min.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private Solletra.Win.Controls.SnCheckEdit _maxChkBox;
        private Solletra.Win.Controls.SnCheckEdit _minChkBox;
        private SnSpinEdit _min;
        private SnSpinEdit _max;
    }
}
