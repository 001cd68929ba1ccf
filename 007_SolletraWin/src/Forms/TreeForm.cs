/*
 * A form holding a single TreeView docked to fill the client area and exposed read-only.
 * InitializeComponent creates the TreeView, so the property is null until that has run.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Solletra.Win.Forms
{
	public class TreeForm : SnFormBase
	{
		private System.ComponentModel.IContainer components = null;
		private TreeView _treeView;

		public TreeForm()
		{
		}

		public TreeView TreeView
		{
			get
			{
				return _treeView;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		protected override void InitializeComponent()
		{
			this._treeView = new System.Windows.Forms.TreeView();
			this.SuspendLayout();
			// 
			// _treeView
			// 
			this._treeView.Dock = System.Windows.Forms.DockStyle.Fill;
			this._treeView.Location = new System.Drawing.Point(0, 0);
			this._treeView.Name = "_treeView";
			this._treeView.Size = new System.Drawing.Size(304, 344);
			this._treeView.TabIndex = 0;
			// 
			// TreeForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(304, 344);
			this.Controls.Add(this._treeView);
			this.Name = "TreeForm";
			this.Text = "TreeForm";
			this.ResumeLayout(false);

		}
	}
}
