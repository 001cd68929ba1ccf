using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraBars.Navigation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraTreeList;
using Solletra.IncuCyte.Client.Mvvm;
using Solletra.IncuCyte.Win.MainViews.Jobs;
using Solletra.IncuCyte.Win.Properties;
using Solletra.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.DeepView;

namespace Solletra.IncuCyte.Win.Mvvm.Views.DeepView
{
	public partial class VesselInformationView : VesselInformationViewBase, IWindowView
	{
		#region Component Designer generated code

		/// <summary>
		///      Required method for Designer support - do not modify
		///      the contents of this method with the code editor.
		/// </summary>
		protected override void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VesselInformationView));
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._copyGridSimpleButton = new Solletra.Win.Controls.SnSimpleButton();
            this._okSimpleButton = new Solletra.Win.Controls.SnSimpleButton();
            this._accordionControl = new DevExpress.XtraBars.Navigation.AccordionControl();
            this._notebookAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._notebookLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._copyNotesSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._createNoteSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._vesselIdTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._notesMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this._passageSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            this._cellTypeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._ownerTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._nameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._notebookLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._nameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._passageLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._notesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._ownerLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._vesselIdLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._notesSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            this._cellTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._copyNotesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._createNoteLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._analysisAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._analysisLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._analysisJobDetailsControl = new Solletra.IncuCyte.Win.MainViews.Jobs.AlysJobDetailsControl();
            this._analysisLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._analysisLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._scanPropertiesAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._scanPropertiesLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._color3AcquisitionTimeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._color3CheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._color1StareTimeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._wellAreaTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._locationTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._filterModuleTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._wideModeCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._color2AcquisitionTimeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._color1AcquisitionTimeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._objectiveTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._color2CheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._color1CheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._phaseCheckEdit = new Solletra.Win.Controls.SnCheckEdit();
            this._scanTypeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._vesselTypeTextEdit = new DevExpress.XtraEditors.TextEdit();
            this._scanPropertiesLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._vesselTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._scanTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._color1LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._color2LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._objectiveLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._color1AcquisitionTimeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._color2AcquisitionTimeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._wideModeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._wellAreaLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._locationLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._filterModuleLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._phaseLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._color1StareTimeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._color3LayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._color3AcquisitionTimeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._plateMapAccordionContentContainer = new DevExpress.XtraBars.Navigation.AccordionContentContainer();
            this._plateMapLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._createPlateMapSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._removePlateMapSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._editPlateMapSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._plateMapPictureBox = new Solletra.Win.Controls.DoubleBufferedPictureBox();
            this._exportPlateMapSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._importPlateMapSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this._plateMapLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._plateMapLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._removePlateMapLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._exportPlateMapLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._importPlateMapLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._editPlateMapLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._createPlateMapLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._scanPropertiesGroupAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._scanPropertiesAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._plateMapGroupAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._plateMapAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._notebookGroupAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._notebookAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._analysisGroupAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._analysisAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._accordionLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this._okLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._copyGridLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._accordionControl)).BeginInit();
            this._accordionControl.SuspendLayout();
            this._notebookAccordionContentContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._notebookLayoutControl)).BeginInit();
            this._notebookLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._vesselIdTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._passageSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cellTypeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ownerTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._notebookLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._passageLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ownerLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselIdLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._cellTypeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._copyNotesLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._createNoteLayoutControlItem)).BeginInit();
            this._analysisAccordionContentContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._analysisLayoutControl)).BeginInit();
            this._analysisLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._analysisLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisLayoutControlItem)).BeginInit();
            this._scanPropertiesAccordionContentContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._scanPropertiesLayoutControl)).BeginInit();
            this._scanPropertiesLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color3AcquisitionTimeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color3CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color1StareTimeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._wellAreaTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._locationTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._filterModuleTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._wideModeCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color2AcquisitionTimeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color1AcquisitionTimeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._objectiveTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color2CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color1CheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._phaseCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanTypeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselTypeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanPropertiesLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselTypeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanTypeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color1LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color2LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._objectiveLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color1AcquisitionTimeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color2AcquisitionTimeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._wideModeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._wellAreaLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._locationLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._filterModuleLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._phaseLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color1StareTimeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color3LayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._color3AcquisitionTimeLayoutControlItem)).BeginInit();
            this._plateMapAccordionContentContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._plateMapLayoutControl)).BeginInit();
            this._plateMapLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._plateMapPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._plateMapLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._plateMapLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._removePlateMapLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._exportPlateMapLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._importPlateMapLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._editPlateMapLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._createPlateMapLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._accordionLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._okLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._copyGridLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(VesselInformationViewModel);
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._copyGridSimpleButton);
            this._layoutControl.Controls.Add(this._okSimpleButton);
            this._layoutControl.Controls.Add(this._accordionControl);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-955, 367, 481, 544);
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(1024, 768);
            this._layoutControl.TabIndex = 0;
            this._layoutControl.Text = "layoutControl1";
            // 
            // _copyGridSimpleButton
            // 
            this._copyGridSimpleButton.AutoWidthInLayoutControl = true;
            this._copyGridSimpleButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.Copy_Grid_16x16;
            this._copyGridSimpleButton.Location = new System.Drawing.Point(2, 744);
            this._copyGridSimpleButton.Name = "_copyGridSimpleButton";
            this._copyGridSimpleButton.Size = new System.Drawing.Size(70, 22);
            this._copyGridSimpleButton.StyleController = this._layoutControl;
            this._copyGridSimpleButton.TabIndex = 8;
            this._copyGridSimpleButton.Text = "Copy Grid";
            // 
            // _okSimpleButton
            // 
            this._okSimpleButton.AutoWidthInLayoutControl = true;
            this._okSimpleButton.Location = new System.Drawing.Point(1001, 744);
            this._okSimpleButton.Name = "_okSimpleButton";
            this._okSimpleButton.Size = new System.Drawing.Size(21, 22);
            this._okSimpleButton.StyleController = this._layoutControl;
            this._okSimpleButton.TabIndex = 7;
            this._okSimpleButton.Text = "OK";
            // 
            // _accordionControl
            // 
            this._accordionControl.Appearance.AccordionControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._accordionControl.Appearance.AccordionControl.Options.UseBackColor = true;
            this._accordionControl.Appearance.Group.Hovered.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this._accordionControl.Appearance.Group.Hovered.Font = new System.Drawing.Font("Arial", 14F);
            this._accordionControl.Appearance.Group.Hovered.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(50)))), ((int)(((byte)(156)))), ((int)(((byte)(233)))));
            this._accordionControl.Appearance.Group.Hovered.Options.UseBackColor = true;
            this._accordionControl.Appearance.Group.Hovered.Options.UseFont = true;
            this._accordionControl.Appearance.Group.Hovered.Options.UseForeColor = true;
            this._accordionControl.Appearance.Group.Normal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this._accordionControl.Appearance.Group.Normal.Font = new System.Drawing.Font("Arial", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._accordionControl.Appearance.Group.Normal.ForeColor = System.Drawing.Color.White;
            this._accordionControl.Appearance.Group.Normal.Options.UseBackColor = true;
            this._accordionControl.Appearance.Group.Normal.Options.UseFont = true;
            this._accordionControl.Appearance.Group.Normal.Options.UseForeColor = true;
            this._accordionControl.Appearance.Group.Pressed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(120)))), ((int)(((byte)(120)))), ((int)(((byte)(120)))));
            this._accordionControl.Appearance.Group.Pressed.Font = new System.Drawing.Font("Arial", 14F);
            this._accordionControl.Appearance.Group.Pressed.Options.UseBackColor = true;
            this._accordionControl.Appearance.Group.Pressed.Options.UseFont = true;
            this._accordionControl.Controls.Add(this._notebookAccordionContentContainer);
            this._accordionControl.Controls.Add(this._analysisAccordionContentContainer);
            this._accordionControl.Controls.Add(this._scanPropertiesAccordionContentContainer);
            this._accordionControl.Controls.Add(this._plateMapAccordionContentContainer);
            this._accordionControl.DistanceBetweenRootGroups = 0;
            this._accordionControl.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._scanPropertiesGroupAccordionControlElement,
            this._plateMapGroupAccordionControlElement,
            this._notebookGroupAccordionControlElement,
            this._analysisGroupAccordionControlElement});
            this._accordionControl.Location = new System.Drawing.Point(2, 2);
            this._accordionControl.Name = "_accordionControl";
            this._accordionControl.Size = new System.Drawing.Size(1020, 738);
            this._accordionControl.StyleController = this._layoutControl;
            this._accordionControl.TabIndex = 4;
            this._accordionControl.Text = "accordionControl1";
            // 
            // _notebookAccordionContentContainer
            // 
            this._notebookAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._notebookAccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._notebookAccordionContentContainer.Controls.Add(this._notebookLayoutControl);
            this._notebookAccordionContentContainer.Name = "_notebookAccordionContentContainer";
            this._notebookAccordionContentContainer.Size = new System.Drawing.Size(0, 369);
            this._notebookAccordionContentContainer.TabIndex = 1;
            // 
            // _notebookLayoutControl
            // 
            this._notebookLayoutControl.Controls.Add(this._copyNotesSimpleButton);
            this._notebookLayoutControl.Controls.Add(this._createNoteSimpleButton);
            this._notebookLayoutControl.Controls.Add(this._vesselIdTextEdit);
            this._notebookLayoutControl.Controls.Add(this._notesMemoEdit);
            this._notebookLayoutControl.Controls.Add(this._passageSpinEdit);
            this._notebookLayoutControl.Controls.Add(this._cellTypeTextEdit);
            this._notebookLayoutControl.Controls.Add(this._ownerTextEdit);
            this._notebookLayoutControl.Controls.Add(this._nameTextEdit);
            this._notebookLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._notebookLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._notebookLayoutControl.Name = "_notebookLayoutControl";
            this._notebookLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(3076, 350, 548, 549);
            this._notebookLayoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._notebookLayoutControl.Root = this._notebookLayoutControlGroup;
            this._notebookLayoutControl.Size = new System.Drawing.Size(0, 369);
            this._notebookLayoutControl.TabIndex = 0;
            this._notebookLayoutControl.Text = "layoutControl2";
            // 
            // _copyNotesSimpleButton
            // 
            this._copyNotesSimpleButton.AllowFocus = false;
            this._copyNotesSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._copyNotesSimpleButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.copy_24x24;
            this._copyNotesSimpleButton.Location = new System.Drawing.Point(117, 163);
            this._copyNotesSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._copyNotesSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._copyNotesSimpleButton.Name = "_copyNotesSimpleButton";
            this._copyNotesSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._copyNotesSimpleButton.Size = new System.Drawing.Size(32, 30);
            this._copyNotesSimpleButton.TabIndex = 19;
            // 
            // _createNoteSimpleButton
            // 
            this._createNoteSimpleButton.AllowFocus = false;
            this._createNoteSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._createNoteSimpleButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.add_24x24;
            this._createNoteSimpleButton.Location = new System.Drawing.Point(81, 163);
            this._createNoteSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._createNoteSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._createNoteSimpleButton.Name = "_createNoteSimpleButton";
            this._createNoteSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._createNoteSimpleButton.Size = new System.Drawing.Size(32, 30);
            this._createNoteSimpleButton.TabIndex = 18;
            // 
            // _vesselIdTextEdit
            // 
            this._vesselIdTextEdit.Location = new System.Drawing.Point(80, 40);
            this._vesselIdTextEdit.MaximumSize = new System.Drawing.Size(65, 0);
            this._vesselIdTextEdit.MinimumSize = new System.Drawing.Size(65, 0);
            this._vesselIdTextEdit.Name = "_vesselIdTextEdit";
            this._vesselIdTextEdit.Size = new System.Drawing.Size(65, 20);
            this._vesselIdTextEdit.TabIndex = 12;
            // 
            // _notesMemoEdit
            // 
            this._notesMemoEdit.EditValue = "Notes Line 1\r\nNotes Line 2";
            this._notesMemoEdit.Location = new System.Drawing.Point(5, 200);
            this._notesMemoEdit.Name = "_notesMemoEdit";
            this._notesMemoEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._notesMemoEdit.Properties.Appearance.Options.UseFont = true;
            this._notesMemoEdit.Size = new System.Drawing.Size(144, 161);
            this._notesMemoEdit.TabIndex = 11;
            // 
            // _passageSpinEdit
            // 
            this._passageSpinEdit.EditValue = new decimal(new int[] {
            11,
            0,
            0,
            0});
            this._passageSpinEdit.Location = new System.Drawing.Point(80, 102);
            this._passageSpinEdit.MaximumSize = new System.Drawing.Size(65, 0);
            this._passageSpinEdit.MinimumSize = new System.Drawing.Size(65, 0);
            this._passageSpinEdit.Name = "_passageSpinEdit";
            this._passageSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this._passageSpinEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._passageSpinEdit.Properties.Appearance.Options.UseFont = true;
            this._passageSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(-5))),
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(2)))});
            this._passageSpinEdit.Properties.IsFloatValue = false;
            this._passageSpinEdit.Properties.Mask.EditMask = "N00";
            this._passageSpinEdit.Properties.NullText = "N/A    ";
            this._passageSpinEdit.Size = new System.Drawing.Size(65, 22);
            this._passageSpinEdit.TabIndex = 7;
            // 
            // _cellTypeTextEdit
            // 
            this._cellTypeTextEdit.EditValue = "Cell Type";
            this._cellTypeTextEdit.Location = new System.Drawing.Point(80, 70);
            this._cellTypeTextEdit.Name = "_cellTypeTextEdit";
            this._cellTypeTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._cellTypeTextEdit.Properties.Appearance.Options.UseFont = true;
            this._cellTypeTextEdit.Size = new System.Drawing.Size(69, 22);
            this._cellTypeTextEdit.TabIndex = 6;
            // 
            // _ownerTextEdit
            // 
            this._ownerTextEdit.EditValue = "Owner";
            this._ownerTextEdit.Location = new System.Drawing.Point(80, 134);
            this._ownerTextEdit.Name = "_ownerTextEdit";
            this._ownerTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._ownerTextEdit.Properties.Appearance.Options.UseFont = true;
            this._ownerTextEdit.Size = new System.Drawing.Size(69, 22);
            this._ownerTextEdit.TabIndex = 5;
            // 
            // _nameTextEdit
            // 
            this._nameTextEdit.EditValue = "Vessel Name";
            this._nameTextEdit.Location = new System.Drawing.Point(80, 8);
            this._nameTextEdit.Name = "_nameTextEdit";
            this._nameTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._nameTextEdit.Properties.Appearance.Options.UseFont = true;
            this._nameTextEdit.Size = new System.Drawing.Size(69, 22);
            this._nameTextEdit.TabIndex = 4;
            // 
            // _notebookLayoutControlGroup
            // 
            this._notebookLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._notebookLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
            this._notebookLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._notebookLayoutControlGroup.GroupBordersVisible = false;
            this._notebookLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._nameLayoutControlItem,
            this._passageLayoutControlItem,
            this._notesLayoutControlItem,
            this._ownerLayoutControlItem,
            this._vesselIdLayoutControlItem,
            this._notesSimpleLabelItem,
            this._cellTypeLayoutControlItem,
            this._copyNotesLayoutControlItem,
            this._createNoteLayoutControlItem});
            this._notebookLayoutControlGroup.Name = "Root";
            this._notebookLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this._notebookLayoutControlGroup.Size = new System.Drawing.Size(154, 369);
            this._notebookLayoutControlGroup.TextVisible = false;
            // 
            // _nameLayoutControlItem
            // 
            this._nameLayoutControlItem.Control = this._nameTextEdit;
            this._nameLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._nameLayoutControlItem.Name = "_nameLayoutControlItem";
            this._nameLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this._nameLayoutControlItem.Size = new System.Drawing.Size(148, 32);
            this._nameLayoutControlItem.Text = "Name";
            this._nameLayoutControlItem.TextSize = new System.Drawing.Size(72, 16);
            // 
            // _passageLayoutControlItem
            // 
            this._passageLayoutControlItem.Control = this._passageSpinEdit;
            this._passageLayoutControlItem.Location = new System.Drawing.Point(0, 94);
            this._passageLayoutControlItem.Name = "_passageLayoutControlItem";
            this._passageLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this._passageLayoutControlItem.Size = new System.Drawing.Size(148, 32);
            this._passageLayoutControlItem.Text = "Passage";
            this._passageLayoutControlItem.TextSize = new System.Drawing.Size(72, 16);
            // 
            // _notesLayoutControlItem
            // 
            this._notesLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._notesLayoutControlItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._notesLayoutControlItem.Control = this._notesMemoEdit;
            this._notesLayoutControlItem.FillControlToClientArea = false;
            this._notesLayoutControlItem.Location = new System.Drawing.Point(0, 192);
            this._notesLayoutControlItem.Name = "_notesLayoutControlItem";
            this._notesLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this._notesLayoutControlItem.Size = new System.Drawing.Size(148, 171);
            this._notesLayoutControlItem.Text = "Notes";
            this._notesLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            this._notesLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._notesLayoutControlItem.TextVisible = false;
            // 
            // _ownerLayoutControlItem
            // 
            this._ownerLayoutControlItem.Control = this._ownerTextEdit;
            this._ownerLayoutControlItem.Location = new System.Drawing.Point(0, 126);
            this._ownerLayoutControlItem.Name = "_ownerLayoutControlItem";
            this._ownerLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this._ownerLayoutControlItem.Size = new System.Drawing.Size(148, 32);
            this._ownerLayoutControlItem.Text = "Owner";
            this._ownerLayoutControlItem.TextSize = new System.Drawing.Size(72, 16);
            // 
            // _vesselIdLayoutControlItem
            // 
            this._vesselIdLayoutControlItem.Control = this._vesselIdTextEdit;
            this._vesselIdLayoutControlItem.Location = new System.Drawing.Point(0, 32);
            this._vesselIdLayoutControlItem.Name = "_vesselIdLayoutControlItem";
            this._vesselIdLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this._vesselIdLayoutControlItem.Size = new System.Drawing.Size(148, 30);
            this._vesselIdLayoutControlItem.Text = "Vessel ID";
            this._vesselIdLayoutControlItem.TextSize = new System.Drawing.Size(72, 16);
            // 
            // _notesSimpleLabelItem
            // 
            this._notesSimpleLabelItem.AllowHotTrack = false;
            this._notesSimpleLabelItem.Location = new System.Drawing.Point(0, 158);
            this._notesSimpleLabelItem.Name = "_notesSimpleLabelItem";
            this._notesSimpleLabelItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this._notesSimpleLabelItem.Size = new System.Drawing.Size(76, 34);
            this._notesSimpleLabelItem.Text = "Notes";
            this._notesSimpleLabelItem.TextSize = new System.Drawing.Size(72, 16);
            // 
            // _cellTypeLayoutControlItem
            // 
            this._cellTypeLayoutControlItem.Control = this._cellTypeTextEdit;
            this._cellTypeLayoutControlItem.Location = new System.Drawing.Point(0, 62);
            this._cellTypeLayoutControlItem.Name = "_cellTypeLayoutControlItem";
            this._cellTypeLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this._cellTypeLayoutControlItem.Size = new System.Drawing.Size(148, 32);
            this._cellTypeLayoutControlItem.Text = "Cell Type   ";
            this._cellTypeLayoutControlItem.TextSize = new System.Drawing.Size(72, 16);
            // 
            // _copyNotesLayoutControlItem
            // 
            this._copyNotesLayoutControlItem.Control = this._copyNotesSimpleButton;
            this._copyNotesLayoutControlItem.Location = new System.Drawing.Point(112, 158);
            this._copyNotesLayoutControlItem.MaxSize = new System.Drawing.Size(36, 34);
            this._copyNotesLayoutControlItem.MinSize = new System.Drawing.Size(36, 34);
            this._copyNotesLayoutControlItem.Name = "_copyNotesLayoutControlItem";
            this._copyNotesLayoutControlItem.Size = new System.Drawing.Size(36, 34);
            this._copyNotesLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._copyNotesLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._copyNotesLayoutControlItem.TextVisible = false;
            // 
            // _createNoteLayoutControlItem
            // 
            this._createNoteLayoutControlItem.Control = this._createNoteSimpleButton;
            this._createNoteLayoutControlItem.Location = new System.Drawing.Point(76, 158);
            this._createNoteLayoutControlItem.MaxSize = new System.Drawing.Size(36, 34);
            this._createNoteLayoutControlItem.MinSize = new System.Drawing.Size(36, 34);
            this._createNoteLayoutControlItem.Name = "_createNoteLayoutControlItem";
            this._createNoteLayoutControlItem.Size = new System.Drawing.Size(36, 34);
            this._createNoteLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._createNoteLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._createNoteLayoutControlItem.TextVisible = false;
            // 
            // _analysisAccordionContentContainer
            // 
            this._analysisAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._analysisAccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._analysisAccordionContentContainer.Controls.Add(this._analysisLayoutControl);
            this._analysisAccordionContentContainer.Name = "_analysisAccordionContentContainer";
            this._analysisAccordionContentContainer.Size = new System.Drawing.Size(1003, 337);
            this._analysisAccordionContentContainer.TabIndex = 2;
            // 
            // _analysisLayoutControl
            // 
            this._analysisLayoutControl.Controls.Add(this._analysisJobDetailsControl);
            this._analysisLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._analysisLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._analysisLayoutControl.Name = "_analysisLayoutControl";
            this._analysisLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1575, 702, 250, 350);
            this._analysisLayoutControl.Root = this._analysisLayoutControlGroup;
            this._analysisLayoutControl.Size = new System.Drawing.Size(1003, 337);
            this._analysisLayoutControl.TabIndex = 0;
            this._analysisLayoutControl.Text = "layoutControl3";
            // 
            // _analysisJobDetailsControl
            // 
            this._analysisJobDetailsControl.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._analysisJobDetailsControl.Appearance.Options.UseBackColor = true;
            this._analysisJobDetailsControl.Location = new System.Drawing.Point(12, 12);
            this._analysisJobDetailsControl.MinimumSize = new System.Drawing.Size(908, 508);
            this._analysisJobDetailsControl.Name = "_analysisJobDetailsControl";
            this._analysisJobDetailsControl.Size = new System.Drawing.Size(962, 508);
            this._analysisJobDetailsControl.TabIndex = 4;
            // 
            // _analysisLayoutControlGroup
            // 
            this._analysisLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._analysisLayoutControlGroup.GroupBordersVisible = false;
            this._analysisLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._analysisLayoutControlItem});
            this._analysisLayoutControlGroup.Name = "Root";
            this._analysisLayoutControlGroup.Size = new System.Drawing.Size(986, 532);
            this._analysisLayoutControlGroup.TextVisible = false;
            // 
            // _analysisLayoutControlItem
            // 
            this._analysisLayoutControlItem.Control = this._analysisJobDetailsControl;
            this._analysisLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._analysisLayoutControlItem.Name = "_analysisLayoutControlItem";
            this._analysisLayoutControlItem.Size = new System.Drawing.Size(966, 512);
            this._analysisLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._analysisLayoutControlItem.TextVisible = false;
            // 
            // _scanPropertiesAccordionContentContainer
            // 
            this._scanPropertiesAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._scanPropertiesAccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._scanPropertiesAccordionContentContainer.Controls.Add(this._scanPropertiesLayoutControl);
            this._scanPropertiesAccordionContentContainer.Name = "_scanPropertiesAccordionContentContainer";
            this._scanPropertiesAccordionContentContainer.Size = new System.Drawing.Size(1003, 324);
            this._scanPropertiesAccordionContentContainer.TabIndex = 3;
            // 
            // _scanPropertiesLayoutControl
            // 
            this._scanPropertiesLayoutControl.Controls.Add(this._color3AcquisitionTimeTextEdit);
            this._scanPropertiesLayoutControl.Controls.Add(this._color3CheckEdit);
            this._scanPropertiesLayoutControl.Controls.Add(this._color1StareTimeTextEdit);
            this._scanPropertiesLayoutControl.Controls.Add(this._wellAreaTextEdit);
            this._scanPropertiesLayoutControl.Controls.Add(this._locationTextEdit);
            this._scanPropertiesLayoutControl.Controls.Add(this._filterModuleTextEdit);
            this._scanPropertiesLayoutControl.Controls.Add(this._wideModeCheckEdit);
            this._scanPropertiesLayoutControl.Controls.Add(this._color2AcquisitionTimeTextEdit);
            this._scanPropertiesLayoutControl.Controls.Add(this._color1AcquisitionTimeTextEdit);
            this._scanPropertiesLayoutControl.Controls.Add(this._objectiveTextEdit);
            this._scanPropertiesLayoutControl.Controls.Add(this._color2CheckEdit);
            this._scanPropertiesLayoutControl.Controls.Add(this._color1CheckEdit);
            this._scanPropertiesLayoutControl.Controls.Add(this._phaseCheckEdit);
            this._scanPropertiesLayoutControl.Controls.Add(this._scanTypeTextEdit);
            this._scanPropertiesLayoutControl.Controls.Add(this._vesselTypeTextEdit);
            this._scanPropertiesLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._scanPropertiesLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._scanPropertiesLayoutControl.Name = "_scanPropertiesLayoutControl";
            this._scanPropertiesLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(0, 230, 924, 754);
            this._scanPropertiesLayoutControl.Root = this._scanPropertiesLayoutControlGroup;
            this._scanPropertiesLayoutControl.Size = new System.Drawing.Size(1003, 324);
            this._scanPropertiesLayoutControl.TabIndex = 0;
            this._scanPropertiesLayoutControl.Text = "layoutControl1";
            // 
            // _color3AcquisitionTimeTextEdit
            // 
            this._color3AcquisitionTimeTextEdit.Location = new System.Drawing.Point(289, 285);
            this._color3AcquisitionTimeTextEdit.MaximumSize = new System.Drawing.Size(65, 22);
            this._color3AcquisitionTimeTextEdit.MinimumSize = new System.Drawing.Size(65, 22);
            this._color3AcquisitionTimeTextEdit.Name = "_color3AcquisitionTimeTextEdit";
            this._color3AcquisitionTimeTextEdit.Size = new System.Drawing.Size(65, 22);
            this._color3AcquisitionTimeTextEdit.StyleController = this._scanPropertiesLayoutControl;
            this._color3AcquisitionTimeTextEdit.TabIndex = 21;
            // 
            // _color3CheckEdit
            // 
            this._color3CheckEdit.Location = new System.Drawing.Point(123, 255);
            this._color3CheckEdit.MinimumSize = new System.Drawing.Size(0, 20);
            this._color3CheckEdit.Name = "_color3CheckEdit";
            this._color3CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._color3CheckEdit.Properties.Appearance.Options.UseFont = true;
            this._color3CheckEdit.Properties.Appearance.Options.UseTextOptions = true;
            this._color3CheckEdit.Properties.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.EllipsisWord;
            this._color3CheckEdit.Properties.AutoHeight = false;
            this._color3CheckEdit.Properties.Caption = "Color 3";
            this._color3CheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._color3CheckEdit.Properties.ImageOptions.ImageChecked = ((System.Drawing.Image)(resources.GetObject("_color3CheckEdit.Properties.ImageOptions.ImageChecked")));
            this._color3CheckEdit.Properties.ImageOptions.ImageUnchecked = ((System.Drawing.Image)(resources.GetObject("_color3CheckEdit.Properties.ImageOptions.ImageUnchecked")));
            this._color3CheckEdit.Size = new System.Drawing.Size(858, 20);
            this._color3CheckEdit.StyleController = this._scanPropertiesLayoutControl;
            this._color3CheckEdit.TabIndex = 20;
            // 
            // _color1StareTimeTextEdit
            // 
            this._color1StareTimeTextEdit.Location = new System.Drawing.Point(319, 164);
            this._color1StareTimeTextEdit.MaximumSize = new System.Drawing.Size(65, 0);
            this._color1StareTimeTextEdit.MinimumSize = new System.Drawing.Size(65, 0);
            this._color1StareTimeTextEdit.Name = "_color1StareTimeTextEdit";
            this._color1StareTimeTextEdit.Size = new System.Drawing.Size(65, 20);
            this._color1StareTimeTextEdit.StyleController = this._scanPropertiesLayoutControl;
            this._color1StareTimeTextEdit.TabIndex = 19;
            // 
            // _wellAreaTextEdit
            // 
            this._wellAreaTextEdit.Location = new System.Drawing.Point(612, 8);
            this._wellAreaTextEdit.Name = "_wellAreaTextEdit";
            this._wellAreaTextEdit.Size = new System.Drawing.Size(369, 20);
            this._wellAreaTextEdit.StyleController = this._scanPropertiesLayoutControl;
            this._wellAreaTextEdit.TabIndex = 18;
            // 
            // _locationTextEdit
            // 
            this._locationTextEdit.Location = new System.Drawing.Point(612, 40);
            this._locationTextEdit.Name = "_locationTextEdit";
            this._locationTextEdit.Size = new System.Drawing.Size(369, 20);
            this._locationTextEdit.StyleController = this._scanPropertiesLayoutControl;
            this._locationTextEdit.TabIndex = 17;
            // 
            // _filterModuleTextEdit
            // 
            this._filterModuleTextEdit.Location = new System.Drawing.Point(612, 72);
            this._filterModuleTextEdit.Name = "_filterModuleTextEdit";
            this._filterModuleTextEdit.Size = new System.Drawing.Size(369, 20);
            this._filterModuleTextEdit.StyleController = this._scanPropertiesLayoutControl;
            this._filterModuleTextEdit.TabIndex = 16;
            // 
            // _wideModeCheckEdit
            // 
            this._wideModeCheckEdit.Location = new System.Drawing.Point(123, 349);
            this._wideModeCheckEdit.MaximumSize = new System.Drawing.Size(0, 20);
            this._wideModeCheckEdit.Name = "_wideModeCheckEdit";
            this._wideModeCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._wideModeCheckEdit.Properties.Appearance.Options.UseFont = true;
            this._wideModeCheckEdit.Properties.Caption = "Wide Mode";
            this._wideModeCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._wideModeCheckEdit.Size = new System.Drawing.Size(858, 20);
            this._wideModeCheckEdit.StyleController = this._scanPropertiesLayoutControl;
            this._wideModeCheckEdit.TabIndex = 15;
            // 
            // _color2AcquisitionTimeTextEdit
            // 
            this._color2AcquisitionTimeTextEdit.Location = new System.Drawing.Point(289, 223);
            this._color2AcquisitionTimeTextEdit.MaximumSize = new System.Drawing.Size(65, 0);
            this._color2AcquisitionTimeTextEdit.MinimumSize = new System.Drawing.Size(65, 0);
            this._color2AcquisitionTimeTextEdit.Name = "_color2AcquisitionTimeTextEdit";
            this._color2AcquisitionTimeTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._color2AcquisitionTimeTextEdit.Properties.Appearance.Options.UseFont = true;
            this._color2AcquisitionTimeTextEdit.Size = new System.Drawing.Size(65, 22);
            this._color2AcquisitionTimeTextEdit.StyleController = this._scanPropertiesLayoutControl;
            this._color2AcquisitionTimeTextEdit.TabIndex = 14;
            // 
            // _color1AcquisitionTimeTextEdit
            // 
            this._color1AcquisitionTimeTextEdit.Location = new System.Drawing.Point(289, 132);
            this._color1AcquisitionTimeTextEdit.MaximumSize = new System.Drawing.Size(65, 0);
            this._color1AcquisitionTimeTextEdit.MinimumSize = new System.Drawing.Size(65, 0);
            this._color1AcquisitionTimeTextEdit.Name = "_color1AcquisitionTimeTextEdit";
            this._color1AcquisitionTimeTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._color1AcquisitionTimeTextEdit.Properties.Appearance.Options.UseFont = true;
            this._color1AcquisitionTimeTextEdit.Size = new System.Drawing.Size(65, 22);
            this._color1AcquisitionTimeTextEdit.StyleController = this._scanPropertiesLayoutControl;
            this._color1AcquisitionTimeTextEdit.TabIndex = 13;
            // 
            // _objectiveTextEdit
            // 
            this._objectiveTextEdit.Location = new System.Drawing.Point(123, 317);
            this._objectiveTextEdit.MaximumSize = new System.Drawing.Size(65, 0);
            this._objectiveTextEdit.MinimumSize = new System.Drawing.Size(65, 0);
            this._objectiveTextEdit.Name = "_objectiveTextEdit";
            this._objectiveTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._objectiveTextEdit.Properties.Appearance.Options.UseFont = true;
            this._objectiveTextEdit.Size = new System.Drawing.Size(65, 22);
            this._objectiveTextEdit.StyleController = this._scanPropertiesLayoutControl;
            this._objectiveTextEdit.TabIndex = 9;
            // 
            // _color2CheckEdit
            // 
            this._color2CheckEdit.Location = new System.Drawing.Point(123, 193);
            this._color2CheckEdit.MaximumSize = new System.Drawing.Size(0, 20);
            this._color2CheckEdit.Name = "_color2CheckEdit";
            this._color2CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._color2CheckEdit.Properties.Appearance.Options.UseFont = true;
            this._color2CheckEdit.Properties.Caption = "Color 2";
            this._color2CheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._color2CheckEdit.Size = new System.Drawing.Size(858, 20);
            this._color2CheckEdit.StyleController = this._scanPropertiesLayoutControl;
            this._color2CheckEdit.TabIndex = 8;
            // 
            // _color1CheckEdit
            // 
            this._color1CheckEdit.Location = new System.Drawing.Point(123, 102);
            this._color1CheckEdit.MaximumSize = new System.Drawing.Size(0, 20);
            this._color1CheckEdit.Name = "_color1CheckEdit";
            this._color1CheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._color1CheckEdit.Properties.Appearance.Options.UseFont = true;
            this._color1CheckEdit.Properties.Caption = "Color 1";
            this._color1CheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._color1CheckEdit.Size = new System.Drawing.Size(858, 20);
            this._color1CheckEdit.StyleController = this._scanPropertiesLayoutControl;
            this._color1CheckEdit.TabIndex = 7;
            // 
            // _phaseCheckEdit
            // 
            this._phaseCheckEdit.Location = new System.Drawing.Point(123, 72);
            this._phaseCheckEdit.Name = "_phaseCheckEdit";
            this._phaseCheckEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._phaseCheckEdit.Properties.Appearance.Options.UseFont = true;
            this._phaseCheckEdit.Properties.Caption = "Phase";
            this._phaseCheckEdit.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this._phaseCheckEdit.Size = new System.Drawing.Size(367, 20);
            this._phaseCheckEdit.StyleController = this._scanPropertiesLayoutControl;
            this._phaseCheckEdit.TabIndex = 6;
            // 
            // _scanTypeTextEdit
            // 
            this._scanTypeTextEdit.Location = new System.Drawing.Point(123, 40);
            this._scanTypeTextEdit.Name = "_scanTypeTextEdit";
            this._scanTypeTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._scanTypeTextEdit.Properties.Appearance.Options.UseFont = true;
            this._scanTypeTextEdit.Size = new System.Drawing.Size(367, 22);
            this._scanTypeTextEdit.StyleController = this._scanPropertiesLayoutControl;
            this._scanTypeTextEdit.TabIndex = 5;
            // 
            // _vesselTypeTextEdit
            // 
            this._vesselTypeTextEdit.Location = new System.Drawing.Point(123, 8);
            this._vesselTypeTextEdit.Name = "_vesselTypeTextEdit";
            this._vesselTypeTextEdit.Properties.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._vesselTypeTextEdit.Properties.Appearance.Options.UseFont = true;
            this._vesselTypeTextEdit.Size = new System.Drawing.Size(367, 22);
            this._vesselTypeTextEdit.StyleController = this._scanPropertiesLayoutControl;
            this._vesselTypeTextEdit.TabIndex = 4;
            // 
            // _scanPropertiesLayoutControlGroup
            // 
            this._scanPropertiesLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._scanPropertiesLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
            this._scanPropertiesLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._scanPropertiesLayoutControlGroup.GroupBordersVisible = false;
            this._scanPropertiesLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._vesselTypeLayoutControlItem,
            this._scanTypeLayoutControlItem,
            this._color1LayoutControlItem,
            this._color2LayoutControlItem,
            this._objectiveLayoutControlItem,
            this._color1AcquisitionTimeLayoutControlItem,
            this._color2AcquisitionTimeLayoutControlItem,
            this._wideModeLayoutControlItem,
            this._wellAreaLayoutControlItem,
            this._locationLayoutControlItem,
            this._filterModuleLayoutControlItem,
            this._phaseLayoutControlItem,
            this._color1StareTimeLayoutControlItem,
            this._color3LayoutControlItem,
            this._color3AcquisitionTimeLayoutControlItem});
            this._scanPropertiesLayoutControlGroup.Name = "Root";
            this._scanPropertiesLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this._scanPropertiesLayoutControlGroup.Size = new System.Drawing.Size(986, 377);
            this._scanPropertiesLayoutControlGroup.TextVisible = false;
            // 
            // _vesselTypeLayoutControlItem
            // 
            this._vesselTypeLayoutControlItem.Control = this._vesselTypeTextEdit;
            this._vesselTypeLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._vesselTypeLayoutControlItem.Name = "_vesselTypeLayoutControlItem";
            this._vesselTypeLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this._vesselTypeLayoutControlItem.Size = new System.Drawing.Size(489, 32);
            this._vesselTypeLayoutControlItem.Text = "Vessel Type";
            this._vesselTypeLayoutControlItem.TextSize = new System.Drawing.Size(115, 16);
            // 
            // _scanTypeLayoutControlItem
            // 
            this._scanTypeLayoutControlItem.Control = this._scanTypeTextEdit;
            this._scanTypeLayoutControlItem.Location = new System.Drawing.Point(0, 32);
            this._scanTypeLayoutControlItem.Name = "_scanTypeLayoutControlItem";
            this._scanTypeLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this._scanTypeLayoutControlItem.Size = new System.Drawing.Size(489, 32);
            this._scanTypeLayoutControlItem.Text = "Scan Type";
            this._scanTypeLayoutControlItem.TextSize = new System.Drawing.Size(115, 16);
            // 
            // _color1LayoutControlItem
            // 
            this._color1LayoutControlItem.Control = this._color1CheckEdit;
            this._color1LayoutControlItem.Location = new System.Drawing.Point(0, 94);
            this._color1LayoutControlItem.MaxSize = new System.Drawing.Size(0, 30);
            this._color1LayoutControlItem.MinSize = new System.Drawing.Size(189, 30);
            this._color1LayoutControlItem.Name = "_color1LayoutControlItem";
            this._color1LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this._color1LayoutControlItem.Size = new System.Drawing.Size(980, 30);
            this._color1LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._color1LayoutControlItem.Text = " ";
            this._color1LayoutControlItem.TextSize = new System.Drawing.Size(115, 16);
            // 
            // _color2LayoutControlItem
            // 
            this._color2LayoutControlItem.Control = this._color2CheckEdit;
            this._color2LayoutControlItem.Location = new System.Drawing.Point(0, 185);
            this._color2LayoutControlItem.MaxSize = new System.Drawing.Size(0, 30);
            this._color2LayoutControlItem.MinSize = new System.Drawing.Size(189, 30);
            this._color2LayoutControlItem.Name = "_color2layoutControlItem";
            this._color2LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this._color2LayoutControlItem.Size = new System.Drawing.Size(980, 30);
            this._color2LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._color2LayoutControlItem.Text = " ";
            this._color2LayoutControlItem.TextSize = new System.Drawing.Size(115, 16);
            // 
            // _objectiveLayoutControlItem
            // 
            this._objectiveLayoutControlItem.Control = this._objectiveTextEdit;
            this._objectiveLayoutControlItem.Location = new System.Drawing.Point(0, 309);
            this._objectiveLayoutControlItem.Name = "_objectiveLayoutControlItem";
            this._objectiveLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this._objectiveLayoutControlItem.Size = new System.Drawing.Size(980, 32);
            this._objectiveLayoutControlItem.Text = "Objective";
            this._objectiveLayoutControlItem.TextSize = new System.Drawing.Size(115, 16);
            // 
            // _color1AcquisitionTimeLayoutControlItem
            // 
            this._color1AcquisitionTimeLayoutControlItem.Control = this._color1AcquisitionTimeTextEdit;
            this._color1AcquisitionTimeLayoutControlItem.Location = new System.Drawing.Point(0, 124);
            this._color1AcquisitionTimeLayoutControlItem.Name = "_color1AcquisitionTimeLayoutControlItem";
            this._color1AcquisitionTimeLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(140, 2, 5, 5);
            this._color1AcquisitionTimeLayoutControlItem.Size = new System.Drawing.Size(980, 32);
            this._color1AcquisitionTimeLayoutControlItem.Text = "Acquisition Time (ms)";
            this._color1AcquisitionTimeLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this._color1AcquisitionTimeLayoutControlItem.TextSize = new System.Drawing.Size(136, 16);
            this._color1AcquisitionTimeLayoutControlItem.TextToControlDistance = 10;
            // 
            // _color2AcquisitionTimeLayoutControlItem
            // 
            this._color2AcquisitionTimeLayoutControlItem.Control = this._color2AcquisitionTimeTextEdit;
            this._color2AcquisitionTimeLayoutControlItem.Location = new System.Drawing.Point(0, 215);
            this._color2AcquisitionTimeLayoutControlItem.Name = "_color2AcquisitionTimeLayoutControlItem";
            this._color2AcquisitionTimeLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(140, 2, 5, 5);
            this._color2AcquisitionTimeLayoutControlItem.Size = new System.Drawing.Size(980, 32);
            this._color2AcquisitionTimeLayoutControlItem.Text = "Acquisition Time (ms)";
            this._color2AcquisitionTimeLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this._color2AcquisitionTimeLayoutControlItem.TextSize = new System.Drawing.Size(136, 16);
            this._color2AcquisitionTimeLayoutControlItem.TextToControlDistance = 10;
            // 
            // _wideModeLayoutControlItem
            // 
            this._wideModeLayoutControlItem.Control = this._wideModeCheckEdit;
            this._wideModeLayoutControlItem.Location = new System.Drawing.Point(0, 341);
            this._wideModeLayoutControlItem.MaxSize = new System.Drawing.Size(0, 30);
            this._wideModeLayoutControlItem.MinSize = new System.Drawing.Size(216, 30);
            this._wideModeLayoutControlItem.Name = "_wideModeLayoutControlItem";
            this._wideModeLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this._wideModeLayoutControlItem.Size = new System.Drawing.Size(980, 30);
            this._wideModeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._wideModeLayoutControlItem.Text = " ";
            this._wideModeLayoutControlItem.TextSize = new System.Drawing.Size(115, 16);
            // 
            // _wellAreaLayoutControlItem
            // 
            this._wellAreaLayoutControlItem.Control = this._wellAreaTextEdit;
            this._wellAreaLayoutControlItem.Location = new System.Drawing.Point(489, 0);
            this._wellAreaLayoutControlItem.Name = "_wellAreaLayoutControlItem";
            this._wellAreaLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this._wellAreaLayoutControlItem.Size = new System.Drawing.Size(491, 32);
            this._wellAreaLayoutControlItem.Text = "Well Area";
            this._wellAreaLayoutControlItem.TextSize = new System.Drawing.Size(115, 16);
            // 
            // _locationLayoutControlItem
            // 
            this._locationLayoutControlItem.Control = this._locationTextEdit;
            this._locationLayoutControlItem.Location = new System.Drawing.Point(489, 32);
            this._locationLayoutControlItem.Name = "_locationLayoutControlItem";
            this._locationLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this._locationLayoutControlItem.Size = new System.Drawing.Size(491, 32);
            this._locationLayoutControlItem.Text = "Location";
            this._locationLayoutControlItem.TextSize = new System.Drawing.Size(115, 16);
            // 
            // _filterModuleLayoutControlItem
            // 
            this._filterModuleLayoutControlItem.Control = this._filterModuleTextEdit;
            this._filterModuleLayoutControlItem.Location = new System.Drawing.Point(489, 64);
            this._filterModuleLayoutControlItem.Name = "_filterModuleLayoutControlItem";
            this._filterModuleLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this._filterModuleLayoutControlItem.Size = new System.Drawing.Size(491, 30);
            this._filterModuleLayoutControlItem.Text = "Set by code";
            this._filterModuleLayoutControlItem.TextSize = new System.Drawing.Size(115, 16);
            // 
            // _phaseLayoutControlItem
            // 
            this._phaseLayoutControlItem.Control = this._phaseCheckEdit;
            this._phaseLayoutControlItem.Location = new System.Drawing.Point(0, 64);
            this._phaseLayoutControlItem.MaxSize = new System.Drawing.Size(0, 30);
            this._phaseLayoutControlItem.MinSize = new System.Drawing.Size(300, 30);
            this._phaseLayoutControlItem.Name = "_phaseLayoutControlItem";
            this._phaseLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this._phaseLayoutControlItem.Size = new System.Drawing.Size(489, 30);
            this._phaseLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._phaseLayoutControlItem.Text = "Image Channels   ";
            this._phaseLayoutControlItem.TextSize = new System.Drawing.Size(115, 16);
            // 
            // _color1StareTimeLayoutControlItem
            // 
            this._color1StareTimeLayoutControlItem.Control = this._color1StareTimeTextEdit;
            this._color1StareTimeLayoutControlItem.Location = new System.Drawing.Point(0, 156);
            this._color1StareTimeLayoutControlItem.MaxSize = new System.Drawing.Size(305, 29);
            this._color1StareTimeLayoutControlItem.MinSize = new System.Drawing.Size(305, 29);
            this._color1StareTimeLayoutControlItem.Name = "_color1StareTimeLayoutControlItem";
            this._color1StareTimeLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(140, 2, 5, 5);
            this._color1StareTimeLayoutControlItem.Size = new System.Drawing.Size(980, 29);
            this._color1StareTimeLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._color1StareTimeLayoutControlItem.Text = "Movie Acquisition Time (s)";
            this._color1StareTimeLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this._color1StareTimeLayoutControlItem.TextSize = new System.Drawing.Size(166, 16);
            this._color1StareTimeLayoutControlItem.TextToControlDistance = 10;
            // 
            // _color3LayoutControlItem
            // 
            this._color3LayoutControlItem.Control = this._color3CheckEdit;
            this._color3LayoutControlItem.Location = new System.Drawing.Point(0, 247);
            this._color3LayoutControlItem.MaxSize = new System.Drawing.Size(0, 30);
            this._color3LayoutControlItem.MinSize = new System.Drawing.Size(189, 30);
            this._color3LayoutControlItem.Name = "_color3LayoutControlItem";
            this._color3LayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
            this._color3LayoutControlItem.Size = new System.Drawing.Size(980, 30);
            this._color3LayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._color3LayoutControlItem.Text = " ";
            this._color3LayoutControlItem.TextSize = new System.Drawing.Size(115, 16);
            // 
            // _color3AcquisitionTimeLayoutControlItem
            // 
            this._color3AcquisitionTimeLayoutControlItem.Control = this._color3AcquisitionTimeTextEdit;
            this._color3AcquisitionTimeLayoutControlItem.Location = new System.Drawing.Point(0, 277);
            this._color3AcquisitionTimeLayoutControlItem.Name = "_color3AcquisitionTimeLayoutControlItem";
            this._color3AcquisitionTimeLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(140, 2, 5, 5);
            this._color3AcquisitionTimeLayoutControlItem.Size = new System.Drawing.Size(980, 32);
            this._color3AcquisitionTimeLayoutControlItem.Text = "Acquisition Time (ms)";
            this._color3AcquisitionTimeLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this._color3AcquisitionTimeLayoutControlItem.TextSize = new System.Drawing.Size(136, 16);
            this._color3AcquisitionTimeLayoutControlItem.TextToControlDistance = 10;
            // 
            // _plateMapAccordionContentContainer
            // 
            this._plateMapAccordionContentContainer.Appearance.BackColor = System.Drawing.SystemColors.Control;
            this._plateMapAccordionContentContainer.Appearance.Options.UseBackColor = true;
            this._plateMapAccordionContentContainer.Controls.Add(this._plateMapLayoutControl);
            this._plateMapAccordionContentContainer.Name = "_plateMapAccordionContentContainer";
            this._plateMapAccordionContentContainer.Size = new System.Drawing.Size(0, 245);
            this._plateMapAccordionContentContainer.TabIndex = 5;
            // 
            // _plateMapLayoutControl
            // 
            this._plateMapLayoutControl.Controls.Add(this._createPlateMapSimpleButton);
            this._plateMapLayoutControl.Controls.Add(this._removePlateMapSimpleButton);
            this._plateMapLayoutControl.Controls.Add(this._editPlateMapSimpleButton);
            this._plateMapLayoutControl.Controls.Add(this._plateMapPictureBox);
            this._plateMapLayoutControl.Controls.Add(this._exportPlateMapSimpleButton);
            this._plateMapLayoutControl.Controls.Add(this._importPlateMapSimpleButton);
            this._plateMapLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._plateMapLayoutControl.Location = new System.Drawing.Point(0, 0);
            this._plateMapLayoutControl.Name = "_plateMapLayoutControl";
            this._plateMapLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(3007, 387, 575, 554);
            this._plateMapLayoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            this._plateMapLayoutControl.Root = this._plateMapLayoutControlGroup;
            this._plateMapLayoutControl.Size = new System.Drawing.Size(0, 245);
            this._plateMapLayoutControl.TabIndex = 0;
            this._plateMapLayoutControl.Text = "snLayoutControl1";
            // 
            // _createPlateMapSimpleButton
            // 
            this._createPlateMapSimpleButton.AllowFocus = false;
            this._createPlateMapSimpleButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.add_24x24;
            this._createPlateMapSimpleButton.Location = new System.Drawing.Point(15, 5);
            this._createPlateMapSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._createPlateMapSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._createPlateMapSimpleButton.Name = "_createPlateMapSimpleButton";
            this._createPlateMapSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._createPlateMapSimpleButton.Size = new System.Drawing.Size(32, 30);
            this._createPlateMapSimpleButton.TabIndex = 13;
            // 
            // _removePlateMapSimpleButton
            // 
            this._removePlateMapSimpleButton.AllowFocus = false;
            this._removePlateMapSimpleButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.trash_red_24x24;
            this._removePlateMapSimpleButton.Location = new System.Drawing.Point(159, 5);
            this._removePlateMapSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._removePlateMapSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._removePlateMapSimpleButton.Name = "_removePlateMapSimpleButton";
            this._removePlateMapSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._removePlateMapSimpleButton.Size = new System.Drawing.Size(32, 30);
            this._removePlateMapSimpleButton.TabIndex = 17;
            // 
            // _editPlateMapSimpleButton
            // 
            this._editPlateMapSimpleButton.AllowFocus = false;
            this._editPlateMapSimpleButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.edit_24x24;
            this._editPlateMapSimpleButton.Location = new System.Drawing.Point(51, 5);
            this._editPlateMapSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._editPlateMapSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._editPlateMapSimpleButton.Name = "_editPlateMapSimpleButton";
            this._editPlateMapSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._editPlateMapSimpleButton.Size = new System.Drawing.Size(32, 30);
            this._editPlateMapSimpleButton.TabIndex = 14;
            // 
            // _plateMapPictureBox
            // 
            this._plateMapPictureBox.Location = new System.Drawing.Point(5, 39);
            this._plateMapPictureBox.Name = "_plateMapPictureBox";
            this._plateMapPictureBox.Size = new System.Drawing.Size(186, 201);
            this._plateMapPictureBox.TabIndex = 9;
            this._plateMapPictureBox.TabStop = false;
            // 
            // _exportPlateMapSimpleButton
            // 
            this._exportPlateMapSimpleButton.AllowFocus = false;
            this._exportPlateMapSimpleButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.SaveAs_24x24;
            this._exportPlateMapSimpleButton.Location = new System.Drawing.Point(123, 5);
            this._exportPlateMapSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._exportPlateMapSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._exportPlateMapSimpleButton.Name = "_exportPlateMapSimpleButton";
            this._exportPlateMapSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._exportPlateMapSimpleButton.Size = new System.Drawing.Size(32, 30);
            this._exportPlateMapSimpleButton.TabIndex = 16;
            // 
            // _importPlateMapSimpleButton
            // 
            this._importPlateMapSimpleButton.AllowFocus = false;
            this._importPlateMapSimpleButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.LoadFrom_24x24;
            this._importPlateMapSimpleButton.Location = new System.Drawing.Point(87, 5);
            this._importPlateMapSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._importPlateMapSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._importPlateMapSimpleButton.Name = "_importPlateMapSimpleButton";
            this._importPlateMapSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._importPlateMapSimpleButton.Size = new System.Drawing.Size(32, 30);
            this._importPlateMapSimpleButton.TabIndex = 15;
            // 
            // _plateMapLayoutControlGroup
            // 
            this._plateMapLayoutControlGroup.AppearanceItemCaption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold);
            this._plateMapLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
            this._plateMapLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._plateMapLayoutControlGroup.GroupBordersVisible = false;
            this._plateMapLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._plateMapLayoutControlItem,
            this.emptySpaceItem1,
            this._removePlateMapLayoutControlItem,
            this._exportPlateMapLayoutControlItem,
            this._importPlateMapLayoutControlItem,
            this._editPlateMapLayoutControlItem,
            this._createPlateMapLayoutControlItem});
            this._plateMapLayoutControlGroup.Name = "Root";
            this._plateMapLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(3, 3, 3, 3);
            this._plateMapLayoutControlGroup.Size = new System.Drawing.Size(196, 245);
            this._plateMapLayoutControlGroup.TextVisible = false;
            // 
            // _plateMapLayoutControlItem
            // 
            this._plateMapLayoutControlItem.Control = this._plateMapPictureBox;
            this._plateMapLayoutControlItem.Location = new System.Drawing.Point(0, 34);
            this._plateMapLayoutControlItem.Name = "_plateMapLayoutControlItem";
            this._plateMapLayoutControlItem.Size = new System.Drawing.Size(190, 205);
            this._plateMapLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._plateMapLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(10, 34);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _removePlateMapLayoutControlItem
            // 
            this._removePlateMapLayoutControlItem.Control = this._removePlateMapSimpleButton;
            this._removePlateMapLayoutControlItem.Location = new System.Drawing.Point(154, 0);
            this._removePlateMapLayoutControlItem.MaxSize = new System.Drawing.Size(36, 34);
            this._removePlateMapLayoutControlItem.MinSize = new System.Drawing.Size(36, 34);
            this._removePlateMapLayoutControlItem.Name = "_removePlateMapLayoutControlItem";
            this._removePlateMapLayoutControlItem.Size = new System.Drawing.Size(36, 34);
            this._removePlateMapLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._removePlateMapLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._removePlateMapLayoutControlItem.TextVisible = false;
            // 
            // _exportPlateMapLayoutControlItem
            // 
            this._exportPlateMapLayoutControlItem.Control = this._exportPlateMapSimpleButton;
            this._exportPlateMapLayoutControlItem.Location = new System.Drawing.Point(118, 0);
            this._exportPlateMapLayoutControlItem.MaxSize = new System.Drawing.Size(36, 34);
            this._exportPlateMapLayoutControlItem.MinSize = new System.Drawing.Size(36, 34);
            this._exportPlateMapLayoutControlItem.Name = "_exportPlateMapLayoutControlItem";
            this._exportPlateMapLayoutControlItem.Size = new System.Drawing.Size(36, 34);
            this._exportPlateMapLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._exportPlateMapLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._exportPlateMapLayoutControlItem.TextVisible = false;
            // 
            // _importPlateMapLayoutControlItem
            // 
            this._importPlateMapLayoutControlItem.Control = this._importPlateMapSimpleButton;
            this._importPlateMapLayoutControlItem.Location = new System.Drawing.Point(82, 0);
            this._importPlateMapLayoutControlItem.MaxSize = new System.Drawing.Size(36, 34);
            this._importPlateMapLayoutControlItem.MinSize = new System.Drawing.Size(36, 34);
            this._importPlateMapLayoutControlItem.Name = "_importPlateMapLayoutControlItem";
            this._importPlateMapLayoutControlItem.Size = new System.Drawing.Size(36, 34);
            this._importPlateMapLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._importPlateMapLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._importPlateMapLayoutControlItem.TextVisible = false;
            // 
            // _editPlateMapLayoutControlItem
            // 
            this._editPlateMapLayoutControlItem.Control = this._editPlateMapSimpleButton;
            this._editPlateMapLayoutControlItem.Location = new System.Drawing.Point(46, 0);
            this._editPlateMapLayoutControlItem.MaxSize = new System.Drawing.Size(36, 34);
            this._editPlateMapLayoutControlItem.MinSize = new System.Drawing.Size(36, 34);
            this._editPlateMapLayoutControlItem.Name = "_editPlateMapLayoutControlItem";
            this._editPlateMapLayoutControlItem.Size = new System.Drawing.Size(36, 34);
            this._editPlateMapLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._editPlateMapLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._editPlateMapLayoutControlItem.TextVisible = false;
            // 
            // _createPlateMapLayoutControlItem
            // 
            this._createPlateMapLayoutControlItem.Control = this._createPlateMapSimpleButton;
            this._createPlateMapLayoutControlItem.Location = new System.Drawing.Point(10, 0);
            this._createPlateMapLayoutControlItem.MaxSize = new System.Drawing.Size(36, 34);
            this._createPlateMapLayoutControlItem.MinSize = new System.Drawing.Size(36, 34);
            this._createPlateMapLayoutControlItem.Name = "_createPlateMapLayoutControlItem";
            this._createPlateMapLayoutControlItem.Size = new System.Drawing.Size(36, 34);
            this._createPlateMapLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._createPlateMapLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._createPlateMapLayoutControlItem.TextVisible = false;
            // 
            // _scanPropertiesGroupAccordionControlElement
            // 
            this._scanPropertiesGroupAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._scanPropertiesAccordionControlElement});
            this._scanPropertiesGroupAccordionControlElement.Expanded = true;
            this._scanPropertiesGroupAccordionControlElement.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(((DevExpress.XtraBars.Navigation.HeaderElementType)(3))),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(((DevExpress.XtraBars.Navigation.HeaderElementType)(2))),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(((DevExpress.XtraBars.Navigation.HeaderElementType)(0))),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(((DevExpress.XtraBars.Navigation.HeaderElementType)(1)))});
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
            // _notebookGroupAccordionControlElement
            // 
            this._notebookGroupAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._notebookAccordionControlElement});
            this._notebookGroupAccordionControlElement.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(((DevExpress.XtraBars.Navigation.HeaderElementType)(3))),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(((DevExpress.XtraBars.Navigation.HeaderElementType)(2))),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(((DevExpress.XtraBars.Navigation.HeaderElementType)(0))),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(((DevExpress.XtraBars.Navigation.HeaderElementType)(1)))});
            this._notebookGroupAccordionControlElement.Name = "_notebookGroupAccordionControlElement";
            this._notebookGroupAccordionControlElement.Text = "Notebook";
            // 
            // _notebookAccordionControlElement
            // 
            this._notebookAccordionControlElement.ContentContainer = this._notebookAccordionContentContainer;
            this._notebookAccordionControlElement.Expanded = true;
            this._notebookAccordionControlElement.HeaderVisible = false;
            this._notebookAccordionControlElement.Name = "_notebookAccordionControlElement";
            this._notebookAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._notebookAccordionControlElement.Text = "Element1";
            // 
            // _analysisGroupAccordionControlElement
            // 
            this._analysisGroupAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._analysisAccordionControlElement});
            this._analysisGroupAccordionControlElement.Expanded = true;
            this._analysisGroupAccordionControlElement.HeaderTemplate.AddRange(new DevExpress.XtraBars.Navigation.HeaderElementInfo[] {
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(((DevExpress.XtraBars.Navigation.HeaderElementType)(3))),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(((DevExpress.XtraBars.Navigation.HeaderElementType)(2))),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(((DevExpress.XtraBars.Navigation.HeaderElementType)(0))),
            new DevExpress.XtraBars.Navigation.HeaderElementInfo(((DevExpress.XtraBars.Navigation.HeaderElementType)(1)))});
            this._analysisGroupAccordionControlElement.Name = "_analysisGroupAccordionControlElement";
            this._analysisGroupAccordionControlElement.Text = "Analysis";
            // 
            // _analysisAccordionControlElement
            // 
            this._analysisAccordionControlElement.ContentContainer = this._analysisAccordionContentContainer;
            this._analysisAccordionControlElement.Expanded = true;
            this._analysisAccordionControlElement.HeaderVisible = false;
            this._analysisAccordionControlElement.Name = "_analysisAccordionControlElement";
            this._analysisAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this._analysisAccordionControlElement.Text = "Element1";
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._accordionLayoutControlItem,
            this.emptySpaceItem2,
            this._okLayoutControlItem,
            this._copyGridLayoutControlItem});
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(1024, 768);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _accordionLayoutControlItem
            // 
            this._accordionLayoutControlItem.Control = this._accordionControl;
            this._accordionLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._accordionLayoutControlItem.Name = "_accordionLayoutControlItem";
            this._accordionLayoutControlItem.Size = new System.Drawing.Size(1024, 742);
            this._accordionLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._accordionLayoutControlItem.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.Location = new System.Drawing.Point(74, 742);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(925, 26);
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // _okLayoutControlItem
            // 
            this._okLayoutControlItem.Control = this._okSimpleButton;
            this._okLayoutControlItem.Location = new System.Drawing.Point(999, 742);
            this._okLayoutControlItem.Name = "_okLayoutControlItem";
            this._okLayoutControlItem.Size = new System.Drawing.Size(25, 26);
            this._okLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._okLayoutControlItem.TextVisible = false;
            // 
            // _copyGridLayoutControlItem
            // 
            this._copyGridLayoutControlItem.Control = this._copyGridSimpleButton;
            this._copyGridLayoutControlItem.Location = new System.Drawing.Point(0, 742);
            this._copyGridLayoutControlItem.Name = "_copyGridLayoutControlItem";
            this._copyGridLayoutControlItem.Size = new System.Drawing.Size(74, 26);
            this._copyGridLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
            this._copyGridLayoutControlItem.TextVisible = false;
            // 
            // VesselInformationView
            // 
            this.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._layoutControl);
            this.Name = "VesselInformationView";
            this.Size = new System.Drawing.Size(1024, 768);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._accordionControl)).EndInit();
            this._accordionControl.ResumeLayout(false);
            this._notebookAccordionContentContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._notebookLayoutControl)).EndInit();
            this._notebookLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._vesselIdTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._passageSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cellTypeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ownerTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._notebookLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._passageLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ownerLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselIdLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._cellTypeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._copyNotesLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._createNoteLayoutControlItem)).EndInit();
            this._analysisAccordionContentContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._analysisLayoutControl)).EndInit();
            this._analysisLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._analysisLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._analysisLayoutControlItem)).EndInit();
            this._scanPropertiesAccordionContentContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._scanPropertiesLayoutControl)).EndInit();
            this._scanPropertiesLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._color3AcquisitionTimeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color3CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color1StareTimeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._wellAreaTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._locationTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._filterModuleTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._wideModeCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color2AcquisitionTimeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color1AcquisitionTimeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._objectiveTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color2CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color1CheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._phaseCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanTypeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselTypeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanPropertiesLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vesselTypeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._scanTypeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color1LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color2LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._objectiveLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color1AcquisitionTimeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color2AcquisitionTimeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._wideModeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._wellAreaLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._locationLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._filterModuleLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._phaseLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color1StareTimeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color3LayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._color3AcquisitionTimeLayoutControlItem)).EndInit();
            this._plateMapAccordionContentContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._plateMapLayoutControl)).EndInit();
            this._plateMapLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._plateMapPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._plateMapLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._plateMapLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._removePlateMapLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._exportPlateMapLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._importPlateMapLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._editPlateMapLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._createPlateMapLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._accordionLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._okLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._copyGridLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion
	
		#region Designer fields

		private System.ComponentModel.IContainer components;
		private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
		private Solletra.Win.Controls.SnLayoutControl _layoutControl;
		private Solletra.Win.Controls.SnSimpleButton _copyGridSimpleButton;
		private Solletra.Win.Controls.SnSimpleButton _okSimpleButton;
		private DevExpress.XtraBars.Navigation.AccordionControl _accordionControl;
		private DevExpress.XtraBars.Navigation.AccordionContentContainer _notebookAccordionContentContainer;
		private Solletra.Win.Controls.SnLayoutControl _notebookLayoutControl;
		private DevExpress.XtraEditors.SimpleButton _copyNotesSimpleButton;
		private DevExpress.XtraEditors.SimpleButton _createNoteSimpleButton;
		private DevExpress.XtraEditors.TextEdit _vesselIdTextEdit;
		private DevExpress.XtraEditors.MemoEdit _notesMemoEdit;
		private DevExpress.XtraEditors.SpinEdit _passageSpinEdit;
		private DevExpress.XtraEditors.TextEdit _cellTypeTextEdit;
		private DevExpress.XtraEditors.TextEdit _ownerTextEdit;
		private DevExpress.XtraEditors.TextEdit _nameTextEdit;
		private DevExpress.XtraLayout.LayoutControlGroup _notebookLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem _nameLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _passageLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _notesLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _ownerLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _vesselIdLayoutControlItem;
		private DevExpress.XtraLayout.SimpleLabelItem _notesSimpleLabelItem;
		private DevExpress.XtraLayout.LayoutControlItem _cellTypeLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _copyNotesLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _createNoteLayoutControlItem;
		private DevExpress.XtraBars.Navigation.AccordionContentContainer _analysisAccordionContentContainer;
		private Solletra.Win.Controls.SnLayoutControl _analysisLayoutControl;
		private Solletra.IncuCyte.Win.MainViews.Jobs.AlysJobDetailsControl _analysisJobDetailsControl;
		private DevExpress.XtraLayout.LayoutControlGroup _analysisLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem _analysisLayoutControlItem;
		private DevExpress.XtraBars.Navigation.AccordionContentContainer _scanPropertiesAccordionContentContainer;
		private Solletra.Win.Controls.SnLayoutControl _scanPropertiesLayoutControl;
		private DevExpress.XtraEditors.TextEdit _color3AcquisitionTimeTextEdit;
		private Solletra.Win.Controls.SnCheckEdit _color3CheckEdit;
		private DevExpress.XtraEditors.TextEdit _color1StareTimeTextEdit;
		private DevExpress.XtraEditors.TextEdit _wellAreaTextEdit;
		private DevExpress.XtraEditors.TextEdit _locationTextEdit;
		private DevExpress.XtraEditors.TextEdit _filterModuleTextEdit;
		private Solletra.Win.Controls.SnCheckEdit _wideModeCheckEdit;
		private DevExpress.XtraEditors.TextEdit _color2AcquisitionTimeTextEdit;
		private DevExpress.XtraEditors.TextEdit _color1AcquisitionTimeTextEdit;
		private DevExpress.XtraEditors.TextEdit _objectiveTextEdit;
		private Solletra.Win.Controls.SnCheckEdit _color2CheckEdit;
		private Solletra.Win.Controls.SnCheckEdit _color1CheckEdit;
		private Solletra.Win.Controls.SnCheckEdit _phaseCheckEdit;
		private DevExpress.XtraEditors.TextEdit _scanTypeTextEdit;
		private DevExpress.XtraEditors.TextEdit _vesselTypeTextEdit;
		private DevExpress.XtraLayout.LayoutControlGroup _scanPropertiesLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem _vesselTypeLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _scanTypeLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _color1LayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _color2LayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _objectiveLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _color1AcquisitionTimeLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _color2AcquisitionTimeLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _wideModeLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _wellAreaLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _locationLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _filterModuleLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _phaseLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _color1StareTimeLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _color3LayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _color3AcquisitionTimeLayoutControlItem;
		private DevExpress.XtraBars.Navigation.AccordionContentContainer _plateMapAccordionContentContainer;
		private Solletra.Win.Controls.SnLayoutControl _plateMapLayoutControl;
		private DevExpress.XtraEditors.SimpleButton _createPlateMapSimpleButton;
		private DevExpress.XtraEditors.SimpleButton _removePlateMapSimpleButton;
		private DevExpress.XtraEditors.SimpleButton _editPlateMapSimpleButton;
		private Solletra.Win.Controls.DoubleBufferedPictureBox _plateMapPictureBox;
		private DevExpress.XtraEditors.SimpleButton _exportPlateMapSimpleButton;
		private DevExpress.XtraEditors.SimpleButton _importPlateMapSimpleButton;
		private DevExpress.XtraLayout.LayoutControlGroup _plateMapLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem _plateMapLayoutControlItem;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraLayout.LayoutControlItem _removePlateMapLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _exportPlateMapLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _importPlateMapLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _editPlateMapLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _createPlateMapLayoutControlItem;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _scanPropertiesGroupAccordionControlElement;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _scanPropertiesAccordionControlElement;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _plateMapGroupAccordionControlElement;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _plateMapAccordionControlElement;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _notebookGroupAccordionControlElement;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _notebookAccordionControlElement;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _analysisGroupAccordionControlElement;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _analysisAccordionControlElement;
		private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem _accordionLayoutControlItem;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraLayout.LayoutControlItem _okLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _copyGridLayoutControlItem;

		#endregion
	}
}
