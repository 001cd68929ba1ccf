/*
 * Shows a wizard page with two grouped check buttons, As Displayed and As Stored, and writes the
 * user's choice into the export manager's context. The constructor wires the buttons'
 * CheckedChanged and DoubleClick handlers and binds the description label to the view model. On
 * load the page allows going forward, blocks going back and marks itself valid. On activation the
 * page restores the As Displayed button from the manager. Each check change sets the export format
 * group and IsAsDisplayed.
 */
using Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using Solletra.IncuCyte.Models.Domain.Images.Exports.FormatProviders;

namespace Solletra.IncuCyte.Win.Mvvm.Views.ImageExport {
  #region class SelectExportTypePageView
  [ViewType("ImageAndMoveExport.ExportType")]
  public class SelectExportTypePageView : SelectExportTypePageViewBase {
    #region protected methods
    /// <summary>
    /// Runs after base loading, so the wizard state set here overrides whatever the base set; the
    /// page starts valid even before any button is checked.
    /// </summary>
    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);

      ((ImageExportPageViewModel)ViewModel).Manager.Wizard.CanGoForward = true;
      ((ImageExportPageViewModel)ViewModel).CanGoBack = false;
      ((ImageExportPageViewModel)ViewModel).IsValid = true;
    }
    #endregion

    #region protected override methods
    protected override void OnActivateView() {
      base.OnActivateView();
      // When this changes the button's state, the CheckedChanged handlers run and write the format
      // group and IsAsDisplayed back into the view model.
      _asDisplayedBtn.Checked = ((ImageExportPageViewModel)ViewModel).Manager.IsAsDisplayed;
    }
    #endregion
    
    #region private event handlers
    /// <summary>
    /// Runs on every change of this button, checked or unchecked; the page stays valid while either
    /// button is checked.
    /// </summary>
    private void _asStoredBtn_CheckedChanged(object sender, EventArgs e) {
      ((ImageExportPageViewModel)ViewModel).IsValid = _asStoredBtn.Checked || _asDisplayedBtn.Checked;
      ((ImageExportPageViewModel)ViewModel).Manager.ExportContext.ExportFormatGroup = ImageExportFormatGroup._15Bit_TIFF;
      // IsAsDisplayed always follows the As Displayed button, whichever handler fires.
      ViewModel.IsAsDisplayed = _asDisplayedBtn.Checked;
    }

    private void _asDisplayedBtn_CheckedChanged(object sender, EventArgs e) {
      ((ImageExportPageViewModel)ViewModel).IsValid = _asStoredBtn.Checked || _asDisplayedBtn.Checked;
      ((ImageExportPageViewModel)ViewModel).Manager.ExportContext.ExportFormatGroup = ImageExportFormatGroup._24bColor_JPEG;
      ViewModel.IsAsDisplayed = _asDisplayedBtn.Checked;
    }
    
    #endregion
    
    #region private methods
    /// <summary>
    /// Shared by both buttons so a double-click picks an option and advances, but only when the
    /// wizard allows it.
    /// </summary>
    private void anyBtnDoubleClick(object sender, EventArgs e) {
      var wizard = ((ImageExportPageViewModel)ViewModel).Manager.Wizard;
      if (wizard.CanGoToNextPage())
        wizard.GoToNextPage();
    }
    #endregion

    #region constructors
    public SelectExportTypePageView() {
      // The view model is assigned before the handlers are attached, since every handler casts
      // ViewModel.
      ViewModel = _mvvmContext.GetViewModel<SelectExportTypePageViewModel>();
      _mvvmContext.RegisterService(this);

      _asDisplayedBtn.CheckedChanged += new EventHandler(_asDisplayedBtn_CheckedChanged);

      _asStoredBtn.CheckedChanged += new EventHandler(_asStoredBtn_CheckedChanged);

      _asDisplayedBtn.DoubleClick += anyBtnDoubleClick;
      _asStoredBtn.DoubleClick += anyBtnDoubleClick;

      BindCommands();
    }

    /// <summary>
    /// Keeps the description label's text bound to ExportTypeDescription on the view model.
    /// </summary>
    private void BindCommands() {
      _mvvmContext.OfType<SelectExportTypePageViewModel>()
                  .SetBinding(_exportTypeDescriptionLabel,
                              x => x.Text,
                              vm => vm.ExportTypeDescription);
    }
    #endregion

    #region IDisposable implementation
    protected override void Dispose(bool disposing) {
      // The components container also owns _mvvmContext, which InitializeComponent creates with
      // it.
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion
      
    #region private members
    private IContainer components;
    private MVVMContext _mvvmContext;

    #endregion

    #region private fields
    /// <summary>
    /// Both buttons share GroupIndex 1, so they act as one exclusive choice.
    /// </summary>
    private Solletra.Win.Controls.SnCheckButton _asDisplayedBtn;
    private Solletra.Win.Controls.SnCheckButton _asStoredBtn;
    #endregion
    
    #region private Windows Designer members
    private System.Windows.Forms.Panel _descPanel;
    private System.Windows.Forms.Label _exportTypeDescriptionLabel;
    private System.Windows.Forms.Panel _div;
    private Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls.WizardTableLayout _exportTypesTable;
    #endregion

    #region private Windows Designer public methods
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    protected override void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this._descPanel = new System.Windows.Forms.Panel();
      this._div = new System.Windows.Forms.Panel();
      this._exportTypeDescriptionLabel = new System.Windows.Forms.Label();
      this._exportTypesTable = new Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls.WizardTableLayout();
      this._asStoredBtn = new Solletra.Win.Controls.SnCheckButton();
      this._asDisplayedBtn = new Solletra.Win.Controls.SnCheckButton();
      this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
      this._descPanel.SuspendLayout();
      this._exportTypesTable.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
      this.SuspendLayout();
      // 
      // _descPanel
      // 
      this._descPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this._descPanel.Controls.Add(this._div);
      this._descPanel.Controls.Add(this._exportTypeDescriptionLabel);
      this._descPanel.Location = new System.Drawing.Point(196, 4);
      this._descPanel.Name = "_descPanel";
      this._descPanel.Size = new System.Drawing.Size(601, 593);
      this._descPanel.TabIndex = 4;
      // 
      // _div
      // 
      this._div.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this._div.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
      this._div.Location = new System.Drawing.Point(4, 4);
      this._div.Name = "_div";
      this._div.Size = new System.Drawing.Size(1, 621);
      this._div.TabIndex = 1;
      // 
      // _exportTypeDescriptionLabel
      // 
      this._exportTypeDescriptionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
      this._exportTypeDescriptionLabel.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this._exportTypeDescriptionLabel.Location = new System.Drawing.Point(65, 0);
      this._exportTypeDescriptionLabel.Name = "_exportTypeDescriptionLabel";
      this._exportTypeDescriptionLabel.Size = new System.Drawing.Size(471, 593);
      this._exportTypeDescriptionLabel.TabIndex = 0;
      this._exportTypeDescriptionLabel.Text = "[set in code]";
      this._exportTypeDescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // _exportTypesTable
      // 
      this._exportTypesTable.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
      this._exportTypesTable.ColumnCount = 1;
      this._exportTypesTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 186F));
      this._exportTypesTable.Controls.Add(this._asStoredBtn, 0, 1);
      this._exportTypesTable.Controls.Add(this._asDisplayedBtn, 0, 0);
      this._exportTypesTable.Location = new System.Drawing.Point(4, 4);
      this._exportTypesTable.Name = "_exportTypesTable";
      this._exportTypesTable.RowCount = 2;
      this._exportTypesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this._exportTypesTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
      this._exportTypesTable.Size = new System.Drawing.Size(186, 593);
      this._exportTypesTable.TabIndex = 5;
      // 
      // _asStoredBtn
      // 
      this._asStoredBtn.AllowFocus = false;
      this._asStoredBtn.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
      this._asStoredBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
      this._asStoredBtn.Appearance.Font = new System.Drawing.Font("Arial", 10F);
      this._asStoredBtn.Appearance.Options.UseBackColor = true;
      this._asStoredBtn.Appearance.Options.UseFont = true;
      this._asStoredBtn.Appearance.Options.UseTextOptions = true;
      this._asStoredBtn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this._asStoredBtn.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this._asStoredBtn.AutoWidthInLayoutControl = true;
      this._asStoredBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this._asStoredBtn.GroupIndex = 1;
      this._asStoredBtn.Location = new System.Drawing.Point(3, 299);
      this._asStoredBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
      this._asStoredBtn.LookAndFeel.UseDefaultLookAndFeel = false;
      this._asStoredBtn.Name = "_asStoredBtn";
      this._asStoredBtn.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
      this._asStoredBtn.Size = new System.Drawing.Size(180, 46);
      this._asStoredBtn.TabIndex = 7;
      this._asStoredBtn.TabStop = false;
      this._asStoredBtn.Text = "<size=+6><b>As Stored</b></size>";
      // 
      // _asDisplayedBtn
      // 
      this._asDisplayedBtn.AllowFocus = false;
      this._asDisplayedBtn.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
      this._asDisplayedBtn.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
      this._asDisplayedBtn.Appearance.Font = new System.Drawing.Font("Arial", 10F);
      this._asDisplayedBtn.Appearance.Options.UseBackColor = true;
      this._asDisplayedBtn.Appearance.Options.UseFont = true;
      this._asDisplayedBtn.Appearance.Options.UseTextOptions = true;
      this._asDisplayedBtn.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this._asDisplayedBtn.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
      this._asDisplayedBtn.AutoWidthInLayoutControl = true;
      this._asDisplayedBtn.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
      this._asDisplayedBtn.GroupIndex = 1;
      this._asDisplayedBtn.Location = new System.Drawing.Point(3, 3);
      this._asDisplayedBtn.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
      this._asDisplayedBtn.LookAndFeel.UseDefaultLookAndFeel = false;
      this._asDisplayedBtn.Name = "_asDisplayedBtn";
      this._asDisplayedBtn.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
      this._asDisplayedBtn.Size = new System.Drawing.Size(180, 46);
      this._asDisplayedBtn.TabIndex = 6;
      this._asDisplayedBtn.TabStop = false;
      this._asDisplayedBtn.Text = "<size=+6><b>As Displayed</b></size>";
      // 
      // _mvvmContext
      // 
      this._mvvmContext.ContainerControl = this;
      this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.ImageExport.SelectExportTypePageViewModel);
      // 
      // SelectExportTypePageView
      // 
      this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.Controls.Add(this._descPanel);
      this.Controls.Add(this._exportTypesTable);
      this.Name = "SelectExportTypePageView";
      this.Size = new System.Drawing.Size(800, 600);
      this._descPanel.ResumeLayout(false);
      this._exportTypesTable.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
  #endregion
}
