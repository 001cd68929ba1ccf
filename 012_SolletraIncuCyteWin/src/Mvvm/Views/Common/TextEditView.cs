/*
 * Shows a captioned single-line text editor with a save button, bound through a DevExpress
 * MVVMContext to TextEditViewModel. The constructor styles the controls and hooks Load, then gets
 * the view model, registers itself as a service, binds the caption, button text, edited value and
 * maximum length, and binds the button to Save. A trigger on ButtonAutoSize switches the button
 * between auto-sized and layout-constrained sizing. Once loaded into a form, the view makes that
 * form a fixed dialog and asks the view model before letting it close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Solletra.Diagnostics;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.Win;
using Solletra.Win.Controls;
using Ionic.Utils.Zip;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Common
{
    [ViewType("Common.TextEdit")]
    public class TextEditView : TextEditViewBase
    {
        private IContainer components;
        private MVVMContext _mvvmContext;
        private SnLayoutControl _rootLayoutControl;
        private LayoutControlGroup _rootLayoutControlGroup;
        private SnSimpleButton _saveSimpleButton;
        private LayoutControlItem _saveLayoutControlItem;
        private TextEdit _valueTextEdit;
        private LayoutControlItem _valueLayoutControlItem;
        private EmptySpaceItem emptySpaceItem1;

        /// <summary>
        /// The body never calls InitializeComponent, yet it uses _mvvmContext and the controls at
        /// once, so they must already exist when the body starts.
        /// </summary>
        public TextEditView()
        {
            InitializeStyles();
            InitializeProperties();
            InitializeEventing();

            ViewModel = _mvvmContext.GetViewModel<TextEditViewModel>();
            _mvvmContext.RegisterService(this);

            var fluentApi = _mvvmContext.OfType<TextEditViewModel>();
            InitializeBindings(fluentApi);
            BindCommands(fluentApi);
        }

        private void InitializeStyles()
        {
            _valueTextEdit.ApplyStandardLookAndFeel();
            _saveSimpleButton.ApplyStandardLookAndFeel(_saveLayoutControlItem);
        }

        private void InitializeProperties()
        {
        }

        private void InitializeEventing()
        {
            Load += TextEditView_Load;
        }

        private void InitializeBindings(MVVMContextFluentAPI<TextEditViewModel> fluentApi)
        {
            fluentApi.SetBinding(_valueLayoutControlItem, f => f.Text, vm => vm.LabelText);

            fluentApi.SetBinding(_saveSimpleButton, f => f.Text, vm => vm.ButtonText);
            fluentApi.SetBinding(_valueTextEdit, f => f.Text, vm => vm.EditValue);
            // A null MaxLength is mapped to 0, which the editor reads as no length limit.
            fluentApi.SetBinding(_valueTextEdit.Properties, f => f.MaxLength, vm => vm.MaxLength, len => len ?? 0, null);

            fluentApi.SetTrigger(vm => vm.ButtonAutoSize, ButtonAutoSize_Changed);
        }
        
        /// <summary>
        /// A null value takes the else branch, the same as false, so the button keeps its
        /// layout-constrained size.
        /// </summary>
        private void ButtonAutoSize_Changed(bool? autoSize)
        {
            if (autoSize == true)
            {
                _saveLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Default;
                _saveSimpleButton.AutoSize = true;
                _saveSimpleButton.ApplyStandardLookAndFeel();
            }
            else
            {
                _saveSimpleButton.AutoSize = false;
                _saveSimpleButton.ApplyStandardLookAndFeel(_saveLayoutControlItem);
            }
        }
        
        private void BindCommands(MVVMContextFluentAPI<TextEditViewModel> fluentApi)
        {
            fluentApi.BindCommand(_saveSimpleButton, vm => vm.Save());
        }

        /// <summary>
        /// Runs on Load and not in the constructor, because FindForm only returns a form once the
        /// view is placed in one.
        /// </summary>
        private void TextEditView_Load(object sender, EventArgs e)
        {
            var parentForm = FindForm();
            if (parentForm == null)
                return;

            parentForm.FormBorderStyle = FormBorderStyle.FixedDialog;
            parentForm.MinimizeBox = false;
            parentForm.MaximizeBox = false;

            // The handler is added once per Load, so loading the view again in the same form would
            // add it a second time.
            parentForm.FormClosing += ParentForm_FormClosing;
        }

        private void ParentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing goes ahead when ForceClose is set; otherwise ConfirmClose decides, and it is
            // not called at all when ForceClose is true.
            if (!ViewModel.ForceClose && !ViewModel.ConfirmClose())
                e.Cancel = true;
        }

        protected override void Dispose(bool disposing)
        {
            // The components container holds the MVVMContext, so disposing it also releases the
            // view's bindings.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            components = new Container();
            _mvvmContext = new MVVMContext(components);
            _rootLayoutControl = new SnLayoutControl();
            _valueTextEdit = new TextEdit();
            _saveSimpleButton = new SnSimpleButton();
            _rootLayoutControlGroup = new LayoutControlGroup();
            _valueLayoutControlItem = new LayoutControlItem();
            emptySpaceItem1 = new EmptySpaceItem();
            _saveLayoutControlItem = new LayoutControlItem();
            ((ISupportInitialize)_mvvmContext).BeginInit();
            ((ISupportInitialize)_rootLayoutControl).BeginInit();
            _rootLayoutControl.SuspendLayout();
            ((ISupportInitialize)_valueTextEdit.Properties).BeginInit();
            ((ISupportInitialize)_rootLayoutControlGroup).BeginInit();
            ((ISupportInitialize)_valueLayoutControlItem).BeginInit();
            ((ISupportInitialize)emptySpaceItem1).BeginInit();
            ((ISupportInitialize)_saveLayoutControlItem).BeginInit();
            SuspendLayout();
            // 
            // _mvvmContext
            // 
            _mvvmContext.ContainerControl = this;
            _mvvmContext.ViewModelType = typeof(TextEditViewModel);
            // 
            // _rootLayoutControl
            // 
            _rootLayoutControl.Controls.Add(_valueTextEdit);
            _rootLayoutControl.Controls.Add(_saveSimpleButton);
            _rootLayoutControl.Dock = DockStyle.Fill;
            _rootLayoutControl.Location = new Point(0, 0);
            _rootLayoutControl.Name = "_rootLayoutControl";
            _rootLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(2784, 440, 250, 350);
            _rootLayoutControl.Root = _rootLayoutControlGroup;
            _rootLayoutControl.Size = new Size(460, 121);
            _rootLayoutControl.TabIndex = 0;
            _rootLayoutControl.Text = "snLayoutControl1";
            // 
            // _valueTextEdit
            // 
            _valueTextEdit.Location = new Point(12, 47);
            _valueTextEdit.Name = "_valueTextEdit";
            _valueTextEdit.Size = new Size(436, 20);
            _valueTextEdit.StyleController = _rootLayoutControl;
            _valueTextEdit.TabIndex = 5;
            // 
            // _saveSimpleButton
            // 
            _saveSimpleButton.AutoWidthInLayoutControl = true;
            _saveSimpleButton.Location = new Point(415, 87);
            _saveSimpleButton.Name = "_saveSimpleButton";
            _saveSimpleButton.Size = new Size(33, 22);
            _saveSimpleButton.StyleController = _rootLayoutControl;
            _saveSimpleButton.TabIndex = 4;
            _saveSimpleButton.Text = "Save";
            // 
            // _rootLayoutControlGroup
            // 
            _rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            _rootLayoutControlGroup.GroupBordersVisible = false;
            _rootLayoutControlGroup.Items.AddRange(new BaseLayoutItem[] {
                _valueLayoutControlItem,
                emptySpaceItem1,
                _saveLayoutControlItem});
            _rootLayoutControlGroup.Location = new Point(0, 0);
            _rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
            _rootLayoutControlGroup.Size = new Size(460, 121);
            _rootLayoutControlGroup.TextVisible = false;
            // 
            // _valueLayoutControlItem
            // 
            _valueLayoutControlItem.AppearanceItemCaption.Font = new Font("Arial", 10F, FontStyle.Bold);
            _valueLayoutControlItem.AppearanceItemCaption.Options.UseFont = true;
            _valueLayoutControlItem.Control = _valueTextEdit;
            _valueLayoutControlItem.ControlAlignment = ContentAlignment.MiddleCenter;
            _valueLayoutControlItem.FillControlToClientArea = false;
            _valueLayoutControlItem.Location = new Point(0, 0);
            _valueLayoutControlItem.MinSize = new Size(100, 43);
            _valueLayoutControlItem.Name = "_valueLayoutControlItem";
            _valueLayoutControlItem.Size = new Size(440, 75);
            _valueLayoutControlItem.SizeConstraintsType = SizeConstraintsType.Custom;
            _valueLayoutControlItem.Text = "Text Description";
            _valueLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
            _valueLayoutControlItem.TextSize = new Size(103, 16);
            // 
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new Point(0, 75);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new Size(403, 26);
            emptySpaceItem1.TextSize = new Size(0, 0);
            // 
            // _saveLayoutControlItem
            // 
            _saveLayoutControlItem.Control = _saveSimpleButton;
            _saveLayoutControlItem.Location = new Point(403, 75);
            _saveLayoutControlItem.Name = "_saveLayoutControlItem";
            _saveLayoutControlItem.Size = new Size(37, 26);
            _saveLayoutControlItem.TextSize = new Size(0, 0);
            _saveLayoutControlItem.TextVisible = false;
            // 
            // TextEditView
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(_rootLayoutControl);
            Name = "TextEditView";
            Size = new Size(460, 121);
            ((ISupportInitialize)_mvvmContext).EndInit();
            ((ISupportInitialize)_rootLayoutControl).EndInit();
            _rootLayoutControl.ResumeLayout(false);
            ((ISupportInitialize)_valueTextEdit.Properties).EndInit();
            ((ISupportInitialize)_rootLayoutControlGroup).EndInit();
            ((ISupportInitialize)_valueLayoutControlItem).EndInit();
            ((ISupportInitialize)emptySpaceItem1).EndInit();
            ((ISupportInitialize)_saveLayoutControlItem).EndInit();
            ResumeLayout(false);
        }
    }

    public class TextEditViewBase : IcControlViewBase<TextEditViewModel>
    {
    }
}
