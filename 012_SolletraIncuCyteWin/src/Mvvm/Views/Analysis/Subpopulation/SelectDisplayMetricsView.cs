/*
 * Hosts a SelectDisplayMetricsViewModel in a WinForms control whose layout consists of a single
 * empty, borderless layout group filling the view. The constructor follows the same order as the
 * gating summary view. It runs the setup hooks, takes the view model from the MVVM context built
 * in InitializeComponent, and registers itself with that context. It then passes a typed fluent
 * API to the binding and command hooks, which currently bind nothing.
 */
#region Using Directives

using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.MVVM;
using DevExpress.Utils.MVVM.UI;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Analysis.Subpopulation;

#endregion

namespace Solletra.IncuCyte.Win.Mvvm.Views.Analysis.Subpopulation
{
	[ViewType( "Analysis.Subpopulation.SelectDisplayMetrics" )]
	public class SelectDisplayMetricsView : SelectDisplayMetricsViewBase
	{
		#region Constructors

		public SelectDisplayMetricsView ()
		{
			InitializeStyles();
			InitializeProperties ();
			InitializeEventing();

			// The view model comes from _mvvmContext, so InitializeComponent must have created the
			// context before this line runs.
			ViewModel = _mvvmContext.GetViewModel<SelectDisplayMetricsViewModel>();

			// Registering the view as a service makes it available to the view model through the
			// context.
			_mvvmContext.RegisterService( this );

			var fluentApi = _mvvmContext.OfType<SelectDisplayMetricsViewModel>();
			InitializeBindings( fluentApi );
			BindCommands( fluentApi );
		}

		#endregion

		#region Protected Methods

		protected override void Dispose ( bool disposing )
		{
			if( disposing && ( components != null ) )
				components.Dispose();

			base.Dispose( disposing );
		}

		#endregion

		#region Initialization

		protected override void InitializeComponent ()
		{
			components = new Container();
			_rootLayoutControl = new Solletra.Win.Controls.SnLayoutControl();
			_rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			// Creating the context inside components lets Dispose release it together with the
			// container.
			_mvvmContext = new DevExpress.Utils.MVVM.MVVMContext ( components );
			( (ISupportInitialize)( _rootLayoutControl ) ).BeginInit();
			( (ISupportInitialize)( _rootLayoutControlGroup ) ).BeginInit();
			( (ISupportInitialize)( _mvvmContext ) ).BeginInit();
			SuspendLayout();
			// 
			// _rootLayoutControl
			// 
			_rootLayoutControl.Dock = DockStyle.Fill;
			_rootLayoutControl.Location = new Point ( 0, 0 );
			_rootLayoutControl.Name = "_rootLayoutControl";
			// The root group has no items, so the layout control shows only an empty area.
			_rootLayoutControl.Root = _rootLayoutControlGroup;
			_rootLayoutControl.Size = new Size ( 640, 480 );
			_rootLayoutControl.TabIndex = 0;
			_rootLayoutControl.Text = "snLayoutControl1";
			// 
			// _rootLayoutControlGroup
			// 
			_rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
			_rootLayoutControlGroup.GroupBordersVisible = false;
			_rootLayoutControlGroup.Location = new Point ( 0, 0 );
			_rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
			_rootLayoutControlGroup.Size = new Size ( 640, 480 );
			_rootLayoutControlGroup.TextVisible = false;
			// 
			// _mvvmContext
			// 
			_mvvmContext.ContainerControl = this;
			_mvvmContext.ViewModelType = typeof( SelectDisplayMetricsViewModel );
			// 
			// SelectDisplayMetricsView
			// 
			AutoScaleDimensions = new SizeF ( 6F, 13F );
			// With auto scaling off, the 640 by 480 design size is not rescaled for font or DPI.
			AutoScaleMode = AutoScaleMode.None;
			Controls.Add ( _rootLayoutControl );
			Name = "SelectDisplayMetricsView";
			Size = new Size ( 640, 480 );
			( (ISupportInitialize)( _rootLayoutControl ) ).EndInit();
			( (ISupportInitialize)( _rootLayoutControlGroup ) ).EndInit();
			( (ISupportInitialize)( _mvvmContext ) ).EndInit();
			ResumeLayout ( false );
		}

		private void InitializeStyles()
		{
			// Nothing to do
		}

		private void InitializeProperties ()
		{
			// Nothing to do
		}

		private void InitializeEventing ()
		{
			// Nothing to do
		}

		/// <summary>
		/// The fluent API is typed to SelectDisplayMetricsViewModel, but no properties are bound
		/// here.
		/// </summary>
		private void InitializeBindings ( MVVMContextFluentAPI<SelectDisplayMetricsViewModel> fluentApi )
		{
		}

		private void BindCommands ( MVVMContextFluentAPI<SelectDisplayMetricsViewModel> fluentApi )
		{
		}

		#endregion

		#region Private Fields

		private IContainer components;
		private Solletra.Win.Controls.SnLayoutControl _rootLayoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
		private DevExpress.Utils.MVVM.MVVMContext _mvvmContext;

		#endregion
	}
}
