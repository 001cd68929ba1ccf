/*
 * Provides a resizable window view for editing four title lines and a font size in points for a
 * vessel graph, confirmed with an OK button. The constructor styles the editors, creates a
 * DevExpress MVVM context for VesselGraphTitlesViewModel, binds each editor to a property of the
 * view model's EditValue, and then reads the view model from that context. The IWindowView members
 * tell the hosting window service how the window may be sized and shown.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraEditors;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.GraphingExporting;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.GraphingExporting
{
	[ViewType("GraphingExporting.VesselGraphTitles")]
	public class VesselGraphTitlesView : VesselGraphTitlesViewBase, Solletra.Mvvm.Services.IWindowView
	{
		/// <summary>
		/// Created in InitializeMvvm, not by the designer; every binding and the ViewModel property
		/// go through it.
		/// </summary>
		private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraLayout.LayoutControl _rootLayoutControl;
		private DevExpress.XtraEditors.TextEdit _title4;
		private DevExpress.XtraEditors.TextEdit _title3;
		private DevExpress.XtraEditors.TextEdit _title2;
		private DevExpress.XtraEditors.TextEdit _title1;
		private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem _title1LayoutControl;
		private DevExpress.XtraLayout.LayoutControlItem _title2LayoutControl;
		private DevExpress.XtraLayout.LayoutControlItem _title3LayoutControl;
		private DevExpress.XtraLayout.LayoutControlItem _title4LayoutControl;
		private Solletra.Win.Controls.SnSimpleButton _okButton;
		private DevExpress.XtraLayout.LayoutControlItem _okButtonLayoutControl;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
		private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
		private DevExpress.XtraEditors.SpinEdit _fontSizeSpinEdit;
		private DevExpress.XtraLayout.LayoutControlItem _fontSizeLayoutControl;
		private DevExpress.XtraEditors.LabelControl _font2Label;
		private DevExpress.XtraEditors.LabelControl _font1Label;
		private DevExpress.XtraLayout.LayoutControlItem _font1LabelLayoutControl;
		private DevExpress.XtraLayout.LayoutControlItem _fontLabel2LayoutControl;

		/// <summary>
		/// InitializeMvvm must run before InitializeBindings and GetViewModel, because both
		/// dereference _mvvmContext and would throw on null.
		/// </summary>
		public VesselGraphTitlesView()
		{
			InitializeStyles();
			InitializeMvvm();
			InitializeBindings();

			// Comes from the same context the bindings were set on.
			ViewModel = _mvvmContext.GetViewModel<VesselGraphTitlesViewModel>();
		}

		#region IWindowView

		Size Solletra.Mvvm.Services.IWindowView.MinimumViewSize
		{
			// Equals the 650 by 200 designed size of the view and its root layout, so the window
			// cannot shrink below that layout.
			get { return new Size(650, 200); }
		}

		bool Solletra.Mvvm.Services.IWindowView.AllowResizing
		{
			get { return true; }
		}

		bool Solletra.Mvvm.Services.IWindowView.AllowMinimize
		{
			get { return false; }
		}

		bool Solletra.Mvvm.Services.IWindowView.AllowMaximize
		{
			get { return false; }
		}

		bool Solletra.Mvvm.Services.IWindowView.ShowInTaskbar
		{
			get { return true; }
		}

		#endregion

		#region Local Methods

		/// <summary>
		/// The controls styled here are never created in this constructor, so they must already
		/// exist when it runs; labels pick up their style through StyleController instead.
		/// </summary>
		private void InitializeStyles()
		{
			_rootLayoutControl.ApplyStandardLookAndFeel();

			_title1.ApplyStandardLookAndFeel();
			_title2.ApplyStandardLookAndFeel();
			_title3.ApplyStandardLookAndFeel();
			_title4.ApplyStandardLookAndFeel();

			_fontSizeSpinEdit.ApplyStandardLookAndFeel();

			_okButton.ApplyStandardLookAndFeel();
		}

		private void InitializeMvvm()
		{
			_mvvmContext = new DevExpress.Utils.MVVM.MVVMContext
			{
				ContainerControl = this,
				ViewModelType = typeof(VesselGraphTitlesViewModel)
			};
		}

		private void InitializeBindings()
		{
			var fluent = _mvvmContext.OfType<VesselGraphTitlesViewModel>();
			// Values typed here are whole numbers limited by the designer range of 3 to 500.
			fluent.SetBinding(_fontSizeSpinEdit, c => c.EditValue, vm => vm.EditValue.FontSize);

			fluent.SetBinding(_title1, c => c.Text, vm => vm.EditValue.Title1);
			fluent.SetBinding(_title2, c => c.Text, vm => vm.EditValue.Title2);
			fluent.SetBinding(_title3, c => c.Text, vm => vm.EditValue.Title3);
			fluent.SetBinding(_title4, c => c.Text, vm => vm.EditValue.Title4);

			// Runs Save on the view model; nothing in this view closes the window.
			fluent.BindCommand(_okButton, vm => vm.Save());
		}

		protected override void Dispose(bool disposing)
		{
			// The components container is released only on an explicit Dispose, not from a
			// finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		protected override void InitializeComponent()
		{
			_rootLayoutControl = new DevExpress.XtraLayout.LayoutControl();
			this._font2Label = new DevExpress.XtraEditors.LabelControl();
			this._font1Label = new DevExpress.XtraEditors.LabelControl();
			this._fontSizeSpinEdit = new DevExpress.XtraEditors.SpinEdit();
			this._okButton =
				new Solletra.Win.Controls.SnSimpleButton();
			this._title4 = new DevExpress.XtraEditors.TextEdit();
			this._title3 = new DevExpress.XtraEditors.TextEdit();
			this._title2 = new DevExpress.XtraEditors.TextEdit();
			this._title1 = new DevExpress.XtraEditors.TextEdit();
			this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._title1LayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
			this._title2LayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
			this._title3LayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
			this._title4LayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
			this._okButtonLayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
			this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
			this._fontSizeLayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
			this._font1LabelLayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
			this._fontLabel2LayoutControl = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).BeginInit();
			this._rootLayoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._fontSizeSpinEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title4.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title3.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title2.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title1LayoutControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title2LayoutControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title3LayoutControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title4LayoutControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._okButtonLayoutControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._fontSizeLayoutControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._font1LabelLayoutControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._fontLabel2LayoutControl)).BeginInit();
			this.SuspendLayout();
			// 
			// _rootLayoutControl
			// 
			this._rootLayoutControl.Controls.Add(this._font2Label);
			this._rootLayoutControl.Controls.Add(this._font1Label);
			this._rootLayoutControl.Controls.Add(this._fontSizeSpinEdit);
			this._rootLayoutControl.Controls.Add(this._okButton);
			this._rootLayoutControl.Controls.Add(this._title4);
			this._rootLayoutControl.Controls.Add(this._title3);
			this._rootLayoutControl.Controls.Add(this._title2);
			this._rootLayoutControl.Controls.Add(this._title1);
			this._rootLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._rootLayoutControl.Location = new System.Drawing.Point(0, 0);
			this._rootLayoutControl.Name = "_rootLayoutControl";
			this._rootLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(-1204, 442, 567, 364);
			this._rootLayoutControl.Root = this._rootLayoutControlGroup;
			this._rootLayoutControl.Size = new System.Drawing.Size(650, 200);
			this._rootLayoutControl.TabIndex = 0;
			this._rootLayoutControl.Text = "layoutControl1";
			// 
			// _font2Label
			// 
			this._font2Label.Location = new System.Drawing.Point(157, 166);
			this._font2Label.Name = "_font2Label";
			this._font2Label.Size = new System.Drawing.Size(33, 22);
			this._font2Label.StyleController = this._rootLayoutControl;
			this._font2Label.TabIndex = 12;
			this._font2Label.Text = "points.";
			// 
			// _font1Label
			// 
			this._font1Label.Location = new System.Drawing.Point(12, 166);
			this._font1Label.Name = "_font1Label";
			this._font1Label.Size = new System.Drawing.Size(87, 22);
			this._font1Label.StyleController = this._rootLayoutControl;
			this._font1Label.TabIndex = 11;
			this._font1Label.Text = "Fonts can grow to";
			// 
			// _fontSizeSpinEdit
			// 
			this._fontSizeSpinEdit.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
			this._fontSizeSpinEdit.Location = new System.Drawing.Point(103, 166);
			this._fontSizeSpinEdit.Name = "_fontSizeSpinEdit";
			this._fontSizeSpinEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this._fontSizeSpinEdit.Properties.Mask.EditMask = "G0";
			this._fontSizeSpinEdit.Properties.Mask.UseMaskAsDisplayFormat = true;
			this._fontSizeSpinEdit.Properties.MaxValue = new decimal(new int[] {
            500,
            0,
            0,
            0});
			this._fontSizeSpinEdit.Properties.MinValue = new decimal(new int[] {
            3,
            0,
            0,
            0});
			this._fontSizeSpinEdit.Size = new System.Drawing.Size(50, 20);
			this._fontSizeSpinEdit.StyleController = this._rootLayoutControl;
			this._fontSizeSpinEdit.TabIndex = 10;
			// 
			// _okButton
			// 
			this._okButton.Location = new System.Drawing.Point(517, 166);
			this._okButton.Name = "_okButton";
			this._okButton.Size = new System.Drawing.Size(121, 22);
			this._okButton.StyleController = this._rootLayoutControl;
			this._okButton.TabIndex = 8;
			this._okButton.Text = "&OK";
			// 
			// _title4
			// 
			this._title4.Location = new System.Drawing.Point(12, 105);
			this._title4.Name = "_title4";
			this._title4.Size = new System.Drawing.Size(626, 20);
			this._title4.StyleController = this._rootLayoutControl;
			this._title4.TabIndex = 7;
			// 
			// _title3
			// 
			this._title3.Location = new System.Drawing.Point(12, 75);
			this._title3.Name = "_title3";
			this._title3.Size = new System.Drawing.Size(626, 20);
			this._title3.StyleController = this._rootLayoutControl;
			this._title3.TabIndex = 6;
			// 
			// _title2
			// 
			this._title2.Location = new System.Drawing.Point(12, 45);
			this._title2.Name = "_title2";
			this._title2.Size = new System.Drawing.Size(626, 20);
			this._title2.StyleController = this._rootLayoutControl;
			this._title2.TabIndex = 5;
			// 
			// _title1
			// 
			this._title1.Location = new System.Drawing.Point(12, 15);
			this._title1.Name = "_title1";
			this._title1.Size = new System.Drawing.Size(626, 20);
			this._title1.StyleController = this._rootLayoutControl;
			this._title1.TabIndex = 4;
			// 
			// _rootLayoutControlGroup
			// 
			this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this._rootLayoutControlGroup.GroupBordersVisible = false;
			this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._title1LayoutControl,
            this._title2LayoutControl,
            this._title3LayoutControl,
            this._title4LayoutControl,
            this.emptySpaceItem2,
            this._okButtonLayoutControl,
            this.emptySpaceItem1,
            this._fontSizeLayoutControl,
            this._font1LabelLayoutControl,
            this._fontLabel2LayoutControl});
			this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
			this._rootLayoutControlGroup.Size = new System.Drawing.Size(650, 200);
			this._rootLayoutControlGroup.TextVisible = false;
			// 
			// _title1LayoutControl
			// 
			this._title1LayoutControl.Control = this._title1;
			this._title1LayoutControl.Location = new System.Drawing.Point(0, 0);
			this._title1LayoutControl.Name = "_title1LayoutControl";
			this._title1LayoutControl.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
			this._title1LayoutControl.Size = new System.Drawing.Size(630, 30);
			this._title1LayoutControl.TextSize = new System.Drawing.Size(0, 0);
			this._title1LayoutControl.TextVisible = false;
			// 
			// _title2LayoutControl
			// 
			this._title2LayoutControl.Control = this._title2;
			this._title2LayoutControl.Location = new System.Drawing.Point(0, 30);
			this._title2LayoutControl.Name = "_title2LayoutControl";
			this._title2LayoutControl.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
			this._title2LayoutControl.Size = new System.Drawing.Size(630, 30);
			this._title2LayoutControl.TextSize = new System.Drawing.Size(0, 0);
			this._title2LayoutControl.TextVisible = false;
			// 
			// _title3LayoutControl
			// 
			this._title3LayoutControl.Control = this._title3;
			this._title3LayoutControl.Location = new System.Drawing.Point(0, 60);
			this._title3LayoutControl.Name = "_title3LayoutControl";
			this._title3LayoutControl.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
			this._title3LayoutControl.Size = new System.Drawing.Size(630, 30);
			this._title3LayoutControl.TextSize = new System.Drawing.Size(0, 0);
			this._title3LayoutControl.TextVisible = false;
			// 
			// _title4LayoutControl
			// 
			this._title4LayoutControl.Control = this._title4;
			this._title4LayoutControl.Location = new System.Drawing.Point(0, 90);
			this._title4LayoutControl.Name = "_title4LayoutControl";
			this._title4LayoutControl.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 5, 5);
			this._title4LayoutControl.Size = new System.Drawing.Size(630, 30);
			this._title4LayoutControl.TextSize = new System.Drawing.Size(0, 0);
			this._title4LayoutControl.TextVisible = false;
			// 
			// emptySpaceItem2
			// 
			this.emptySpaceItem2.AllowHotTrack = false;
			this.emptySpaceItem2.Location = new System.Drawing.Point(182, 154);
			this.emptySpaceItem2.Name = "emptySpaceItem2";
			this.emptySpaceItem2.Size = new System.Drawing.Size(323, 26);
			this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
			// 
			// _okButtonLayoutControl
			// 
			this._okButtonLayoutControl.Control = this._okButton;
			this._okButtonLayoutControl.Location = new System.Drawing.Point(505, 154);
			this._okButtonLayoutControl.Name = "_okButtonLayoutControl";
			this._okButtonLayoutControl.Size = new System.Drawing.Size(125, 26);
			this._okButtonLayoutControl.TextSize = new System.Drawing.Size(0, 0);
			this._okButtonLayoutControl.TextVisible = false;
			// 
			// emptySpaceItem1
			// 
			this.emptySpaceItem1.AllowHotTrack = false;
			this.emptySpaceItem1.Location = new System.Drawing.Point(0, 120);
			this.emptySpaceItem1.Name = "emptySpaceItem1";
			this.emptySpaceItem1.Size = new System.Drawing.Size(630, 34);
			this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
			// 
			// _fontSizeLayoutControl
			// 
			this._fontSizeLayoutControl.Control = this._fontSizeSpinEdit;
			this._fontSizeLayoutControl.Location = new System.Drawing.Point(91, 154);
			this._fontSizeLayoutControl.Name = "_fontSizeLayoutControl";
			this._fontSizeLayoutControl.Size = new System.Drawing.Size(54, 26);
			this._fontSizeLayoutControl.TextSize = new System.Drawing.Size(0, 0);
			this._fontSizeLayoutControl.TextVisible = false;
			// 
			// _font1LabelLayoutControl
			// 
			this._font1LabelLayoutControl.Control = this._font1Label;
			this._font1LabelLayoutControl.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			this._font1LabelLayoutControl.Location = new System.Drawing.Point(0, 154);
			this._font1LabelLayoutControl.MinSize = new System.Drawing.Size(91, 17);
			this._font1LabelLayoutControl.Name = "_font1LabelLayoutControl";
			this._font1LabelLayoutControl.Size = new System.Drawing.Size(91, 26);
			this._font1LabelLayoutControl.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._font1LabelLayoutControl.TextSize = new System.Drawing.Size(0, 0);
			this._font1LabelLayoutControl.TextVisible = false;
			// 
			// _fontLabel2LayoutControl
			// 
			this._fontLabel2LayoutControl.Control = this._font2Label;
			this._fontLabel2LayoutControl.Location = new System.Drawing.Point(145, 154);
			this._fontLabel2LayoutControl.MinSize = new System.Drawing.Size(37, 17);
			this._fontLabel2LayoutControl.Name = "_fontLabel2LayoutControl";
			this._fontLabel2LayoutControl.Size = new System.Drawing.Size(37, 26);
			this._fontLabel2LayoutControl.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._fontLabel2LayoutControl.TextSize = new System.Drawing.Size(0, 0);
			this._fontLabel2LayoutControl.TextVisible = false;
			// 
			// VesselGraphTitlesView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._rootLayoutControl);
			this.Name = "VesselGraphTitlesView";
			this.Size = new System.Drawing.Size(650, 200);
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControl)).EndInit();
			this._rootLayoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._fontSizeSpinEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title4.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title3.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title2.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title1LayoutControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title2LayoutControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title3LayoutControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title4LayoutControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._okButtonLayoutControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._fontSizeLayoutControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._font1LabelLayoutControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._fontLabel2LayoutControl)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		#endregion
	}
}
