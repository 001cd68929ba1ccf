using DevExpress.Utils.MVVM;
using DevExpress.XtraEditors.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Scheduling.AddVessel
{
    partial class VesselNotebookWizardPageView
    {
        private System.ComponentModel.IContainer components = null;
        private MVVMContext _mvvmContext;
        private Solletra.Win.Controls.SnLayoutControl _layoutControl;
        private DevExpress.XtraEditors.SpinEdit _passageSpinEdit;
        private DevExpress.XtraEditors.TextEdit _cellTypeTextEdit;
        private DevExpress.XtraEditors.TextEdit _nameTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _nameLayoutControlItem;
        private Solletra.Win.Controls.DoubleBufferedPictureBox _plateMapDoubleBufferedPictureBox;
        private DevExpress.XtraLayout.LayoutControlGroup _plateMapLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _plateMapLayoutControlItem;
        private DevExpress.XtraEditors.MemoEdit _notesMemoEdit;
        private DevExpress.XtraLayout.SimpleLabelItem _plateMapSimpleLabelItem;
        private DevExpress.XtraLayout.LayoutControlItem _notesLayoutControlItem;
        private DevExpress.XtraEditors.SimpleButton _removePlateMapSimpleButton;
        private DevExpress.XtraEditors.SimpleButton _importPlateMapSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem _removePlateMapLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _importPlateMapLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _passageLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _cellTypeLayoutControlItem;
        private DevExpress.XtraEditors.SimpleButton _exportPlateMapSimpleButton;
        private DevExpress.XtraEditors.SimpleButton _editPlateMapSimpleButton;
        private DevExpress.XtraEditors.SimpleButton _createPlateMapSimpleButton;
        private DevExpress.XtraLayout.LayoutControlItem _createPlateMapLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _editPlateMapLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _exportPlateMapLayoutControlItem;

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
            _mvvmContext = new DevExpress.Utils.MVVM.MVVMContext();
            _layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            _exportPlateMapSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            _editPlateMapSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            _createPlateMapSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            _removePlateMapSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            _importPlateMapSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            _notesMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            _plateMapDoubleBufferedPictureBox = new Solletra.Win.Controls.DoubleBufferedPictureBox();
            _passageSpinEdit = new DevExpress.XtraEditors.SpinEdit();
            _cellTypeTextEdit = new DevExpress.XtraEditors.TextEdit();
            _nameTextEdit = new DevExpress.XtraEditors.TextEdit();
            _rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            _nameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _plateMapLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            _plateMapLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _plateMapSimpleLabelItem = new DevExpress.XtraLayout.SimpleLabelItem();
            _importPlateMapLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _removePlateMapLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _createPlateMapLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _editPlateMapLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _exportPlateMapLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _cellTypeLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _passageLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            _notesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(_mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_layoutControl)).BeginInit();
            _layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_notesMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_plateMapDoubleBufferedPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_passageSpinEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_cellTypeTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_nameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_nameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_plateMapLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_plateMapLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_plateMapSimpleLabelItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_importPlateMapLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_removePlateMapLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_createPlateMapLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_editPlateMapLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_exportPlateMapLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_cellTypeLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_passageLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_notesLayoutControlItem)).BeginInit();
            SuspendLayout();
            // 
            // _mvvmContext
            // 
            _mvvmContext.ContainerControl = this;
            _mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Scheduling.AddVessel.VesselNotebookWizardPageViewModel);
            // 
            // _layoutControl
            // 
            _layoutControl.Appearance.DisabledLayoutItem.Font = new Font("Arial", 12F);
            _layoutControl.Appearance.DisabledLayoutItem.ForeColor = Color.FromArgb(51, 51, 51);
            _layoutControl.Appearance.DisabledLayoutItem.Options.UseFont = true;
            _layoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            _layoutControl.Controls.Add(_exportPlateMapSimpleButton);
            _layoutControl.Controls.Add(_editPlateMapSimpleButton);
            _layoutControl.Controls.Add(_createPlateMapSimpleButton);
            _layoutControl.Controls.Add(_removePlateMapSimpleButton);
            _layoutControl.Controls.Add(_importPlateMapSimpleButton);
            _layoutControl.Controls.Add(_notesMemoEdit);
            _layoutControl.Controls.Add(_plateMapDoubleBufferedPictureBox);
            _layoutControl.Controls.Add(_passageSpinEdit);
            _layoutControl.Controls.Add(_cellTypeTextEdit);
            _layoutControl.Controls.Add(_nameTextEdit);
            _layoutControl.Dock = DockStyle.Fill;
            _layoutControl.Location = new Point(0, 0);
            _layoutControl.Name = "_layoutControl";
            _layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(597, 306, 846, 622);
            _layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
            _layoutControl.Root = _rootLayoutControlGroup;
            _layoutControl.Size = new Size(792, 482);
            _layoutControl.TabIndex = 0;
            _layoutControl.Text = "layoutControl1";
            // 
            // _exportPlateMapSimpleButton
            // 
            _exportPlateMapSimpleButton.AllowFocus = false;
            _exportPlateMapSimpleButton.AutoWidthInLayoutControl = true;
            _exportPlateMapSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            _exportPlateMapSimpleButton.Image = Properties.Resources.SaveAs_24x24;
            _exportPlateMapSimpleButton.Location = new Point(712, 90);
            _exportPlateMapSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _exportPlateMapSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _exportPlateMapSimpleButton.Name = "_exportPlateMapSimpleButton";
            _exportPlateMapSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            _exportPlateMapSimpleButton.Size = new Size(32, 30);
            _exportPlateMapSimpleButton.TabIndex = 15;
            // 
            // _editPlateMapSimpleButton
            // 
            _editPlateMapSimpleButton.AllowFocus = false;
            _editPlateMapSimpleButton.AutoWidthInLayoutControl = true;
            _editPlateMapSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            _editPlateMapSimpleButton.Image = Properties.Resources.edit_24x24;
            _editPlateMapSimpleButton.Location = new Point(640, 90);
            _editPlateMapSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _editPlateMapSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _editPlateMapSimpleButton.Name = "_editPlateMapSimpleButton";
            _editPlateMapSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            _editPlateMapSimpleButton.Size = new Size(32, 30);
            _editPlateMapSimpleButton.TabIndex = 14;
            // 
            // _createPlateMapSimpleButton
            // 
            _createPlateMapSimpleButton.AllowFocus = false;
            _createPlateMapSimpleButton.AutoWidthInLayoutControl = true;
            _createPlateMapSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            _createPlateMapSimpleButton.Image = Properties.Resources.add_24x24;
            _createPlateMapSimpleButton.Location = new Point(604, 90);
            _createPlateMapSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _createPlateMapSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _createPlateMapSimpleButton.Name = "_createPlateMapSimpleButton";
            _createPlateMapSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            _createPlateMapSimpleButton.Size = new Size(32, 30);
            _createPlateMapSimpleButton.TabIndex = 13;
            // 
            // _removePlateMapSimpleButton
            // 
            _removePlateMapSimpleButton.AllowFocus = false;
            _removePlateMapSimpleButton.AutoWidthInLayoutControl = true;
            _removePlateMapSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            _removePlateMapSimpleButton.Image = Properties.Resources.trash_red_24x24;
            _removePlateMapSimpleButton.Location = new Point(748, 90);
            _removePlateMapSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _removePlateMapSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _removePlateMapSimpleButton.Name = "_removePlateMapSimpleButton";
            _removePlateMapSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            _removePlateMapSimpleButton.Size = new Size(32, 30);
            _removePlateMapSimpleButton.TabIndex = 12;
            // 
            // _importPlateMapSimpleButton
            // 
            _importPlateMapSimpleButton.AllowFocus = false;
            _importPlateMapSimpleButton.AutoWidthInLayoutControl = true;
            _importPlateMapSimpleButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            _importPlateMapSimpleButton.Image = Properties.Resources.LoadFrom_24x24;
            _importPlateMapSimpleButton.Location = new Point(676, 90);
            _importPlateMapSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            _importPlateMapSimpleButton.LookAndFeel.UseDefaultLookAndFeel = false;
            _importPlateMapSimpleButton.Name = "_importPlateMapSimpleButton";
            _importPlateMapSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            _importPlateMapSimpleButton.Size = new Size(32, 30);
            _importPlateMapSimpleButton.TabIndex = 11;
            // 
            // _notesMemoEdit
            // 
            _notesMemoEdit.Location = new Point(12, 238);
            _notesMemoEdit.Name = "_notesMemoEdit";
            _notesMemoEdit.Properties.Appearance.BackColor = Color.White;
            _notesMemoEdit.Properties.Appearance.BorderColor = Color.FromArgb(221, 221, 221);
            _notesMemoEdit.Properties.Appearance.Font = new Font("Arial", 10F);
            _notesMemoEdit.Properties.Appearance.ForeColor = Color.FromArgb(51, 51, 51);
            _notesMemoEdit.Properties.Appearance.Options.UseBackColor = true;
            _notesMemoEdit.Properties.Appearance.Options.UseBorderColor = true;
            _notesMemoEdit.Properties.Appearance.Options.UseFont = true;
            _notesMemoEdit.Properties.Appearance.Options.UseForeColor = true;
            _notesMemoEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            _notesMemoEdit.Size = new Size(768, 232);
            _notesMemoEdit.TabIndex = 8;
            // 
            // _plateMapDoubleBufferedPictureBox
            // 
            _plateMapDoubleBufferedPictureBox.Location = new Point(12, 124);
            _plateMapDoubleBufferedPictureBox.Name = "_plateMapDoubleBufferedPictureBox";
            _plateMapDoubleBufferedPictureBox.Size = new Size(768, 91);
            _plateMapDoubleBufferedPictureBox.TabIndex = 7;
            _plateMapDoubleBufferedPictureBox.TabStop = false;
            // 
            // _passageSpinEdit
            // 
            _passageSpinEdit.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            _passageSpinEdit.Location = new Point(91, 64);
            _passageSpinEdit.Name = "_passageSpinEdit";
            _passageSpinEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            _passageSpinEdit.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo), new EditorButton(ButtonPredefines.Delete) });
            _passageSpinEdit.Properties.IsFloatValue = false;
            _passageSpinEdit.Properties.Mask.EditMask = "N00";
            _passageSpinEdit.Properties.NullText = "N/A";
            _passageSpinEdit.Size = new Size(92, 20);
            _passageSpinEdit.TabIndex = 6;
            // 
            // _cellTypeTextEdit
            // 
            _cellTypeTextEdit.Location = new Point(91, 38);
            _cellTypeTextEdit.Name = "_cellTypeTextEdit";
            _cellTypeTextEdit.Properties.Appearance.BackColor = Color.White;
            _cellTypeTextEdit.Properties.Appearance.BorderColor = Color.FromArgb(221, 221, 221);
            _cellTypeTextEdit.Properties.Appearance.Font = new Font("Arial", 10F);
            _cellTypeTextEdit.Properties.Appearance.ForeColor = Color.FromArgb(51, 51, 51);
            _cellTypeTextEdit.Properties.Appearance.Options.UseBackColor = true;
            _cellTypeTextEdit.Properties.Appearance.Options.UseBorderColor = true;
            _cellTypeTextEdit.Properties.Appearance.Options.UseFont = true;
            _cellTypeTextEdit.Properties.Appearance.Options.UseForeColor = true;
            _cellTypeTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            _cellTypeTextEdit.Size = new Size(689, 22);
            _cellTypeTextEdit.TabIndex = 5;
            // 
            // _nameTextEdit
            // 
            _nameTextEdit.Location = new Point(91, 12);
            _nameTextEdit.Name = "_nameTextEdit";
            _nameTextEdit.Properties.Appearance.BackColor = Color.White;
            _nameTextEdit.Properties.Appearance.BorderColor = Color.FromArgb(221, 221, 221);
            _nameTextEdit.Properties.Appearance.Font = new Font("Arial", 10F);
            _nameTextEdit.Properties.Appearance.ForeColor = Color.FromArgb(51, 51, 51);
            _nameTextEdit.Properties.Appearance.Options.UseBackColor = true;
            _nameTextEdit.Properties.Appearance.Options.UseBorderColor = true;
            _nameTextEdit.Properties.Appearance.Options.UseFont = true;
            _nameTextEdit.Properties.Appearance.Options.UseForeColor = true;
            _nameTextEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            _nameTextEdit.Size = new Size(689, 22);
            _nameTextEdit.TabIndex = 4;
            // 
            // _rootLayoutControlGroup
            // 
            _rootLayoutControlGroup.AppearanceItemCaption.Font = new Font("Arial", 10F, FontStyle.Bold);
            _rootLayoutControlGroup.AppearanceItemCaption.ForeColor = Color.FromArgb(51, 51, 51);
            _rootLayoutControlGroup.AppearanceItemCaption.Options.UseFont = true;
            _rootLayoutControlGroup.AppearanceItemCaption.Options.UseForeColor = true;
            _rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            _rootLayoutControlGroup.GroupBordersVisible = false;
            _rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { _nameLayoutControlItem, _plateMapLayoutControlGroup, _cellTypeLayoutControlItem, _passageLayoutControlItem, _notesLayoutControlItem });
            _rootLayoutControlGroup.Location = new Point(0, 0);
            _rootLayoutControlGroup.Name = "Root";
            _rootLayoutControlGroup.OptionsItemText.TextToControlDistance = 15;
            _rootLayoutControlGroup.Size = new Size(792, 482);
            _rootLayoutControlGroup.TextVisible = false;
            // 
            // _nameLayoutControlItem
            // 
            _nameLayoutControlItem.Control = _nameTextEdit;
            _nameLayoutControlItem.Location = new Point(0, 0);
            _nameLayoutControlItem.Name = "_nameLayoutControlItem";
            _nameLayoutControlItem.Size = new Size(772, 26);
            _nameLayoutControlItem.Text = "Name";
            _nameLayoutControlItem.TextSize = new Size(64, 16);
            // 
            // _plateMapLayoutControlGroup
            // 
            _plateMapLayoutControlGroup.GroupBordersVisible = false;
            _plateMapLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { _plateMapLayoutControlItem, _plateMapSimpleLabelItem, _importPlateMapLayoutControlItem, _removePlateMapLayoutControlItem, _createPlateMapLayoutControlItem, _editPlateMapLayoutControlItem, _exportPlateMapLayoutControlItem });
            _plateMapLayoutControlGroup.Location = new Point(0, 78);
            _plateMapLayoutControlGroup.Name = "_plateMapLayoutControlGroup";
            _plateMapLayoutControlGroup.Size = new Size(772, 129);
            // 
            // _plateMapLayoutControlItem
            // 
            _plateMapLayoutControlItem.Control = _plateMapDoubleBufferedPictureBox;
            _plateMapLayoutControlItem.Location = new Point(0, 34);
            _plateMapLayoutControlItem.Name = "_plateMapLayoutControlItem";
            _plateMapLayoutControlItem.Size = new Size(772, 95);
            _plateMapLayoutControlItem.TextSize = new Size(0, 0);
            _plateMapLayoutControlItem.TextVisible = false;
            // 
            // _plateMapSimpleLabelItem
            // 
            _plateMapSimpleLabelItem.AllowHotTrack = false;
            _plateMapSimpleLabelItem.Location = new Point(0, 0);
            _plateMapSimpleLabelItem.Name = "_plateMapSimpleLabelItem";
            _plateMapSimpleLabelItem.Size = new Size(592, 34);
            _plateMapSimpleLabelItem.Text = "Plate Map";
            _plateMapSimpleLabelItem.TextSize = new Size(64, 16);
            // 
            // _importPlateMapLayoutControlItem
            // 
            _importPlateMapLayoutControlItem.Control = _importPlateMapSimpleButton;
            _importPlateMapLayoutControlItem.Location = new Point(664, 0);
            _importPlateMapLayoutControlItem.Name = "_importPlateMapLayoutControlItem";
            _importPlateMapLayoutControlItem.Size = new Size(36, 34);
            _importPlateMapLayoutControlItem.TextSize = new Size(0, 0);
            _importPlateMapLayoutControlItem.TextVisible = false;
            // 
            // _removePlateMapLayoutControlItem
            // 
            _removePlateMapLayoutControlItem.Control = _removePlateMapSimpleButton;
            _removePlateMapLayoutControlItem.Location = new Point(736, 0);
            _removePlateMapLayoutControlItem.Name = "_removePlateMapLayoutControlItem";
            _removePlateMapLayoutControlItem.Size = new Size(36, 34);
            _removePlateMapLayoutControlItem.TextSize = new Size(0, 0);
            _removePlateMapLayoutControlItem.TextVisible = false;
            // 
            // _createPlateMapLayoutControlItem
            // 
            _createPlateMapLayoutControlItem.Control = _createPlateMapSimpleButton;
            _createPlateMapLayoutControlItem.Location = new Point(592, 0);
            _createPlateMapLayoutControlItem.Name = "_createPlateMapLayoutControlItem";
            _createPlateMapLayoutControlItem.Size = new Size(36, 34);
            _createPlateMapLayoutControlItem.TextSize = new Size(0, 0);
            _createPlateMapLayoutControlItem.TextVisible = false;
            // 
            // _editPlateMapLayoutControlItem
            // 
            _editPlateMapLayoutControlItem.Control = _editPlateMapSimpleButton;
            _editPlateMapLayoutControlItem.Location = new Point(628, 0);
            _editPlateMapLayoutControlItem.Name = "_editPlateMapLayoutControlItem";
            _editPlateMapLayoutControlItem.Size = new Size(36, 34);
            _editPlateMapLayoutControlItem.TextSize = new Size(0, 0);
            _editPlateMapLayoutControlItem.TextVisible = false;
            // 
            // _exportPlateMapLayoutControlItem
            // 
            _exportPlateMapLayoutControlItem.Control = _exportPlateMapSimpleButton;
            _exportPlateMapLayoutControlItem.Location = new Point(700, 0);
            _exportPlateMapLayoutControlItem.Name = "_exportPlateMapLayoutControlItem";
            _exportPlateMapLayoutControlItem.Size = new Size(36, 34);
            _exportPlateMapLayoutControlItem.TextSize = new Size(0, 0);
            _exportPlateMapLayoutControlItem.TextVisible = false;
            // 
            // _cellTypeLayoutControlItem
            // 
            _cellTypeLayoutControlItem.Control = _cellTypeTextEdit;
            _cellTypeLayoutControlItem.Location = new Point(0, 26);
            _cellTypeLayoutControlItem.Name = "_cellTypeLayoutControlItem";
            _cellTypeLayoutControlItem.Size = new Size(772, 26);
            _cellTypeLayoutControlItem.Text = "Cell Type";
            _cellTypeLayoutControlItem.TextSize = new Size(64, 16);
            // 
            // _passageLayoutControlItem
            // 
            _passageLayoutControlItem.Control = _passageSpinEdit;
            _passageLayoutControlItem.Location = new Point(0, 52);
            _passageLayoutControlItem.MaxSize = new Size(175, 26);
            _passageLayoutControlItem.MinSize = new Size(121, 26);
            _passageLayoutControlItem.Name = "_passageLayoutControlItem";
            _passageLayoutControlItem.Size = new Size(772, 26);
            _passageLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;            _passageLayoutControlItem.Text = "Passage";
            _passageLayoutControlItem.TextSize = new Size(64, 16);
            // 
            // _notesLayoutControlItem
            // 
            _notesLayoutControlItem.Control = _notesMemoEdit;
            _notesLayoutControlItem.Location = new Point(0, 207);
            _notesLayoutControlItem.MinSize = new Size(39, 41);
            _notesLayoutControlItem.Name = "_notesLayoutControlItem";
            _notesLayoutControlItem.Size = new Size(772, 255);
            _notesLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;            _notesLayoutControlItem.Text = "Notes";
            _notesLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            _notesLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            _notesLayoutControlItem.TextSize = new Size(35, 16);
            _notesLayoutControlItem.TextToControlDistance = 3;
            // 
            // VesselNotebookWizardPageView
            // 
            Controls.Add(_layoutControl);
            MinimumSize = new Size(792, 482);
            Name = "VesselNotebookWizardPageView";
            Size = new Size(792, 482);
            ((System.ComponentModel.ISupportInitialize)(_mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_layoutControl)).EndInit();
            _layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_notesMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_plateMapDoubleBufferedPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_passageSpinEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_cellTypeTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_nameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_nameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_plateMapLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_plateMapLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_plateMapSimpleLabelItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_importPlateMapLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_removePlateMapLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_createPlateMapLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_editPlateMapLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_exportPlateMapLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_cellTypeLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_passageLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_notesLayoutControlItem)).EndInit();
            ResumeLayout(false);
        }
    }
}
