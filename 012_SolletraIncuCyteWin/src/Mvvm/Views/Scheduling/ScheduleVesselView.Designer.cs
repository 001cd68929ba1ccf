namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling
{
	public partial class ScheduleVesselView
	{
		#region InitializeComponent

		/// <summary>
		/// Required method for Designer support - do not modify the contents of this method with the code editor.
		/// </summary>
		protected override void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleVesselView));
			DevExpress.XtraLayout.ColumnDefinition columnDefinition1 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.ColumnDefinition columnDefinition2 = new DevExpress.XtraLayout.ColumnDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition1 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition2 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition3 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition4 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition5 = new DevExpress.XtraLayout.RowDefinition();
			DevExpress.XtraLayout.RowDefinition rowDefinition6 = new DevExpress.XtraLayout.RowDefinition();
			this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
			this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
			this._propertiesAccordionControl = new DevExpress.XtraBars.Navigation.AccordionControl();
			this._scanPropertiesAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
			this._scanPropertiesLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
			this._color3StareTimeTextEdit = new DevExpress.XtraEditors.TextEdit();
			this._color2StareTimeTextEdit = new DevExpress.XtraEditors.TextEdit();
			this._color1StareTimeTextEdit = new DevExpress.XtraEditors.TextEdit();
			this._scanDurationTextEdit = new DevExpress.XtraEditors.TextEdit();
			this._scanScheduleTextEdit = new DevExpress.XtraEditors.TextEdit();
			this._objectiveTextEdit = new DevExpress.XtraEditors.TextEdit();
			this._color2AcqTimeTextEdit = new DevExpress.XtraEditors.TextEdit();
			this._color1AcqTimeTextEdit = new DevExpress.XtraEditors.TextEdit();
			this._scanTypeTextEdit = new DevExpress.XtraEditors.TextEdit();
			this._vesselTypeTextEdit = new DevExpress.XtraEditors.TextEdit();
			this._wideModeCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
			this._color2OnCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
			this._color1OnCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
			this._phaseOnCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
			this._experimentDurationTextEdit = new DevExpress.XtraEditors.TextEdit();
			this._color3OnCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
			this._color3AcqTimeTextEdit = new DevExpress.XtraEditors.TextEdit();
			this._scanPropertiesRootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._scanPropertiesLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._channelsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._phaseOnLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._color2LayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._color2OnLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._color2AcqTimeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._color2StareTimeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._color1LayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._color1OnLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._color1AcqTimeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._color1StareTimeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._color3LayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._color3OnLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._color3AcqTimeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._color3StareTimeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._wideModeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._scanTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._objectiveLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._scanScheduleLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this._scanDurationLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._experimentDurationLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._vesselTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._vesselNotebookAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
			this._vesselNotebookLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
			this._ownerTextEdit = new DevExpress.XtraEditors.TextEdit();
			this._passageTextEdit = new DevExpress.XtraEditors.TextEdit();
			this._cellTypeTextEdit = new DevExpress.XtraEditors.TextEdit();
			this._vesselNameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this._vesselNotesMemoEdit = new DevExpress.XtraEditors.MemoEdit();
			this._vesselNotebookRootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._notebookLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._vesselNameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._cellTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._passageLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._ownerLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._vesselNotesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._analysisJobAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
			this._analysisJobLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
			this._unmixEdit5 = new Solletra.IncuCyte.Win.Vessels.UnmixEditorChannelEditor();
			this._unmixEdit4 = new Solletra.IncuCyte.Win.Vessels.UnmixEditorChannelEditor();
			this._unmixEdit3 = new Solletra.IncuCyte.Win.Vessels.UnmixEditorChannelEditor();
			this._unmixEdit2 = new Solletra.IncuCyte.Win.Vessels.UnmixEditorChannelEditor();
			this._unmixEdit1 = new Solletra.IncuCyte.Win.Vessels.UnmixEditorChannelEditor();
			this._unmixEdit0 = new Solletra.IncuCyte.Win.Vessels.UnmixEditorChannelEditor();
			this._processingDefinitionTextEdit = new DevExpress.XtraEditors.TextEdit();
			this._jobTypeTextEdit = new DevExpress.XtraEditors.TextEdit();
			this._analyzeColor3CheckEdit = new Solletra.Win.Controls.SnCheckEdit();
			this._analyzeColor2CheckEdit = new Solletra.Win.Controls.SnCheckEdit();
			this._analyzeColor1CheckEdit = new Solletra.Win.Controls.SnCheckEdit();
			this._analyzePhaseCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
			this._jobNotesMemoEdit = new DevExpress.XtraEditors.MemoEdit();
			this._analysisJobRootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._jobNotesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._analysisJobLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._spectralUnmixingLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._spectralUnmixingSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
			this._unmixEditLayoutControlItem0 = new DevExpress.XtraLayout.LayoutControlItem();
			this._unmixEditLayoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this._unmixEditLayoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this._unmixEditLayoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this._unmixEditLayoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this._unmixEditLayoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this._analyzeChannelsLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._analyzePhaseLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._channelsToAnalyzeSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
			this._analyzeColor2LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._analyzeColor1LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._analyzeColor3LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._jobTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._processingDefinitionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._plateMapAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
			this._plateMapLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
			this._plateMapPictureBox = new Solletra.Win.Controls.DoubleBufferedPictureBox();
			this._plateMapLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._plateMapLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._scanPropertiesGroupAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this._scanPropertiesAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this._plateMapGroupAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this._plateMapAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this._vesselNotebookGroupAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this._vesselNotebookAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this._analysisJobGroupAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this._analysisJobAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._propertiesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
			this._layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._propertiesAccordionControl)).BeginInit();
			this._propertiesAccordionControl.SuspendLayout();
			this._scanPropertiesAccordionContentContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._scanPropertiesLayoutControl)).BeginInit();
			this._scanPropertiesLayoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._color3StareTimeTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._color2StareTimeTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._color1StareTimeTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._scanDurationTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._scanScheduleTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._objectiveTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._color2AcqTimeTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._color1AcqTimeTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._scanTypeTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._vesselTypeTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._wideModeCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._color2OnCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._color1OnCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._phaseOnCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._experimentDurationTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._color3OnCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._color3AcqTimeTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._scanPropertiesRootLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._scanPropertiesLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._channelsLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._phaseOnLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._color2LayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._color2OnLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._color2AcqTimeLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._color2StareTimeLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._color1LayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._color1OnLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._color1AcqTimeLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._color1StareTimeLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._color3LayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._color3OnLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._color3AcqTimeLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._color3StareTimeLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._wideModeLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._scanTypeLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._objectiveLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._scanScheduleLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._scanDurationLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._experimentDurationLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._vesselTypeLayoutControlItem)).BeginInit();
			this._vesselNotebookAccordionContentContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._vesselNotebookLayoutControl)).BeginInit();
			this._vesselNotebookLayoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._ownerTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._passageTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cellTypeTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._vesselNameTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._vesselNotesMemoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._vesselNotebookRootLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._notebookLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._vesselNameLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cellTypeLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._passageLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._ownerLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._vesselNotesLayoutControlItem)).BeginInit();
			this._analysisJobAccordionContentContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._analysisJobLayoutControl)).BeginInit();
			this._analysisJobLayoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._processingDefinitionTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._jobTypeTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._analyzeColor3CheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._analyzeColor2CheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._analyzeColor1CheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._analyzePhaseCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._jobNotesMemoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._analysisJobRootLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._jobNotesLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._analysisJobLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._spectralUnmixingLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._spectralUnmixingSimpleLabelItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._analyzeChannelsLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._analyzePhaseLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._channelsToAnalyzeSimpleLabelItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._analyzeColor2LayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._analyzeColor1LayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._analyzeColor3LayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._jobTypeLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._processingDefinitionLayoutControlItem)).BeginInit();
			this._plateMapAccordionContentContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._plateMapLayoutControl)).BeginInit();
			this._plateMapLayoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._plateMapPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._plateMapLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._plateMapLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._propertiesLayoutControlItem)).BeginInit();
			this.SuspendLayout();
			// 
			// _mvvmContext
			// 
			this._mvvmContext.ContainerControl = this;
			this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.ScheduleVesselViewModel);
			// 
			// _layoutControl
			// 
			this._layoutControl.Controls.Add(this._propertiesAccordionControl);
			this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._layoutControl.Location = new System.Drawing.Point(0, 0);
			this._layoutControl.LookAndFeel.UseDefaultLookAndFeel = false;
			this._layoutControl.Name = "_layoutControl";
			this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(2041, 385, 614, 556);
			this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
			this._layoutControl.Root = this._rootLayoutControlGroup;
			this._layoutControl.Size = new System.Drawing.Size(1013, 632);
			this._layoutControl.TabIndex = 0;
			this._layoutControl.Text = "layoutControl1";
			// 
			// _propertiesAccordionControl
			// 
			this._propertiesAccordionControl.Appearance.AccordionControl.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this._propertiesAccordionControl.Appearance.AccordionControl.Options.UseBackColor = true;
			this._propertiesAccordionControl.Appearance.Group.Hovered.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
			this._propertiesAccordionControl.Appearance.Group.Hovered.Font = new System.Drawing.Font("Arial", 14F);
			this._propertiesAccordionControl.Appearance.Group.Hovered.ForeColor = System.Drawing.Color.FromArgb(50, 156, 233);
			this._propertiesAccordionControl.Appearance.Group.Hovered.Options.UseBackColor = true;
			this._propertiesAccordionControl.Appearance.Group.Hovered.Options.UseFont = true;
			this._propertiesAccordionControl.Appearance.Group.Hovered.Options.UseForeColor = true;
			this._propertiesAccordionControl.Appearance.Group.Normal.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
			this._propertiesAccordionControl.Appearance.Group.Normal.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._propertiesAccordionControl.Appearance.Group.Normal.ForeColor = System.Drawing.Color.White;
			this._propertiesAccordionControl.Appearance.Group.Normal.Options.UseBackColor = true;
			this._propertiesAccordionControl.Appearance.Group.Normal.Options.UseFont = true;
			this._propertiesAccordionControl.Appearance.Group.Normal.Options.UseForeColor = true;
			this._propertiesAccordionControl.Appearance.Group.Pressed.BackColor = System.Drawing.Color.FromArgb(120, 120, 120);
			this._propertiesAccordionControl.Appearance.Group.Pressed.Font = new System.Drawing.Font("Arial", 14F);
			this._propertiesAccordionControl.Appearance.Group.Pressed.Options.UseBackColor = true;
			this._propertiesAccordionControl.Appearance.Group.Pressed.Options.UseFont = true;
			this._propertiesAccordionControl.Controls.Add(this._scanPropertiesAccordionContentContainer);
			this._propertiesAccordionControl.Controls.Add(this._vesselNotebookAccordionContentContainer);
			this._propertiesAccordionControl.Controls.Add(this._analysisJobAccordionContentContainer);
			this._propertiesAccordionControl.Controls.Add(this._plateMapAccordionContentContainer);
			this._propertiesAccordionControl.Cursor = System.Windows.Forms.Cursors.Default;
			this._propertiesAccordionControl.DistanceBetweenRootGroups = 0;
			this._propertiesAccordionControl.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._scanPropertiesGroupAccordionControlElement,
            this._plateMapGroupAccordionControlElement,
            this._vesselNotebookGroupAccordionControlElement,
            this._analysisJobGroupAccordionControlElement});
			this._propertiesAccordionControl.ExpandElementMode = DevExpress.XtraBars.Navigation.ExpandElementMode.Single;
			this._propertiesAccordionControl.Location = new System.Drawing.Point(0, 0);
			this._propertiesAccordionControl.Name = "_propertiesAccordionControl";
			this._propertiesAccordionControl.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Hidden;
			this._propertiesAccordionControl.Size = new System.Drawing.Size(1013, 632);
			this._propertiesAccordionControl.TabIndex = 15;
			// 
			// _scanPropertiesAccordionContentContainer
			// 
			this._scanPropertiesAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this._scanPropertiesAccordionContentContainer.Appearance.Options.UseBackColor = true;
			this._scanPropertiesAccordionContentContainer.Controls.Add(this._scanPropertiesLayoutControl);
			this._scanPropertiesAccordionContentContainer.Name = "_scanPropertiesAccordionContentContainer";
			this._scanPropertiesAccordionContentContainer.Size = new System.Drawing.Size(1013, 354);
			this._scanPropertiesAccordionContentContainer.TabIndex = 1;
			// 
			// _scanPropertiesLayoutControl
			// 
			this._scanPropertiesLayoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this._scanPropertiesLayoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
			this._scanPropertiesLayoutControl.Controls.Add(this._color3StareTimeTextEdit);
			this._scanPropertiesLayoutControl.Controls.Add(this._color2StareTimeTextEdit);
			this._scanPropertiesLayoutControl.Controls.Add(this._color1StareTimeTextEdit);
			this._scanPropertiesLayoutControl.Controls.Add(this._scanDurationTextEdit);
			this._scanPropertiesLayoutControl.Controls.Add(this._scanScheduleTextEdit);
			this._scanPropertiesLayoutControl.Controls.Add(this._objectiveTextEdit);
			this._scanPropertiesLayoutControl.Controls.Add(this._color2AcqTimeTextEdit);
			this._scanPropertiesLayoutControl.Controls.Add(this._color1AcqTimeTextEdit);
			this._scanPropertiesLayoutControl.Controls.Add(this._scanTypeTextEdit);
			this._scanPropertiesLayoutControl.Controls.Add(this._vesselTypeTextEdit);
			this._scanPropertiesLayoutControl.Controls.Add(this._wideModeCheckEdit);
			this._scanPropertiesLayoutControl.Controls.Add(this._color2OnCheckEdit);
			this._scanPropertiesLayoutControl.Controls.Add(this._color1OnCheckEdit);
			this._scanPropertiesLayoutControl.Controls.Add(this._phaseOnCheckEdit);
			this._scanPropertiesLayoutControl.Controls.Add(this._experimentDurationTextEdit);
			this._scanPropertiesLayoutControl.Controls.Add(this._color3OnCheckEdit);
			this._scanPropertiesLayoutControl.Controls.Add(this._color3AcqTimeTextEdit);
			this._scanPropertiesLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._scanPropertiesLayoutControl.Location = new System.Drawing.Point(0, 0);
			this._scanPropertiesLayoutControl.Name = "_scanPropertiesLayoutControl";
			this._scanPropertiesLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(725, 271, 689, 611);
			this._scanPropertiesLayoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
			this._scanPropertiesLayoutControl.Root = this._scanPropertiesRootLayoutControlGroup;
			this._scanPropertiesLayoutControl.Size = new System.Drawing.Size(1013, 354);
			this._scanPropertiesLayoutControl.TabIndex = 0;
			this._scanPropertiesLayoutControl.Text = "layoutControl1";
			// 
			// _color3StareTimeTextEdit
			// 
			this._color3StareTimeTextEdit.Location = new System.Drawing.Point(353, 312);
			this._color3StareTimeTextEdit.MaximumSize = new System.Drawing.Size(60, 20);
			this._color3StareTimeTextEdit.MinimumSize = new System.Drawing.Size(60, 20);
			this._color3StareTimeTextEdit.Name = "_color3StareTimeTextEdit";
			this._color3StareTimeTextEdit.Size = new System.Drawing.Size(60, 20);
			this._color3StareTimeTextEdit.TabIndex = 37;
			// 
			// _color2StareTimeTextEdit
			// 
			this._color2StareTimeTextEdit.Location = new System.Drawing.Point(353, 228);
			this._color2StareTimeTextEdit.MaximumSize = new System.Drawing.Size(60, 20);
			this._color2StareTimeTextEdit.MinimumSize = new System.Drawing.Size(60, 20);
			this._color2StareTimeTextEdit.Name = "_color2StareTimeTextEdit";
			this._color2StareTimeTextEdit.Size = new System.Drawing.Size(60, 20);
			this._color2StareTimeTextEdit.TabIndex = 36;
			// 
			// _color1StareTimeTextEdit
			// 
			this._color1StareTimeTextEdit.Location = new System.Drawing.Point(358, 146);
			this._color1StareTimeTextEdit.MaximumSize = new System.Drawing.Size(60, 20);
			this._color1StareTimeTextEdit.MinimumSize = new System.Drawing.Size(60, 20);
			this._color1StareTimeTextEdit.Name = "_color1StareTimeTextEdit";
			this._color1StareTimeTextEdit.Size = new System.Drawing.Size(60, 20);
			this._color1StareTimeTextEdit.TabIndex = 35;
			// 
			// _scanDurationTextEdit
			// 
			this._scanDurationTextEdit.Location = new System.Drawing.Point(151, 400);
			this._scanDurationTextEdit.Name = "_scanDurationTextEdit";
			this._scanDurationTextEdit.Size = new System.Drawing.Size(840, 20);
			this._scanDurationTextEdit.TabIndex = 34;
			// 
			// _scanScheduleTextEdit
			// 
			this._scanScheduleTextEdit.Location = new System.Drawing.Point(151, 431);
			this._scanScheduleTextEdit.Name = "_scanScheduleTextEdit";
			this._scanScheduleTextEdit.Size = new System.Drawing.Size(840, 20);
			this._scanScheduleTextEdit.TabIndex = 33;
			// 
			// _objectiveTextEdit
			// 
			this._objectiveTextEdit.Location = new System.Drawing.Point(151, 345);
			this._objectiveTextEdit.Name = "_objectiveTextEdit";
			this._objectiveTextEdit.Size = new System.Drawing.Size(73, 20);
			this._objectiveTextEdit.TabIndex = 31;
			// 
			// _color2AcqTimeTextEdit
			// 
			this._color2AcqTimeTextEdit.Location = new System.Drawing.Point(328, 199);
			this._color2AcqTimeTextEdit.Name = "_color2AcqTimeTextEdit";
			this._color2AcqTimeTextEdit.Size = new System.Drawing.Size(60, 20);
			this._color2AcqTimeTextEdit.TabIndex = 30;
			// 
			// _color1AcqTimeTextEdit
			// 
			this._color1AcqTimeTextEdit.Location = new System.Drawing.Point(328, 117);
			this._color1AcqTimeTextEdit.Name = "_color1AcqTimeTextEdit";
			this._color1AcqTimeTextEdit.Size = new System.Drawing.Size(60, 20);
			this._color1AcqTimeTextEdit.TabIndex = 29;
			// 
			// _scanTypeTextEdit
			// 
			this._scanTypeTextEdit.Location = new System.Drawing.Point(151, 38);
			this._scanTypeTextEdit.Name = "_scanTypeTextEdit";
			this._scanTypeTextEdit.Size = new System.Drawing.Size(840, 20);
			this._scanTypeTextEdit.TabIndex = 28;
			// 
			// _vesselTypeTextEdit
			// 
			this._vesselTypeTextEdit.Location = new System.Drawing.Point(151, 7);
			this._vesselTypeTextEdit.Name = "_vesselTypeTextEdit";
			this._vesselTypeTextEdit.Size = new System.Drawing.Size(840, 20);
			this._vesselTypeTextEdit.TabIndex = 27;
			// 
			// _wideModeCheckEdit
			// 
			this._wideModeCheckEdit.AutoSizeInLayoutControl = true;
			this._wideModeCheckEdit.Location = new System.Drawing.Point(151, 374);
			this._wideModeCheckEdit.Name = "_wideModeCheckEdit";
			this._wideModeCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
			this._wideModeCheckEdit.Properties.Appearance.Options.UseFont = true;
			this._wideModeCheckEdit.Properties.Caption = "Wide Mode";
			this._wideModeCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
			this._wideModeCheckEdit.Properties.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("_wideModeCheckEdit.Properties.ImageOptions.ImageChecked")));
			this._wideModeCheckEdit.Properties.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("_wideModeCheckEdit.Properties.ImageOptions.ImageUnchecked")));
			this._wideModeCheckEdit.Size = new System.Drawing.Size(89, 20);
			this._wideModeCheckEdit.TabIndex = 25;
			// 
			// _color2OnCheckEdit
			// 
			this._color2OnCheckEdit.AutoSizeInLayoutControl = true;
			this._color2OnCheckEdit.Location = new System.Drawing.Point(151, 174);
			this._color2OnCheckEdit.Name = "_color2OnCheckEdit";
			this._color2OnCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
			this._color2OnCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this._color2OnCheckEdit.Properties.Appearance.Options.UseFont = true;
			this._color2OnCheckEdit.Properties.Appearance.Options.UseForeColor = true;
			this._color2OnCheckEdit.Properties.Caption = "{set in code}";
			this._color2OnCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
			this._color2OnCheckEdit.Properties.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("_color2OnCheckEdit.Properties.ImageOptions.ImageChecked")));
			this._color2OnCheckEdit.Properties.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("_color2OnCheckEdit.Properties.ImageOptions.ImageUnchecked")));
			this._color2OnCheckEdit.Size = new System.Drawing.Size(95, 20);
			this._color2OnCheckEdit.TabIndex = 20;
			// 
			// _color1OnCheckEdit
			// 
			this._color1OnCheckEdit.AutoSizeInLayoutControl = true;
			this._color1OnCheckEdit.Location = new System.Drawing.Point(151, 92);
			this._color1OnCheckEdit.Name = "_color1OnCheckEdit";
			this._color1OnCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
			this._color1OnCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this._color1OnCheckEdit.Properties.Appearance.Options.UseFont = true;
			this._color1OnCheckEdit.Properties.Appearance.Options.UseForeColor = true;
			this._color1OnCheckEdit.Properties.Caption = "{set in code}";
			this._color1OnCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
			this._color1OnCheckEdit.Properties.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("_color1OnCheckEdit.Properties.ImageOptions.ImageChecked")));
			this._color1OnCheckEdit.Properties.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("_color1OnCheckEdit.Properties.ImageOptions.ImageUnchecked")));
			this._color1OnCheckEdit.Size = new System.Drawing.Size(95, 20);
			this._color1OnCheckEdit.TabIndex = 19;
			// 
			// _phaseOnCheckEdit
			// 
			this._phaseOnCheckEdit.AutoSizeInLayoutControl = true;
			this._phaseOnCheckEdit.Location = new System.Drawing.Point(151, 68);
			this._phaseOnCheckEdit.Name = "_phaseOnCheckEdit";
			this._phaseOnCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
			this._phaseOnCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this._phaseOnCheckEdit.Properties.Appearance.Options.UseFont = true;
			this._phaseOnCheckEdit.Properties.Appearance.Options.UseForeColor = true;
			this._phaseOnCheckEdit.Properties.Caption = "Phase";
			this._phaseOnCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
			this._phaseOnCheckEdit.Properties.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("_phaseOnCheckEdit.Properties.ImageOptions.ImageChecked")));
			this._phaseOnCheckEdit.Properties.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("_phaseOnCheckEdit.Properties.ImageOptions.ImageUnchecked")));
			this._phaseOnCheckEdit.Size = new System.Drawing.Size(60, 20);
			this._phaseOnCheckEdit.TabIndex = 18;
			// 
			// _experimentDurationTextEdit
			// 
			this._experimentDurationTextEdit.Location = new System.Drawing.Point(151, 462);
			this._experimentDurationTextEdit.Name = "_experimentDurationTextEdit";
			this._experimentDurationTextEdit.Size = new System.Drawing.Size(840, 20);
			this._experimentDurationTextEdit.TabIndex = 33;
			// 
			// _color3OnCheckEdit
			// 
			this._color3OnCheckEdit.AutoSizeInLayoutControl = true;
			this._color3OnCheckEdit.Location = new System.Drawing.Point(151, 258);
			this._color3OnCheckEdit.Name = "_color3OnCheckEdit";
			this._color3OnCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
			this._color3OnCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this._color3OnCheckEdit.Properties.Appearance.Options.UseFont = true;
			this._color3OnCheckEdit.Properties.Appearance.Options.UseForeColor = true;
			this._color3OnCheckEdit.Properties.Appearance.Options.UseTextOptions = true;
			this._color3OnCheckEdit.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
			this._color3OnCheckEdit.Properties.AutoHeight = false;
			this._color3OnCheckEdit.Properties.Caption = "{set in code}";
			this._color3OnCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
			this._color3OnCheckEdit.Properties.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("_color3OnCheckEdit.Properties.ImageOptions.ImageChecked")));
			this._color3OnCheckEdit.Properties.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("_color3OnCheckEdit.Properties.ImageOptions.ImageUnchecked")));
			this._color3OnCheckEdit.Properties.LookAndFeel.SkinName = "Office 2013";
			this._color3OnCheckEdit.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			this._color3OnCheckEdit.Size = new System.Drawing.Size(95, 20);
			this._color3OnCheckEdit.TabIndex = 20;
			// 
			// _color3AcqTimeTextEdit
			// 
			this._color3AcqTimeTextEdit.Location = new System.Drawing.Point(328, 283);
			this._color3AcqTimeTextEdit.Name = "_color3AcqTimeTextEdit";
			this._color3AcqTimeTextEdit.Size = new System.Drawing.Size(60, 20);
			this._color3AcqTimeTextEdit.TabIndex = 30;
			// 
			// _scanPropertiesRootLayoutControlGroup
			// 
			this._scanPropertiesRootLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this._scanPropertiesRootLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
			this._scanPropertiesRootLayoutControlGroup.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this._scanPropertiesRootLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this._scanPropertiesRootLayoutControlGroup.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this._scanPropertiesRootLayoutControlGroup.AppearanceItemCaption.Options.UseBackColor = true;
			this._scanPropertiesRootLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
			this._scanPropertiesRootLayoutControlGroup.AppearanceItemCaption.Options.UseForeColor = true;
			this._scanPropertiesRootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this._scanPropertiesRootLayoutControlGroup.GroupBordersVisible = false;
			this._scanPropertiesRootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._scanPropertiesLayoutControlGroup,
            this._vesselTypeLayoutControlItem});
			this._scanPropertiesRootLayoutControlGroup.Name = "Root";
			this._scanPropertiesRootLayoutControlGroup.OptionsItemText.TextToControlDistance = 15;
			this._scanPropertiesRootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this._scanPropertiesRootLayoutControlGroup.Size = new System.Drawing.Size(996, 502);
			this._scanPropertiesRootLayoutControlGroup.TextVisible = false;
			// 
			// _scanPropertiesLayoutControlGroup
			// 
			this._scanPropertiesLayoutControlGroup.GroupBordersVisible = false;
			this._scanPropertiesLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._channelsLayoutControlGroup,
            this._wideModeLayoutControlItem,
            this._scanTypeLayoutControlItem,
            this._objectiveLayoutControlItem,
            this._scanScheduleLayoutControlItem,
            this.emptySpaceItem2,
            this._scanDurationLayoutControlItem,
            this._experimentDurationLayoutControlItem});
			this._scanPropertiesLayoutControlGroup.Location = new System.Drawing.Point(0, 31);
			this._scanPropertiesLayoutControlGroup.Name = "_scanPropertiesLayoutControlGroup";
			this._scanPropertiesLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 1;
			this._scanPropertiesLayoutControlGroup.Size = new System.Drawing.Size(990, 465);
			// 
			// _channelsLayoutControlGroup
			// 
			this._channelsLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this._channelsLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
			this._channelsLayoutControlGroup.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this._channelsLayoutControlGroup.AppearanceItemCaption.Options.UseBackColor = true;
			this._channelsLayoutControlGroup.GroupBordersVisible = false;
			this._channelsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._phaseOnLayoutControlItem,
            this._color2LayoutControlGroup,
            this._color1LayoutControlGroup,
            this._color3LayoutControlGroup});
			this._channelsLayoutControlGroup.Location = new System.Drawing.Point(0, 31);
			this._channelsLayoutControlGroup.Name = "_channelsLayoutControlGroup";
			this._channelsLayoutControlGroup.OptionsTableLayoutItem.ColumnSpan = 2;
			this._channelsLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 1;
			this._channelsLayoutControlGroup.Size = new System.Drawing.Size(990, 276);
			// 
			// _phaseOnLayoutControlItem
			// 
			this._phaseOnLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this._phaseOnLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
			this._phaseOnLayoutControlItem.Control = this._phaseOnCheckEdit;
			this._phaseOnLayoutControlItem.Enabled = false;
			this._phaseOnLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._phaseOnLayoutControlItem.Name = "_phaseOnLayoutControlItem";
			this._phaseOnLayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
			this._phaseOnLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 1, 3);
			this._phaseOnLayoutControlItem.Size = new System.Drawing.Size(990, 26);
			this._phaseOnLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 0);
			this._phaseOnLayoutControlItem.Text = "Image Channels";
			this._phaseOnLayoutControlItem.TextSize = new System.Drawing.Size(131, 16);
			// 
			// _color2LayoutControlGroup
			// 
			this._color2LayoutControlGroup.GroupBordersVisible = false;
			this._color2LayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._color2OnLayoutControlItem,
            this._color2AcqTimeLayoutControlItem,
            this._color2StareTimeLayoutControlItem});
			this._color2LayoutControlGroup.Location = new System.Drawing.Point(0, 108);
			this._color2LayoutControlGroup.Name = "_color2LayoutControlGroup";
			this._color2LayoutControlGroup.Size = new System.Drawing.Size(990, 84);
			// 
			// _color2OnLayoutControlItem
			// 
			this._color2OnLayoutControlItem.Control = this._color2OnCheckEdit;
			this._color2OnLayoutControlItem.Enabled = false;
			this._color2OnLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._color2OnLayoutControlItem.Name = "_color2OnLayoutControlItem";
			this._color2OnLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 1, 3);
			this._color2OnLayoutControlItem.Size = new System.Drawing.Size(990, 24);
			this._color2OnLayoutControlItem.Text = " ";
			this._color2OnLayoutControlItem.TextSize = new System.Drawing.Size(131, 16);
			// 
			// _color2AcqTimeLayoutControlItem
			// 
			this._color2AcqTimeLayoutControlItem.Control = this._color2AcqTimeTextEdit;
			this._color2AcqTimeLayoutControlItem.Location = new System.Drawing.Point(0, 24);
			this._color2AcqTimeLayoutControlItem.MaxSize = new System.Drawing.Size(387, 29);
			this._color2AcqTimeLayoutControlItem.MinSize = new System.Drawing.Size(387, 29);
			this._color2AcqTimeLayoutControlItem.Name = "_color2AcqTimeLayoutControlItem";
			this._color2AcqTimeLayoutControlItem.Size = new System.Drawing.Size(990, 29);
			this._color2AcqTimeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._color2AcqTimeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(177, 0, 0, 5);
			this._color2AcqTimeLayoutControlItem.Text = "Acquisition Time (ms)";
			this._color2AcqTimeLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this._color2AcqTimeLayoutControlItem.TextSize = new System.Drawing.Size(136, 16);
			this._color2AcqTimeLayoutControlItem.TextToControlDistance = 10;
			// 
			// _color2StareTimeLayoutControlItem
			// 
			this._color2StareTimeLayoutControlItem.Control = this._color2StareTimeTextEdit;
			this._color2StareTimeLayoutControlItem.Location = new System.Drawing.Point(0, 53);
			this._color2StareTimeLayoutControlItem.MaxSize = new System.Drawing.Size(0, 31);
			this._color2StareTimeLayoutControlItem.MinSize = new System.Drawing.Size(420, 31);
			this._color2StareTimeLayoutControlItem.Name = "_color2StareTimeLayoutControlItem";
			this._color2StareTimeLayoutControlItem.Size = new System.Drawing.Size(990, 31);
			this._color2StareTimeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._color2StareTimeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(177, 0, 0, 5);
			this._color2StareTimeLayoutControlItem.Text = "Movie Acquisition Time (s)";
			this._color2StareTimeLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this._color2StareTimeLayoutControlItem.TextSize = new System.Drawing.Size(166, 16);
			this._color2StareTimeLayoutControlItem.TextToControlDistance = 5;
			// 
			// _color1LayoutControlGroup
			// 
			this._color1LayoutControlGroup.GroupBordersVisible = false;
			this._color1LayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._color1OnLayoutControlItem,
            this._color1AcqTimeLayoutControlItem,
            this._color1StareTimeLayoutControlItem});
			this._color1LayoutControlGroup.Location = new System.Drawing.Point(0, 26);
			this._color1LayoutControlGroup.Name = "_color1LayoutControlGroup";
			this._color1LayoutControlGroup.Size = new System.Drawing.Size(990, 82);
			// 
			// _color1OnLayoutControlItem
			// 
			this._color1OnLayoutControlItem.Control = this._color1OnCheckEdit;
			this._color1OnLayoutControlItem.Enabled = false;
			this._color1OnLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._color1OnLayoutControlItem.Name = "_color1OnLayoutControlItem";
			this._color1OnLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 1, 3);
			this._color1OnLayoutControlItem.Size = new System.Drawing.Size(990, 24);
			this._color1OnLayoutControlItem.Text = " ";
			this._color1OnLayoutControlItem.TextSize = new System.Drawing.Size(131, 16);
			// 
			// _color1AcqTimeLayoutControlItem
			// 
			this._color1AcqTimeLayoutControlItem.Control = this._color1AcqTimeTextEdit;
			this._color1AcqTimeLayoutControlItem.Location = new System.Drawing.Point(0, 24);
			this._color1AcqTimeLayoutControlItem.MaxSize = new System.Drawing.Size(387, 29);
			this._color1AcqTimeLayoutControlItem.MinSize = new System.Drawing.Size(387, 29);
			this._color1AcqTimeLayoutControlItem.Name = "_color1AcqTimeLayoutControlItem";
			this._color1AcqTimeLayoutControlItem.Size = new System.Drawing.Size(990, 29);
			this._color1AcqTimeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._color1AcqTimeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(177, 0, 0, 5);
			this._color1AcqTimeLayoutControlItem.Text = "Acquisition Time (ms)";
			this._color1AcqTimeLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this._color1AcqTimeLayoutControlItem.TextSize = new System.Drawing.Size(136, 16);
			this._color1AcqTimeLayoutControlItem.TextToControlDistance = 10;
			// 
			// _color1StareTimeLayoutControlItem
			// 
			this._color1StareTimeLayoutControlItem.Control = this._color1StareTimeTextEdit;
			this._color1StareTimeLayoutControlItem.Location = new System.Drawing.Point(0, 53);
			this._color1StareTimeLayoutControlItem.MaxSize = new System.Drawing.Size(339, 29);
			this._color1StareTimeLayoutControlItem.MinSize = new System.Drawing.Size(339, 29);
			this._color1StareTimeLayoutControlItem.Name = "_color1StareTimeLayoutControlItem";
			this._color1StareTimeLayoutControlItem.Size = new System.Drawing.Size(990, 29);
			this._color1StareTimeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._color1StareTimeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(177, 0, 0, 5);
			this._color1StareTimeLayoutControlItem.Text = "Movie Acquisition Time (s)";
			this._color1StareTimeLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this._color1StareTimeLayoutControlItem.TextSize = new System.Drawing.Size(166, 16);
			this._color1StareTimeLayoutControlItem.TextToControlDistance = 10;
			// 
			// _color3LayoutControlGroup
			// 
			this._color3LayoutControlGroup.CustomizationFormText = "_color3LayoutControlGroup";
			this._color3LayoutControlGroup.GroupBordersVisible = false;
			this._color3LayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._color3OnLayoutControlItem,
            this._color3AcqTimeLayoutControlItem,
            this._color3StareTimeLayoutControlItem});
			this._color3LayoutControlGroup.Location = new System.Drawing.Point(0, 192);
			this._color3LayoutControlGroup.Name = "_color3LayoutControlGroup";
			this._color3LayoutControlGroup.Size = new System.Drawing.Size(990, 84);
			// 
			// _color3OnLayoutControlItem
			// 
			this._color3OnLayoutControlItem.Control = this._color3OnCheckEdit;
			this._color3OnLayoutControlItem.CustomizationFormText = " ";
			this._color3OnLayoutControlItem.Enabled = false;
			this._color3OnLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._color3OnLayoutControlItem.Name = "_color3OnLayoutControlItem";
			this._color3OnLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 1, 3);
			this._color3OnLayoutControlItem.Size = new System.Drawing.Size(990, 24);
			this._color3OnLayoutControlItem.Text = " ";
			this._color3OnLayoutControlItem.TextSize = new System.Drawing.Size(131, 16);
			// 
			// _color3AcqTimeLayoutControlItem
			// 
			this._color3AcqTimeLayoutControlItem.Control = this._color3AcqTimeTextEdit;
			this._color3AcqTimeLayoutControlItem.CustomizationFormText = "Acquisition Time (ms)";
			this._color3AcqTimeLayoutControlItem.Location = new System.Drawing.Point(0, 24);
			this._color3AcqTimeLayoutControlItem.MaxSize = new System.Drawing.Size(387, 29);
			this._color3AcqTimeLayoutControlItem.MinSize = new System.Drawing.Size(387, 29);
			this._color3AcqTimeLayoutControlItem.Name = "_color3AcqTimeLayoutControlItem";
			this._color3AcqTimeLayoutControlItem.Size = new System.Drawing.Size(990, 29);
			this._color3AcqTimeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._color3AcqTimeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(177, 0, 0, 5);
			this._color3AcqTimeLayoutControlItem.Text = "Acquisition Time (ms)";
			this._color3AcqTimeLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this._color3AcqTimeLayoutControlItem.TextSize = new System.Drawing.Size(136, 16);
			this._color3AcqTimeLayoutControlItem.TextToControlDistance = 10;
			// 
			// _color3StareTimeLayoutControlItem
			// 
			this._color3StareTimeLayoutControlItem.Control = this._color3StareTimeTextEdit;
			this._color3StareTimeLayoutControlItem.Location = new System.Drawing.Point(0, 53);
			this._color3StareTimeLayoutControlItem.MaxSize = new System.Drawing.Size(0, 31);
			this._color3StareTimeLayoutControlItem.MinSize = new System.Drawing.Size(420, 31);
			this._color3StareTimeLayoutControlItem.Name = "_color3StareTimeLayoutControlItem";
			this._color3StareTimeLayoutControlItem.Size = new System.Drawing.Size(990, 31);
			this._color3StareTimeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._color3StareTimeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(177, 0, 0, 5);
			this._color3StareTimeLayoutControlItem.Text = "Movie Acquisition Time (s)";
			this._color3StareTimeLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this._color3StareTimeLayoutControlItem.TextSize = new System.Drawing.Size(166, 16);
			this._color3StareTimeLayoutControlItem.TextToControlDistance = 5;
			// 
			// _wideModeLayoutControlItem
			// 
			this._wideModeLayoutControlItem.Control = this._wideModeCheckEdit;
			this._wideModeLayoutControlItem.Enabled = false;
			this._wideModeLayoutControlItem.Location = new System.Drawing.Point(0, 338);
			this._wideModeLayoutControlItem.Name = "_wideModeLayoutControlItem";
			this._wideModeLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
			this._wideModeLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
			this._wideModeLayoutControlItem.Size = new System.Drawing.Size(990, 24);
			this._wideModeLayoutControlItem.Text = " ";
			this._wideModeLayoutControlItem.TextSize = new System.Drawing.Size(131, 16);
			// 
			// _scanTypeLayoutControlItem
			// 
			this._scanTypeLayoutControlItem.Control = this._scanTypeTextEdit;
			this._scanTypeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._scanTypeLayoutControlItem.Name = "_scanTypeLayoutControlItem";
			this._scanTypeLayoutControlItem.Size = new System.Drawing.Size(990, 31);
			this._scanTypeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 5);
			this._scanTypeLayoutControlItem.Text = "Scan Type";
			this._scanTypeLayoutControlItem.TextSize = new System.Drawing.Size(131, 16);
			// 
			// _objectiveLayoutControlItem
			// 
			this._objectiveLayoutControlItem.Control = this._objectiveTextEdit;
			this._objectiveLayoutControlItem.Location = new System.Drawing.Point(0, 307);
			this._objectiveLayoutControlItem.MaxSize = new System.Drawing.Size(223, 31);
			this._objectiveLayoutControlItem.MinSize = new System.Drawing.Size(223, 31);
			this._objectiveLayoutControlItem.Name = "_objectiveLayoutControlItem";
			this._objectiveLayoutControlItem.Size = new System.Drawing.Size(990, 31);
			this._objectiveLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._objectiveLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 5);
			this._objectiveLayoutControlItem.Text = "Objective";
			this._objectiveLayoutControlItem.TextSize = new System.Drawing.Size(131, 16);
			// 
			// _scanScheduleLayoutControlItem
			// 
			this._scanScheduleLayoutControlItem.Control = this._scanScheduleTextEdit;
			this._scanScheduleLayoutControlItem.Location = new System.Drawing.Point(0, 393);
			this._scanScheduleLayoutControlItem.Name = "_scanScheduleLayoutControlItem";
			this._scanScheduleLayoutControlItem.Size = new System.Drawing.Size(990, 31);
			this._scanScheduleLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 5);
			this._scanScheduleLayoutControlItem.Text = "Scan Schedule";
			this._scanScheduleLayoutControlItem.TextSize = new System.Drawing.Size(131, 16);
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			this.emptySpaceItem2.Location = new System.Drawing.Point(0, 455);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(990, 10);
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
			// 
			// _scanDurationLayoutControlItem
			// 
			this._scanDurationLayoutControlItem.Control = this._scanDurationTextEdit;
			this._scanDurationLayoutControlItem.Location = new System.Drawing.Point(0, 362);
			this._scanDurationLayoutControlItem.Name = "_scanDurationLayoutControlItem";
			this._scanDurationLayoutControlItem.Size = new System.Drawing.Size(990, 31);
			this._scanDurationLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 5);
			this._scanDurationLayoutControlItem.Text = "Scan Duration";
			this._scanDurationLayoutControlItem.TextSize = new System.Drawing.Size(131, 16);
			// 
			// _experimentDurationLayoutControlItem
			// 
			this._experimentDurationLayoutControlItem.Control = this._experimentDurationTextEdit;
			this._experimentDurationLayoutControlItem.CustomizationFormText = "Number of Daily Scans";
			this._experimentDurationLayoutControlItem.Location = new System.Drawing.Point(0, 424);
			this._experimentDurationLayoutControlItem.Name = "_experimentDurationLayoutControlItem";
			this._experimentDurationLayoutControlItem.Size = new System.Drawing.Size(990, 31);
			this._experimentDurationLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 5);
			this._experimentDurationLayoutControlItem.Text = "Experiment Duration";
			this._experimentDurationLayoutControlItem.TextSize = new System.Drawing.Size(131, 16);
			// 
			// _vesselTypeLayoutControlItem
			// 
			this._vesselTypeLayoutControlItem.Control = this._vesselTypeTextEdit;
			this._vesselTypeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._vesselTypeLayoutControlItem.Name = "_vesselTypeLayoutControlItem";
			this._vesselTypeLayoutControlItem.Size = new System.Drawing.Size(990, 31);
			this._vesselTypeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 5);
			this._vesselTypeLayoutControlItem.Text = "Vessel Type";
			this._vesselTypeLayoutControlItem.TextSize = new System.Drawing.Size(131, 16);
			// 
			// _vesselNotebookAccordionContentContainer
			// 
			this._vesselNotebookAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this._vesselNotebookAccordionContentContainer.Appearance.Options.UseBackColor = true;
			this._vesselNotebookAccordionContentContainer.Controls.Add(this._vesselNotebookLayoutControl);
			this._vesselNotebookAccordionContentContainer.Name = "_vesselNotebookAccordionContentContainer";
			this._vesselNotebookAccordionContentContainer.Size = new System.Drawing.Size(0, 454);
			this._vesselNotebookAccordionContentContainer.TabIndex = 3;
			// 
			// _vesselNotebookLayoutControl
			// 
			this._vesselNotebookLayoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this._vesselNotebookLayoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
			this._vesselNotebookLayoutControl.Controls.Add(this._ownerTextEdit);
			this._vesselNotebookLayoutControl.Controls.Add(this._passageTextEdit);
			this._vesselNotebookLayoutControl.Controls.Add(this._cellTypeTextEdit);
			this._vesselNotebookLayoutControl.Controls.Add(this._vesselNameTextEdit);
			this._vesselNotebookLayoutControl.Controls.Add(this._vesselNotesMemoEdit);
			this._vesselNotebookLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._vesselNotebookLayoutControl.Location = new System.Drawing.Point(0, 0);
			this._vesselNotebookLayoutControl.Name = "_vesselNotebookLayoutControl";
			this._vesselNotebookLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1242, 335, 529, 561);
			this._vesselNotebookLayoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
			this._vesselNotebookLayoutControl.Root = this._vesselNotebookRootLayoutControlGroup;
			this._vesselNotebookLayoutControl.Size = new System.Drawing.Size(0, 454);
			this._vesselNotebookLayoutControl.TabIndex = 0;
			this._vesselNotebookLayoutControl.Text = "layoutControl1";
			// 
			// _ownerTextEdit
			// 
			this._ownerTextEdit.Location = new System.Drawing.Point(75, 38);
			this._ownerTextEdit.Name = "_ownerTextEdit";
			this._ownerTextEdit.Size = new System.Drawing.Size(54, 20);
			this._ownerTextEdit.TabIndex = 32;
			// 
			// _passageTextEdit
			// 
			this._passageTextEdit.EditValue = "";
			this._passageTextEdit.Location = new System.Drawing.Point(75, 100);
			this._passageTextEdit.Name = "_passageTextEdit";
			this._passageTextEdit.Size = new System.Drawing.Size(54, 20);
			this._passageTextEdit.TabIndex = 31;
			// 
			// _cellTypeTextEdit
			// 
			this._cellTypeTextEdit.Location = new System.Drawing.Point(75, 69);
			this._cellTypeTextEdit.Name = "_cellTypeTextEdit";
			this._cellTypeTextEdit.Size = new System.Drawing.Size(54, 20);
			this._cellTypeTextEdit.TabIndex = 30;
			// 
			// _vesselNameTextEdit
			// 
			this._vesselNameTextEdit.Location = new System.Drawing.Point(75, 7);
			this._vesselNameTextEdit.Name = "_vesselNameTextEdit";
			this._vesselNameTextEdit.Size = new System.Drawing.Size(54, 20);
			this._vesselNameTextEdit.TabIndex = 29;
			// 
			// _vesselNotesMemoEdit
			// 
			this._vesselNotesMemoEdit.Location = new System.Drawing.Point(5, 148);
			this._vesselNotesMemoEdit.Name = "_vesselNotesMemoEdit";
			this._vesselNotesMemoEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this._vesselNotesMemoEdit.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
			this._vesselNotesMemoEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
			this._vesselNotesMemoEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this._vesselNotesMemoEdit.Properties.Appearance.Options.UseBackColor = true;
			this._vesselNotesMemoEdit.Properties.Appearance.Options.UseBorderColor = true;
			this._vesselNotesMemoEdit.Properties.Appearance.Options.UseFont = true;
			this._vesselNotesMemoEdit.Properties.Appearance.Options.UseForeColor = true;
			this._vesselNotesMemoEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this._vesselNotesMemoEdit.Properties.ReadOnly = true;
			this._vesselNotesMemoEdit.Size = new System.Drawing.Size(124, 301);
			this._vesselNotesMemoEdit.TabIndex = 7;
			// 
			// _vesselNotebookRootLayoutControlGroup
			// 
			this._vesselNotebookRootLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this._vesselNotebookRootLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
			this._vesselNotebookRootLayoutControlGroup.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this._vesselNotebookRootLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 12F);
			this._vesselNotebookRootLayoutControlGroup.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this._vesselNotebookRootLayoutControlGroup.AppearanceItemCaption.Options.UseBackColor = true;
			this._vesselNotebookRootLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
			this._vesselNotebookRootLayoutControlGroup.AppearanceItemCaption.Options.UseForeColor = true;
			this._vesselNotebookRootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this._vesselNotebookRootLayoutControlGroup.GroupBordersVisible = false;
			this._vesselNotebookRootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._notebookLayoutControlGroup,
            this._vesselNotesLayoutControlItem});
			this._vesselNotebookRootLayoutControlGroup.Name = "Root";
			this._vesselNotebookRootLayoutControlGroup.OptionsItemText.TextToControlDistance = 10;
			this._vesselNotebookRootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this._vesselNotebookRootLayoutControlGroup.Size = new System.Drawing.Size(134, 454);
			this._vesselNotebookRootLayoutControlGroup.TextVisible = false;
			// 
			// _notebookLayoutControlGroup
			// 
			this._notebookLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this._notebookLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
			this._notebookLayoutControlGroup.GroupBordersVisible = false;
			this._notebookLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._vesselNameLayoutControlItem,
            this._cellTypeLayoutControlItem,
            this._passageLayoutControlItem,
            this._ownerLayoutControlItem});
			this._notebookLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this._notebookLayoutControlGroup.Name = "_notebookLayoutControlGroup";
			this._notebookLayoutControlGroup.OptionsTableLayoutItem.RowIndex = 2;
			this._notebookLayoutControlGroup.Size = new System.Drawing.Size(128, 124);
			// 
			// _vesselNameLayoutControlItem
			// 
			this._vesselNameLayoutControlItem.Control = this._vesselNameTextEdit;
			this._vesselNameLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._vesselNameLayoutControlItem.Name = "_vesselNameLayoutControlItem";
			this._vesselNameLayoutControlItem.Size = new System.Drawing.Size(128, 31);
			this._vesselNameLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 5);
			this._vesselNameLayoutControlItem.Text = "Name";
			this._vesselNameLayoutControlItem.TextSize = new System.Drawing.Size(60, 16);
			// 
			// _cellTypeLayoutControlItem
			// 
			this._cellTypeLayoutControlItem.Control = this._cellTypeTextEdit;
			this._cellTypeLayoutControlItem.Location = new System.Drawing.Point(0, 62);
			this._cellTypeLayoutControlItem.Name = "_cellTypeLayoutControlItem";
			this._cellTypeLayoutControlItem.Size = new System.Drawing.Size(128, 31);
			this._cellTypeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 5);
			this._cellTypeLayoutControlItem.Text = "Cell Type";
			this._cellTypeLayoutControlItem.TextSize = new System.Drawing.Size(60, 16);
			// 
			// _passageLayoutControlItem
			// 
			this._passageLayoutControlItem.Control = this._passageTextEdit;
			this._passageLayoutControlItem.Location = new System.Drawing.Point(0, 93);
			this._passageLayoutControlItem.MaxSize = new System.Drawing.Size(128, 31);
			this._passageLayoutControlItem.MinSize = new System.Drawing.Size(128, 31);
			this._passageLayoutControlItem.Name = "_passageLayoutControlItem";
			this._passageLayoutControlItem.Size = new System.Drawing.Size(128, 31);
			this._passageLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._passageLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 5);
			this._passageLayoutControlItem.Text = "Passage";
			this._passageLayoutControlItem.TextSize = new System.Drawing.Size(60, 16);
			// 
			// _ownerLayoutControlItem
			// 
			this._ownerLayoutControlItem.Control = this._ownerTextEdit;
			this._ownerLayoutControlItem.Location = new System.Drawing.Point(0, 31);
			this._ownerLayoutControlItem.Name = "_ownerLayoutControlItem";
			this._ownerLayoutControlItem.Size = new System.Drawing.Size(128, 31);
			this._ownerLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 5);
			this._ownerLayoutControlItem.Text = "Owner";
			this._ownerLayoutControlItem.TextSize = new System.Drawing.Size(60, 16);
			// 
			// _vesselNotesLayoutControlItem
			// 
			this._vesselNotesLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this._vesselNotesLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
			this._vesselNotesLayoutControlItem.Control = this._vesselNotesMemoEdit;
			this._vesselNotesLayoutControlItem.Location = new System.Drawing.Point(0, 124);
			this._vesselNotesLayoutControlItem.MinSize = new System.Drawing.Size(39, 41);
			this._vesselNotesLayoutControlItem.Name = "_vesselNotesLayoutControlItem";
			this._vesselNotesLayoutControlItem.OptionsTableLayoutItem.RowIndex = 4;
			this._vesselNotesLayoutControlItem.Size = new System.Drawing.Size(128, 324);
			this._vesselNotesLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._vesselNotesLayoutControlItem.Text = "Notes";
			this._vesselNotesLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this._vesselNotesLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
			this._vesselNotesLayoutControlItem.TextSize = new System.Drawing.Size(35, 16);
			this._vesselNotesLayoutControlItem.TextToControlDistance = 3;
			// 
			// _analysisJobAccordionContentContainer
			// 
			this._analysisJobAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this._analysisJobAccordionContentContainer.Appearance.Options.UseBackColor = true;
			this._analysisJobAccordionContentContainer.Controls.Add(this._analysisJobLayoutControl);
			this._analysisJobAccordionContentContainer.Name = "_analysisJobAccordionContentContainer";
			this._analysisJobAccordionContentContainer.Size = new System.Drawing.Size(1013, 409);
			this._analysisJobAccordionContentContainer.TabIndex = 5;
			// 
			// _analysisJobLayoutControl
			// 
			this._analysisJobLayoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this._analysisJobLayoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
			this._analysisJobLayoutControl.Controls.Add(this._unmixEdit5);
			this._analysisJobLayoutControl.Controls.Add(this._unmixEdit4);
			this._analysisJobLayoutControl.Controls.Add(this._unmixEdit3);
			this._analysisJobLayoutControl.Controls.Add(this._unmixEdit2);
			this._analysisJobLayoutControl.Controls.Add(this._unmixEdit1);
			this._analysisJobLayoutControl.Controls.Add(this._unmixEdit0);
			this._analysisJobLayoutControl.Controls.Add(this._processingDefinitionTextEdit);
			this._analysisJobLayoutControl.Controls.Add(this._jobTypeTextEdit);
			this._analysisJobLayoutControl.Controls.Add(this._analyzeColor3CheckEdit);
			this._analysisJobLayoutControl.Controls.Add(this._analyzeColor2CheckEdit);
			this._analysisJobLayoutControl.Controls.Add(this._analyzeColor1CheckEdit);
			this._analysisJobLayoutControl.Controls.Add(this._analyzePhaseCheckEdit);
			this._analysisJobLayoutControl.Controls.Add(this._jobNotesMemoEdit);
			this._analysisJobLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._analysisJobLayoutControl.Location = new System.Drawing.Point(0, 0);
			this._analysisJobLayoutControl.Name = "_analysisJobLayoutControl";
			this._analysisJobLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(877, 262, 841, 557);
			this._analysisJobLayoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
			this._analysisJobLayoutControl.Root = this._analysisJobRootLayoutControlGroup;
			this._analysisJobLayoutControl.Size = new System.Drawing.Size(1013, 409);
			this._analysisJobLayoutControl.TabIndex = 0;
			this._analysisJobLayoutControl.Text = "layoutControl1";
			// 
			// _unmixEdit5
			// 
			this._unmixEdit5.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
			this._unmixEdit5.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._unmixEdit5.Appearance.Options.UseBackColor = true;
			this._unmixEdit5.Appearance.Options.UseFont = true;
			this._unmixEdit5.Location = new System.Drawing.Point(154, 268);
			this._unmixEdit5.Margin = new System.Windows.Forms.Padding(0);
			this._unmixEdit5.Name = "_unmixEdit5";
			this._unmixEdit5.Size = new System.Drawing.Size(854, 30);
			this._unmixEdit5.TabIndex = 32;
			// 
			// _unmixEdit4
			// 
			this._unmixEdit4.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
			this._unmixEdit4.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._unmixEdit4.Appearance.Options.UseBackColor = true;
			this._unmixEdit4.Appearance.Options.UseFont = true;
			this._unmixEdit4.Location = new System.Drawing.Point(154, 234);
			this._unmixEdit4.Margin = new System.Windows.Forms.Padding(0);
			this._unmixEdit4.Name = "_unmixEdit4";
			this._unmixEdit4.Size = new System.Drawing.Size(854, 30);
			this._unmixEdit4.TabIndex = 31;
			// 
			// _unmixEdit3
			// 
			this._unmixEdit3.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
			this._unmixEdit3.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._unmixEdit3.Appearance.Options.UseBackColor = true;
			this._unmixEdit3.Appearance.Options.UseFont = true;
			this._unmixEdit3.Location = new System.Drawing.Point(154, 200);
			this._unmixEdit3.Margin = new System.Windows.Forms.Padding(0);
			this._unmixEdit3.Name = "_unmixEdit3";
			this._unmixEdit3.Size = new System.Drawing.Size(854, 30);
			this._unmixEdit3.TabIndex = 30;
			// 
			// _unmixEdit2
			// 
			this._unmixEdit2.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
			this._unmixEdit2.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._unmixEdit2.Appearance.Options.UseBackColor = true;
			this._unmixEdit2.Appearance.Options.UseFont = true;
			this._unmixEdit2.Location = new System.Drawing.Point(154, 166);
			this._unmixEdit2.Margin = new System.Windows.Forms.Padding(0);
			this._unmixEdit2.Name = "_unmixEdit2";
			this._unmixEdit2.Size = new System.Drawing.Size(854, 30);
			this._unmixEdit2.TabIndex = 29;
			// 
			// _unmixEdit1
			// 
			this._unmixEdit1.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
			this._unmixEdit1.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._unmixEdit1.Appearance.Options.UseBackColor = true;
			this._unmixEdit1.Appearance.Options.UseFont = true;
			this._unmixEdit1.Location = new System.Drawing.Point(154, 132);
			this._unmixEdit1.Margin = new System.Windows.Forms.Padding(0);
			this._unmixEdit1.Name = "_unmixEdit1";
			this._unmixEdit1.Size = new System.Drawing.Size(854, 30);
			this._unmixEdit1.TabIndex = 27;
			// 
			// _unmixEdit0
			// 
			this._unmixEdit0.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(56)))), ((int)(((byte)(59)))));
			this._unmixEdit0.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this._unmixEdit0.Appearance.Options.UseBackColor = true;
			this._unmixEdit0.Appearance.Options.UseFont = true;
			this._unmixEdit0.Location = new System.Drawing.Point(154, 98);
			this._unmixEdit0.Margin = new System.Windows.Forms.Padding(0);
			this._unmixEdit0.Name = "_unmixEdit0";
			this._unmixEdit0.Size = new System.Drawing.Size(854, 30);
			this._unmixEdit0.TabIndex = 26;
			// 
			// _processingDefinitionTextEdit
			// 
			this._processingDefinitionTextEdit.Location = new System.Drawing.Point(138, 38);
			this._processingDefinitionTextEdit.Name = "_processingDefinitionTextEdit";
			this._processingDefinitionTextEdit.Size = new System.Drawing.Size(870, 20);
			this._processingDefinitionTextEdit.TabIndex = 24;
			// 
			// _jobTypeTextEdit
			// 
			this._jobTypeTextEdit.Location = new System.Drawing.Point(138, 7);
			this._jobTypeTextEdit.Name = "_jobTypeTextEdit";
			this._jobTypeTextEdit.Size = new System.Drawing.Size(870, 20);
			this._jobTypeTextEdit.TabIndex = 23;
			// 
			// _analyzeColor3CheckEdit
			// 
			this._analyzeColor3CheckEdit.AutoSizeInLayoutControl = true;
			this._analyzeColor3CheckEdit.Location = new System.Drawing.Point(370, 67);
			this._analyzeColor3CheckEdit.Name = "_analyzeColor3CheckEdit";
			this._analyzeColor3CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
			this._analyzeColor3CheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this._analyzeColor3CheckEdit.Properties.Appearance.Options.UseFont = true;
			this._analyzeColor3CheckEdit.Properties.Appearance.Options.UseForeColor = true;
			this._analyzeColor3CheckEdit.Properties.Caption = "{Color 3}";
			this._analyzeColor3CheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
			this._analyzeColor3CheckEdit.Properties.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("_analyzeColor3CheckEdit.Properties.ImageOptions.ImageChecked")));
			this._analyzeColor3CheckEdit.Properties.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("_analyzeColor3CheckEdit.Properties.ImageOptions.ImageUnchecked")));
			this._analyzeColor3CheckEdit.Size = new System.Drawing.Size(72, 20);
			this._analyzeColor3CheckEdit.TabIndex = 25;
			// 
			// _analyzeColor2CheckEdit
			// 
			this._analyzeColor2CheckEdit.AutoSizeInLayoutControl = true;
			this._analyzeColor2CheckEdit.Location = new System.Drawing.Point(294, 68);
			this._analyzeColor2CheckEdit.Name = "_analyzeColor2CheckEdit";
			this._analyzeColor2CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
			this._analyzeColor2CheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this._analyzeColor2CheckEdit.Properties.Appearance.Options.UseFont = true;
			this._analyzeColor2CheckEdit.Properties.Appearance.Options.UseForeColor = true;
			this._analyzeColor2CheckEdit.Properties.Caption = "{Color 2}";
			this._analyzeColor2CheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
			this._analyzeColor2CheckEdit.Properties.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("_analyzeColor2CheckEdit.Properties.ImageOptions.ImageChecked")));
			this._analyzeColor2CheckEdit.Properties.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("_analyzeColor2CheckEdit.Properties.ImageOptions.ImageUnchecked")));
			this._analyzeColor2CheckEdit.Size = new System.Drawing.Size(72, 20);
			this._analyzeColor2CheckEdit.TabIndex = 20;
			// 
			// _analyzeColor1CheckEdit
			// 
			this._analyzeColor1CheckEdit.AutoSizeInLayoutControl = true;
			this._analyzeColor1CheckEdit.Location = new System.Drawing.Point(218, 68);
			this._analyzeColor1CheckEdit.Name = "_analyzeColor1CheckEdit";
			this._analyzeColor1CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
			this._analyzeColor1CheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this._analyzeColor1CheckEdit.Properties.Appearance.Options.UseFont = true;
			this._analyzeColor1CheckEdit.Properties.Appearance.Options.UseForeColor = true;
			this._analyzeColor1CheckEdit.Properties.Caption = "{Color 1}";
			this._analyzeColor1CheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
			this._analyzeColor1CheckEdit.Properties.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("_analyzeColor1CheckEdit.Properties.ImageOptions.ImageChecked")));
			this._analyzeColor1CheckEdit.Properties.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("_analyzeColor1CheckEdit.Properties.ImageOptions.ImageUnchecked")));
			this._analyzeColor1CheckEdit.Size = new System.Drawing.Size(72, 20);
			this._analyzeColor1CheckEdit.TabIndex = 19;
			// 
			// _analyzePhaseCheckEdit
			// 
			this._analyzePhaseCheckEdit.AutoSizeInLayoutControl = true;
			this._analyzePhaseCheckEdit.Location = new System.Drawing.Point(154, 68);
			this._analyzePhaseCheckEdit.Name = "_analyzePhaseCheckEdit";
			this._analyzePhaseCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
			this._analyzePhaseCheckEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this._analyzePhaseCheckEdit.Properties.Appearance.Options.UseFont = true;
			this._analyzePhaseCheckEdit.Properties.Appearance.Options.UseForeColor = true;
			this._analyzePhaseCheckEdit.Properties.Caption = "Phase";
			this._analyzePhaseCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
			this._analyzePhaseCheckEdit.Properties.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("_analyzePhaseCheckEdit.Properties.ImageOptions.ImageChecked")));
			this._analyzePhaseCheckEdit.Properties.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("_analyzePhaseCheckEdit.Properties.ImageOptions.ImageUnchecked")));
			this._analyzePhaseCheckEdit.Size = new System.Drawing.Size(60, 20);
			this._analyzePhaseCheckEdit.TabIndex = 18;
			// 
			// _jobNotesMemoEdit
			// 
			this._jobNotesMemoEdit.Location = new System.Drawing.Point(138, 302);
			this._jobNotesMemoEdit.Name = "_jobNotesMemoEdit";
			this._jobNotesMemoEdit.Properties.Appearance.BackColor = System.Drawing.Color.White;
			this._jobNotesMemoEdit.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(221, 221, 221);
			this._jobNotesMemoEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
			this._jobNotesMemoEdit.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this._jobNotesMemoEdit.Properties.Appearance.Options.UseBackColor = true;
			this._jobNotesMemoEdit.Properties.Appearance.Options.UseBorderColor = true;
			this._jobNotesMemoEdit.Properties.Appearance.Options.UseFont = true;
			this._jobNotesMemoEdit.Properties.Appearance.Options.UseForeColor = true;
			this._jobNotesMemoEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			this._jobNotesMemoEdit.Properties.ReadOnly = true;
			this._jobNotesMemoEdit.Size = new System.Drawing.Size(870, 102);
			this._jobNotesMemoEdit.TabIndex = 8;
			// 
			// _analysisJobRootLayoutControlGroup
			// 
			this._analysisJobRootLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this._analysisJobRootLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
			this._analysisJobRootLayoutControlGroup.AppearanceItemCaption.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this._analysisJobRootLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 12F);
			this._analysisJobRootLayoutControlGroup.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(51, 51, 51);
			this._analysisJobRootLayoutControlGroup.AppearanceItemCaption.Options.UseBackColor = true;
			this._analysisJobRootLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
			this._analysisJobRootLayoutControlGroup.AppearanceItemCaption.Options.UseForeColor = true;
			this._analysisJobRootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this._analysisJobRootLayoutControlGroup.GroupBordersVisible = false;
			this._analysisJobRootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._jobNotesLayoutControlItem,
            this._analysisJobLayoutControlGroup});
			this._analysisJobRootLayoutControlGroup.Name = "Root";
			this._analysisJobRootLayoutControlGroup.OptionsItemText.TextToControlDistance = 15;
			this._analysisJobRootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this._analysisJobRootLayoutControlGroup.Size = new System.Drawing.Size(1013, 409);
			this._analysisJobRootLayoutControlGroup.TextVisible = false;
			// 
			// _jobNotesLayoutControlItem
			// 
			this._jobNotesLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this._jobNotesLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
			this._jobNotesLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
			this._jobNotesLayoutControlItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this._jobNotesLayoutControlItem.Control = this._jobNotesMemoEdit;
			this._jobNotesLayoutControlItem.Location = new System.Drawing.Point(0, 297);
			this._jobNotesLayoutControlItem.Name = "_jobNotesLayoutControlItem";
			this._jobNotesLayoutControlItem.OptionsTableLayoutItem.ColumnSpan = 2;
			this._jobNotesLayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
			this._jobNotesLayoutControlItem.Size = new System.Drawing.Size(1007, 106);
			this._jobNotesLayoutControlItem.Text = "Analysis Notes";
			this._jobNotesLayoutControlItem.TextSize = new System.Drawing.Size(118, 16);
			// 
			// _analysisJobLayoutControlGroup
			// 
			this._analysisJobLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this._analysisJobLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
			this._analysisJobLayoutControlGroup.GroupBordersVisible = false;
			this._analysisJobLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._spectralUnmixingLayoutControlGroup,
            this._analyzeChannelsLayoutControlGroup,
            this._jobTypeLayoutControlItem,
            this._processingDefinitionLayoutControlItem});
			this._analysisJobLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this._analysisJobLayoutControlGroup.Name = "_analysisJobLayoutControlGroup";
			this._analysisJobLayoutControlGroup.Size = new System.Drawing.Size(1007, 297);
			// 
			// _spectralUnmixingLayoutControlGroup
			// 
			this._spectralUnmixingLayoutControlGroup.GroupBordersVisible = false;
			this._spectralUnmixingLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._spectralUnmixingSimpleLabelItem,
            this._unmixEditLayoutControlItem0,
            this._unmixEditLayoutControlItem1,
            this._unmixEditLayoutControlItem2,
            this._unmixEditLayoutControlItem3,
            this._unmixEditLayoutControlItem4,
            this._unmixEditLayoutControlItem5});
			this._spectralUnmixingLayoutControlGroup.LayoutMode = DevExpress.XtraLayout.Utils.LayoutMode.Table;
			this._spectralUnmixingLayoutControlGroup.Location = new System.Drawing.Point(0, 93);
			this._spectralUnmixingLayoutControlGroup.Name = "_spectralUnmixingLayoutControlGroup";
			columnDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
			columnDefinition1.Width = 149D;
			columnDefinition2.SizeType = System.Windows.Forms.SizeType.Percent;
			columnDefinition2.Width = 100D;
			this._spectralUnmixingLayoutControlGroup.OptionsTableLayoutGroup.ColumnDefinitions.AddRange(new DevExpress.XtraLayout.ColumnDefinition[] {
            columnDefinition1,
            columnDefinition2});
			rowDefinition1.Height = 34D;
			rowDefinition1.SizeType = System.Windows.Forms.SizeType.Absolute;
			rowDefinition2.Height = 34D;
			rowDefinition2.SizeType = System.Windows.Forms.SizeType.Absolute;
			rowDefinition3.Height = 34D;
			rowDefinition3.SizeType = System.Windows.Forms.SizeType.Absolute;
			rowDefinition4.Height = 34D;
			rowDefinition4.SizeType = System.Windows.Forms.SizeType.Absolute;
			rowDefinition5.Height = 34D;
			rowDefinition5.SizeType = System.Windows.Forms.SizeType.Absolute;
			rowDefinition6.Height = 34D;
			rowDefinition6.SizeType = System.Windows.Forms.SizeType.Absolute;
			this._spectralUnmixingLayoutControlGroup.OptionsTableLayoutGroup.RowDefinitions.AddRange(new DevExpress.XtraLayout.RowDefinition[] {
            rowDefinition1,
            rowDefinition2,
            rowDefinition3,
            rowDefinition4,
            rowDefinition5,
            rowDefinition6});
			this._spectralUnmixingLayoutControlGroup.Size = new System.Drawing.Size(1007, 204);
			// 
			// _spectralUnmixingSimpleLabelItem
			// 
			this._spectralUnmixingSimpleLabelItem.AllowHotTrack = false;
			this._spectralUnmixingSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this._spectralUnmixingSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
			this._spectralUnmixingSimpleLabelItem.AppearanceItemCaption.Options.UseTextOptions = true;
			this._spectralUnmixingSimpleLabelItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
			this._spectralUnmixingSimpleLabelItem.Location = new System.Drawing.Point(0, 0);
			this._spectralUnmixingSimpleLabelItem.Name = "_spectralUnmixingSimpleLabelItem";
			this._spectralUnmixingSimpleLabelItem.Size = new System.Drawing.Size(149, 34);
			this._spectralUnmixingSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 5);
			this._spectralUnmixingSimpleLabelItem.Text = "Spectral Unmixing";
			this._spectralUnmixingSimpleLabelItem.TextSize = new System.Drawing.Size(118, 16);
			// 
			// _unmixEditLayoutControlItem0
			// 
			this._unmixEditLayoutControlItem0.Control = this._unmixEdit0;
			this._unmixEditLayoutControlItem0.Location = new System.Drawing.Point(149, 0);
			this._unmixEditLayoutControlItem0.Name = "_unmixEditLayoutControlItem0";
			this._unmixEditLayoutControlItem0.OptionsTableLayoutItem.ColumnIndex = 1;
			this._unmixEditLayoutControlItem0.Size = new System.Drawing.Size(858, 34);
			this._unmixEditLayoutControlItem0.TextSize = new System.Drawing.Size(0, 0);
			this._unmixEditLayoutControlItem0.TextVisible = false;
			// 
			// _unmixEditLayoutControlItem1
			// 
			this._unmixEditLayoutControlItem1.Control = this._unmixEdit1;
			this._unmixEditLayoutControlItem1.Location = new System.Drawing.Point(149, 34);
			this._unmixEditLayoutControlItem1.Name = "_unmixEditLayoutControlItem1";
			this._unmixEditLayoutControlItem1.OptionsTableLayoutItem.ColumnIndex = 1;
			this._unmixEditLayoutControlItem1.OptionsTableLayoutItem.RowIndex = 1;
			this._unmixEditLayoutControlItem1.Size = new System.Drawing.Size(858, 34);
			this._unmixEditLayoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this._unmixEditLayoutControlItem1.TextVisible = false;
			// 
			// _unmixEditLayoutControlItem2
			// 
			this._unmixEditLayoutControlItem2.Control = this._unmixEdit2;
			this._unmixEditLayoutControlItem2.Location = new System.Drawing.Point(149, 68);
			this._unmixEditLayoutControlItem2.Name = "_unmixEditLayoutControlItem2";
			this._unmixEditLayoutControlItem2.OptionsTableLayoutItem.ColumnIndex = 1;
			this._unmixEditLayoutControlItem2.OptionsTableLayoutItem.RowIndex = 2;
			this._unmixEditLayoutControlItem2.Size = new System.Drawing.Size(858, 34);
			this._unmixEditLayoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this._unmixEditLayoutControlItem2.TextVisible = false;
			// 
			// _unmixEditLayoutControlItem3
			// 
			this._unmixEditLayoutControlItem3.Control = this._unmixEdit3;
			this._unmixEditLayoutControlItem3.Location = new System.Drawing.Point(149, 102);
			this._unmixEditLayoutControlItem3.Name = "_unmixEditLayoutControlItem3";
			this._unmixEditLayoutControlItem3.OptionsTableLayoutItem.ColumnIndex = 1;
			this._unmixEditLayoutControlItem3.OptionsTableLayoutItem.RowIndex = 3;
			this._unmixEditLayoutControlItem3.Size = new System.Drawing.Size(858, 34);
			this._unmixEditLayoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this._unmixEditLayoutControlItem3.TextVisible = false;
			// 
			// _unmixEditLayoutControlItem4
			// 
			this._unmixEditLayoutControlItem4.Control = this._unmixEdit4;
			this._unmixEditLayoutControlItem4.Location = new System.Drawing.Point(149, 136);
			this._unmixEditLayoutControlItem4.Name = "_unmixEditLayoutControlItem4";
			this._unmixEditLayoutControlItem4.OptionsTableLayoutItem.ColumnIndex = 1;
			this._unmixEditLayoutControlItem4.OptionsTableLayoutItem.RowIndex = 4;
			this._unmixEditLayoutControlItem4.Size = new System.Drawing.Size(858, 34);
			this._unmixEditLayoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
			this._unmixEditLayoutControlItem4.TextVisible = false;
			// 
			// _unmixEditLayoutControlItem5
			// 
			this._unmixEditLayoutControlItem5.Control = this._unmixEdit5;
			this._unmixEditLayoutControlItem5.Location = new System.Drawing.Point(149, 170);
			this._unmixEditLayoutControlItem5.Name = "_unmixEditLayoutControlItem5";
			this._unmixEditLayoutControlItem5.OptionsTableLayoutItem.ColumnIndex = 1;
			this._unmixEditLayoutControlItem5.OptionsTableLayoutItem.RowIndex = 5;
			this._unmixEditLayoutControlItem5.Size = new System.Drawing.Size(858, 34);
			this._unmixEditLayoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			this._unmixEditLayoutControlItem5.TextVisible = false;
			// 
			// _analyzeChannelsLayoutControlGroup
			// 
			this._analyzeChannelsLayoutControlGroup.GroupBordersVisible = false;
			this._analyzeChannelsLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._analyzePhaseLayoutControlItem,
            this._channelsToAnalyzeSimpleLabelItem,
            this._analyzeColor2LayoutControlItem,
            this._analyzeColor1LayoutControlItem,
            this._analyzeColor3LayoutControlItem});
			this._analyzeChannelsLayoutControlGroup.Location = new System.Drawing.Point(0, 62);
			this._analyzeChannelsLayoutControlGroup.Name = "_analyzeChannelsLayoutControlGroup";
			this._analyzeChannelsLayoutControlGroup.Size = new System.Drawing.Size(1007, 31);
			this._analyzeChannelsLayoutControlGroup.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// _analyzePhaseLayoutControlItem
			// 
			this._analyzePhaseLayoutControlItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this._analyzePhaseLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
			this._analyzePhaseLayoutControlItem.Control = this._analyzePhaseCheckEdit;
			this._analyzePhaseLayoutControlItem.Enabled = false;
			this._analyzePhaseLayoutControlItem.Location = new System.Drawing.Point(149, 0);
			this._analyzePhaseLayoutControlItem.Name = "_analyzePhaseLayoutControlItem";
			this._analyzePhaseLayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
			this._analyzePhaseLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 1, 3);
			this._analyzePhaseLayoutControlItem.Size = new System.Drawing.Size(64, 31);
			this._analyzePhaseLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 5);
			this._analyzePhaseLayoutControlItem.Text = " ";
			this._analyzePhaseLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._analyzePhaseLayoutControlItem.TextVisible = false;
			// 
			// _channelsToAnalyzeSimpleLabelItem
			// 
			this._channelsToAnalyzeSimpleLabelItem.AllowHotTrack = false;
			this._channelsToAnalyzeSimpleLabelItem.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
			this._channelsToAnalyzeSimpleLabelItem.AppearanceItemCaption.Options.UseFont = true;
			this._channelsToAnalyzeSimpleLabelItem.Location = new System.Drawing.Point(0, 0);
			this._channelsToAnalyzeSimpleLabelItem.MaxSize = new System.Drawing.Size(149, 27);
			this._channelsToAnalyzeSimpleLabelItem.MinSize = new System.Drawing.Size(149, 27);
			this._channelsToAnalyzeSimpleLabelItem.Name = "_channelsToAnalyzeSimpleLabelItem";
			this._channelsToAnalyzeSimpleLabelItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 1, 3);
			this._channelsToAnalyzeSimpleLabelItem.Size = new System.Drawing.Size(149, 31);
			this._channelsToAnalyzeSimpleLabelItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._channelsToAnalyzeSimpleLabelItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 5);
			this._channelsToAnalyzeSimpleLabelItem.Text = "Channels to Analyze";
			this._channelsToAnalyzeSimpleLabelItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this._channelsToAnalyzeSimpleLabelItem.TextSize = new System.Drawing.Size(130, 16);
			// 
			// _analyzeColor2LayoutControlItem
			// 
			this._analyzeColor2LayoutControlItem.Control = this._analyzeColor2CheckEdit;
			this._analyzeColor2LayoutControlItem.Enabled = false;
			this._analyzeColor2LayoutControlItem.Location = new System.Drawing.Point(289, 0);
			this._analyzeColor2LayoutControlItem.Name = "_analyzeColor2LayoutControlItem";
			this._analyzeColor2LayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
			this._analyzeColor2LayoutControlItem.OptionsTableLayoutItem.RowIndex = 2;
			this._analyzeColor2LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 1, 3);
			this._analyzeColor2LayoutControlItem.Size = new System.Drawing.Size(76, 31);
			this._analyzeColor2LayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 5);
			this._analyzeColor2LayoutControlItem.Text = " ";
			this._analyzeColor2LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._analyzeColor2LayoutControlItem.TextVisible = false;
			// 
			// _analyzeColor1LayoutControlItem
			// 
			this._analyzeColor1LayoutControlItem.Control = this._analyzeColor1CheckEdit;
			this._analyzeColor1LayoutControlItem.Enabled = false;
			this._analyzeColor1LayoutControlItem.Location = new System.Drawing.Point(213, 0);
			this._analyzeColor1LayoutControlItem.Name = "_analyzeColor1LayoutControlItem";
			this._analyzeColor1LayoutControlItem.OptionsTableLayoutItem.ColumnIndex = 1;
			this._analyzeColor1LayoutControlItem.OptionsTableLayoutItem.RowIndex = 1;
			this._analyzeColor1LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 1, 3);
			this._analyzeColor1LayoutControlItem.Size = new System.Drawing.Size(76, 31);
			this._analyzeColor1LayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 5);
			this._analyzeColor1LayoutControlItem.Text = " ";
			this._analyzeColor1LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._analyzeColor1LayoutControlItem.TextVisible = false;
			// 
			// _analyzeColor3LayoutControlItem
			// 
			this._analyzeColor3LayoutControlItem.Control = this._analyzeColor3CheckEdit;
			this._analyzeColor3LayoutControlItem.Location = new System.Drawing.Point(365, 0);
			this._analyzeColor3LayoutControlItem.Name = "_analyzeColor3LayoutControlItem";
			this._analyzeColor3LayoutControlItem.Size = new System.Drawing.Size(642, 31);
			this._analyzeColor3LayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._analyzeColor3LayoutControlItem.TextVisible = false;
			// 
			// _jobTypeLayoutControlItem
			// 
			this._jobTypeLayoutControlItem.Control = this._jobTypeTextEdit;
			this._jobTypeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._jobTypeLayoutControlItem.Name = "_jobTypeLayoutControlItem";
			this._jobTypeLayoutControlItem.Size = new System.Drawing.Size(1007, 31);
			this._jobTypeLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 5);
			this._jobTypeLayoutControlItem.Text = "Analysis Type";
			this._jobTypeLayoutControlItem.TextSize = new System.Drawing.Size(118, 16);
			// 
			// _processingDefinitionLayoutControlItem
			// 
			this._processingDefinitionLayoutControlItem.Control = this._processingDefinitionTextEdit;
			this._processingDefinitionLayoutControlItem.Location = new System.Drawing.Point(0, 31);
			this._processingDefinitionLayoutControlItem.Name = "_processingDefinitionLayoutControlItem";
			this._processingDefinitionLayoutControlItem.Size = new System.Drawing.Size(1007, 31);
			this._processingDefinitionLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 2, 5);
			this._processingDefinitionLayoutControlItem.Text = "Analysis Definition";
			this._processingDefinitionLayoutControlItem.TextSize = new System.Drawing.Size(118, 16);
			// 
			// _plateMapAccordionContentContainer
			// 
			this._plateMapAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
			this._plateMapAccordionContentContainer.Appearance.Options.UseBackColor = true;
			this._plateMapAccordionContentContainer.Controls.Add(this._plateMapLayoutControl);
			this._plateMapAccordionContentContainer.Name = "_plateMapAccordionContentContainer";
			this._plateMapAccordionContentContainer.Size = new System.Drawing.Size(0, 215);
			this._plateMapAccordionContentContainer.TabIndex = 7;
			// 
			// _plateMapLayoutControl
			// 
			this._plateMapLayoutControl.Controls.Add(this._plateMapPictureBox);
			this._plateMapLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._plateMapLayoutControl.Location = new System.Drawing.Point(0, 0);
			this._plateMapLayoutControl.Name = "_plateMapLayoutControl";
			this._plateMapLayoutControl.Root = this._plateMapLayoutControlGroup;
			this._plateMapLayoutControl.Size = new System.Drawing.Size(0, 215);
			this._plateMapLayoutControl.TabIndex = 0;
			this._plateMapLayoutControl.Text = "snLayoutControl1";
			// 
			// _plateMapPictureBox
			// 
			this._plateMapPictureBox.Location = new System.Drawing.Point(5, 5);
			this._plateMapPictureBox.Name = "_plateMapPictureBox";
			this._plateMapPictureBox.Size = new System.Drawing.Size(100, 205);
			this._plateMapPictureBox.TabIndex = 8;
			this._plateMapPictureBox.TabStop = false;
			// 
			// _plateMapLayoutControlGroup
			// 
			this._plateMapLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this._plateMapLayoutControlGroup.GroupBordersVisible = false;
			this._plateMapLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._plateMapLayoutControlItem});
			this._plateMapLayoutControlGroup.Name = "_plateMapLayoutControlGroup";
			this._plateMapLayoutControlGroup.OptionsItemText.TextToControlDistance = 10;
			this._plateMapLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
			this._plateMapLayoutControlGroup.Size = new System.Drawing.Size(110, 215);
			this._plateMapLayoutControlGroup.TextVisible = false;
			// 
			// _plateMapLayoutControlItem
			// 
			this._plateMapLayoutControlItem.Control = this._plateMapPictureBox;
			this._plateMapLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._plateMapLayoutControlItem.Name = "_plateMapLayoutControlItem";
			this._plateMapLayoutControlItem.Size = new System.Drawing.Size(104, 209);
			this._plateMapLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._plateMapLayoutControlItem.TextVisible = false;
			// 
			// _scanPropertiesGroupAccordionControlElement
			// 
			this._scanPropertiesGroupAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._scanPropertiesAccordionControlElement});
			this._scanPropertiesGroupAccordionControlElement.Expanded = true;
			this._scanPropertiesGroupAccordionControlElement.Name = "_scanPropertiesGroupAccordionControlElement";
			this._scanPropertiesGroupAccordionControlElement.Text = "Scan Properties";
			// 
			// _scanPropertiesAccordionControlElement
			// 
			this._scanPropertiesAccordionControlElement.ContentContainer = this._scanPropertiesAccordionContentContainer;
			this._scanPropertiesAccordionControlElement.Expanded = true;
			this._scanPropertiesAccordionControlElement.HeaderVisible = false;
			this._scanPropertiesAccordionControlElement.Name = "_scanPropertiesAccordionControlElement";
			this._scanPropertiesAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this._scanPropertiesAccordionControlElement.Text = "Element1";
			// 
			// _plateMapGroupAccordionControlElement
			// 
			this._plateMapGroupAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._plateMapAccordionControlElement});
			this._plateMapGroupAccordionControlElement.Name = "_plateMapGroupAccordionControlElement";
			this._plateMapGroupAccordionControlElement.Text = "Plate Map";
			// 
			// _plateMapAccordionControlElement
			// 
			this._plateMapAccordionControlElement.ContentContainer = this._plateMapAccordionContentContainer;
			this._plateMapAccordionControlElement.Expanded = true;
			this._plateMapAccordionControlElement.HeaderVisible = false;
			this._plateMapAccordionControlElement.Name = "_plateMapAccordionControlElement";
			this._plateMapAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this._plateMapAccordionControlElement.Text = "Element1";
			// 
			// _vesselNotebookGroupAccordionControlElement
			// 
			this._vesselNotebookGroupAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._vesselNotebookAccordionControlElement});
			this._vesselNotebookGroupAccordionControlElement.Name = "_vesselNotebookGroupAccordionControlElement";
			this._vesselNotebookGroupAccordionControlElement.Text = "Notebook";
			// 
			// _vesselNotebookAccordionControlElement
			// 
			this._vesselNotebookAccordionControlElement.ContentContainer = this._vesselNotebookAccordionContentContainer;
			this._vesselNotebookAccordionControlElement.Expanded = true;
			this._vesselNotebookAccordionControlElement.HeaderVisible = false;
			this._vesselNotebookAccordionControlElement.Name = "_vesselNotebookAccordionControlElement";
			this._vesselNotebookAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this._vesselNotebookAccordionControlElement.Text = "Element1";
			// 
			// _analysisJobGroupAccordionControlElement
			// 
			this._analysisJobGroupAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._analysisJobAccordionControlElement});
			this._analysisJobGroupAccordionControlElement.Name = "_analysisJobGroupAccordionControlElement";
			this._analysisJobGroupAccordionControlElement.Text = "Analysis";
			// 
			// _analysisJobAccordionControlElement
			// 
			this._analysisJobAccordionControlElement.ContentContainer = this._analysisJobAccordionContentContainer;
			this._analysisJobAccordionControlElement.Expanded = true;
			this._analysisJobAccordionControlElement.HeaderVisible = false;
			this._analysisJobAccordionControlElement.Name = "_analysisJobAccordionControlElement";
			this._analysisJobAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this._analysisJobAccordionControlElement.Text = "Element1";
			// 
			// _rootLayoutControlGroup
			// 
			this._rootLayoutControlGroup.AppearanceGroup.BackColor = System.Drawing.Color.FromArgb(238, 238, 238);
			this._rootLayoutControlGroup.AppearanceGroup.Options.UseBackColor = true;
			this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this._rootLayoutControlGroup.GroupBordersVisible = false;
			this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._propertiesLayoutControlItem});
			this._rootLayoutControlGroup.Name = "Root";
			this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this._rootLayoutControlGroup.Size = new System.Drawing.Size(1013, 632);
			this._rootLayoutControlGroup.TextVisible = false;
			// 
			// _propertiesLayoutControlItem
			// 
			this._propertiesLayoutControlItem.Control = this._propertiesAccordionControl;
			this._propertiesLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._propertiesLayoutControlItem.Name = "_propertiesLayoutControlItem";
			this._propertiesLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this._propertiesLayoutControlItem.Size = new System.Drawing.Size(1013, 632);
			this._propertiesLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._propertiesLayoutControlItem.TextVisible = false;
			// 
			// Appearance
			// 
			this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Appearance.Options.UseFont = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._layoutControl);
			this.Name = "ScheduleVesselView";
			this.Size = new System.Drawing.Size(1013, 632);
			((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
			this._layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._propertiesAccordionControl)).EndInit();
			this._propertiesAccordionControl.ResumeLayout(false);
			this._scanPropertiesAccordionContentContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._scanPropertiesLayoutControl)).EndInit();
			this._scanPropertiesLayoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._color3StareTimeTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._color2StareTimeTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._color1StareTimeTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._scanDurationTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._scanScheduleTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._objectiveTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._color2AcqTimeTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._color1AcqTimeTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._scanTypeTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._vesselTypeTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._wideModeCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._color2OnCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._color1OnCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._phaseOnCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._experimentDurationTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._color3OnCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._color3AcqTimeTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._scanPropertiesRootLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._scanPropertiesLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._channelsLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._phaseOnLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._color2LayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._color2OnLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._color2AcqTimeLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._color2StareTimeLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._color1LayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._color1OnLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._color1AcqTimeLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._color1StareTimeLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._color3LayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._color3OnLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._color3AcqTimeLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._color3StareTimeLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._wideModeLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._scanTypeLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._objectiveLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._scanScheduleLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._scanDurationLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._experimentDurationLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._vesselTypeLayoutControlItem)).EndInit();
			this._vesselNotebookAccordionContentContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._vesselNotebookLayoutControl)).EndInit();
			this._vesselNotebookLayoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._ownerTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._passageTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cellTypeTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._vesselNameTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._vesselNotesMemoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._vesselNotebookRootLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._notebookLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._vesselNameLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cellTypeLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._passageLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._ownerLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._vesselNotesLayoutControlItem)).EndInit();
			this._analysisJobAccordionContentContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._analysisJobLayoutControl)).EndInit();
			this._analysisJobLayoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._processingDefinitionTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._jobTypeTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._analyzeColor3CheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._analyzeColor2CheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._analyzeColor1CheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._analyzePhaseCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._jobNotesMemoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._analysisJobRootLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._jobNotesLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._analysisJobLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._spectralUnmixingLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._spectralUnmixingSimpleLabelItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._unmixEditLayoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._analyzeChannelsLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._analyzePhaseLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._channelsToAnalyzeSimpleLabelItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._analyzeColor2LayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._analyzeColor1LayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._analyzeColor3LayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._jobTypeLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._processingDefinitionLayoutControlItem)).EndInit();
			this._plateMapAccordionContentContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._plateMapLayoutControl)).EndInit();
			this._plateMapLayoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._plateMapPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._plateMapLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._plateMapLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._propertiesLayoutControlItem)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
