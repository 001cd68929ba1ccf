/*
 * Defines three DevExpress-based WinForms controls: a styled tab control, a wait-indicator wrapper
 * and a wizard button bar. SnTabControl registers its own paint style and reuses one slide/fade
 * transition for every page change: OnSelectedPageChanging sets the slide direction and starts the
 * transition, and OnSelectedPageChanged ends it. SnWaitControl wraps a SplashScreenManager.
 * ShowIndicator subscribes to the Move event of the owner's form so the wait form follows the
 * owner, and HideIndicator or Dispose removes that subscription. WizardControl raises forward,
 * back and cancel events, and cancel is raised only after the user confirms.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Mvvm;
using Solletra.Win;

namespace Solletra.IncuCyte.Win.Controls
{
	/// <summary>
	/// Tab control that uses its own paint style, pads header widths, re-positions header text
	/// vertically and animates page switches.
	/// </summary>
	[ToolboxItem(true)]
	public class SnTabControl : DevExpress.XtraTab.XtraTabControl
	{
		#region Constants

		/// <summary>
		/// Returned by SnTabControlRegistrator.ViewName and assigned to PaintStyleName, so the two
		/// must stay equal for the custom painter to be used.
		/// </summary>
		public const string VIEW_NAME = "SnTabControlStyle";
		/// <summary>
		/// Added to each horizontal header width in CalcHPageSize, so a base width of 80 becomes
		/// 100.
		/// </summary>
		public const int TAB_PADDING = 20;

		#endregion


		#region Construction and Destruction

		public SnTabControl()
		{
			InitializeComponent();

			BackColor = Solletra.Win.SolletraWinConstants.MainNavigationColor;

			BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			BorderStylePage = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

			// The registrator is added before PaintStyleName is set, so the VIEW_NAME style is in
			// the collection when the name is looked up.
			DevExpress.XtraTab.Registrator.PaintStyleCollection.DefaultPaintStyles.Add(new SnTabControlRegistrator());

			PaintStyleName = VIEW_NAME;

			// GraphicsUnit.Pixel makes font.Size a pixel value, which DrawHeaderPageText relies on
			// when it subtracts half of it from pixel coordinates.
			Appearance.Font = new System.Drawing.Font("Arial", 18f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			AppearancePage.Header.Font = Appearance.Font;
			AppearancePage.Header.ForeColor = Solletra.Win.SolletraWinConstants.InactiveTextColor;
			AppearancePage.HeaderActive.ForeColor = Solletra.Win.SolletraWinConstants.ActiveColor;
			AppearancePage.HeaderHotTracked.ForeColor = System.Drawing.Color.White;

			_transitionManager = new DevExpress.Utils.Animation.TransitionManager();
			_transitionManager.CustomTransition += _transitionManager_CustomTransition;

			// No waiting indicator is drawn over the control while a slide runs.
			_transitionManager.ShowWaitingIndicator = false;

			DevExpress.Utils.Animation.Transition t = new DevExpress.Utils.Animation.Transition();
			t.Control = this;
			t.TransitionType = _slideTrans;

			_transitionManager.Transitions.Add(t);
		}

		DevExpress.Utils.Animation.TransitionManager _transitionManager = null;

		/// <summary>
		/// The only transition type in use; OnSelectedPageChanging rewrites its direction before
		/// each page change.
		/// </summary>
		DevExpress.Utils.Animation.SlideFadeTransition _slideTrans = new DevExpress.Utils.Animation.SlideFadeTransition();

		/// <summary>
		/// Limits the animated region to the first page's Bounds when at least one page exists and
		/// the first is visible; otherwise e.Regions is left as the manager set it.
		/// </summary>
		void _transitionManager_CustomTransition(DevExpress.Utils.Animation.ITransition transition, DevExpress.Utils.Animation.CustomTransitionEventArgs e)
		{
			if (!TabPages.Any() || !TabPages.First().PageVisible)
			{
				return;
			}

			e.Regions = new[] { TabPages.First().Bounds };
		}

		/// <summary>
		/// Picks the slide direction from page indexes and then starts the transition, which
		/// EndTransition in OnSelectedPageChanged completes. For example, going from index 1 to 3
		/// slides FromRight, while 3 to 1, equal indexes or no previous page slide FromLeft.
		/// </summary>
		protected override void OnSelectedPageChanging(object sender, DevExpress.XtraTab.ViewInfo.ViewInfoTabPageChangingEventArgs e)
		{
			base.OnSelectedPageChanging(sender, e);

			// new panel is on the right.
			if (e.PrevPage == null)
			{
				_slideTrans.Parameters.EffectOptions = DevExpress.Utils.Animation.PushEffectOptions.FromLeft;
			}
			else if (TabPages.IndexOf((DevExpress.XtraTab.XtraTabPage)e.Page) > TabPages.IndexOf((DevExpress.XtraTab.XtraTabPage)e.PrevPage))
			{
				_slideTrans.Parameters.EffectOptions = DevExpress.Utils.Animation.PushEffectOptions.FromRight;
			}
			else
			{
				_slideTrans.Parameters.EffectOptions = DevExpress.Utils.Animation.PushEffectOptions.FromLeft;
			}

			// The transition is started only when the change goes ahead, because the matching
			// EndTransition is called from OnSelectedPageChanged.
			if (!e.Cancel)
			{
				_transitionManager.StartTransition(this);
			}
		}

		protected override void OnSelectedPageChanged(object sender, DevExpress.XtraTab.ViewInfo.ViewInfoTabPageChangedEventArgs e)
		{
			base.OnSelectedPageChanged(this, e);

			// Completes the transition begun in OnSelectedPageChanging, now that the new page is
			// selected.
			_transitionManager.EndTransition();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private System.ComponentModel.IContainer components = null;

		#region Component Designer generated code

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion

		#endregion

		#region Paint

		/// <summary>
		/// Supplies the custom painter and header view info under VIEW_NAME in place of the flat
		/// defaults.
		/// </summary>
		private class SnTabControlRegistrator : DevExpress.XtraTab.Registrator.FlatViewInfoRegistrator
		{
			public SnTabControlRegistrator() { }

			public override string ViewName
			{
				get { return SnTabControl.VIEW_NAME; }
			}

			public override DevExpress.XtraTab.Drawing.BaseTabPainter CreatePainter(DevExpress.XtraTab.IXtraTab tabControl)
			{
				// The 'as' cast yields null for any control that is not an SnTabControl.
				return new SnTabControlFlatTabPainter(tabControl as SnTabControl);
			}

			public override DevExpress.XtraTab.ViewInfo.BaseTabHeaderViewInfo CreateHeaderViewInfo(DevExpress.XtraTab.ViewInfo.BaseTabControlViewInfo viewInfo)
			{
				return new SnBaseTabHeaderViewInfo(viewInfo);
			}
		}

		private class SnTabControlFlatTabPainter : DevExpress.XtraTab.Drawing.FlatTabPainter
		{
			public SnTabControlFlatTabPainter(SnTabControl tabControl) : base(tabControl) { }

			/// <summary>
			/// base.DrawHeader is not called, so this override paints only the text of each page
			/// header in every row.
			/// </summary>
			protected override void DrawHeader(DevExpress.XtraTab.Drawing.TabDrawArgs e)
			{
				foreach (DevExpress.XtraTab.ViewInfo.BaseTabRowViewInfo rowInfo in e.ViewInfo.HeaderInfo.Rows)
				{
					for (int n = 0; n < rowInfo.Pages.Count; n++)
					{
						DrawHeaderPageText(e, rowInfo.Pages[n]);
					}
				}
			}

			/// <summary>
			/// Keeps the text's x, width and height but moves its top to half the font size above
			/// the header's vertical center. For example, a header centered at y 20 with an 18 px
			/// font gets y = 20 - 9 = 11.
			/// </summary>
			protected override void DrawHeaderPageText(DevExpress.XtraTab.Drawing.TabDrawArgs e, DevExpress.XtraTab.ViewInfo.BaseTabPageViewInfo pInfo)
			{
				var font = pInfo.PaintAppearance.GetFont();

				var x = pInfo.Text.X;
				var y = pInfo.Bounds.Center().Y - (int)(font.Size / 2f);
				var width = pInfo.Text.Width;
				var height = pInfo.Text.Height;
				pInfo.Text = new Rectangle(x, y, width, height);

				base.DrawHeaderPageText(e, pInfo);
			}
		}
		/// <summary>
		/// Header view info whose only change is the extra TAB_PADDING width for horizontal
		/// headers.
		/// </summary>
		private class SnBaseTabHeaderViewInfo : DevExpress.XtraTab.ViewInfo.BaseTabHeaderViewInfo
		{
			public SnBaseTabHeaderViewInfo(DevExpress.XtraTab.ViewInfo.BaseTabControlViewInfo info)
				: base(info)
			{
			}

			protected override System.Drawing.Size CalcHPageSize(DevExpress.XtraTab.ViewInfo.BaseTabPageViewInfo info)
			{
				var size = base.CalcHPageSize(info);

				// padding for tabs
				size = new System.Drawing.Size(size.Width + SnTabControl.TAB_PADDING, size.Height);

				return size;
			}
		}

		#endregion
	}

	/// <summary>
	/// Shows an IncuCyteWaitForm with a description over an owner control or form, and keeps it
	/// over the owner when the owner's form moves.
	/// </summary>
	public class SnWaitControl : Solletra.DisposableBase
	{
		private DevExpress.XtraSplashScreen.SplashScreenManager _manager;
		private Control _owner;
		private string _description;

		#region Constructors

		/// <summary>
		/// The private constructor runs first, so _owner is set before the manager is created with
		/// a UserControl parent type.
		/// </summary>
		public SnWaitControl(UserControl owner, string description)
			: this((Control)owner, description)
		{
			_manager = new DevExpress.XtraSplashScreen.SplashScreenManager(_owner as UserControl, typeof(IncuCyteWaitForm), true, true, typeof(UserControl));
		}

		public SnWaitControl(Form owner, string description)
			: this((Control)owner, description)
		{
			_manager = new DevExpress.XtraSplashScreen.SplashScreenManager(_owner as Form, typeof(IncuCyteWaitForm), true, true);
		}

		/// <summary>
		/// Shared setup for both public constructors; the manager itself is created by the public
		/// overloads after this returns.
		/// </summary>
		private SnWaitControl(Control owner, string description)
		{
			SnAssert.NotNull(owner);

			_owner = owner;
			_description = description;
		}
		#endregion

		/// <summary>
		/// Closes the wait form and unhooks Move before the manager is released. The field is set
		/// to null before Dispose is called on the old manager, and the manager is disposed only on
		/// user-called disposal.
		/// </summary>
		protected override void Dispose(bool userCalled)
		{
			HideIndicator();

			if (!base.IsDisposed)
			{
				if (_owner != null && !_owner.IsDisposed)
				{
					// Removing a handler that is not attached has no effect in .NET, so repeating
					// the removal done in HideIndicator is harmless.
					_owner.FindForm().Move -= _owner_Move;
				}

				if (userCalled)
				{
					var temp = _manager;
					_manager = null;
					temp?.Dispose();
				}
			}
			base.Dispose(userCalled);
		}

		/// <summary>
		/// Sends the owner's client center, converted to screen coordinates, to the wait form with
		/// the ParentMove command. For example, if Center() gives (100,50) and the client origin is
		/// at screen (500,300), the point sent is (600,350). Nothing is sent while the owner is
		/// hidden.
		/// </summary>
		void SetCenterLocationOnScreen()
		{
			if (!_owner.Visible)
			{
				return;
			}

			var clientCenter = _owner.ClientRectangle.Center();

			var sreenPoint = _owner.PointToScreen(clientCenter);

			_manager.SendCommand(IncuCyteWaitForm.WaitFormCommand.ParentMove, sreenPoint);
		}

		/// <summary>
		/// Ignores moves after disposal or while no wait form is shown.
		/// </summary>
		private void _owner_Move(object sender, EventArgs e)
		{
			if (_owner.IsDisposed || IsDisposed || !_manager.IsSplashFormVisible)
			{
				return;
			}

			SetCenterLocationOnScreen();
		}

		/// <summary>
		/// Closes any visible wait form and detaches the Move handler from the owner's form.
		/// </summary>
		public void HideIndicator()
		{
			if (_manager.IsSplashFormVisible)
			{
				_manager.CloseWaitForm();
			}

			if (!_owner.IsDisposed && !_owner.FindForm().IsDisposed)
			{
				_owner.FindForm().Move -= _owner_Move;
			}

		}

		/// <summary>
		/// Closes any visible wait form first, so the form shown next carries the current
		/// description.
		/// </summary>
		public void ShowIndicator()
		{
			if (_manager.IsSplashFormVisible)
			{
				_manager.CloseWaitForm();
			}

			_manager.ShowWaitForm();

			_manager.SetWaitFormDescription(_description);

			if (!_owner.IsDisposed && !IsDisposed && !_owner.FindForm().IsDisposed)
			{
				_owner.FindForm().Move += _owner_Move;
			}

			// Centers the form right away, since no Move event has fired yet.
			SetCenterLocationOnScreen();

		}
	}

	/// <summary>
	/// A user control that contains standard wizard buttons
	/// </summary>
	public class WizardControl : IcControlBase
	{
		#region Events

		/// <summary>
		/// Occurs when the forward button is clicked
		/// </summary>
		[Description("Occurs when the forward button is clicked")]
		public event Action ForwardClicked;

		/// <summary>
		/// Occurs when the back button is clicked
		/// </summary>
		[Description("Occurs when the back button is clicked")]
		public event Action BackClicked;

		/// <summary>
		/// Occurs when the cancel button is clicked
		/// </summary>
		[Description("Occurs when the cancel button is clicked")]
		public event Action CancelClicked;

		#endregion

		#region Public Properties

		/// <summary>
		/// Indicates if the back button should be displayed
		/// </summary>
		[Description("Indicates if the back button should be displayed")]
		[DefaultValue(true)]
		public bool ShowBackButton
		{
			// Visibility is read from and written to the layout item, not the button itself.
			get { return _backLayoutControlItem.Visible; }
			set { _backLayoutControlItem.SetVisible(value); }
		}

		/// <summary>
		/// Indicates if the cancel button should be displayed
		/// </summary>
		[Description("Indicates if the cancel button should be displayed")]
		[DefaultValue(true)]
		public bool ShowCancelButton
		{
			get { return _cancelLayoutControlItem.Visible; }
			set { _cancelLayoutControlItem.SetVisible(value); }
		}

		/// <summary>
		/// Indicates if the forward button should be displayed
		/// </summary>
		[Description("Indicates if the forward button should be displayed")]
		[DefaultValue(true)]
		public bool ShowForwardButton
		{
			get { return _forwardLayoutControlItem.Visible; }
			set { _forwardLayoutControlItem.SetVisible(value); }
		}

		/// <summary>
		/// The text associated with the back button
		/// </summary>
		[Description("The text associated with the back button")]
		[DefaultValue("Go Back...")]
		public string BackButtonText
		{
			get { return backButton.Text; }
			set { backButton.Text = value; }
		}

		/// <summary>
		/// The text associated with the cancel button
		/// </summary>
		[Description("The text associated with the cancel button")]
		[DefaultValue("Cancel")]
		public string CancelButtonText
		{
			get { return cancelButton.Text; }
			set { cancelButton.Text = value; }
		}

		/// <summary>
		/// The text associated with the forward button
		/// </summary>
		[Description("The text associated with the forward button")]
		[DefaultValue("Continue...")]
		public string ForwardButtonText
		{
			get { return forwardButton.Text; }
			set { forwardButton.Text = value; }
		}
		#endregion

		#region Construction and Initialization

		/// <summary>
		/// The buttons already exist here because they are created in InitializeComponent.
		/// </summary>
		public WizardControl()
		{
			forwardButton.SetImageByTextType(IcWinButtonImageTextType.WizardForward);
			backButton.SetImageByTextType(IcWinButtonImageTextType.WizardBack);
			cancelButton.SetImageByTextType(IcWinButtonImageTextType.WizardCancel);
		}

		/// <summary>
		/// Lets callers change the forward button's image and text type, for example on a final
		/// step.
		/// </summary>
		public void SetIcWinForwardButtonImageTextType(IcWinButtonImageTextType type)
		{
			forwardButton.SetImageByTextType(type);
		}
		#endregion

		#region Event Handlers

		private void forwardButton_Click(object sender, EventArgs e)
		{
			ForwardClicked.SafeInvoke();
		}

		private void backButton_Click(object sender, EventArgs e)
		{
			BackClicked.SafeInvoke();
		}

		/// <summary>
		/// Resolves the general message service from the default DevExpress service container and
		/// raises CancelClicked only when AreYouSure returns true.
		/// </summary>
		private void cancelButton_Click(object sender, EventArgs e)
		{
			var sb = new System.Text.StringBuilder();

			sb.AppendLine("If you cancel now you will lose your export configuration settings.");
			sb.AppendLine("");
			sb.AppendLine("Are you sure you want to cancel?");

			var msgService = DevExpress.Mvvm.ServiceContainer.Default.GetRequiredService<Solletra.IncuCyte.Client.Mvvm.Services.Messaging.IGeneralMessageService>();
			var areYouSure = msgService.AreYouSure(this, sb.ToString(), "Confirm Cancel");

			if (areYouSure)
			{
				CancelClicked.SafeInvoke();
			}
		}

		#endregion

		/// <summary>
		/// Enabled state is set on the layout items rather than directly on the buttons.
		/// </summary>
		public void ManageButtonsEnabled(bool back, bool cancel, bool forward)
		{
			_backLayoutControlItem.Enabled = back;
			_cancelLayoutControlItem.Enabled = cancel;
			_forwardLayoutControlItem.Enabled = forward;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraEditors.SimpleButton forwardButton;
		private DevExpress.XtraEditors.SimpleButton backButton;
		private DevExpress.XtraEditors.SimpleButton cancelButton;
		private Solletra.Win.Controls.SnLayoutControl _layoutControl;
		private DevExpress.XtraLayout.LayoutControlGroup _rootLayoutControlGroup;
		private DevExpress.XtraLayout.LayoutControlItem _backLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _cancelLayoutControlItem;
		private DevExpress.XtraLayout.LayoutControlItem _forwardLayoutControlItem;
		private DevExpress.XtraLayout.EmptySpaceItem _emptySpaceItem;

		/// <summary>
		/// Back sits at x 0, and a 163-wide empty item pushes cancel (x 242) and forward (x 321) to
		/// the right edge. The widths add up to 79 + 163 + 79 + 79 = 400, the control's width.
		/// </summary>
		protected override void InitializeComponent()
		{
			this.forwardButton = new DevExpress.XtraEditors.SimpleButton();
			this._layoutControl = new Solletra.Win.Controls.SnLayoutControl();
			this.cancelButton = new DevExpress.XtraEditors.SimpleButton();
			this.backButton = new DevExpress.XtraEditors.SimpleButton();
			this._rootLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
			this._backLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._cancelLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._forwardLayoutControlItem = new DevExpress.XtraLayout.LayoutControlItem();
			this._emptySpaceItem = new DevExpress.XtraLayout.EmptySpaceItem();
			((System.ComponentModel.ISupportInitialize)(this._layoutControl)).BeginInit();
			this._layoutControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._backLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cancelLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._forwardLayoutControlItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._emptySpaceItem)).BeginInit();
			this.SuspendLayout();
			// 
			// forwardButton
			// 
			this.forwardButton.AutoWidthInLayoutControl = true;
			this.forwardButton.Location = new System.Drawing.Point(323, 2);
			this.forwardButton.MinimumSize = new System.Drawing.Size(75, 24);
			this.forwardButton.Name = "forwardButton";
			this.forwardButton.Size = new System.Drawing.Size(75, 24);
			this.forwardButton.StyleController = this._layoutControl;
			this.forwardButton.TabIndex = 1;
			this.forwardButton.Text = "Continue...";
			this.forwardButton.Click += new System.EventHandler(this.forwardButton_Click);
			// 
			// _layoutControl
			// 
			this._layoutControl.Controls.Add(this.forwardButton);
			this._layoutControl.Controls.Add(this.cancelButton);
			this._layoutControl.Controls.Add(this.backButton);
			this._layoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this._layoutControl.Location = new System.Drawing.Point(0, 0);
			this._layoutControl.Name = "_layoutControl";
			this._layoutControl.Root = this._rootLayoutControlGroup;
			this._layoutControl.Size = new System.Drawing.Size(400, 33);
			this._layoutControl.TabIndex = 2;
			// 
			// cancelButton
			// 
			this.cancelButton.AutoWidthInLayoutControl = true;
			this.cancelButton.Location = new System.Drawing.Point(244, 2);
			this.cancelButton.MinimumSize = new System.Drawing.Size(75, 24);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 24);
			this.cancelButton.StyleController = this._layoutControl;
			this.cancelButton.TabIndex = 0;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// backButton
			// 
			this.backButton.AutoWidthInLayoutControl = true;
			this.backButton.Location = new System.Drawing.Point(2, 2);
			this.backButton.MinimumSize = new System.Drawing.Size(75, 24);
			this.backButton.Name = "backButton";
			this.backButton.Size = new System.Drawing.Size(75, 24);
			this.backButton.StyleController = this._layoutControl;
			this.backButton.TabIndex = 0;
			this.backButton.Text = "Go Back...";
			this.backButton.Click += new System.EventHandler(this.backButton_Click);
			// 
			// _rootLayoutControlGroup
			// 
			this._rootLayoutControlGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this._rootLayoutControlGroup.GroupBordersVisible = false;
			this._rootLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this._backLayoutControlItem,
			this._cancelLayoutControlItem,
			this._forwardLayoutControlItem,
			this._emptySpaceItem});
			this._rootLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
			this._rootLayoutControlGroup.Name = "_rootLayoutControlGroup";
			this._rootLayoutControlGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
			this._rootLayoutControlGroup.Size = new System.Drawing.Size(400, 33);
			this._rootLayoutControlGroup.TextVisible = false;
			// 
			// _backLayoutControlItem
			// 
			this._backLayoutControlItem.Control = this.backButton;
			this._backLayoutControlItem.Location = new System.Drawing.Point(0, 0);
			this._backLayoutControlItem.Name = "_backLayoutControlItem";
			this._backLayoutControlItem.Size = new System.Drawing.Size(79, 33);
			this._backLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._backLayoutControlItem.TextVisible = false;
			// 
			// _cancelLayoutControlItem
			// 
			this._cancelLayoutControlItem.Control = this.cancelButton;
			this._cancelLayoutControlItem.Location = new System.Drawing.Point(242, 0);
			this._cancelLayoutControlItem.Name = "_cancelLayoutControlItem";
			this._cancelLayoutControlItem.Size = new System.Drawing.Size(79, 33);
			this._cancelLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._cancelLayoutControlItem.TextVisible = false;
			// 
			// _forwardLayoutControlItem
			// 
			this._forwardLayoutControlItem.Control = this.forwardButton;
			this._forwardLayoutControlItem.Location = new System.Drawing.Point(321, 0);
			this._forwardLayoutControlItem.Name = "_forwardLayoutControlItem";
			this._forwardLayoutControlItem.Size = new System.Drawing.Size(79, 33);
			this._forwardLayoutControlItem.TextSize = new System.Drawing.Size(0, 0);
			this._forwardLayoutControlItem.TextVisible = false;
			// 
			// _emptySpaceItem
			// 
			this._emptySpaceItem.AllowHotTrack = false;
			this._emptySpaceItem.Location = new System.Drawing.Point(79, 0);
			this._emptySpaceItem.Name = "_emptySpaceItem";
			this._emptySpaceItem.Size = new System.Drawing.Size(163, 33);
			this._emptySpaceItem.TextSize = new System.Drawing.Size(0, 0);
			// 
			// WizardControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._layoutControl);
			this.Name = "WizardControl";
			this.Size = new System.Drawing.Size(400, 33);
			((System.ComponentModel.ISupportInitialize)(this._layoutControl)).EndInit();
			this._layoutControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._rootLayoutControlGroup)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._backLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cancelLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._forwardLayoutControlItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._emptySpaceItem)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
