/*
 * Hosts one view control inside a DevExpress layout control that fills the form. The form sizes
 * itself around the view. The IWindowView constructor casts the view to Control, delegates to the
 * Control constructor, and then applies the taskbar, border and minimize/maximize flags. The
 * Control constructor uses _layoutControl, so InitializeComponent must already have created it.
 * OnLoad applies the view's minimum size when resizing is allowed, centres the form and activates
 * it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Solletra.Mvvm.Services;
using Solletra.Mvvm.ViewModels;
using Solletra.Win.Controls;

namespace Solletra.Win.Forms
{
	public class SnWindowForm : SnFormBase
	{
		private System.ComponentModel.IContainer components = null;
		private SnLayoutControl _layoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;

		public SnWindowForm(IWindowView windowView, string caption, SnViewModelBase viewModel) :
			this(windowView as Control, caption, viewModel)
		{
			ShowInTaskbar = windowView.ShowInTaskbar;
			// A fixed-size window never offers Maximize; Minimize follows the view in both
			// branches.
			if (windowView.AllowResizing)
			{
				FormBorderStyle = FormBorderStyle.Sizable;
				MinimizeBox = windowView.AllowMinimize;
				MaximizeBox = windowView.AllowMaximize;
			}
			else
			{
				FormBorderStyle = FormBorderStyle.FixedDialog;
				MinimizeBox = windowView.AllowMinimize;
				MaximizeBox = false;
			}
		}
		public SnWindowForm(Control mainControl, string caption, SnViewModelBase viewModel)
		{
			SnAssert.NotNull(mainControl);
			Text = caption;
			View = mainControl;
			ViewModel = viewModel;
			// Grows the client area by the frame allowance. For example, a 400x300 view with
			// BorderWidth 8 and a layout top of 0 gives a 416x308 client area.
			ClientSize = new Size(mainControl.Width + 2 * BorderWidth,
				mainControl.Height + BorderWidth + _layoutControl.Top);

			// The item has no caption, padding or spacing, so the view occupies the whole layout.
			LayoutControlItem layoutControlItem = _layoutControl.AddItem(string.Empty, mainControl);
			layoutControlItem.Padding = DevExpress.XtraLayout.Utils.Padding.Empty;
			layoutControlItem.Spacing = DevExpress.XtraLayout.Utils.Padding.Empty;
			layoutControlItem.TextVisible = false;
		}

		public Control View { get; }

		public SnViewModelBase ViewModel { get; }

		/// <summary>
		/// Half the difference between the outer width and the client width. For example, a width
		/// of 306 against a client width of 290 gives 8.
		/// </summary>
		private int BorderWidth => (Size.Width - ClientSize.Width) / 2;

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			if (View is IWindowView window && window.AllowResizing)
			{
				Size minimumViewSize = window.MinimumViewSize;
				// An empty minimum size means no limit is applied.
				if (minimumViewSize != Size.Empty)
				{
					// Only when the client area is smaller in both width and height is it enlarged
					// to the minimum. The resulting outer size then becomes MinimumSize.
					if (ClientSize.Width < minimumViewSize.Width && ClientSize.Height < minimumViewSize.Height)
					{
						ClientSize = minimumViewSize;
						MinimumSize = Size;
					}
					else MinimumSize = new Size(minimumViewSize.Width + 2 * BorderWidth, minimumViewSize.Height + BorderWidth + _layoutControl.Top);
				}
			}

			// Centres on Owner when there is one, otherwise on the screen.
			if(Owner != null) this.CenterToOwnerInScreen(Owner);
			else CenterToScreen();

			Activate();
		}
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
			this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
			this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
			this.SuspendLayout();
			// 
			// _layoutControl
			// 
			this._layoutControl.AllowCustomization = false;
			this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._layoutControl.Location = new System.Drawing.Point(0, 0);
			this._layoutControl.Margin = new System.Windows.Forms.Padding(0);
			this._layoutControl.Name = "_layoutControl";
			this._layoutControl.OptionsView.ShareLookAndFeelWithChildren = false;
			this._layoutControl.Root = this._rootLayoutControlGroup;
			this._layoutControl.Size = new System.Drawing.Size(290, 295);
			this._layoutControl.TabIndex = 5;
			this._layoutControl.Text = "layoutControl1";
			// 
			// _rootLayoutControlGroup
			// 
			this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this._rootLayoutControlGroup.GroupBordersVisible = false;
			this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
			this._rootLayoutControlGroup.Size = new System.Drawing.Size(290, 295);
			this._rootLayoutControlGroup.TextVisible = false;
			// 
			// SnWindowForm
			// 
			this.ClientSize = new System.Drawing.Size(290, 295);
			this.Controls.Add(this._layoutControl);
			this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
			this.LookAndFeel.UseDefaultLookAndFeel = false;
			this.Name = "SnWindowForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Caption";
			((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
