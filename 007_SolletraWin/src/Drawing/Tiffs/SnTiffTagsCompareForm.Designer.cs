using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Solletra.Win.Drawing.Tiffs
{
	public partial class SnTiffTagsCompareForm
	{
		#region Private Designer Member

		private System.ComponentModel.IContainer components = null;
		private TextEdit txtMetadataFilename1;
		private TextEdit txtMetadataFilename2;
		private LabelControl lblMetadata1;
		private LabelControl lblMetadata2;
		private TableLayoutPanel tblMetadata;
		private PanelControl panMetadata1;
		private PanelControl panMetadata2;
		private SimpleButton btnClose;
		private LabelControl lblResultNodesIdentical;
		private LabelControl lblResultNodesNotIdentical;
		private TableLayoutPanel tblResult;
		private Timer timDelayedOnLoad;
		private ProgressBarControl pgbCompare;
		private TreeView tvwMetadataTree1;
		private TreeView tvwMetadataTree2;

		#endregion Private Designer Member

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">
		/// True if managed resources should be disposed; otherwise, false.
		/// </param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer Generated Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		protected override void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			this.txtMetadataFilename1 = new TextEdit();
			this.txtMetadataFilename2 = new TextEdit();
			this.lblMetadata1 = new LabelControl();
			this.lblMetadata2 = new LabelControl();
			this.tblMetadata = new TableLayoutPanel();
			this.panMetadata1 = new PanelControl();
			this.tvwMetadataTree1 = new TreeView();
			this.panMetadata2 = new PanelControl();
			this.tvwMetadataTree2 = new TreeView();
			this.btnClose = new SimpleButton();
			this.lblResultNodesNotIdentical = new LabelControl();
			this.lblResultNodesIdentical = new LabelControl();
			this.tblResult = new TableLayoutPanel();
			this.timDelayedOnLoad = new Timer(this.components);
			this.pgbCompare = new DevExpress.XtraEditors.ProgressBarControl();
			this.tblMetadata.SuspendLayout();
			this.panMetadata1.SuspendLayout();
			this.panMetadata2.SuspendLayout();
			this.tblResult.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtMetadataFilename1
			// 
			this.txtMetadataFilename1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtMetadataFilename1.Location = new System.Drawing.Point(44, 0);
			this.txtMetadataFilename1.Name = "txtMetadataFilename1";
			this.txtMetadataFilename1.ReadOnly = true;
			this.txtMetadataFilename1.Size = new System.Drawing.Size(330, 20);
			this.txtMetadataFilename1.TabIndex = 1;
			// 
			// txtMetadataFilename2
			// 
			this.txtMetadataFilename2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtMetadataFilename2.Location = new System.Drawing.Point(44, 0);
			this.txtMetadataFilename2.Name = "txtMetadataFilename2";
			this.txtMetadataFilename2.ReadOnly = true;
			this.txtMetadataFilename2.Size = new System.Drawing.Size(330, 20);
			this.txtMetadataFilename2.TabIndex = 1;
			// 
			// lblMetadata1
			// 
			this.lblMetadata1.AutoSize = true;
			this.lblMetadata1.Location = new System.Drawing.Point(3, 3);
			this.lblMetadata1.Name = "lblMetadata1";
			this.lblMetadata1.Size = new System.Drawing.Size(35, 13);
			this.lblMetadata1.TabIndex = 0;
			this.lblMetadata1.Text = "File 1:";
			// 
			// lblMetadata2
			// 
			this.lblMetadata2.AutoSize = true;
			this.lblMetadata2.Location = new System.Drawing.Point(3, 3);
			this.lblMetadata2.Name = "lblMetadata2";
			this.lblMetadata2.Size = new System.Drawing.Size(35, 13);
			this.lblMetadata2.TabIndex = 0;
			this.lblMetadata2.Text = "File 2:";
			// 
			// tblMetadata
			// 
			this.tblMetadata.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tblMetadata.ColumnCount = 2;
			this.tblMetadata.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblMetadata.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblMetadata.Controls.Add(this.panMetadata1, 0, 0);
			this.tblMetadata.Controls.Add(this.panMetadata2, 1, 0);
			this.tblMetadata.Location = new System.Drawing.Point(12, 12);
			this.tblMetadata.Name = "tblMetadata";
			this.tblMetadata.RowCount = 1;
			this.tblMetadata.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblMetadata.Size = new System.Drawing.Size(760, 509);
			this.tblMetadata.TabIndex = 0;
			// 
			// panMetadata1
			// 
			this.panMetadata1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panMetadata1.Controls.Add(this.tvwMetadataTree1);
			this.panMetadata1.Controls.Add(this.lblMetadata1);
			this.panMetadata1.Controls.Add(this.txtMetadataFilename1);
			this.panMetadata1.Location = new System.Drawing.Point(3, 3);
			this.panMetadata1.Name = "panMetadata1";
			this.panMetadata1.Size = new System.Drawing.Size(374, 503);
			this.panMetadata1.TabIndex = 0;
			// 
			// tvwMetadataTree1
			// 
			this.tvwMetadataTree1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tvwMetadataTree1.FullRowSelect = true;
			this.tvwMetadataTree1.HideSelection = false;
			this.tvwMetadataTree1.Location = new System.Drawing.Point(44, 27);
			this.tvwMetadataTree1.Name = "tvwMetadataTree1";
			this.tvwMetadataTree1.ShowLines = false;
			this.tvwMetadataTree1.ShowNodeToolTips = true;
			this.tvwMetadataTree1.Size = new System.Drawing.Size(330, 476);
			this.tvwMetadataTree1.TabIndex = 2;
			this.tvwMetadataTree1.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.tvwMetadataTreeX_AfterCollapse);
			this.tvwMetadataTree1.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvwMetadataTreeX_AfterExpand);
			this.tvwMetadataTree1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwMetadataTree1_AfterSelect);
			this.tvwMetadataTree1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwMetadataTree1_NodeMouseXClick);
			this.tvwMetadataTree1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwMetadataTree1_NodeMouseXClick);
			this.tvwMetadataTree1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvwMetadataTree1_KeyDown);
			// 
			// panMetadata2
			// 
			this.panMetadata2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.panMetadata2.Controls.Add(this.tvwMetadataTree2);
			this.panMetadata2.Controls.Add(this.txtMetadataFilename2);
			this.panMetadata2.Controls.Add(this.lblMetadata2);
			this.panMetadata2.Location = new System.Drawing.Point(383, 3);
			this.panMetadata2.Name = "panMetadata2";
			this.panMetadata2.Size = new System.Drawing.Size(374, 503);
			this.panMetadata2.TabIndex = 1;
			// 
			// tvwMetadataTree2
			// 
			this.tvwMetadataTree2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tvwMetadataTree2.FullRowSelect = true;
			this.tvwMetadataTree2.HideSelection = false;
			this.tvwMetadataTree2.Location = new System.Drawing.Point(44, 27);
			this.tvwMetadataTree2.Name = "tvwMetadataTree2";
			this.tvwMetadataTree2.ShowLines = false;
			this.tvwMetadataTree2.ShowNodeToolTips = true;
			this.tvwMetadataTree2.Size = new System.Drawing.Size(330, 476);
			this.tvwMetadataTree2.TabIndex = 2;
			this.tvwMetadataTree2.AfterCollapse += new System.Windows.Forms.TreeViewEventHandler(this.tvwMetadataTreeX_AfterCollapse);
			this.tvwMetadataTree2.AfterExpand += new System.Windows.Forms.TreeViewEventHandler(this.tvwMetadataTreeX_AfterExpand);
			this.tvwMetadataTree2.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvwMetadataTree2_AfterSelect);
			this.tvwMetadataTree2.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwMetadataTree2_NodeMouseXClick);
			this.tvwMetadataTree2.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tvwMetadataTree2_NodeMouseXClick);
			this.tvwMetadataTree2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tvwMetadataTree2_KeyDown);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(697, 527);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 3;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// lblResultNodesNotIdentical
			// 
			this.lblResultNodesNotIdentical.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lblResultNodesNotIdentical.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.lblResultNodesNotIdentical.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblResultNodesNotIdentical.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblResultNodesNotIdentical.Location = new System.Drawing.Point(342, 0);
			this.lblResultNodesNotIdentical.Name = "lblResultNodesNotIdentical";
			this.lblResultNodesNotIdentical.Size = new System.Drawing.Size(334, 23);
			this.lblResultNodesNotIdentical.TabIndex = 1;
			this.lblResultNodesNotIdentical.Text = "[set by code]";
			this.lblResultNodesNotIdentical.Visible = false;
			// 
			// lblResultNodesIdentical
			// 
			this.lblResultNodesIdentical.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this.lblResultNodesIdentical.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			this.lblResultNodesIdentical.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblResultNodesIdentical.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblResultNodesIdentical.Location = new System.Drawing.Point(3, 0);
			this.lblResultNodesIdentical.Name = "lblResultNodesIdentical";
			this.lblResultNodesIdentical.Size = new System.Drawing.Size(333, 23);
			this.lblResultNodesIdentical.TabIndex = 0;
			this.lblResultNodesIdentical.Text = "[set by code]";
			this.lblResultNodesIdentical.Visible = false;
			// 
			// tblResult
			// 
			this.tblResult.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tblResult.ColumnCount = 2;
			this.tblResult.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblResult.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblResult.Controls.Add(this.lblResultNodesNotIdentical, 1, 0);
			this.tblResult.Controls.Add(this.lblResultNodesIdentical, 0, 0);
			this.tblResult.Location = new System.Drawing.Point(12, 527);
			this.tblResult.Name = "tblResult";
			this.tblResult.RowCount = 1;
			this.tblResult.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tblResult.Size = new System.Drawing.Size(679, 23);
			this.tblResult.TabIndex = 2;
			// 
			// timDelayedOnLoad
			// 
			this.timDelayedOnLoad.Tick += new System.EventHandler(this.timDelayedOnLoad_Tick);
			// 
			// pgbCompare
			// 
			this.pgbCompare.Location = new System.Drawing.Point(12, 527);
			this.pgbCompare.Name = "pgbCompare";
			this.pgbCompare.Properties.Maximum = 1000;
			this.pgbCompare.Size = new System.Drawing.Size(679, 23);
			this.pgbCompare.TabIndex = 1;
			this.pgbCompare.Visible = false;
			// 
			// SnTiffTagsCompareForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(784, 562);
			this.Controls.Add(this.pgbCompare);
			this.Controls.Add(this.tblResult);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.tblMetadata);
			this.MinimumSize = new System.Drawing.Size(670, 500);
			this.Name = "SnTiffTagsCompareForm";
			this.Text = "Solletra TIFF Tags - Compare Metadata";
			this.tblMetadata.ResumeLayout(false);
			this.panMetadata1.ResumeLayout(false);
			this.panMetadata1.PerformLayout();
			this.panMetadata2.ResumeLayout(false);
			this.panMetadata2.PerformLayout();
			this.tblResult.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion Designer Generated Code
	}
}
