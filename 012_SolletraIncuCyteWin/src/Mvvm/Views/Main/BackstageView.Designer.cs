#region Using Directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
// -- PROGRAMMER-MODIFIED CODE BEGIN -- //
using DevExpress.XtraBars.Navigation;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Main;
using Solletra.Win;
using Solletra.Win.Controls;
// -- PROGRAMMER-MODIFIED CODE END -- //
using DevExpress.XtraEditors;

#endregion

namespace Solletra.IncuCyte.Win.Mvvm.Views.Main {
	public partial class BackstageView {

		#region [Class Members]

		private IContainer components;

		// -- PROGRAMMER-MODIFIED CODE BEGIN -- //
		private MVVMContext _mvvmContext;
		private SnLayoutControl _layoutControl;
		// -- PROGRAMMER-MODIFIED CODE END -- //

		// -- DESIGNER-MODIFIED CODE BEGIN -- //
		#region Designer declarations

		private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
		private DevExpress.XtraBars.Navigation.NavigationFrame _subMenuNavigationFrame;
		private DevExpress.XtraBars.Navigation.NavigationPage navigationPage1;
		private DevExpress.XtraBars.Navigation.NavigationPage navigationPage2;
		private DevExpress.XtraBars.Navigation.AccordionControl _backstageAccordionControl;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _groupAccordionControlElement;
		private DevExpress.XtraLayout.LayoutControlItem _backstageLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _subMenuLayoutControlItem;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _connectionAccordionControlElement;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _toolsAccordionControlElement;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _helpAccordionControlElement;
		private DevExpress.XtraBars.Navigation.AccordionControlElement _exitAccordionControlElement;
		private AccordionControlElement _debugAccordionControlElement;
		#endregion
		// -- DESIGNER-MODIFIED CODE END -- //

		#endregion


		#region [Methods]

