using DevExpress.Utils;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Solletra.Win.Forms;
namespace Solletra.IncuCyte.Win.Vessels
{
   partial class UnmixEditor
   {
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
         this.components = new System.ComponentModel.Container();
         DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
         DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
         DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
         DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
         DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
         DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
         DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
         this._toolTipController = new DevExpress.Utils.ToolTipController( this.components );
         this._layoutControl = new DevExpress.XtraLayout.LayoutControl();
         this._unmixEditorPanel = new DevExpress.Utils.Layout.StackPanel();
         this._btnPanel = new DevExpress.XtraEditors.PanelControl();
         this._saveButton = new DevExpress.XtraEditors.SimpleButton();
         this._restoreButton = new DevExpress.XtraEditors.SimpleButton();
         this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
         this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
         this._unmixPanelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
         this._unmixLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
         ( (System.ComponentModel.ISupportInitialize) ( this._layoutControl ) ).BeginInit();
         this._layoutControl.SuspendLayout();
         ( (System.ComponentModel.ISupportInitialize) ( this._unmixEditorPanel ) ).BeginInit();
         ( (System.ComponentModel.ISupportInitialize) ( this._btnPanel ) ).BeginInit();
         this._btnPanel.SuspendLayout();
         ( (System.ComponentModel.ISupportInitialize) ( this._rootLayoutControlGroup ) ).BeginInit();
         ( (System.ComponentModel.ISupportInitialize) ( this.layoutControlItem1 ) ).BeginInit();
         ( (System.ComponentModel.ISupportInitialize) ( this._unmixPanelLayoutControlItem ) ).BeginInit();
         ( (System.ComponentModel.ISupportInitialize) ( this._unmixLayoutControlItem ) ).BeginInit();
         this.SuspendLayout();
         // 
         // _toolTipController
         // 
         this._toolTipController.AllowHtmlText = true;
         this._toolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
         // 
         // _layoutControl
         // 
         this._layoutControl.Controls.Add( this._unmixEditorPanel );
         this._layoutControl.Controls.Add( this._btnPanel );
         this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
         this._layoutControl.Location = new System.Drawing.Point( 0, 0 );
         this._layoutControl.Margin = new System.Windows.Forms.Padding( 0 );
         this._layoutControl.Name = "_layoutControl";
         this._layoutControl.Root = this._rootLayoutControlGroup;
         this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle( 689, 187, 650, 400 );
         this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
         this._layoutControl.Size = new System.Drawing.Size( 270, 466 );
         this._layoutControl.TabIndex = 9;
         this._layoutControl.Text = "layoutControl1";
         // 
         // _unmixEditorPanel
         // 
         this._unmixEditorPanel.LayoutDirection = StackPanelLayoutDirection.TopDown;
         this._unmixEditorPanel.Location = new System.Drawing.Point( 2, 2 );
         this._unmixEditorPanel.Margin = new System.Windows.Forms.Padding(0);
         this._unmixEditorPanel.Name = "_unmixEditorPanel";
         this._unmixEditorPanel.Size = new System.Drawing.Size( 231, 462 );
         this._unmixEditorPanel.TabIndex = 10;
         // 
         // _btnPanel
         // 
         this._btnPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
         this._btnPanel.Appearance.Options.UseBackColor = true;
         this._btnPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
         this._btnPanel.Controls.Add( this._saveButton );
         this._btnPanel.Controls.Add( this._restoreButton );
         this._btnPanel.LookAndFeel.UseDefaultLookAndFeel = false;
         this._btnPanel.LookAndFeel.UseWindowsXPTheme = true;
         this._btnPanel.Location = new System.Drawing.Point( 237, 2 );
         this._btnPanel.MinimumSize = new System.Drawing.Size( 10, 10 );
         this._btnPanel.Name = "_btnPanel";
         this._btnPanel.Size = new System.Drawing.Size( 31, 462 );
         this._btnPanel.TabIndex = 10;
         // 
         // _saveButton
         // 
         this._saveButton.AllowFocus = false;
         this._saveButton.Appearance.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))) );
         this._saveButton.Appearance.ForeColor = System.Drawing.Color.White;
         this._saveButton.Appearance.Options.UseBackColor = true;
         this._saveButton.Appearance.Options.UseForeColor = true;
         this._saveButton.AutoWidthInLayoutControl = true;
         this._saveButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
         this._saveButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Save_24x24;
         this._saveButton.Location = new System.Drawing.Point( 2, 0 );
         this._saveButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
         this._saveButton.LookAndFeel.UseDefaultLookAndFeel = false;
         this._saveButton.Margin = new System.Windows.Forms.Padding(0);
         this._saveButton.Name = "_saveButton";
         this._saveButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
         this._saveButton.Size = new System.Drawing.Size( 32, 30 );
         toolTipItem1.Text = "Save edits";
         superToolTip1.Items.Add( toolTipItem1 );
         this._saveButton.SuperTip = superToolTip1;
         this._saveButton.TabIndex = 4;
         // 
         // _restoreButton
         // 
         this._restoreButton.AllowFocus = false;
         this._restoreButton.Appearance.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))) );
         this._restoreButton.Appearance.Options.UseBackColor = true;
         this._restoreButton.AutoWidthInLayoutControl = true;
         this._restoreButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
         this._restoreButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.undoflat_24x24;
         this._restoreButton.Location = new System.Drawing.Point( 2, 32 );
         this._restoreButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
         this._restoreButton.LookAndFeel.UseDefaultLookAndFeel = false;
         this._restoreButton.Margin = new System.Windows.Forms.Padding(0);
         this._restoreButton.Name = "_restoreButton";
         this._restoreButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
         this._restoreButton.Size = new System.Drawing.Size( 32, 30 );
         toolTipItem2.Text = "Undo edits";
         superToolTip2.Items.Add( toolTipItem2 );
         this._restoreButton.SuperTip = superToolTip2;
         this._restoreButton.TabIndex = 8;
         // 
         // _rootLayoutControlGroup
         // 
         this._rootLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))) );
         this._rootLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
         this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DefaultBoolean.True;
         this._rootLayoutControlGroup.GroupBordersVisible = false;
         this._rootLayoutControlGroup.Items.AddRange( new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._unmixLayoutControlItem,
            this.layoutControlItem1,
            this._unmixPanelLayoutControlItem} );
         this._rootLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
         this._rootLayoutControlGroup.Name = "Root";
         columnDefinition1.SizeType = System.Windows.Forms.SizeType.Percent;
         columnDefinition1.Width = 100D;
         columnDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
         columnDefinition2.Width = 35D;
         this._rootLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange( new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2} );
         rowDefinition1.Height = 466D;
         rowDefinition1.SizeType = System.Windows.Forms.SizeType.AutoSize;
         this._rootLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange( new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1} );
         this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding( 0, 0, 0, 0 );
         this._rootLayoutControlGroup.Size = new System.Drawing.Size( 270, 466 );
         this._rootLayoutControlGroup.TextVisible = false;
         // 
         // layoutControlItem1
         // 
         this.layoutControlItem1.Control = this._btnPanel;
         this.layoutControlItem1.Location = new System.Drawing.Point( 235, 0 );
         this.layoutControlItem1.Name = "layoutControlItem1";
         this.layoutControlItem1.OptionsTableLayoutItem.ColumnIndex = 1;
         this.layoutControlItem1.Size = new System.Drawing.Size( 35, 466 );
         this.layoutControlItem1.TextSize = new System.Drawing.Size( 0, 0 );
         this.layoutControlItem1.TextVisible = false;
         // 
         // _unmixPanelLayoutControlItem
         // 
         this._unmixPanelLayoutControlItem.Control = this._unmixEditorPanel;
         this._unmixPanelLayoutControlItem.Location = new System.Drawing.Point( 0, 0 );
         this._unmixPanelLayoutControlItem.Name = "_unmixPanelLayoutControlItem";
         this._unmixPanelLayoutControlItem.Size = new System.Drawing.Size( 235, 466 );
         this._unmixPanelLayoutControlItem.TextSize = new System.Drawing.Size( 0, 0 );
         this._unmixPanelLayoutControlItem.TextVisible = false;
         // 
         // _unmixLayoutControlItem
         // 
         this._unmixLayoutControlItem.Location = new System.Drawing.Point( 0, 0 );
         this._unmixLayoutControlItem.Name = "_unmixLayoutControlItem";
         this._unmixLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding( 2, 2, 0, 0 );
         this._unmixLayoutControlItem.Size = new System.Drawing.Size( 235, 466 );
         this._unmixLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding( 0, 0, 1, 1 );
         this._unmixLayoutControlItem.TextSize = new System.Drawing.Size( 0, 0 );
         this._unmixLayoutControlItem.TextVisible = false;
         // 
         // UnmixEditor
         // 
         this.Appearance.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))) );
         this.Appearance.Font = new System.Drawing.Font( "Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
         this.Appearance.Options.UseBackColor = true;
         this.Appearance.Options.UseFont = true;
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
         this.Controls.Add( this._layoutControl );
         this.Margin = new System.Windows.Forms.Padding(0);
         this.Name = "UnmixEditor";
         this.Size = new System.Drawing.Size( 270, 466 );
         ( (System.ComponentModel.ISupportInitialize) ( this._layoutControl ) ).EndInit();
         this._layoutControl.ResumeLayout( false );
         ( (System.ComponentModel.ISupportInitialize) ( this._unmixEditorPanel ) ).EndInit();
         ( (System.ComponentModel.ISupportInitialize) ( this._btnPanel ) ).EndInit();
         this._btnPanel.ResumeLayout( false );
         ( (System.ComponentModel.ISupportInitialize) ( this._rootLayoutControlGroup ) ).EndInit();
         ( (System.ComponentModel.ISupportInitialize) ( this.layoutControlItem1 ) ).EndInit();
         ( (System.ComponentModel.ISupportInitialize) ( this._unmixPanelLayoutControlItem ) ).EndInit();
         ( (System.ComponentModel.ISupportInitialize) ( this._unmixLayoutControlItem ) ).EndInit();
         this.ResumeLayout( false );

      }
      #endregion
      private System.ComponentModel.IContainer components = null;
      private DevExpress.Utils.ToolTipController _toolTipController;
      private DevExpress.XtraLayout.LayoutControl _layoutControl;
      private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
      private DevExpress.Utils.Layout.StackPanel _unmixEditorPanel;
      private DevExpress.XtraEditors.PanelControl _btnPanel;
      private DevExpress.XtraEditors.SimpleButton _saveButton;
      private DevExpress.XtraEditors.SimpleButton _restoreButton;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
      private DevExpress.XtraLayout.LayoutControlItem _unmixPanelLayoutControlItem;
      private DevExpress.XtraLayout.LayoutControlItem _unmixLayoutControlItem;
   }
}
