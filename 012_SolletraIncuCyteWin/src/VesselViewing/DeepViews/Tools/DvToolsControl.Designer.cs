using System.ComponentModel;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Apis;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.VesselViewing.DeepViews.Tools
{
	partial class DvToolsControl : IDvFlyoutControlContainer
    {
        #region Fields
        private DeepViewUIState _uiState;
        #endregion

        #region Properties
        public bool AllowUnpacking
        {
            get
            {
                return _packedCheck.Visible;
            }
            private set
            {
                _packedCheck.Visible = _packedCheck.Enabled = value;
            }
        }
        #endregion

        #region Private Methods
        private void _packedCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_bindingMute.IsMuted)
            {
                return;
            }
            _uiState.PackedView = _packedCheck.Checked;
        }

        private void _labelsCheck_CheckedChanged(object sender, System.EventArgs e)
        {
            if (_bindingMute.IsMuted)
            {
                return;
            }
            _uiState.ShowLabels = _labelsCheck.Checked;
        }
        #endregion

        #region IDvFlyoutBaseControl Methods
        public void LoadContext(DeepViewUIState uiState, IDeepViewDemoApi api, bool supportsEditMetrics)

        {
            _uiState = uiState;
            using (new FlowControl.Mute(_bindingMute))
            {
                _labelsCheck.Checked = _uiState.ShowLabels;
                _packedCheck.Checked = _uiState.PackedView;
            }
            if (_uiState.View.SupportsVesselLoading)
            {
                _dvMetricsControl.LoadContext(_uiState, api,supportsEditMetrics);
            }
            AllowUnpacking = _uiState.View.AllowsUnpacking;
        }

        public int GetBestHeight()
        {
            return HEIGHT;
        }
        #endregion


        public DevExpress.XtraBars.Navigation.AccordionControlElement GetAccordionElement(IDvFlyoutAccordionElementList elems)
        {
            return elems.ToolsElement;
        }

        /// <summary>
        /// Let grid scroll back to initial state
        /// </summary>
        public void CollapseMetricsGrid()
        {
            _dvMetricsControl.CollapseGrid();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DvToolsControl));
            this._packedCheck = new Solletra.Win.Controls.SnCheckEdit();
            this._labelsCheck = new Solletra.Win.Controls.SnCheckEdit();
            this._dvMetricsControl = new DvMetricsControl();
            ((ISupportInitialize)(this._packedCheck.Properties)).BeginInit();
            ((ISupportInitialize)(this._labelsCheck.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _packedCheck
            // 
            this._packedCheck.EditValue = true;
            this._packedCheck.Location = new System.Drawing.Point(3, 124);
            this._packedCheck.Name = "_packedCheck";
            this._packedCheck.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._packedCheck.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._packedCheck.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._packedCheck.Properties.Appearance.Options.UseBackColor = true;
            this._packedCheck.Properties.Appearance.Options.UseFont = true;
            this._packedCheck.Properties.Appearance.Options.UseForeColor = true;
            this._packedCheck.Properties.Caption = "Packed View";
            this._packedCheck.Properties.PictureChecked = ((System.Drawing.Image)(resources.GetObject("_packedCheck.Properties.PictureChecked")));
            this._packedCheck.Properties.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("_packedCheck.Properties.PictureUnchecked")));
            this._packedCheck.Size = new System.Drawing.Size(121, 22);
            this._packedCheck.TabIndex = 1;
            // 
            // _labelsCheck
            // 
            this._labelsCheck.EditValue = true;
            this._labelsCheck.Location = new System.Drawing.Point(3, 3);
            this._labelsCheck.Name = "_labelsCheck";
            this._labelsCheck.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._labelsCheck.Properties.Appearance.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._labelsCheck.Properties.Appearance.ForeColor = System.Drawing.Color.LightGray;
            this._labelsCheck.Properties.Appearance.Options.UseBackColor = true;
            this._labelsCheck.Properties.Appearance.Options.UseFont = true;
            this._labelsCheck.Properties.Appearance.Options.UseForeColor = true;
            this._labelsCheck.Properties.Caption = "Labels ";
            this._labelsCheck.Properties.PictureChecked = ((System.Drawing.Image)(resources.GetObject("_labelsCheck.Properties.PictureChecked")));
            this._labelsCheck.Properties.PictureUnchecked = ((System.Drawing.Image)(resources.GetObject("_labelsCheck.Properties.PictureUnchecked")));
            this._labelsCheck.Size = new System.Drawing.Size(75, 22);
            this._labelsCheck.TabIndex = 0;
            // 
            // _dvMetricsControl
            // 
            this._dvMetricsControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._dvMetricsControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
            this._dvMetricsControl.Location = new System.Drawing.Point(2, 31);
            this._dvMetricsControl.Name = "_dvMetricsControl";
            this._dvMetricsControl.Size = new System.Drawing.Size(171, 87);
            this._dvMetricsControl.TabIndex = 2;
            // 
            // DvToolsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._dvMetricsControl);
            this.Controls.Add(this._packedCheck);
            this.Controls.Add(this._labelsCheck);
            this.Name = "DvToolsControl";
            this.Size = new System.Drawing.Size(177, 166);
            ((ISupportInitialize)(this._packedCheck.Properties)).EndInit();
            ((ISupportInitialize)(this._labelsCheck.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private Solletra.Win.Controls.SnCheckEdit _labelsCheck;
        private Solletra.Win.Controls.SnCheckEdit _packedCheck;
        private DvMetricsControl _dvMetricsControl;
    }
}