		// -- PROGRAMMER-MODIFIED CODE BEGIN -- //
		protected override void Dispose( bool disposing ) {
			if( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		// -- PROGRAMMER-MODIFIED CODE END -- //

		// -- DESIGNER-MODIFIED CODE BEGIN -- //
		#region Component Designer generated code
		protected override void InitializeComponent() {
			components = new System.ComponentModel.Container();
			_mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(components);
			_layoutControl = new global::Solletra.Win.Controls.SnLayoutControl();
			_subMenuNavigationFrame = new DevExpress.XtraBars.Navigation.NavigationFrame();
			navigationPage1 = new DevExpress.XtraBars.Navigation.NavigationPage();
			navigationPage2 = new DevExpress.XtraBars.Navigation.NavigationPage();
			_backstageAccordionControl = new DevExpress.XtraBars.Navigation.AccordionControl();
			_groupAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			_connectionAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			_toolsAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			_helpAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			_exitAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			_debugAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			_rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			_backstageLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			_subMenuLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			((System.ComponentModel.ISupportInitialize)(_mvvmContext)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_layoutControl)).BeginInit();
			_layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(_subMenuNavigationFrame)).BeginInit();
			_subMenuNavigationFrame.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(_backstageAccordionControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_backstageLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_subMenuLayoutControlItem)).BeginInit();
			this.SuspendLayout();
			//
			// _mvvmContext
			//
			this._mvvmContext.ContainerControl = this;
			this._mvvmContext.ViewModelType = typeof(global::Solletra.IncuCyte.Client.Mvvm.ViewModels.Main.BackstageViewModel);
			//
			// _layoutControl
			//
			this._layoutControl.Controls.Add(this._subMenuNavigationFrame);
			this._layoutControl.Controls.Add(this._backstageAccordionControl);
			this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._layoutControl.Location = new System.Drawing.Point(0, 0);
			this._layoutControl.Name = "_layoutControl";
			this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
			this._layoutControl.Root = this._rootLayoutControlGroup;
			this._layoutControl.Size = new System.Drawing.Size(1026, 591);
			this._layoutControl.TabIndex = 0;
			this._layoutControl.Text = "snLayoutControl1";
			//
			// _subMenuNavigationFrame
			//
			this._subMenuNavigationFrame.Controls.Add(this.navigationPage1);
			this._subMenuNavigationFrame.Controls.Add(this.navigationPage2);
			this._subMenuNavigationFrame.Location = new System.Drawing.Point(167, 40);
			this._subMenuNavigationFrame.Name = "_subMenuNavigationFrame";
			this._subMenuNavigationFrame.Pages.AddRange(new DevExpress.XtraBars.Navigation.NavigationPageBase[] {
            this.navigationPage1,
            this.navigationPage2});
			this._subMenuNavigationFrame.SelectedPage = this.navigationPage2;
			this._subMenuNavigationFrame.Size = new System.Drawing.Size(852, 544);
			this._subMenuNavigationFrame.TabIndex = 5;
			this._subMenuNavigationFrame.Text = "navigationFrame1";
			this._subMenuNavigationFrame.TransitionAnimationProperties.FrameInterval = 5000;
			//
			// navigationPage1
			//
			this.navigationPage1.Caption = "navigationPage1";
			this.navigationPage1.Name = "navigationPage1";
			this.navigationPage1.Size = new System.Drawing.Size(852, 544);
			//
			// navigationPage2
			//
			this.navigationPage2.Caption = "navigationPage2";
			this.navigationPage2.Name = "navigationPage2";
			this.navigationPage2.Size = new System.Drawing.Size(852, 544);
			//
			// _backstageAccordionControl
			//
			this._backstageAccordionControl.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._groupAccordionControlElement});
			this._backstageAccordionControl.Location = new System.Drawing.Point(0, 0);
			this._backstageAccordionControl.Name = "_backstageAccordionControl";
			this._backstageAccordionControl.Size = new System.Drawing.Size(150, 591);
			this._backstageAccordionControl.TabIndex = 4;
			//
			// _groupAccordionControlElement
			//
			this._groupAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._connectionAccordionControlElement,
            this._toolsAccordionControlElement,
            this._helpAccordionControlElement,
            this._exitAccordionControlElement,
            this._debugAccordionControlElement});
			this._groupAccordionControlElement.Expanded = true;
			this._groupAccordionControlElement.HeaderVisible = false;
			this._groupAccordionControlElement.Name = "_groupAccordionControlElement";
			//
			// _connectionAccordionControlElement
			//
			this._connectionAccordionControlElement.Name = "_connectionAccordionControlElement";
			this._connectionAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this._connectionAccordionControlElement.Text = "Connection";
			//
			// _toolsAccordionControlElement
			//
			this._toolsAccordionControlElement.Name = "_toolsAccordionControlElement";
			this._toolsAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this._toolsAccordionControlElement.Text = "Tools and Options";
			//
			// _helpAccordionControlElement
			//
			this._helpAccordionControlElement.Name = "_helpAccordionControlElement";
			this._helpAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this._helpAccordionControlElement.Text = "Help";
			//
			// _exitAccordionControlElement
			//
			this._exitAccordionControlElement.Name = "_exitAccordionControlElement";
			this._exitAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this._exitAccordionControlElement.Text = "Exit";
			//
			// _debugAccordionControlElement
			//
			this._debugAccordionControlElement.Name = "_debugAccordionControlElement";
			this._debugAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this._debugAccordionControlElement.Text = "Debug";
			//
			// _rootLayoutControlGroup
			//
			this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this._rootLayoutControlGroup.GroupBordersVisible = false;
			this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._backstageLayoutControlItem,
            this._subMenuLayoutControlItem});
			this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
			this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this._rootLayoutControlGroup.Size = new System.Drawing.Size(1026, 591);
			this._rootLayoutControlGroup.TextVisible = false;
			//
			// _backstageLayoutControlItem
			//
			this._backstageLayoutControlItem.Control = this._backstageAccordionControl;
			this._backstageLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._backstageLayoutControlItem.MaxSize = new System.Drawing.Size(150, 0);
			this._backstageLayoutControlItem.MinSize = new System.Drawing.Size(150, 16);
			this._backstageLayoutControlItem.Name = "_backstageLayoutControlItem";
			this._backstageLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this._backstageLayoutControlItem.Size = new System.Drawing.Size(150, 591);
			this._backstageLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._backstageLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._backstageLayoutControlItem.TextVisible = false;
			//
			// _subMenuLayoutControlItem
			//
			this._subMenuLayoutControlItem.Control = this._subMenuNavigationFrame;
			this._subMenuLayoutControlItem.Location = new System.Drawing.Point(150, 0);
			this._subMenuLayoutControlItem.Name = "_subMenuLayoutControlItem";
			this._subMenuLayoutControlItem.Size = new System.Drawing.Size(876, 591);
			this._subMenuLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(15, 5, 15, 5);
			this._subMenuLayoutControlItem.Text = "{set in code}";
			this._subMenuLayoutControlItem.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
			this._subMenuLayoutControlItem.TextLocation = DevExpress.Utils.Locations.Top;
			this._subMenuLayoutControlItem.TextSize = new System.Drawing.Size(62, 13);
			this._subMenuLayoutControlItem.TextToControlDistance = 10;
			//
			// BackstageView
			//
			this.Controls.Add(this._layoutControl);
			this.Name = "BackstageView";
			this.Size = new System.Drawing.Size(1026, 591);
			((System.ComponentModel.ISupportInitialize)(_mvvmContext)).EndInit();
			((System.ComponentModel.ISupportInitialize)(_layoutControl)).EndInit();
			_layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(_subMenuNavigationFrame)).EndInit();
			_subMenuNavigationFrame.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(_backstageAccordionControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(_rootLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(_backstageLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(_subMenuLayoutControlItem)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		// -- DESIGNER-MODIFIED CODE END -- //

		#endregion
	}
}
