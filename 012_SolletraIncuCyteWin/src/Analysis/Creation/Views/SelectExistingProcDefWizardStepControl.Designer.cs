namespace Solletra.IncuCyte.Win.Analysis.Creation.Views {
    partial class SelectExistingProcDefWizardStepControl {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this._table = new Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls.WizardTableLayout();
            this._procDefEditor = new Solletra.IncuCyte.Win.Jobs.ProcDefEditor();
            this._gridPanel = new System.Windows.Forms.Panel();
            this._procDefGrid = new Solletra.IncuCyte.Win.Jobs.ProcDefs.ProcDefGrid();
            this._table.SuspendLayout();
            this._gridPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _table
            // 
            this._table.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._table.ColumnCount = 2;
            this._table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 325F));
            this._table.Controls.Add(this._procDefEditor, 1, 0);
            this._table.Controls.Add(this._gridPanel, 0, 0);
            this._table.Location = new System.Drawing.Point(0, 0);
            this._table.Name = "_table";
            this._table.RowCount = 1;
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._table.Size = new System.Drawing.Size(959, 531);
            this._table.TabIndex = 6;
            // 
            // _procDefEditor
            // 
            this._procDefEditor.Appearance.BackColor = System.Drawing.Color.FromArgb(51, 56, 59);
            this._procDefEditor.Appearance.Options.UseBackColor = true;
            this._procDefEditor.AutoSize = true;
            this._procDefEditor.Dock = System.Windows.Forms.DockStyle.Right;
            this._procDefEditor.FlyoutPanel = null;
            this._procDefEditor.Location = new System.Drawing.Point(634, 0);
            this._procDefEditor.Margin = new System.Windows.Forms.Padding(0);
            this._procDefEditor.MinimumSize = new System.Drawing.Size(325, 500);
            this._procDefEditor.Name = "_procDefEditor";
            this._procDefEditor.ShowTitleElement = true;
            this._procDefEditor.Size = new System.Drawing.Size(325, 531);
            this._procDefEditor.TabIndex = 0;
            // 
            // _gridPanel
            // 
            this._gridPanel.Controls.Add(this._procDefGrid);
            this._gridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._gridPanel.Location = new System.Drawing.Point(3, 3);
            this._gridPanel.Name = "_gridPanel";
            this._gridPanel.Size = new System.Drawing.Size(628, 525);
            this._gridPanel.TabIndex = 1;
            // 
            // _procDefGrid
            // 
            this._procDefGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._procDefGrid.AutoScroll = true;
            this._procDefGrid.FilterColumnVisible = true;
            this._procDefGrid.Location = new System.Drawing.Point(0, 0);
            this._procDefGrid.Name = "_procDefGrid";
            this._procDefGrid.ObjectiveColumnVisible = true;
            this._procDefGrid.ReadOnlyColumnVisible = false;
            this._procDefGrid.Size = new System.Drawing.Size(628, 525);
            this._procDefGrid.TabIndex = 0;
            // 
            // SelectExistingProcDefWizardStepControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._table);
            this.Name = "SelectExistingProcDefWizardStepControl";
            this.Size = new System.Drawing.Size(962, 534);
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this._gridPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls.WizardTableLayout _table;
        private System.Windows.Forms.Panel _gridPanel;
        private Solletra.IncuCyte.Win.Jobs.ProcDefEditor _procDefEditor;
        private Solletra.IncuCyte.Win.Jobs.ProcDefs.ProcDefGrid _procDefGrid;
    }
}
