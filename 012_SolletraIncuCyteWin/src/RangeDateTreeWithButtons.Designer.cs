namespace Solletra.IncuCyte.Win
{
	partial class RangeDateTreeWithButtons
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		protected override void InitializeComponent()
		{
			this._rangeType = new Solletra.Win.Controls.SnComboBoxEdit();
			this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
			pnlTop = new DevExpress.XtraEditors.PanelControl();
			lblRangeStart = new DevExpress.XtraEditors.LabelControl();
			radStart = new DevExpress.XtraEditors.CheckEdit();
			btnStartNext = new DevExpress.XtraEditors.SimpleButton();
			btnStartPrev = new DevExpress.XtraEditors.SimpleButton();
			pnlBottom = new DevExpress.XtraEditors.PanelControl();
			radEnd = new DevExpress.XtraEditors.CheckEdit();
			btnEndNext = new DevExpress.XtraEditors.SimpleButton();
			lblRangeEnd = new DevExpress.XtraEditors.LabelControl();
			btnEndPrev = new DevExpress.XtraEditors.SimpleButton();
			rangeDateTree = new RangeDateTree();
			_treeInfoTextBox = new DevExpress.XtraEditors.TextEdit();
			this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._treeInfoLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			_rangeDateTreeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._rangeLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._rangeTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._startLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._endLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this._rangeType.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
			this._layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(pnlTop)).BeginInit();
			pnlTop.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(radStart.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pnlBottom)).BeginInit();
			pnlBottom.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(radEnd.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_treeInfoTextBox.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._treeInfoLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_rangeDateTreeLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._rangeLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._rangeTypeLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._startLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._endLayoutControlItem)).BeginInit();
			this.SuspendLayout();
			// 
			// _rangeType
			// 
			this._rangeType.Location = new System.Drawing.Point(177, 2);
			this._rangeType.Name = "_rangeType";
			this._rangeType.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F);
			this._rangeType.Properties.Appearance.Options.UseFont = true;
			this._rangeType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this._rangeType.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this._rangeType.Size = new System.Drawing.Size(106, 20);
			this._rangeType.StyleController = this._layoutControl;
			this._rangeType.TabIndex = 0;
			this._rangeType.SelectedIndexChanged += new System.EventHandler(this._rangeType_SelectedIndexChanged);
			// 
			// _layoutControl
			// 
			this._layoutControl.Controls.Add(pnlTop);
			this._layoutControl.Controls.Add(pnlBottom);
			this._layoutControl.Controls.Add(rangeDateTree);
			this._layoutControl.Controls.Add(this._rangeType);
			this._layoutControl.Controls.Add(_treeInfoTextBox);
			this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._layoutControl.Location = new System.Drawing.Point(0, 0);
			this._layoutControl.Name = "_layoutControl";
			this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2399, 197, 628, 593);
			this._layoutControl.Root = this._rootLayoutControlGroup;
			this._layoutControl.Size = new System.Drawing.Size(285, 246);
			this._layoutControl.TabIndex = 1;
			this._layoutControl.Text = "layoutControl1";
			// 
			// pnlTop
			// 
			pnlTop.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			pnlTop.Controls.Add(lblRangeStart);
			pnlTop.Controls.Add(radStart);
			pnlTop.Controls.Add(btnStartNext);
			pnlTop.Controls.Add(btnStartPrev);
			pnlTop.Location = new System.Drawing.Point(177, 26);
			pnlTop.Name = "pnlTop";
			pnlTop.Padding = new System.Windows.Forms.Padding(2);
			pnlTop.Size = new System.Drawing.Size(106, 70);
			pnlTop.TabIndex = 2;
			// 
			// lblRangeStart
			// 
			lblRangeStart.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			lblRangeStart.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			lblRangeStart.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			lblRangeStart.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
			lblRangeStart.Location = new System.Drawing.Point(10, 26);
			lblRangeStart.Name = "lblRangeStart";
			lblRangeStart.Size = new System.Drawing.Size(80, 32);
			lblRangeStart.TabIndex = 1;
			lblRangeStart.Text = "Range Start\r\nNot Set";
			// 
			// radStart
			// 
			radStart.Dock = System.Windows.Forms.DockStyle.Top;
			radStart.EditValue = true;
			radStart.Location = new System.Drawing.Point(2, 2);
			radStart.Name = "radStart";
			radStart.Properties.AutoWidth = true;
			radStart.Properties.Caption = " Start Time";
			radStart.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
			radStart.Size = new System.Drawing.Size(74, 19);
			radStart.TabIndex = 0;
			radStart.CheckedChanged += new System.EventHandler(this.radStart_CheckedChanged);
			// 
			// btnStartNext
			// 
			btnStartNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			btnStartNext.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			btnStartNext.Appearance.Options.UseFont = true;
			btnStartNext.Enabled = false;
			btnStartNext.Location = new System.Drawing.Point(63, 58);
			btnStartNext.Name = "btnStartNext";
			btnStartNext.Size = new System.Drawing.Size(32, 24);
			btnStartNext.TabIndex = 3;
			btnStartNext.Text = ">";
			btnStartNext.Click += new System.EventHandler(this.btnStartNext_Click);
			// 
			// btnStartPrev
			// 
			btnStartPrev.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			btnStartPrev.Appearance.Options.UseFont = true;
			btnStartPrev.Enabled = false;
			btnStartPrev.Location = new System.Drawing.Point(10, 60);
			btnStartPrev.Name = "btnStartPrev";
			btnStartPrev.Size = new System.Drawing.Size(32, 24);
			btnStartPrev.TabIndex = 2;
			btnStartPrev.Text = "<";
			btnStartPrev.Click += new System.EventHandler(this.btnStartPrev_Click);
			// 
			// pnlBottom
			// 
			pnlBottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			pnlBottom.Controls.Add(radEnd);
			pnlBottom.Controls.Add(btnEndNext);
			pnlBottom.Controls.Add(lblRangeEnd);
			pnlBottom.Controls.Add(btnEndPrev);
			pnlBottom.Location = new System.Drawing.Point(177, 174);
			pnlBottom.Name = "pnlBottom";
			pnlBottom.Padding = new System.Windows.Forms.Padding(2);
			pnlBottom.Size = new System.Drawing.Size(106, 70);
			pnlBottom.TabIndex = 2;
			// 
			// radEnd
			// 
			radEnd.Dock = System.Windows.Forms.DockStyle.Top;
			radEnd.Location = new System.Drawing.Point(2, 2);
			radEnd.Name = "radEnd";
			radEnd.Properties.AutoWidth = true;
			radEnd.Properties.Caption = "End Time";
			radEnd.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
			radEnd.Size = new System.Drawing.Size(65, 19);
			radEnd.TabIndex = 0;
			radEnd.CheckedChanged += new System.EventHandler(this.radEnd_CheckedChanged);
			// 
			// btnEndNext
			// 
			btnEndNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			btnEndNext.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			btnEndNext.Appearance.Options.UseFont = true;
			btnEndNext.Enabled = false;
			btnEndNext.Location = new System.Drawing.Point(63, 58);
			btnEndNext.Name = "btnEndNext";
			btnEndNext.Size = new System.Drawing.Size(32, 24);
			btnEndNext.TabIndex = 3;
			btnEndNext.Text = ">";
			btnEndNext.Click += new System.EventHandler(this.btnEndNext_Click);
			// 
			// lblRangeEnd
			// 
			lblRangeEnd.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			lblRangeEnd.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
			lblRangeEnd.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
			lblRangeEnd.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftTop;
			lblRangeEnd.Location = new System.Drawing.Point(10, 23);
			lblRangeEnd.Name = "lblRangeEnd";
			lblRangeEnd.Size = new System.Drawing.Size(80, 32);
			lblRangeEnd.TabIndex = 1;
			lblRangeEnd.Text = "Range End\r\nNot Set";
			// 
			// btnEndPrev
			// 
			btnEndPrev.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
			btnEndPrev.Appearance.Options.UseFont = true;
			btnEndPrev.Enabled = false;
			btnEndPrev.Location = new System.Drawing.Point(10, 60);
			btnEndPrev.Name = "btnEndPrev";
			btnEndPrev.Size = new System.Drawing.Size(32, 24);
			btnEndPrev.TabIndex = 2;
			btnEndPrev.Text = "<";
			btnEndPrev.Click += new System.EventHandler(this.btnEndPrev_Click);
			// 
			// rangeDateTree
			// 
			rangeDateTree.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			rangeDateTree.EndBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(249)))), ((int)(((byte)(174)))), ((int)(((byte)(174)))));
			rangeDateTree.Location = new System.Drawing.Point(2, 2);
			rangeDateTree.Name = "rangeDateTree";
			rangeDateTree.ScanTimeProviderSource = null;
			rangeDateTree.SelectedBoundry = SelectedBoundry.None;
			rangeDateTree.Size = new System.Drawing.Size(171, 218);
			rangeDateTree.StartBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(134)))), ((int)(((byte)(175)))), ((int)(((byte)(222)))));
			rangeDateTree.TabIndex = 1;
			rangeDateTree.StartChanged += new System.EventHandler(this.rangeDateTree_StartChanged);
			rangeDateTree.EndChanged += new System.EventHandler(this.rangeDateTree_EndChanged);
			rangeDateTree.RangeChanged += new System.EventHandler(this.rangeDateTree_RangeChanged);
			rangeDateTree.RangeModeChanged += new System.EventHandler(this.rangeDateTree_RangeModeChanged);
			// 
			// _treeInfoTextBox
			// 
			this._treeInfoTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this._treeInfoTextBox.Location = new System.Drawing.Point(2, 224);
			this._treeInfoTextBox.Name = "_treeInfoTextBox";
			this._treeInfoTextBox.Properties.ReadOnly = true;
			this._treeInfoTextBox.Size = new System.Drawing.Size(171, 20);
			this._treeInfoTextBox.StyleController = this._layoutControl;
			this._treeInfoTextBox.TabIndex = 2;
			// 
			// _rootLayoutControlGroup
			// 
			this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this._rootLayoutControlGroup.GroupBordersVisible = false;
			this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._treeInfoLayoutControlItem,
            _rangeDateTreeLayoutControlItem,
            this._rangeLayoutControlGroup});
			this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
			this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this._rootLayoutControlGroup.Name = "Root";
			this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            new DevExpress.XtraLayout.ColumnDefinition(100D, System.Windows.Forms.SizeType.Percent),
            new DevExpress.XtraLayout.ColumnDefinition(110D, System.Windows.Forms.SizeType.Absolute)});
			this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            new DevExpress.XtraLayout.RowDefinition(100D, System.Windows.Forms.SizeType.Percent),
            new DevExpress.XtraLayout.RowDefinition(24D, System.Windows.Forms.SizeType.AutoSize)});
			this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this._rootLayoutControlGroup.Size = new System.Drawing.Size(285, 246);
			this._rootLayoutControlGroup.TextVisible = false;
			// 
			// _treeInfoLayoutControlItem
			// 
			this._treeInfoLayoutControlItem.Control = _treeInfoTextBox;
			this._treeInfoLayoutControlItem.Location = new System.Drawing.Point(0, 222);
			this._treeInfoLayoutControlItem.Name = "_treeInfoLayoutControlItem";
			this._treeInfoLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
			this._treeInfoLayoutControlItem.Size = new System.Drawing.Size(175, 24);
			this._treeInfoLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._treeInfoLayoutControlItem.TextVisible = false;
			// 
			// _rangeDateTreeLayoutControlItem
			// 
			_rangeDateTreeLayoutControlItem.Control = rangeDateTree;
			_rangeDateTreeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			_rangeDateTreeLayoutControlItem.Name = "_rangeDateTreeLayoutControlItem";
			_rangeDateTreeLayoutControlItem.Size = new System.Drawing.Size(175, 222);
			_rangeDateTreeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			_rangeDateTreeLayoutControlItem.TextVisible = false;
			// 
			// _rangeLayoutControlGroup
			// 
			this._rangeLayoutControlGroup.GroupBordersVisible = false;
			this._rangeLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._rangeTypeLayoutControlItem,
            this._startLayoutControlItem,
            this._endLayoutControlItem});
			this._rangeLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
			this._rangeLayoutControlGroup.Location = new System.Drawing.Point(175, 0);
			this._rangeLayoutControlGroup.Name = "_rangeLayoutControlGroup";
			this._rangeLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            new DevExpress.XtraLayout.ColumnDefinition(100D, System.Windows.Forms.SizeType.Percent)});
			this._rangeLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            new DevExpress.XtraLayout.RowDefinition(24D, System.Windows.Forms.SizeType.AutoSize),
            new DevExpress.XtraLayout.RowDefinition(74D, System.Windows.Forms.SizeType.AutoSize),
            new DevExpress.XtraLayout.RowDefinition(100D, System.Windows.Forms.SizeType.Percent),
            new DevExpress.XtraLayout.RowDefinition(74D, System.Windows.Forms.SizeType.AutoSize)});
			this._rangeLayoutControlGroup.OptionsTableLayoutItem.ColumnIndex = 1;
			this._rangeLayoutControlGroup.OptionsTableLayoutItem.RowSpan = 2;
			this._rangeLayoutControlGroup.Size = new System.Drawing.Size(110, 246);
			// 
			// _rangeTypeLayoutControlItem
			// 
			this._rangeTypeLayoutControlItem.Control = this._rangeType;
			this._rangeTypeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._rangeTypeLayoutControlItem.Name = "_rangeTypeLayoutControlItem";
			this._rangeTypeLayoutControlItem.Size = new System.Drawing.Size(110, 24);
			this._rangeTypeLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._rangeTypeLayoutControlItem.TextVisible = false;
			// 
			// _startLayoutControlItem
			// 
			this._startLayoutControlItem.Control = pnlTop;
			this._startLayoutControlItem.Location = new System.Drawing.Point(0, 24);
			this._startLayoutControlItem.Name = "_startLayoutControlItem";
			this._startLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
			this._startLayoutControlItem.Size = new System.Drawing.Size(110, 74);
			this._startLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._startLayoutControlItem.TextVisible = false;
			// 
			// _endLayoutControlItem
			// 
			this._endLayoutControlItem.Control = pnlBottom;
			this._endLayoutControlItem.Location = new System.Drawing.Point(0, 172);
			this._endLayoutControlItem.Name = "_endLayoutControlItem";
			this._endLayoutControlItem.OptionsTableLayoutItem.RowIndex = 3;
			this._endLayoutControlItem.Size = new System.Drawing.Size(110, 74);
			this._endLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._endLayoutControlItem.TextVisible = false;
			// 
			// RangeDateTreeWithButtons
			// 
			this.Appearance.Font = new System.Drawing.Font("Tahoma", 7.8F);
			this.Appearance.Options.UseFont = true;
			this.Controls.Add(this._layoutControl);
			this.MinimumSize = new System.Drawing.Size(250, 180);
			this.Name = "RangeDateTreeWithButtons";
			this.Size = new System.Drawing.Size(285, 246);
			((System.ComponentModel.ISupportInitialize)(this._rangeType.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
			this._layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(pnlTop)).EndInit();
			pnlTop.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(radStart.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pnlBottom)).EndInit();
			pnlBottom.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(radEnd.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(_treeInfoTextBox.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._treeInfoLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(_rangeDateTreeLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._rangeLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._rangeTypeLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._startLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._endLayoutControlItem)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private DevExpress.XtraEditors.TextEdit _treeInfoTextBox;
		private RangeDateTree rangeDateTree;
		private Solletra.Win.Controls.SnComboBoxEdit _rangeType;
		private Solletra.Win.Controls.SnLayoutControl _layoutControl;
		private DevExpress.XtraEditors.PanelControl pnlTop;
		private DevExpress.XtraEditors.LabelControl lblRangeStart;
		private DevExpress.XtraEditors.CheckEdit radStart;
		private DevExpress.XtraEditors.SimpleButton btnStartNext;
		private DevExpress.XtraEditors.SimpleButton btnStartPrev;
		private DevExpress.XtraEditors.PanelControl pnlBottom;
		private DevExpress.XtraEditors.CheckEdit radEnd;
		private DevExpress.XtraEditors.SimpleButton btnEndNext;
		private DevExpress.XtraEditors.LabelControl lblRangeEnd;
		private DevExpress.XtraEditors.SimpleButton btnEndPrev;
		private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem _treeInfoLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _rangeDateTreeLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _rangeTypeLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _endLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _startLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlGroup _rangeLayoutControlGroup;
	}
}
