namespace Solletra.IncuCyte.Win.Controls
{
    partial class CustomTreeViewWithCloseButton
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
            this.components = new System.ComponentModel.Container();
            this._closeBtn = new Solletra.Win.Controls.ExitButton();
            this._customTreeView = new Solletra.IncuCyte.Win.Controls.CustomTree();
            this.SuspendLayout();
            // 
            // _closeBtn
            // 
            this._closeBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._closeBtn.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._closeBtn.Appearance.Options.UseBackColor = true;
            this._closeBtn.Location = new System.Drawing.Point(258, 0);
            this._closeBtn.Name = "_closeBtn";
            this._closeBtn.Size = new System.Drawing.Size(17, 17);
            this._closeBtn.TabIndex = 1;
            this._closeBtn.ToolTipString = null;
            // 
            // _customTreeView
            // 
            this._customTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));            
            this._customTreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawAll;
            this._customTreeView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._customTreeView.Location = new System.Drawing.Point(0, 0);
            this._customTreeView.Name = "_customTreeView";
            this._customTreeView.Scrollable = false;
            this._customTreeView.SingleOpenNodeMode = false;
            this._customTreeView.Size = new System.Drawing.Size(259, 339);
            this._customTreeView.TabIndex = 0;
            // 
            // CustomTreeViewWithCloseButton
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._closeBtn);
            this.Controls.Add(this._customTreeView);
            this.Name = "CustomTreeViewWithCloseButton";
            this.Size = new System.Drawing.Size(275, 341);
            this.ResumeLayout(false);

        }

        #endregion

        private Solletra.Win.Controls.ExitButton _closeBtn;
        private CustomTree _customTreeView;



    }
}
