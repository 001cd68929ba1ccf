/*
 * Provides the wizard page where the user picks an analysis type, an analysis definition, notes
 * and spectral unmixing ratios for a vessel. The constructor styles the designer-built controls,
 * takes the view model from the MVVM context and registers itself as the
 * IAddVesselAnalysisJobService. Through that service the view model fills the definition list and
 * opens the search dialog. Bindings and triggers push view model changes into the controls. When
 * the view model publishes its collected unmix pairs, one of six unmix editors is shown per pair.
 * Edits in those editors are written back to the vessel's ColorUnmixes and revalidated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Models.Domain.Schedules.Repeating;
using Solletra.IncuCyte.Win.Jobs.ProcDefs;
using Solletra.IncuCyte.Win.Jobs.ProcDefs.Contexts;
using Solletra.IncuCyte.Win.Vessels;
using Solletra.Win.Controls;
using Solletra.IncuCyte.Client.Mvvm.Services.Scheduling;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel
{
  [ViewType( "Scheduling.AddVessel.AnalysisJob" )]
  public class AnalysisJobWizardPageView : AnalysisJobWizardPageViewBase, IAddVesselAnalysisJobService
  {
    #region Fields

    /// <summary>
    /// Index into the definition combo's buttons: 0 is the Combo dropdown and 1 is the Glyph
    /// button, in the order InitializeComponent adds them.
    /// </summary>
    private const int PROC_DEF_SEARCH_BUTTON_INDEX = 1;

    /// <summary>
    /// Owns the MVVM context, so disposing it in Dispose also disposes the context.
    /// </summary>
    private IContainer components;
    private MVVMContext _mvvmContext;
    private SnLayoutControl _layoutControl;
    private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
    private DevExpress.XtraEditors.MemoEdit _notesMemoEdit;
    private SnComboBoxEdit _procDefComboBoxEdit;
    private SnComboBoxEdit _jobTypeComboBoxEdit;
    private DevExpress.XtraLayout.LayoutControlItem _jobTypeLayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem _procDefLayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlItem _notesLayoutControlItem;
    private DevExpress.XtraLayout.LayoutControlGroup _procDefLayoutControlGroup;
    private UnmixEditorChannelEditor _unmixEdit0;
    private DevExpress.XtraLayout.LayoutControlItem _unmixEditLayoutControlItem0;
    private UnmixEditorChannelEditor _unmixEdit1;
    private DevExpress.XtraLayout.LayoutControlItem _unmixEditLayoutControlItem1;
    private UnmixEditorChannelEditor _unmixEdit5;
    private UnmixEditorChannelEditor _unmixEdit4;
    private UnmixEditorChannelEditor _unmixEdit3;
    private UnmixEditorChannelEditor _unmixEdit2;
    private DevExpress.XtraLayout.LayoutControlItem _unmixEditLayoutControlItem2;
    private DevExpress.XtraLayout.LayoutControlItem _unmixEditLayoutControlItem3;
    private DevExpress.XtraLayout.LayoutControlItem _unmixEditLayoutControlItem4;
    private DevExpress.XtraLayout.LayoutControlItem _unmixEditLayoutControlItem5;

    #endregion

    #region Public Methods and Operators

    public AnalysisJobWizardPageView() {
      InitializeStyles();
      InitializeProperties();
      SetTooltips();
      InitializeEventing();

      // ViewModel is set before anything else can run handlers that read it, such as the unmix
      // trigger and the search button click.
      ViewModel = _mvvmContext.GetViewModel<AnalysisJobWizardPageViewModel>();

      // Makes this view reachable from the view model as IAddVesselAnalysisJobService, which is
      // how it calls UpdateProcessingDefinitions and SearchProcDefs.
      _mvvmContext.RegisterService( this );

      var fluentApi = _mvvmContext.OfType<AnalysisJobWizardPageViewModel>();
      InitializeBindings( fluentApi );
      BindCommands( fluentApi );
    }

    #endregion

    #region Methods

    /// <summary>
    /// Replaces the whole item list, so calling it again never leaves stale or duplicate
    /// definitions. procDefs is enumerated once by ToList. An empty sequence leaves the combo with
    /// no items.
    /// </summary>
    void IAddVesselAnalysisJobService.UpdateProcessingDefinitions(
      IEnumerable<ProcDef> procDefs ) {
      _procDefComboBoxEdit.Properties.Items.Clear();
      _procDefComboBoxEdit.Properties.Items.AddRange( procDefs.ToList() );
    }

    /// <summary>
    /// Shows the search form modally and disposes it on both outcomes. On OK it returns the
    /// matching entry from the same procDefs list passed in, so the result is an instance the combo
    /// already holds. On any other result it returns null.
    /// </summary>
    ProcDef IAddVesselAnalysisJobService.SearchProcDefs(
      IProcDefGridApi api,
      IEnumerable<ProcDef> procDefs,
      bool allWell ) {
      using( var form = new ProcDefSearchForm() ) {
        form.LoadContext( new SelectAndLoadProcDefComboBoxContext( api, procDefs ), true, allWell );
        if( form.ShowDialog() == DialogResult.OK ) {
          return form.FindSelectedProcDefInList( procDefs );
        }
      }
      return null;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing ) {
      if( disposing && ( components != null ) ) {
        components.Dispose();
      }
      base.Dispose( disposing );
    }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    protected override void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
      this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
      this._unmixEdit5 = new IncuCyte.Win.Vessels.UnmixEditorChannelEditor();
      this._unmixEdit4 = new IncuCyte.Win.Vessels.UnmixEditorChannelEditor();
      this._unmixEdit3 = new IncuCyte.Win.Vessels.UnmixEditorChannelEditor();
      this._unmixEdit2 = new IncuCyte.Win.Vessels.UnmixEditorChannelEditor();
      this._unmixEdit1 = new IncuCyte.Win.Vessels.UnmixEditorChannelEditor();
      this._unmixEdit0 = new IncuCyte.Win.Vessels.UnmixEditorChannelEditor();
      this._notesMemoEdit = new DevExpress.XtraEditors.MemoEdit();
      this._procDefComboBoxEdit = new Solletra.Win.Controls.SnComboBoxEdit();
      this._jobTypeComboBoxEdit = new Solletra.Win.Controls.SnComboBoxEdit();
      this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this._jobTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._procDefLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
      this._procDefLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._notesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
      this._unmixEditLayoutControlItem0 = new DevExpress.XtraLayout.LayoutControlItem();
      this._unmixEditLayoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
      this._unmixEditLayoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
      this._unmixEditLayoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
      this._unmixEditLayoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
      this._unmixEditLayoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
      this._layoutControl.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._notesMemoEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._procDefComboBoxEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._jobTypeComboBoxEdit.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._jobTypeLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._procDefLayoutControlGroup)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._procDefLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._notesLayoutControlItem)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem0)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem3)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem4)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem5)).BeginInit();
      this.SuspendLayout();
      // 
      // _mvvmContext
      // 
      this._mvvmContext.ContainerControl = this;
      this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel.AnalysisJobWizardPageViewModel);
      // 
      // _layoutControl
      // 
      this._layoutControl.Appearance.DisabledLayoutGroupCaption.Font = new System.Drawing.Font("Arial", 12F);
      this._layoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
      this._layoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseFont = true;
      this._layoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
      this._layoutControl.Appearance.DisabledLayoutItem.Font = new System.Drawing.Font("Arial", 12F);
      this._layoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
      this._layoutControl.Appearance.DisabledLayoutItem.Options.UseFont = true;
      this._layoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
      this._layoutControl.Controls.Add(this._unmixEdit5);
      this._layoutControl.Controls.Add(this._unmixEdit4);
      this._layoutControl.Controls.Add(this._unmixEdit3);
      this._layoutControl.Controls.Add(this._unmixEdit2);
      this._layoutControl.Controls.Add(this._unmixEdit1);
      this._layoutControl.Controls.Add(this._unmixEdit0);
      this._layoutControl.Controls.Add(this._notesMemoEdit);
      this._layoutControl.Controls.Add(this._procDefComboBoxEdit);
      this._layoutControl.Controls.Add(this._jobTypeComboBoxEdit);
      this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this._layoutControl.Location = new System.Drawing.Point(0, 0);
      this._layoutControl.Name = "_layoutControl";
      this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2401, 445, 706, 537);
      this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
      this._layoutControl.Root = this._rootLayoutControlGroup;
      this._layoutControl.Size = new System.Drawing.Size(817, 755);
      this._layoutControl.TabIndex = 0;
      this._layoutControl.Text = "layoutControl1";
      // 
      // _unmixEdit5
      // 
      this._unmixEdit5.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
      this._unmixEdit5.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
      this._unmixEdit5.Appearance.Options.UseBackColor = true;
      this._unmixEdit5.Appearance.Options.UseFont = true;
      this._unmixEdit5.Location = new System.Drawing.Point(145, 260);
      this._unmixEdit5.Margin = new System.Windows.Forms.Padding(0);
      this._unmixEdit5.Name = "_unmixEdit5";
      this._unmixEdit5.Size = new System.Drawing.Size(660, 36);
      this._unmixEdit5.TabIndex = 19;
      this._unmixEdit5.Color1UnmixValueChanged += new System.Action<VesselUnmixPair>(this.E_Color1UnmixValueChanged);
      // 
      // _unmixEdit4
      // 
      this._unmixEdit4.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
      this._unmixEdit4.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
      this._unmixEdit4.Appearance.Options.UseBackColor = true;
      this._unmixEdit4.Appearance.Options.UseFont = true;
      this._unmixEdit4.Location = new System.Drawing.Point(145, 220);
      this._unmixEdit4.Margin = new System.Windows.Forms.Padding(0);
      this._unmixEdit4.Name = "_unmixEdit4";
      this._unmixEdit4.Size = new System.Drawing.Size(660, 36);
      this._unmixEdit4.TabIndex = 18;
      this._unmixEdit4.Color1UnmixValueChanged += new System.Action<VesselUnmixPair>(this.E_Color1UnmixValueChanged);
      // 
      // _unmixEdit3
      // 
      this._unmixEdit3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
      this._unmixEdit3.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
      this._unmixEdit3.Appearance.Options.UseBackColor = true;
      this._unmixEdit3.Appearance.Options.UseFont = true;
      this._unmixEdit3.Location = new System.Drawing.Point(145, 180);
      this._unmixEdit3.Margin = new System.Windows.Forms.Padding(0);
      this._unmixEdit3.Name = "_unmixEdit3";
      this._unmixEdit3.Size = new System.Drawing.Size(660, 36);
      this._unmixEdit3.TabIndex = 17;
      this._unmixEdit3.Color1UnmixValueChanged += new System.Action<VesselUnmixPair>(this.E_Color1UnmixValueChanged);
      // 
      // _unmixEdit2
      // 
      this._unmixEdit2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
      this._unmixEdit2.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
      this._unmixEdit2.Appearance.Options.UseBackColor = true;
      this._unmixEdit2.Appearance.Options.UseFont = true;
      this._unmixEdit2.Location = new System.Drawing.Point(145, 140);
      this._unmixEdit2.Margin = new System.Windows.Forms.Padding(0);
      this._unmixEdit2.Name = "_unmixEdit2";
      this._unmixEdit2.Size = new System.Drawing.Size(660, 36);
      this._unmixEdit2.TabIndex = 16;
      this._unmixEdit2.Color1UnmixValueChanged += new System.Action<VesselUnmixPair>(this.E_Color1UnmixValueChanged);
      // 
      // _unmixEdit1
      // 
      this._unmixEdit1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
      this._unmixEdit1.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
      this._unmixEdit1.Appearance.Options.UseBackColor = true;
      this._unmixEdit1.Appearance.Options.UseFont = true;
      this._unmixEdit1.Location = new System.Drawing.Point(145, 100);
      this._unmixEdit1.Margin = new System.Windows.Forms.Padding(0);
      this._unmixEdit1.Name = "_unmixEdit1";
      this._unmixEdit1.Size = new System.Drawing.Size(660, 36);
      this._unmixEdit1.TabIndex = 15;
      this._unmixEdit1.Color1UnmixValueChanged += new System.Action<VesselUnmixPair>(this.E_Color1UnmixValueChanged);
      // 
      // _unmixEdit0
      // 
      this._unmixEdit0.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
      this._unmixEdit0.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
      this._unmixEdit0.Appearance.Options.UseBackColor = true;
      this._unmixEdit0.Appearance.Options.UseFont = true;
      this._unmixEdit0.Location = new System.Drawing.Point(145, 60);
      this._unmixEdit0.Margin = new System.Windows.Forms.Padding(0);
      this._unmixEdit0.Name = "_unmixEdit0";
      this._unmixEdit0.Size = new System.Drawing.Size(660, 36);
      this._unmixEdit0.TabIndex = 14;
      this._unmixEdit0.Color1UnmixValueChanged += new System.Action<VesselUnmixPair>(this.E_Color1UnmixValueChanged);
      // 
      // _notesMemoEdit
      // 
      this._notesMemoEdit.Location = new System.Drawing.Point(145, 304);
      this._notesMemoEdit.Name = "_notesMemoEdit";
      this._notesMemoEdit.Size = new System.Drawing.Size(660, 439);
      this._notesMemoEdit.TabIndex = 8;
      // 
      // _procDefComboBoxEdit
      // 
      this._procDefComboBoxEdit.Location = new System.Drawing.Point(145, 36);
      this._procDefComboBoxEdit.Name = "_procDefComboBoxEdit";
      this._procDefComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph)});
      this._procDefComboBoxEdit.Size = new System.Drawing.Size(660, 20);
      this._procDefComboBoxEdit.TabIndex = 6;
      // 
      // _jobTypeComboBoxEdit
      // 
      this._jobTypeComboBoxEdit.Location = new System.Drawing.Point(145, 12);
      this._jobTypeComboBoxEdit.Name = "_jobTypeComboBoxEdit";
      this._jobTypeComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this._jobTypeComboBoxEdit.Size = new System.Drawing.Size(660, 20);
      this._jobTypeComboBoxEdit.TabIndex = 4;
      // 
      // _rootLayoutControlGroup
      // 
      this._rootLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
      this._rootLayoutControlGroup.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
      this._rootLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
      this._rootLayoutControlGroup.AppearanceItemCaption.Options.UseForeColor = true;
      this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this._rootLayoutControlGroup.GroupBordersVisible = false;
      this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._jobTypeLayoutControlItem,
            this._procDefLayoutControlGroup});
      this._rootLayoutControlGroup.Name = "Root";
      this._rootLayoutControlGroup.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
      this._rootLayoutControlGroup.OptionsItemText.TextToControlDistance = 15;
      this._rootLayoutControlGroup.Size = new System.Drawing.Size(817, 755);
      this._rootLayoutControlGroup.TextVisible = false;
      // 
      // _jobTypeLayoutControlItem
      // 
      this._jobTypeLayoutControlItem.Control = this._jobTypeComboBoxEdit;
      this._jobTypeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
      this._jobTypeLayoutControlItem.Name = "_jobTypeLayoutControlItem";
      this._jobTypeLayoutControlItem.Size = new System.Drawing.Size(797, 24);
      this._jobTypeLayoutControlItem.Text = "Analysis Type";
      this._jobTypeLayoutControlItem.TextSize = new System.Drawing.Size(118, 16);
      // 
      // _procDefLayoutControlGroup
      // 
      this._procDefLayoutControlGroup.GroupBordersVisible = false;
      this._procDefLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._procDefLayoutControlItem,
            this._notesLayoutControlItem,
            this._unmixEditLayoutControlItem0,
            this._unmixEditLayoutControlItem1,
            this._unmixEditLayoutControlItem2,
            this._unmixEditLayoutControlItem3,
            this._unmixEditLayoutControlItem4,
            this._unmixEditLayoutControlItem5});
      this._procDefLayoutControlGroup.Location = new System.Drawing.Point(0, 24);
      this._procDefLayoutControlGroup.Name = "_procDefLayoutControlGroup";
      this._procDefLayoutControlGroup.Size = new System.Drawing.Size(797, 711);
      // 
      // _procDefLayoutControlItem
      // 
      this._procDefLayoutControlItem.Control = this._procDefComboBoxEdit;
      this._procDefLayoutControlItem.Location = new System.Drawing.Point(0, 0);
      this._procDefLayoutControlItem.Name = "_procDefLayoutControlItem";
      this._procDefLayoutControlItem.Size = new System.Drawing.Size(797, 24);
      this._procDefLayoutControlItem.Text = "Analysis Definition";
      this._procDefLayoutControlItem.TextSize = new System.Drawing.Size(118, 16);
      // 
      // _notesLayoutControlItem
      // 
      this._notesLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
      this._notesLayoutControlItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
      this._notesLayoutControlItem.Control = this._notesMemoEdit;
      this._notesLayoutControlItem.Location = new System.Drawing.Point(0, 264);
      this._notesLayoutControlItem.Name = "_notesLayoutControlItem";
      this._notesLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 6, 2);
      this._notesLayoutControlItem.Size = new System.Drawing.Size(797, 447);
      this._notesLayoutControlItem.Text = "Analysis Notes";
      this._notesLayoutControlItem.TextSize = new System.Drawing.Size(118, 16);
      // 
      // _unmixEditLayoutControlItem0
      // 
      this._unmixEditLayoutControlItem0.Control = this._unmixEdit0;
      this._unmixEditLayoutControlItem0.Location = new System.Drawing.Point(0, 24);
      this._unmixEditLayoutControlItem0.Name = "_unmixEditLayoutControlItem0";
      this._unmixEditLayoutControlItem0.Size = new System.Drawing.Size(797, 40);
      this._unmixEditLayoutControlItem0.Text = "Spectral Unmixing";
      this._unmixEditLayoutControlItem0.TextSize = new System.Drawing.Size(118, 16);
      // 
      // _unmixEditLayoutControlItem1
      // 
      this._unmixEditLayoutControlItem1.Control = this._unmixEdit1;
      this._unmixEditLayoutControlItem1.Location = new System.Drawing.Point(0, 64);
      this._unmixEditLayoutControlItem1.Name = "_unmixEditLayoutControlItem1";
      this._unmixEditLayoutControlItem1.Size = new System.Drawing.Size(797, 40);
      this._unmixEditLayoutControlItem1.Text = " ";
      this._unmixEditLayoutControlItem1.TextSize = new System.Drawing.Size(118, 16);
      // 
      // _unmixEditLayoutControlItem2
      // 
      this._unmixEditLayoutControlItem2.Control = this._unmixEdit2;
      this._unmixEditLayoutControlItem2.Location = new System.Drawing.Point(0, 104);
      this._unmixEditLayoutControlItem2.Name = "_unmixEditLayoutControlItem2";
      this._unmixEditLayoutControlItem2.Size = new System.Drawing.Size(797, 40);
      this._unmixEditLayoutControlItem2.Text = " ";
      this._unmixEditLayoutControlItem2.TextSize = new System.Drawing.Size(118, 16);
      // 
      // _unmixEditLayoutControlItem3
      // 
      this._unmixEditLayoutControlItem3.Control = this._unmixEdit3;
      this._unmixEditLayoutControlItem3.Location = new System.Drawing.Point(0, 144);
      this._unmixEditLayoutControlItem3.Name = "_unmixEditLayoutControlItem3";
      this._unmixEditLayoutControlItem3.Size = new System.Drawing.Size(797, 40);
      this._unmixEditLayoutControlItem3.Text = " ";
      this._unmixEditLayoutControlItem3.TextSize = new System.Drawing.Size(118, 16);
      // 
      // _unmixEditLayoutControlItem4
      // 
      this._unmixEditLayoutControlItem4.Control = this._unmixEdit4;
      this._unmixEditLayoutControlItem4.Location = new System.Drawing.Point(0, 184);
      this._unmixEditLayoutControlItem4.Name = "_unmixEditLayoutControlItem4";
      this._unmixEditLayoutControlItem4.Size = new System.Drawing.Size(797, 40);
      this._unmixEditLayoutControlItem4.Text = " ";
      this._unmixEditLayoutControlItem4.TextSize = new System.Drawing.Size(118, 16);
      // 
      // _unmixEditLayoutControlItem5
      // 
      this._unmixEditLayoutControlItem5.Control = this._unmixEdit5;
      this._unmixEditLayoutControlItem5.Location = new System.Drawing.Point(0, 224);
      this._unmixEditLayoutControlItem5.Name = "_unmixEditLayoutControlItem5";
      this._unmixEditLayoutControlItem5.Size = new System.Drawing.Size(797, 40);
      this._unmixEditLayoutControlItem5.Text = " ";
      this._unmixEditLayoutControlItem5.TextSize = new System.Drawing.Size(118, 16);
      // 
      // AnalysisJobWizardPageView
      // 
      this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F);
      this.Appearance.Options.UseFont = true;
      this.Controls.Add(this._layoutControl);
      this.MinimumSize = new System.Drawing.Size(817, 427);
      this.Name = "AnalysisJobWizardPageView";
      this.Size = new System.Drawing.Size(817, 755);
      ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
      this._layoutControl.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._notesMemoEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._procDefComboBoxEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._jobTypeComboBoxEdit.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._jobTypeLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._procDefLayoutControlGroup)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._procDefLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._notesLayoutControlItem)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem0)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem3)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem4)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem5)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private void InitializeStyles() {
      // Each unmix editor takes this page's background and foreground colors before the light
      // theme is applied.
      foreach( var unmixEdit in UnmixEditList ) {
        unmixEdit.Appearance.BackColor = Appearance.BackColor;
        unmixEdit.Appearance.ForeColor = ForeColor;
        unmixEdit.ApplyLightModeTheme();
      }

      _notesMemoEdit.ApplyStandardLookAndFeel( false );
      _jobTypeComboBoxEdit.ApplyStandardLookAndFeel();
      _procDefComboBoxEdit.ApplyStandardLookAndFeel();
    }

    private void InitializeProperties() {
      // Caps the notes the user can type at the job notes length constant.
      _notesMemoEdit.Properties.MaxLength = IncuCyteConstants.JobNotesLength;

      // Only row 0 shows a caption; the other rows use " ". HTML is enabled here so the bold red
      // asterisk markup set in OnIsUnmixingValidChanged renders instead of showing as text.
      _unmixEditLayoutControlItem0.AllowHtmlStringInCaption = true;
    }

    private void SetTooltips() {
      // Puts the search tooltip on the Glyph button, not on the dropdown button.
      _procDefComboBoxEdit.Properties.Buttons[PROC_DEF_SEARCH_BUTTON_INDEX].SuperTip = ControlExtensions.CreateSuperTip( "Search for Analysis Definitions",
                                                                                                                         null,
                                                                                                                         ToolTipIconType.Information,
                                                                                                                         null );
    }

    private void InitializeEventing() {
      // ButtonClick fires for both combo buttons; the handler filters by index.
      _procDefComboBoxEdit.ButtonClick += _procDefComboBoxEdit_ButtonClick;
    }

    private void InitializeBindings(
      MVVMContextFluentAPI<AnalysisJobWizardPageViewModel> fluentApi ) {
      fluentApi.SetBinding( _jobTypeComboBoxEdit, c => c.EditValue, vm => vm.SelectedJobType );

      fluentApi.SetBinding( _procDefComboBoxEdit, c => c.EditValue, vm => vm.SelectedProcDef );
      fluentApi.SetBinding( _procDefComboBoxEdit, c => c.EditValue, vm => vm.SelectedProcDef );

      fluentApi.SetBinding( _notesMemoEdit, m => m.EditValue, vm => vm.Notes );

      // Disables the definition, unmixing and notes rows as a group until the view model reports a
      // job type is selected.
      fluentApi.SetBinding( _procDefLayoutControlGroup, l => l.Enabled, vm => vm.IsJobTypeSelected );

      // Runs OnIsUnmixingValidChanged and InitializeUnmixEditors whenever those view model
      // properties change.
      fluentApi.SetTrigger( vm => vm.IsUnmixingValid, OnIsUnmixingValidChanged );
      fluentApi.SetTrigger( vm => vm.CollectedUnmixPairs, InitializeUnmixEditors );
    }

    /// <summary>
    /// Builds a new list on each access. Its order matches UnmixEditLayoutList, so index i in both
    /// refers to the same row.
    /// </summary>
    private List<UnmixEditorChannelEditor> UnmixEditList {
      get {
        return new[] {
                       _unmixEdit0,
                       _unmixEdit1,
                       _unmixEdit2,
                       _unmixEdit3,
                       _unmixEdit4,
                       _unmixEdit5
                     }.ToList();
      }
    }

    private List<LayoutControlItem> UnmixEditLayoutList {
      get {
        return new[] {
                       _unmixEditLayoutControlItem0,
                       _unmixEditLayoutControlItem1,
                       _unmixEditLayoutControlItem2,
                       _unmixEditLayoutControlItem3,
                       _unmixEditLayoutControlItem4,
                       _unmixEditLayoutControlItem5
                     }.ToList();
      }
    }

    /// <summary>
    /// For false, the first row's caption gains a red asterisk and every editor gets the warning
    /// tooltip. For true, the plain caption and the detail text are used. The tooltip is set on all
    /// six editors, including hidden ones.
    /// </summary>
    private void OnIsUnmixingValidChanged(
      bool isUnmixingValid ) {
      string caption;
      string toolTip;

      if( !isUnmixingValid ) {
        caption = "Spectral Unmixing <b><color=red>*</color></b>";
        toolTip = "You have scheduled an analysis with no Spectral Unmixing.<br>Spectral Unmixing is required for the majority of two-color scans.";
      } else {
        caption = "Spectral Unmixing";
        toolTip = SpectralUnmixingInfoDetail;
      }

      _unmixEditLayoutControlItem0.Text = caption;
      foreach( var unmixEdit in UnmixEditList ) {
        unmixEdit.SetSuperTip( toolTip, SpectralUnmixingInfoTitle, ToolTipIconType.Information, null );
      }
    }

    private void InitializeUnmixEditors(
      List<VesselUnmixPair> unmixList ) {
      // Acquisition types without unmixing support hide all six rows and leave the editors
      // unloaded.
      if( !ViewModel.Manager.UpdatedVessel.AcquisitionType().SupportsSpectralUnmixing ) {
        UnmixEditLayoutList.ForEach( u => u.Visibility = LayoutVisibility.Never );
        return;
      }

      // Pairs fill the editors in order and make their rows visible. The loop below hides the
      // unused rows, so with 2 pairs rows 0 and 1 show and rows 2 to 5 are hidden. The list must
      // hold at most six pairs, since a seventh would index past both editor lists.
      int editorIndex = 0;
      foreach( var vesselUnmixPair in unmixList ) {
        var unmixEditor = UnmixEditList[editorIndex];
        var acquisitionType = ViewModel.Manager.UpdatedVessel.AcquisitionType();
        var opticsCube = ViewModel.Manager.OpticsConfig.Cube;
        unmixEditor.LoadContext( opticsCube, acquisitionType, vesselUnmixPair, false );
        UnmixEditLayoutList[editorIndex].Visibility = LayoutVisibility.Always;
        editorIndex++;
      }

      for( int i = unmixList.Count(); i < UnmixEditLayoutList.Count(); i++ ) {
        UnmixEditLayoutList[i].Visibility = LayoutVisibility.Never;
      }
    }

    /// <summary>
    /// Shared by all six editors. It finds the vessel's ColorUnmixes entry with the same
    /// contributor and recipient codes and copies the new ratio onto it. If no entry matches, the
    /// change is dropped and validation is not run.
    /// </summary>
    private void E_Color1UnmixValueChanged(
      VesselUnmixPair p ) {
      var pairToUpdate = ViewModel.Manager.UpdatedVessel.ColorUnmixes.Where( u => u.Contributor.Code == p.Contributor.Code
                                                                                  && u.Recipient.Code == p.Recipient.Code ).FirstOrDefault();
      if( pairToUpdate != null ) {
        pairToUpdate.ValueRatio = p.ValueRatio;
        ViewModel.Validate();
      }
    }

    /// <summary>
    /// Tooltip body shown when unmixing is valid. AppendLine ends each part with
    /// Environment.NewLine.
    /// </summary>
    private string SpectralUnmixingInfoDetail {
      get {
        var sb = new StringBuilder();
        sb.AppendLine( "Some fluorophores produce signal in both color channels, which can be unmixed to produce two image channels that better represent the" );
        sb.AppendLine( "distribution of the two fluorophores." );
        sb.AppendLine( "     - Many green fluorophores require no spectral unmixing." );
        sb.AppendLine( "     - Red fluorophores often require a small amount (2%-8%) of the red channel to be removed from the green channel." );
        sb.AppendLine( "These parameters can be saved as a property of the vessel for future display, analysis, export, etc." );
        return sb.ToString();
      }
    }

    private string SpectralUnmixingInfoTitle {
      get { return "Spectral Unmixing"; }
    }

    private void BindCommands(
      MVVMContextFluentAPI<AnalysisJobWizardPageViewModel> fluentApi ) {
    }

    private void _procDefComboBoxEdit_ButtonClick(
      object sender,
      ButtonPressedEventArgs e ) {
      // Index 0, the dropdown button, returns here and keeps its normal dropdown behavior.
      if( e.Button.Index != PROC_DEF_SEARCH_BUTTON_INDEX ) {
        return;
      }
      ViewModel.SearchProcessingDefinitions();
    }

    /// <summary>
    /// Reloads the job types on each activation. Clearing first keeps repeated activations from
    /// adding them twice. Focus then moves to the type combo.
    /// </summary>
    protected override void OnActivateView() {
      _jobTypeComboBoxEdit.Properties.Items.Clear();
      _jobTypeComboBoxEdit.Properties.Items.AddRange( ViewModel.JobTypes.ToList() );
      _jobTypeComboBoxEdit.Focus();
    }

    #endregion
  }
}
