namespace Solletra.IncuCyte.Win.Jobs.Statusing {
    partial class AlysJobStatusForm {
        private System.ComponentModel.IContainer components = null;

        private AlysJobStatusControl analysisStatusGrid;

        public void LoadContext(Apis.IAlysJobStatusApi api)
        {
            this.Text = $"{api?.SessionDescriptor()} Analysis Queue";
            this.analysisStatusGrid.LoadContext(api);
        }

        void AlysJobStatusForm_Load(object sender, System.EventArgs e)
        {
            this.analysisStatusGrid.AutoRefreshEnabled = true;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        protected override void InitializeComponent() {
            this.analysisStatusGrid = new AlysJobStatusControl();
            this.SuspendLayout();
            // 
            // analysisStatusGrid
            // 
            this.analysisStatusGrid.AutoRefreshEnabled = false;
            this.analysisStatusGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.analysisStatusGrid.Location = new System.Drawing.Point(0, 0);
            this.analysisStatusGrid.Name = "analysisStatusGrid";
            this.analysisStatusGrid.ShowFindOptions = true;
            this.analysisStatusGrid.Size = new System.Drawing.Size(934, 411);
            this.analysisStatusGrid.TabIndex = 0;
            // 
            // AlysJobStatusForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(934, 411);
            this.Controls.Add(this.analysisStatusGrid);
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "AlysJobStatusForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Analysis Queue";
            this.Load += new System.EventHandler(this.AlysJobStatusForm_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
