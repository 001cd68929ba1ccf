/*
 * Shows three choices for getting a classification definition: create new, copy existing or use
 * existing. They are stacked top to bottom in a one-column table with equal row heights.
 * InitializeComponent builds the controls and the MVVM context. The constructor then takes the
 * view model from that context and wires the bindings. Each item's Checked state is bound to its
 * own view-model flag, and double-clicking any item runs the same ButtonDoubleClicked command.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;
using Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls;
using Solletra.IncuCyte.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
    [ViewType("Analysis.Subpopulation.NewOrExistingDefinition")]
    public class NewOrExistingView : NewOrExistingViewBase
    {
        private IContainer components;
        private WizardTableLayout _table;
        private FlatWizardItem _UseExistingRadioButton;
        private FlatWizardItem _CopyExistingRadioButton;
        private FlatWizardItem _CreateNewRadioButton;
        private MVVMContext _mvvmContext;
        /// <summary>
        /// Relies on InitializeComponent having already run, because _mvvmContext is assigned only
        /// there; otherwise the GetViewModel call would throw a NullReferenceException.
        /// </summary>
        public NewOrExistingView()
        {
            ViewModel = _mvvmContext.GetViewModel<NewOrExistingViewModel>();
            _mvvmContext.RegisterService(this);

            var fluentAPI = _mvvmContext.OfType<NewOrExistingViewModel>();
            InitializeBindings(fluentAPI);
        }
        private void InitializeBindings(MVVMContextFluentAPI<NewOrExistingViewModel> fluentApi)
        {
            fluentApi.SetBinding(
                _CreateNewRadioButton,
                f => f.Checked,
                x => x.CreateNewGatingDef);
            fluentApi.SetBinding(
                _UseExistingRadioButton,
                f => f.Checked,
                x => x.UseExistingGatingDef);
            fluentApi.SetBinding(
                _CopyExistingRadioButton,
                f => f.Checked,
                x => x.CopyExistingGatingDef);

            // All three double-click handlers run one parameterless command, so the view model can
            // tell which item was picked only from the Checked bindings above.
            fluentApi
                .WithEvent(_CopyExistingRadioButton, nameof(_CopyExistingRadioButton.DoubleClick))
                .EventToCommand(x => x.ButtonDoubleClicked());

            fluentApi
                .WithEvent(_UseExistingRadioButton, nameof(_UseExistingRadioButton.DoubleClick))
                .EventToCommand(x => x.ButtonDoubleClicked());

            fluentApi
                .WithEvent(_CreateNewRadioButton, nameof(_CreateNewRadioButton.DoubleClick))
                .EventToCommand(x => x.ButtonDoubleClicked());
        }
        protected override void Dispose(bool disposing)
        {
            // components is the container passed to the MVVMContext constructor, so disposing it
            // also disposes the context.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected override void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this._table = new Solletra.IncuCyte.Win.Analysis.Creation.Views.Controls.WizardTableLayout();
            this._UseExistingRadioButton = new Solletra.IncuCyte.Win.Controls.FlatWizardItem();
            this._CopyExistingRadioButton = new Solletra.IncuCyte.Win.Controls.FlatWizardItem();
            this._CreateNewRadioButton = new Solletra.IncuCyte.Win.Controls.FlatWizardItem();
            this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            this._table.ColumnCount = 1;
            this._table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._table.Controls.Add(this._UseExistingRadioButton, 0, 2);
            this._table.Controls.Add(this._CopyExistingRadioButton, 0, 1);
            this._table.Controls.Add(this._CreateNewRadioButton, 0, 0);
            this._table.Dock = System.Windows.Forms.DockStyle.Fill;
            this._table.Location = new System.Drawing.Point(0, 0);
            this._table.Name = "_table";
            this._table.RowCount = 3;
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this._table.Size = new System.Drawing.Size(948, 533);
            this._table.TabIndex = 5;
            // 
            // _UseExistingRadioButton
            // 
            this._UseExistingRadioButton.AllowFocus = false;
            this._UseExistingRadioButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._UseExistingRadioButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._UseExistingRadioButton.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._UseExistingRadioButton.Appearance.Options.UseBackColor = true;
            this._UseExistingRadioButton.Appearance.Options.UseFont = true;
            this._UseExistingRadioButton.Appearance.Options.UseTextOptions = true;
            this._UseExistingRadioButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._UseExistingRadioButton.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this._UseExistingRadioButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._UseExistingRadioButton.AutoSize = true;
            this._UseExistingRadioButton.AutoWidthInLayoutControl = true;
            this._UseExistingRadioButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._UseExistingRadioButton.GroupIndex = 1;
            this._UseExistingRadioButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.additemflat_32x32;
            this._UseExistingRadioButton.ItemDescription = "Generate classes of cells by using a previously-created Classification Definition." +
                "";
            this._UseExistingRadioButton.ItemImage = global::Solletra.IncuCyte.Win.Properties.Resources.additemflat_32x32;
            this._UseExistingRadioButton.ItemTitle = "Use Existing Classification Definition";
            this._UseExistingRadioButton.Location = new System.Drawing.Point(3, 357);
            this._UseExistingRadioButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._UseExistingRadioButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._UseExistingRadioButton.Name = "_UseExistingRadioButton";
            this._UseExistingRadioButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._UseExistingRadioButton.Size = new System.Drawing.Size(504, 46);
            this._UseExistingRadioButton.TabIndex = 5;
            this._UseExistingRadioButton.TabStop = false;
            this._UseExistingRadioButton.Text = "<size=+6><b>Use Existing Classification Definition</b></size><br>Generate classes " +
                "of cells by using a previously-created Classification Definition.";
            // 
            // _CopyExistingRadioButton
            // 
            this._CopyExistingRadioButton.AllowFocus = false;
            this._CopyExistingRadioButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._CopyExistingRadioButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._CopyExistingRadioButton.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._CopyExistingRadioButton.Appearance.Options.UseBackColor = true;
            this._CopyExistingRadioButton.Appearance.Options.UseFont = true;
            this._CopyExistingRadioButton.Appearance.Options.UseTextOptions = true;
            this._CopyExistingRadioButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._CopyExistingRadioButton.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this._CopyExistingRadioButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._CopyExistingRadioButton.AutoSize = true;
            this._CopyExistingRadioButton.AutoWidthInLayoutControl = true;
            this._CopyExistingRadioButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._CopyExistingRadioButton.GroupIndex = 1;
            this._CopyExistingRadioButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.copy_32x32;
            this._CopyExistingRadioButton.ItemDescription = "Use a previously-created Classification Definition as a template to generate class" +
                "es of cells.";
            this._CopyExistingRadioButton.ItemImage = global::Solletra.IncuCyte.Win.Properties.Resources.copy_32x32;
            this._CopyExistingRadioButton.ItemTitle = "Copy Existing Classification Definition";
            this._CopyExistingRadioButton.Location = new System.Drawing.Point(3, 180);
            this._CopyExistingRadioButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._CopyExistingRadioButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._CopyExistingRadioButton.Name = "_CopyExistingRadioButton";
            this._CopyExistingRadioButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._CopyExistingRadioButton.Size = new System.Drawing.Size(573, 46);
            this._CopyExistingRadioButton.TabIndex = 5;
            this._CopyExistingRadioButton.TabStop = false;
            this._CopyExistingRadioButton.Text = "<size=+6><b>Copy Existing Classification Definition</b></size><br>Use a previously" +
                "-created Classification Definition as a template to generate classes of cells.";
            // 
            // _CreateNewRadioButton
            // 
            this._CreateNewRadioButton.AllowFocus = false;
            this._CreateNewRadioButton.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._CreateNewRadioButton.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this._CreateNewRadioButton.Appearance.Font = new System.Drawing.Font("Arial", 10F);
            this._CreateNewRadioButton.Appearance.Options.UseBackColor = true;
            this._CreateNewRadioButton.Appearance.Options.UseFont = true;
            this._CreateNewRadioButton.Appearance.Options.UseTextOptions = true;
            this._CreateNewRadioButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._CreateNewRadioButton.Appearance.TextOptions.HotkeyPrefix = DevExpress.Utils.HKeyPrefix.None;
            this._CreateNewRadioButton.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this._CreateNewRadioButton.AutoSize = true;
            this._CreateNewRadioButton.AutoWidthInLayoutControl = true;
            this._CreateNewRadioButton.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this._CreateNewRadioButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this._CreateNewRadioButton.GroupIndex = 1;
            this._CreateNewRadioButton.ImageOptions.Image = global::Solletra.IncuCyte.Win.Properties.Resources.add_32x32;
            this._CreateNewRadioButton.ItemDescription = "Select representative images, tune the Classification Definition, then generate c" +
                "lasses of cells.";
            this._CreateNewRadioButton.ItemImage = global::Solletra.IncuCyte.Win.Properties.Resources.add_32x32;
            this._CreateNewRadioButton.ItemTitle = "Create New Classification Definition";
            this._CreateNewRadioButton.Location = new System.Drawing.Point(3, 3);
            this._CreateNewRadioButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this._CreateNewRadioButton.LookAndFeel.UseDefaultLookAndFeel = false;
            this._CreateNewRadioButton.Name = "_CreateNewRadioButton";
            this._CreateNewRadioButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._CreateNewRadioButton.Size = new System.Drawing.Size(588, 46);
            this._CreateNewRadioButton.TabIndex = 5;
            this._CreateNewRadioButton.TabStop = false;
            this._CreateNewRadioButton.Text = "<size=+6><b>Create New Classification Definition</b></size><br>Select representat" +
                "ive images, tune the Classification Definition, then generate classes of cells.";
            // 
            // _mvvmContext
            // 
            this._mvvmContext.ContainerControl = this;
            this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation.NewOrExistingViewModel);
            // 
            // NewOrExistingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this._table);
            this.Name = "NewOrExistingView";
            this.Size = new System.Drawing.Size(948, 533);
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
