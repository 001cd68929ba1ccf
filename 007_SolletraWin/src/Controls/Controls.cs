/*
 * Defines the delegates, enums, a palette struct and an action-strip contract used by the
 * controls, plus PaneCollapser, a PictureBox strip that collapses and expands one panel of a
 * DevExpress SplitContainerControl when clicked. A click goes to ToggleCollapse. It does nothing
 * without a container or at design time, and when the pane is locked it only flashes the lock
 * image. Otherwise it flips the container's Collapsed flag with drawing and layout suspended,
 * resizes the strip, and raises IsCollapsedChanged. Paint draws the strip from the current state.
 * Mouse enter and leave swap BackColor with the colour recorded on first paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;

using Solletra.Win.Forms;

namespace Solletra.Win.Controls
{
	#region Collapser Toggle
	public delegate void SequenceItemChangedEventHandler(SequenceItem sender);
	public delegate void SequenceItemClickedEventHandler(SequenceControl sender, SequenceItemClickedEventArgs args);
	public delegate void SequenceItemDraggedEventHandler(SequenceControl sender, SequenceItem item, DragDirection direction);

	public delegate void ProgressChangedEventHandler(object sender, ProgressChangedEventArgs e);

	public enum DragDirection
	{
		Left,
		Right
	}

	public delegate void ItemEventHandler(SequenceItemCollection sender, SequenceItem item);
	public delegate void ItemsSwappedEventHandler(SequenceItemCollection sender, SequenceItem front, SequenceItem back);

	public enum SnButtonDirection
	{
		None,
		Forward,
		Backward
	}

	public struct SnRoundTogglePalette
	{
		public Color ToggleColor;
		public Color CheckedColor;
		public Color UncheckedColor;
		public Color BackColor;
		public Color ForeColor;
	}

	/// <summary>
	/// A type implementing this supplies the button, icon, text, tooltip and flyout for its entry
	/// on an action strip, reports progress through ProgressChanged, and exposes CollapseTriggered
	/// as a settable callback.
	/// </summary>
	public interface IActionStripContributor
	{
		ProgressButton ActionStripButton { get; set; }

		Image ActionStripIcon { get; }

		string ActionStripText { get; }

		int ActionStripIconIndex { get; }

		string ActionStripIconTooltipText { get; }

		/// <summary>
		/// The current flyout panel being displayed for this action strip contributor.
		/// </summary>
		FlyoutPanel ActionStripFlyoutPanel { get; set; }

		event ProgressChangedEventHandler ProgressChanged;

		string ActionStripID { get; }

		Action CollapseTriggered { get; set; }
	}



	/// <summary>
	/// The strip's thickness follows the state: CollapsedSize when collapsed, otherwise
	/// ExpandedSize, measured as width or height depending on the container's Horizontal flag.
	/// </summary>
	public class PaneCollapser : PictureBox
	{
		private string _collapsedText = "";
		private int _expandedSize = 10;
		private Color _hoverColor = Color.SteelBlue;
		private Color _fontColor = Color.Black;
		private SplitContainerControl _container;
		private SplitCollapsePanel _panel;
		/// <summary>
		/// One-shot timer with a 150 ms interval. ToggleCollapse starts it on a locked pane, Paint
		/// draws the highlight while it runs, and its Tick stops it and repaints, so the flash
		/// lasts one tick.
		/// </summary>
		private Timer lockFlash;
		private IContainer components;

        /// <summary>
        /// The colour set here is what the first Paint records as the colour MouseLeave restores.
        /// </summary>
        public PaneCollapser()
        {
            BackColor = Color.LightSteelBlue;

            this.Margin = new Padding(0);
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lockFlash = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // lockFlash
            // 
            this.lockFlash.Interval = 150;
            this.lockFlash.Tick += new System.EventHandler(this.lockFlash_Tick);
            // 
            // PaneCollapser
            // 
            this.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.MouseLeave += new System.EventHandler(this.PaneCollapser_MouseLeave);
            this.Click += new System.EventHandler(this.PaneCollapser_Click);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.PaneCollapser_Paint);
            this.MouseEnter += new System.EventHandler(this.PaneCollapser_MouseEnter);
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);

        }
		[Browsable(true), Category("Appearance"), Description("Should the text always be shown, even in the open state?"), DefaultValue(false)]
		public bool AlwaysShowText
		{
			get { return _alwaysShowText; }
			set
			{
				_alwaysShowText = value;
				Invalidate();
			}
		}


		[Browsable(false)]
		public bool IsCollapsed
		{
			// With no container the collapser reports collapsed. The setter is ignored without a
			// container and toggles only when the value differs, so assigning the current state
			// does nothing.
			get { return _container == null || _container.IsPanelCollapsed; }
			set
			{
				if (_container == null)
					return;

				if (IsCollapsed != value)
					ToggleCollapse();
			}
		}

		private int CollapsedSize
		{
			// Font height plus 4 px of padding, e.g. a 16 px font gives a 20 px strip.
			get { return Font.Height + 4; }
		}

		[Browsable(true), Category("Appearance")]
		[Description("The size (height or width, depending on the SplitContainerControl's orientation) this collapser should be while the panel is visible.  (The size while collapsed is determined by the font size.)  This will also be overridden to the font size if AlwaysShowText is set.")]
		[DefaultValue(10)]
		public int ExpandedSize
		{
			// AlwaysShowText forces the collapsed size so the text still fits while expanded;
			// otherwise the stored value applies, 10 by default.
			get { return AlwaysShowText ? CollapsedSize : _expandedSize; }
			set { _expandedSize = value; }
		}

		[Browsable(true), Category("Appearance")]
		[Description("The image to show during the collapsed state.")]
		[DefaultValue(null)]
		public Image CollapsedImage
		{
			get { return _collapsedImage; }
			set
			{
				_collapsedImage = value;
				Invalidate();
			}
		}

		[Browsable(true), Category("Appearance")]
		[Description("The image to show while the pane is expanded.")]
		[DefaultValue(null)]
		public Image ExpandedImage
		{
			get { return _expandedImage; }
			set
			{
				_expandedImage = value;
				Invalidate();
			}
		}

		[Browsable(true), Category("Appearance")]
		[Description("The image to display in the corner when the collapsed pane is 'locked'.")]
		[DefaultValue(null)]
		public Image LockedImage
		{
			get { return _imageLock; }
			set
			{
				_imageLock = value;
				Invalidate();
			}
		}

		[Browsable(true), Category("Behavior")]
		[Description("Set to true to disable collapsing/expanding.")]
		[DefaultValue(false)]
		public bool IsPaneLocked
		{
			get { return _locked; }
			set
			{
				if (!DesignMode && _locked && !value && !IsCollapsed)
					ToggleCollapse();
				_locked = value;
				Invalidate();
			}
		}

		[Browsable(true), Category("Appearance"), Description("The color to draw the collapsed text."), DefaultValue(typeof(Color), "Black")]
		public Color FontColor
		{
			get { return _fontColor; }
			set
			{
				_fontColor = value;
				Invalidate();
			}
		}

		[Browsable(true), Category("Appearance"), Description("The color to be drawn when the mouse is hovering."), DefaultValue(typeof(Color), "SteelBlue")]
		public Color HoverColor
		{
			get { return _hoverColor; }
			set
			{
				_hoverColor = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Overridden only to give the designer a LightSteelBlue default matching the constructor;
		/// the hover handlers assign through this property.
		/// </summary>
		[Browsable(true), Category("Appearance"), Description("The color to be drawn when the mouse is not hovering."), DefaultValue(typeof(Color), "LightSteelBlue")]
		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}

		[Browsable(true), Category("Appearance"), Description("The text to display while in the collapsed state."), DefaultValue("")]
		public string CollapsedText
		{
			get { return _collapsedText; }
			set
			{
				_collapsedText = value;
				Invalidate();
			}
		}

		[Browsable(true), Category("Behavior"), Description("The SplitContainerControl this collapser operates on.")]
		[DefaultValue(null)]
		public SplitContainerControl ContainerToCollapse
		{
			get { return _container; }
			set
			{
				_container = value;
				Invalidate();
			}
		}

		[Browsable(true), Category("Behavior"), Description("Which of the ContainerToCollapse's panels should be toggled.")]
		[DefaultValue(SplitCollapsePanel.None)]
		public SplitCollapsePanel PanelToCollapse
		{
			get { return _panel; }
			set
			{
				_panel = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Layout is suspended from the container inward and resumed in reverse order, so no
		/// intermediate sizes are laid out while both the split and the strip change.
		/// </summary>
		private void ToggleCollapse()
		{
			if (_container == null)
				return;
			// prevent collapsing on design surface
			if (DesignMode)
				return;

			if (_locked)
			{
				lockFlash.Enabled = true;
				Invalidate();
				return;
			}

			using (new DrawingSuspender(_container))
			using (new DrawingSuspender(this))
			{
				_container.SuspendLayout();
				_container.Panel1.SuspendLayout();
				_container.Panel2.SuspendLayout();
				SuspendLayout();

				// With PanelToCollapse left as None, the container is untouched; only the strip is
				// resized and the event raised.
				if (_panel != SplitCollapsePanel.None)
				{
					// The expand/Collapse operation
					_container.CollapsePanel = _panel;
					// CollapsePanel is assigned before flipping Collapsed, so the flip acts on the
					// panel this collapser controls.
					_container.Collapsed = !_container.Collapsed;
				}

				// Change PaneCollapser's size based on the new state
				int size = IsCollapsed ? CollapsedSize : ExpandedSize;
				// When the container is Horizontal the strip's thickness is its Width, otherwise
				// its Height.
				if (_container.Horizontal)
					Width = size;
				else
					Height = size;

				OnIsCollapsedChanged();

				ResumeLayout();
				_container.Panel2.ResumeLayout();
				_container.Panel1.ResumeLayout();
				_container.ResumeLayout();
			}
		}
		public event EventHandler IsCollapsedChanged;
		/// <summary>
		/// Within this class it is raised only from ToggleCollapse, even when PanelToCollapse is
		/// None and nothing actually collapsed.
		/// </summary>
		protected virtual void OnIsCollapsedChanged()
		{
			if (IsCollapsedChanged != null)
				IsCollapsedChanged(this, new EventArgs());
		}

		#region Events
		private void PaneCollapser_Click(object sender, EventArgs e)
		{
			ToggleCollapse();
		}

		private bool _originalBackColorRecorded;
		private Color _originalBackColor;
		private bool _locked;
		private Image _imageLock = null;
		private bool _alwaysShowText;
		private Image _expandedImage;
		private Image _collapsedImage;

		private void PaneCollapser_Paint(object sender, PaintEventArgs e)
		{
			if (_container == null)
				return;
			// Captured once, on the first paint and before any hover, so MouseLeave has a
			// non-hover colour to return to.
			if (!_originalBackColorRecorded)
			{
				_originalBackColorRecorded = true;
				_originalBackColor = BackColor;
			}

			// Fills the clip area with a gradient from half-transparent white to the current
			// BackColor, running along the split's orientation.
			using (Brush gradient_brush = new LinearGradientBrush(e.Graphics.ClipBounds, Color.FromArgb(128, Color.White), BackColor, _container.Horizontal ? LinearGradientMode.Horizontal : LinearGradientMode.Vertical))
				e.Graphics.FillRectangle(gradient_brush, e.Graphics.ClipBounds);

			bool collapsed = IsCollapsed;

			Image image = null;
			int x = 0;
			int y = 0;

			if (collapsed)
			{
				// A locked, collapsed pane shifts the text past the lock image. For example, a 16
				// px lock in a horizontal container starts the text at y = 22.
				if (_locked && _imageLock != null)
				{
					if (_container.Horizontal)
					{
						y = _imageLock.Height + 6;
					}
					else
					{
						x = _imageLock.Width + 6;
					}
				}

				image = _collapsedImage;
			}
			else
			{
				image = _expandedImage;
			}

			if (collapsed || AlwaysShowText)
			{
				bool horizontal = _container.Horizontal;

				// In the non-horizontal case the text is nudged down 2 px; the x offset from the
				// lock still applies.
				y += horizontal ? 0 : 2;

				using (SolidBrush brush = new SolidBrush(_fontColor))
				{
					Font font = this.Font ?? DefaultFont;
					e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
					// In a horizontal container the text is drawn vertically so it runs along the
					// tall, narrow strip; a leading space pads it from the edge.
					e.Graphics.DrawString(
						" " + _collapsedText, font, brush,
						new RectangleF(x, y, Width, Height),
						new StringFormat(horizontal ? StringFormatFlags.DirectionVertical : 0)
						);
				}
			}

			if (_locked && _imageLock != null)
			{
				// The lock is centred on one axis and pinned 3 px from the start of the other. For
				// example, a 20 px wide strip with a 16 px lock centres at x = (20 - 2) / 2 - 8 =
				// 1.
				int lockImgY = (Height - 2) / 2 - (_imageLock.Height / 2);
				if (_container.Horizontal)
				{
					lockImgY = 3;
				}

				int lockImgX = (Width - 2) / 2 - (_imageLock.Width / 2);
				if (!_container.Horizontal)
				{
					lockImgX = 3;
				}

				e.Graphics.DrawImageUnscaled(_imageLock, lockImgX, lockImgY);

				// While the flash timer runs, a half-transparent white ellipse 7 px larger than
				// the lock is drawn over it.
				if (lockFlash.Enabled)
				{
					e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
					using (SolidBrush sb = new SolidBrush(Color.FromArgb(128, Color.White)))
					{
						e.Graphics.FillEllipse(sb, new Rectangle(lockImgX - 3, lockImgY - 3, _imageLock.Width + 7, _imageLock.Height + 7));
					}
				}
			}

			if (image != null)
			{
				// The state image is drawn last, centred, on top of the text and lock.
				e.Graphics.DrawImageUnscaled(image, Width / 2 - image.Width / 2, Height / 2 - image.Height / 2);
			}
		}

		private void PaneCollapser_MouseEnter(object sender, EventArgs e)
		{
			BackColor = _hoverColor;
		}

		private void PaneCollapser_MouseLeave(object sender, EventArgs e)
		{
			BackColor = _originalBackColor;
		}

		/// <summary>
		/// Disables itself on the first tick and repaints so the flash ellipse disappears.
		/// </summary>
		private void lockFlash_Tick(object sender, EventArgs e)
		{
			lockFlash.Enabled = false;
			Invalidate();
		}
		#endregion
	}
	#endregion
}
