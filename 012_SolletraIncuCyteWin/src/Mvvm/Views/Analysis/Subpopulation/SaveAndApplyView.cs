/*
 * A WinForms view where the user enters a definition name and notes, with two-way binding through
 * a DevExpress MVVMContext to SaveAndApplyViewModel. The constructor styles the editors, caps
 * their lengths, gets the view model from the context and registers the view as a service, and
 * only then creates the bindings. A trigger on each bound property re-checks the editor text. An
 * empty name or text that fails IsValidForXml gets a red asterisk in its caption and a tooltip.
 * Whether the name item is enabled follows IsProcDefNameEditable.
 */
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    [ViewType("Analysis.Subpopulation.SaveAndApply")]
    public class SaveAndApplyView : SaveAndApplyViewBase
    {
        #region Constants

        /// <summary>
        /// Added to a caption to mark a bad value. It uses DevExpress caption markup, which the
        /// name item accepts because AllowHtmlStringInCaption is set on it.
        /// </summary>
        private const string INVALID_VALUE_PREFIX = " <b><color=red>*</color></b>";

        #endregion

        #region Private Member Variables

        private System.ComponentModel.IContainer components;
        private MVVMContext _mvvmContext;
        private DevExpress.XtraEditors.TextEdit _gatingDefNameTextBox;
        private DevExpress.XtraEditors.MemoEdit _jobNotesTextBox;
        private Solletra.Win.Controls.SnLayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private DevExpress.XtraLayout.LayoutControlItem _nameLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlItem _notesLayoutControlItem;
        private DevExpress.XtraLayout.LayoutControlGroup _notesLayoutControlGroup;

        #endregion

        #region Constructors

        public SaveAndApplyView()
        {
            this.InitializeStyles();
            this.InitializeProperties();

            // The view model comes from _mvvmContext, whose ViewModelType is set in
            // InitializeComponent, so the designer-created context must already exist here.
            this.ViewModel = _mvvmContext.GetViewModel<Client.Mvvm.ViewModels.Analysis.Subpopulation.SaveAndApplyViewModel>();
            // Registers this view with the context, so the view model can resolve it as a service.
            _mvvmContext.RegisterService(this);
            var fluentApi = _mvvmContext.OfType<Client.Mvvm.ViewModels.Analysis.Subpopulation.SaveAndApplyViewModel>();

            this.InitializeBindings(fluentApi);
        }

        #endregion

        #region Private Methods

        private void InitializeStyles()
        {
            _layoutControl.ApplyStandardLookAndFeel();
            _gatingDefNameTextBox.ApplyStandardLookAndFeel(false);
            _jobNotesTextBox.ApplyStandardLookAndFeel(false);
        }

        private void InitializeProperties()
        {
            // Definition names are capped at 50 characters. Notes use the shared job-notes limit.
            _gatingDefNameTextBox.Properties.MaxLength = 50;
            _jobNotesTextBox.Properties.MaxLength = IncuCyteConstants.JobNotesLength;
        }

        private void InitializeBindings(MVVMContextFluentAPI<Client.Mvvm.ViewModels.Analysis.Subpopulation.SaveAndApplyViewModel> fluentApi)
        {
            fluentApi.SetBinding<DevExpress.XtraEditors.TextEdit, object, string>(_gatingDefNameTextBox, x => x.EditValue, vm => vm.SaveDefName, null, null);
            // Each change of SaveDefName calls OnNameChanged with the new value, so the caption is
            // re-validated as the user types.
            fluentApi.SetTrigger<string>(vm => vm.SaveDefName, OnNameChanged);

            fluentApi.SetBinding<DevExpress.XtraEditors.MemoEdit, object, string>(_jobNotesTextBox, x => x.EditValue, vm => vm.JobNotes, null, null);
            fluentApi.SetTrigger<string>(vm => vm.JobNotes, OnNotesChanged);

            // Only Enabled is bound here, so the view model can lock the name while the notes stay
            // editable.
            fluentApi.SetBinding<DevExpress.XtraLayout.LayoutControlItem, bool>(_nameLayoutControlItem, x => x.Enabled, vm=> vm.IsProcDefNameEditable);
        }

        private void OnNameChanged(string name)
        {
            var labelText = "Definition Name";

            // Whitespace-only input counts as empty. For example, "  " gives the caption
            // "Definition Name" plus the asterisk, and the method returns before the character
            // check.
            if (string.IsNullOrWhiteSpace(name))
            {
                // Invalid name.
                _nameLayoutControlItem.Text = labelText + INVALID_VALUE_PREFIX;
                _nameLayoutControlItem.OptionsToolTip.ToolTip = "A definition name is required.";
                return;
            }

            // A valid name reaches here and rebuilds the caption from plain text, which clears an
            // asterisk set by an earlier empty value.
            CheckInvalidChars(_nameLayoutControlItem, labelText);
        }

        private void OnNotesChanged(string notes)
        {
            var labelText = "Classification Notes";
            // The notes argument is not used. CheckInvalidChars reads the editor's own text.
            CheckInvalidChars(_notesLayoutControlItem, labelText);
        }

        /// <summary>
        /// Checks the text currently in the item's control, not the view-model value. It always
        /// rewrites both the caption and the tooltip, and the tooltip ends up empty when the text
        /// is valid.
        /// </summary>
        private void CheckInvalidChars(DevExpress.XtraLayout.LayoutControlItem lci, string labelText)
        {
            var toolTip = "";

            if (!lci.Control.Text.IsValidForXml())
            {
                // Invalid name.
                labelText += INVALID_VALUE_PREFIX;
                toolTip = "This field contains invalid characters. Please remove these characters before continuing.";
            }

            lci.Text = labelText;
            lci.OptionsToolTip.ToolTip = toolTip;
        }

        #endregion

        #region Public Methods and Operators

        protected override void OnActivateView()
        {
            base.OnActivateView();

            // Puts the cursor in the name box once the base activation has run.
            _gatingDefNameTextBox.Focus();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        ///     true if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // components owns _mvvmContext, so disposing the container also disposes the context.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Required method for Designer support - do not modify the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._gatingDefNameTextBox = new DevExpress.XtraEditors.TextEdit();
            this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
            this._jobNotesTextBox = new DevExpress.XtraEditors.MemoEdit();
            this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._nameLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            this._notesLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this._notesLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gatingDefNameTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
            this._layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._jobNotesTextBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._nameLayoutControlItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesLayoutControlItem)).BeginInit();
            this.SuspendLayout();
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation.SaveAndApplyViewModel);
            // 
            // _gatingDefNameTextBox
            // 
            this._gatingDefNameTextBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this._gatingDefNameTextBox.Location = new System.Drawing.Point(108, 12);
            this._gatingDefNameTextBox.Name = "_gatingDefNameTextBox";
            this._gatingDefNameTextBox.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this._gatingDefNameTextBox.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._gatingDefNameTextBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._gatingDefNameTextBox.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this._gatingDefNameTextBox.Properties.Appearance.Options.UseBackColor = true;
            this._gatingDefNameTextBox.Properties.Appearance.Options.UseBorderColor = true;
            this._gatingDefNameTextBox.Properties.Appearance.Options.UseFont = true;
            this._gatingDefNameTextBox.Properties.Appearance.Options.UseForeColor = true;
            this._gatingDefNameTextBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._gatingDefNameTextBox.Size = new System.Drawing.Size(790, 22);
            this._gatingDefNameTextBox.StyleController = this._layoutControl;
            this._gatingDefNameTextBox.TabIndex = 8;
            // 
            // _layoutControl
            // 
            this._layoutControl.Controls.Add(this._gatingDefNameTextBox);
            this._layoutControl.Controls.Add(this._jobNotesTextBox);
            this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._layoutControl.Location = new System.Drawing.Point(0, 0);
            this._layoutControl.Name = "_layoutControl";
            this._layoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(507, 238, 450, 400);
            this._layoutControl.Root = this._rootLayoutControlGroup;
            this._layoutControl.Size = new System.Drawing.Size(910, 517);
            this._layoutControl.TabIndex = 11;
            this._layoutControl.Text = "snLayoutControl1";
            // 
            // _jobNotesTextBox
            // 
            this._jobNotesTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._jobNotesTextBox.EditValue = "";
            this._jobNotesTextBox.Location = new System.Drawing.Point(108, 38);
            this._jobNotesTextBox.Name = "_jobNotesTextBox";
            this._jobNotesTextBox.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this._jobNotesTextBox.Properties.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this._jobNotesTextBox.Properties.Appearance.Font = new System.Drawing.Font("Arial", 9.75F);
            this._jobNotesTextBox.Properties.Appearance.Options.UseBackColor = true;
            this._jobNotesTextBox.Properties.Appearance.Options.UseBorderColor = true;
            this._jobNotesTextBox.Properties.Appearance.Options.UseFont = true;
            this._jobNotesTextBox.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this._jobNotesTextBox.Size = new System.Drawing.Size(790, 467);
            this._jobNotesTextBox.StyleController = this._layoutControl;
            this._jobNotesTextBox.TabIndex = 10;
            // 
            // _rootLayoutControlGroup
            // 
            this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this._rootLayoutControlGroup.GroupBordersVisible = false;
            this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._nameLayoutControlItem,
            this._notesLayoutControlGroup});
            this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this._rootLayoutControlGroup.Name = "Root";
            this._rootLayoutControlGroup.Size = new System.Drawing.Size(910, 517);
            this._rootLayoutControlGroup.TextVisible = false;
            // 
            // _nameLayoutControlItem
            // 
            this._nameLayoutControlItem.AllowHtmlStringInCaption = true;
            this._nameLayoutControlItem.Control = this._gatingDefNameTextBox;
            this._nameLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._nameLayoutControlItem.Name = "_nameLayoutControlItem";
            this._nameLayoutControlItem.Size = new System.Drawing.Size(890, 26);
            this._nameLayoutControlItem.Text = "Definition Name";
            this._nameLayoutControlItem.TextSize = new System.Drawing.Size(93, 13);
            // 
            // _notesLayoutControlGroup
            // 
            this._notesLayoutControlGroup.GroupBordersVisible = false;
            this._notesLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._notesLayoutControlItem});
            this._notesLayoutControlGroup.Location = new System.Drawing.Point(0, 26);
            this._notesLayoutControlGroup.Name = "_notesLayoutControlGroup";
            this._notesLayoutControlGroup.Size = new System.Drawing.Size(890, 471);
            // 
            // _notesLayoutControlItem
            // 
            this._notesLayoutControlItem.AppearanceItemCaption.Options.UseTextOptions = true;
            this._notesLayoutControlItem.AppearanceItemCaption.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this._notesLayoutControlItem.Control = this._jobNotesTextBox;
            this._notesLayoutControlItem.Location = new System.Drawing.Point(0, 0);
            this._notesLayoutControlItem.MinSize = new System.Drawing.Size(184, 22);
            this._notesLayoutControlItem.Name = "_notesLayoutControlItem";
            this._notesLayoutControlItem.Size = new System.Drawing.Size(890, 471);
            this._notesLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this._notesLayoutControlItem.Text = "Classification Notes";
            this._notesLayoutControlItem.TextSize = new System.Drawing.Size(93, 13);
            // 
            // SaveAndApplyView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._layoutControl);
            this.Name = "SaveAndApplyView";
            this.Size = new System.Drawing.Size(910, 517);
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gatingDefNameTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
            this._layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._jobNotesTextBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._nameLayoutControlItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._notesLayoutControlItem)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }

    /// <summary>
    ///     Base class for SaveAndApplyView
    /// </summary>
    public class SaveAndApplyViewBase : IcControlViewBase<Client.Mvvm.ViewModels.Analysis.Subpopulation.SaveAndApplyViewModel>
    {
    }
}
