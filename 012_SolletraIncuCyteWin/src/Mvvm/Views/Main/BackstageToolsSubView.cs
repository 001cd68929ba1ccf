/*
 * Presents a backstage accordion menu with three entries: Plate Map Editor, Open Graph and
 * Preferences. The constructor styles the controls and gets the view model from the MVVM context.
 * It then registers this view and a GraphSaveService with that context and binds each entry to a
 * view model command. The view model's ShowOpenGraph value decides whether Open Graph is visible.
 */
using System.Linq.Expressions;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.Services;
using DevExpress.Utils.MVVM.UI;
using DevExpress.XtraBars.Navigation;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Main;
using Solletra.IncuCyte.Win.Mvvm.Services.GraphingSave;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Main
{
	[ViewType("Main.Backstage.Tools")]
	public class BackstageToolsSubView : BackstageToolsSubViewBase
	{
		public BackstageToolsSubView()
		{
			InitializeStyles();
			// Relies on _mvvmContext already existing from InitializeComponent; otherwise this
			// line dereferences null.
			ViewModel = _mvvmContext.GetViewModel<BackstageToolsSubViewModel>();
			_mvvmContext.RegisterService(this);
			// The graph save service receives this view as its owner.
			_mvvmContext.RegisterService(new GraphSaveService(this));

			var fluentApi = _mvvmContext.OfType<BackstageToolsSubViewModel>();

			InitializeBindings(fluentApi);
			BindCommands(fluentApi);
		}

		private void InitializeStyles()
		{
			_layoutControl.ApplyStandardLookAndFeel();
			_toolsAccordionControl.ApplyBackstageSubMenuStyle();
		}

		private void InitializeBindings(MVVMContextFluentAPI<BackstageToolsSubViewModel> fluentApi)
		{
		}

		private void BindCommands(MVVMContextFluentAPI<BackstageToolsSubViewModel> fluentApi)
		{
			fluentApi.BindCommand(
				_plateMapEditorAccordionControlElement,
				vm => vm.OpenPlateMapEditor());

			fluentApi.BindCommand(
				_openGraphAccordionControlElement,
				vm => vm.OpenGraph()
				);

			fluentApi.BindCommand(
				_preferencesAccordionControlElement,
				vm => vm.OpenUserPreferences());

			// Runs ShowOpenGraph with the view model's new value each time ShowOpenGraph changes,
			// showing or hiding the entry.
			fluentApi.SetTrigger(
				vm => vm.ShowOpenGraph,
				x => ShowOpenGraph(x));
		}

		private void ShowOpenGraph(bool show)
		{
			_openGraphAccordionControlElement.Visible = show;
		}

		protected override void Dispose(bool disposing)
		{
			// Disposing components also disposes _mvvmContext, because it was created inside that
			// container.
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
			this.components = new System.ComponentModel.Container();
			this._mvvmContext = new DevExpress.Utils.MVVM.MVVMContext(this.components);
			this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
			this._toolsAccordionControl = new DevExpress.XtraBars.Navigation.AccordionControl();
			this._groupAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this._plateMapEditorAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this._preferencesAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._toolsLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._openGraphAccordionControlElement = new DevExpress.XtraBars.Navigation.AccordionControlElement();
			((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
			this._layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._toolsAccordionControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._toolsLayoutControlItem)).BeginInit();
			this.SuspendLayout();
			// 
			// _mvvmContext
			// 
			this._mvvmContext.ContainerControl = this;
			this._mvvmContext.ViewModelType = typeof(Solletra.IncuCyte.Client.Mvvm.ViewModels.Main.BackstageToolsSubViewModel);
			// 
			// _layoutControl
			// 
			this._layoutControl.Controls.Add(this._toolsAccordionControl);
			this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._layoutControl.Location = new System.Drawing.Point(0, 0);
			this._layoutControl.Name = "_layoutControl";
			this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
			this._layoutControl.Root = this._rootLayoutControlGroup;
			this._layoutControl.Size = new System.Drawing.Size(524, 341);
			this._layoutControl.TabIndex = 0;
			this._layoutControl.Text = "snLayoutControl1";
			// 
			// _toolsAccordionControl
			// 
			this._toolsAccordionControl.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._groupAccordionControlElement});
			this._toolsAccordionControl.Location = new System.Drawing.Point(5, 5);
			this._toolsAccordionControl.Name = "_toolsAccordionControl";
			this._toolsAccordionControl.Size = new System.Drawing.Size(190, 331);
			this._toolsAccordionControl.TabIndex = 4;
			this._toolsAccordionControl.Text = "accordionControl1";
			// 
			// _groupAccordionControlElement
			// 
			this._groupAccordionControlElement.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this._plateMapEditorAccordionControlElement,
            this._openGraphAccordionControlElement,
            this._preferencesAccordionControlElement});
			this._groupAccordionControlElement.Expanded = true;
			this._groupAccordionControlElement.HeaderVisible = false;
			this._groupAccordionControlElement.Name = "_groupAccordionControlElement";
			// 
			// _plateMapEditorAccordionControlElement
			// 
			this._plateMapEditorAccordionControlElement.Name = "_plateMapEditorAccordionControlElement";
			this._plateMapEditorAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this._plateMapEditorAccordionControlElement.Text = "Plate Map Editor";
			// 
			// _preferencesAccordionControlElement
			// 
			this._preferencesAccordionControlElement.Name = "_preferencesAccordionControlElement";
			this._preferencesAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this._preferencesAccordionControlElement.Text = "Preferences";
			// 
			// _rootLayoutControlGroup
			// 
			this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			this._rootLayoutControlGroup.GroupBordersVisible = false;
			this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this._toolsLayoutControlItem});
			this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
			this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this._rootLayoutControlGroup.Size = new System.Drawing.Size(524, 341);
			this._rootLayoutControlGroup.TextVisible = false;
			// 
			// _toolsLayoutControlItem
			// 
			this._toolsLayoutControlItem.Control = this._toolsAccordionControl;
			this._toolsLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._toolsLayoutControlItem.MaxSize = new System.Drawing.Size(200, 0);
			this._toolsLayoutControlItem.MinSize = new System.Drawing.Size(200, 30);
			this._toolsLayoutControlItem.Name = "_toolsLayoutControlItem";
			this._toolsLayoutControlItem.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this._toolsLayoutControlItem.Size = new System.Drawing.Size(524, 341);
			this._toolsLayoutControlItem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
			this._toolsLayoutControlItem.Spacing = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
			this._toolsLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._toolsLayoutControlItem.TextVisible = false;
			// 
			// _openGraphAccordionControlElement
			// 
			this._openGraphAccordionControlElement.Name = "_openGraphAccordionControlElement";
			this._openGraphAccordionControlElement.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
			this._openGraphAccordionControlElement.Text = "Open Graph...";
			// 
			// BackstageToolsSubView
			// 
			this.Controls.Add(this._layoutControl);
			this.Name = "BackstageToolsSubView";
			this.Size = new System.Drawing.Size(524, 341);
			((System.ComponentModel.ISupportInitialize)(this._mvvmContext)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
			this._layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._toolsAccordionControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._toolsLayoutControlItem)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.ComponentModel.IContainer components;
        private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;
        private SnLayoutControl _layoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
        private AccordionControl _toolsAccordionControl;
        private AccordionControlElement _groupAccordionControlElement;
        private AccordionControlElement _preferencesAccordionControlElement;
        /// <summary>
        /// Keeps the accordion exactly 200 pixels wide: its custom constraints set both minimum and
        /// maximum width to 200.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem _toolsLayoutControlItem;
        private AccordionControlElement _plateMapEditorAccordionControlElement;
        private AccordionControlElement _openGraphAccordionControlElement;
    }
}
