/*
 * A two-state switch made of a 0–1 track bar between an unchecked label on the left and a checked
 * label on the right. Checked maps to the track bar's Value. Each value change recolours the track
 * line and raises CheckedChanged, while BeforeCheckChanged receives the track bar's cancelable
 * changing arguments first. PositionControls lays the three parts out left to right and sizes the
 * width to fit them; it runs on load, when either label's text changes and after
 * UpdateForLargeText. Colours come from a palette object, and several ready-made palettes sit in
 * the static class below.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using DevExpress.XtraEditors;


namespace Solletra.Win.Controls
{
	/// <summary>
	/// A control consisting of 2 labels and a button. Resizes properly to account for content and be much more user-friendly than other toggle switch control implementations.
	/// </summary>
	public class SnRoundToggleSwitchControl : UserControl
	{
		private Color _uncheckColor;
		private Color _checkColor;
		private const int LabelToTopDistance = 13; // Distance in pixels between the label and the top of trackbar.
		private const int LabelToToggleDistance = 2; // Distance in pixels between the bottom of label and the top of trackbar.
		/// <summary>
		/// Gap in pixels that PositionControls places before, between and after the three parts.
		/// </summary>
		private const int LabelBuffer = 2;
		private IContainer components;
		private SnSimpleToogleSwitch _trackBarControl;
		private LabelControl _checkedLabel;
		private LabelControl _uncheckedLabel;

		public SnRoundToggleSwitchControl() : this(SnRoundTogglePresetColorPalettes.DefaultSnRoundTogglePalette)
		{
		}

		/// <summary>
		/// The empty default handlers let both events be raised without a null check.
		/// </summary>
		public event Action CheckedChanged = () => { };

		public event Action<CancelEventArgs> BeforeCheckChanged = (CancelEventArgs a) => { };

		public SnRoundToggleSwitchControl(SnRoundTogglePalette palette)
		{
			InitializeComponent();
			// Must follow InitializeComponent, because setting the colours calls UpdateLineColor,
			// which reads the track bar.
			UpdatePalette(palette);
			_trackBarControl.Properties.Minimum = 0;
			_trackBarControl.Properties.Maximum = 1;
			this.Click += HandleClick;
			// Two pixels thicker than the thumb; with the designer's 16-pixel thumb this gives 18.
			this._trackBarControl.TrackbarThickness = this._trackBarControl.TrackbarThumbDiameter + 2;
			this._trackBarControl.ValueChanged += _trackBarControl_ValueChanged;
			this._trackBarControl.EditValueChanging += _trackBarControl_EditValueChanging;
			this._uncheckedLabel.TextChanged += _uncheckedLabel_TextChanged;
			this._checkedLabel.TextChanged += _checkedLabel_TextChanged;

			// Caps the track bar at the same 42×45 that OnResize enforces.
			_trackBarControl.MaximumSize = new Size(42, 45);
		}

		private void _trackBarControl_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
		{
			// Handlers can set Cancel on these arguments to refuse the pending value change.
			this.BeforeCheckChanged(e);
		}

		#region Color Palette

		public void UpdatePalette(SnRoundTogglePalette p)
		{
			this.ToggleColor = p.ToggleColor;
			this.CheckedColor = p.CheckedColor;
			this.UncheckedColor = p.UncheckedColor;
			this.ForeColor = p.ForeColor;
			this.BackColor = p.BackColor;
			this._trackBarControl.BackColor = p.BackColor;

			// Both labels turn grey while the control is disabled.
			this._checkedLabel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(127, 127, 127);
			this._uncheckedLabel.AppearanceDisabled.ForeColor = System.Drawing.Color.FromArgb(127, 127, 127);
		}

		protected override void OnBackColorChanged(EventArgs e)
		{
			base.OnBackColorChanged(e);
			this._trackBarControl.BackColor = this.BackColor;
		}

		#endregion

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.PositionControls();
		}

		private void _checkedLabel_TextChanged(object sender, EventArgs e)
		{
			this.PositionControls();
		}

		private void _uncheckedLabel_TextChanged(object sender, EventArgs e)
		{
			this.PositionControls();
		}

		public void UpdateForHtml()
		{
			this._checkedLabel.AllowHtmlString = true;
			this._checkedLabel.Appearance.Options.UseTextOptions = true;
		}

		public void UpdateForLargeText()
		{
			this._checkedLabel.AutoSizeMode = LabelAutoSizeMode.Horizontal;
			this._checkedLabel.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
			// Turns "<br>" into real newlines so the measurement counts each HTML line break as a
			// line.
			Size text = TextRenderer.MeasureText(this._checkedLabel.Text.Replace("<br>", Environment.NewLine), this.Font);

			// Centres the resized checked label vertically on the unchecked one: text 31 pixels
			// tall next to a 15-pixel label moves it up by (31 − 15) / 2 = 8.
			this._checkedLabel.Top = this._uncheckedLabel.Top - (text.Height - this._uncheckedLabel.Height) / 2;
			this._checkedLabel.Size = text;
			this.PositionControls();
		}

		private void PositionControls()
		{
			//Edited to fix size of control
			this.Width = LabelBuffer + _uncheckedLabel.Width + LabelBuffer + _trackBarControl.Width + LabelBuffer + _checkedLabel.Width + LabelBuffer;
			// The width above is four 2-pixel gaps plus the three part widths, e.g. 8 + 47 + 42 +
			// 33 = 130 with the designer sizes; the parts are then placed from x = 2 and keep
			// their current Y.
			this._uncheckedLabel.Location = new Point(2, _uncheckedLabel.Location.Y);
			this._trackBarControl.Location = new Point(_uncheckedLabel.Right + LabelBuffer, _trackBarControl.Location.Y);
			this._checkedLabel.Location = new Point(_trackBarControl.Right + LabelBuffer, _checkedLabel.Location.Y);
		}

		public override Color ForeColor
		{
			get { return base.ForeColor; }
			set
			{
				// Pushes the colour down to both labels so that they follow the control's
				// ForeColor.
				_checkedLabel.ForeColor = value;
				_uncheckedLabel.ForeColor = value;
				base.ForeColor = value;
			}
		}

		public Font LabelFont
		{
			get
			{
				return _checkedLabel.Appearance.Font;
			}
			set
			{
				this._checkedLabel.Appearance.Font = value;
				this._uncheckedLabel.Appearance.Font = value;
			}
		}

		public string CheckedText
		{
			get { return this._checkedLabel.Text; }
			set
			{
				this._checkedLabel.Text = value;
			}
		}

		public string UncheckedText
		{
			get { return this._uncheckedLabel.Text; }
			set
			{
				this._uncheckedLabel.Text = value;
			}
		}

		private void _trackBarControl_ValueChanged(object sender, EventArgs e)
		{
			this.UpdateLineColor();
			this.CheckedChanged();
		}

		private void HandleClick(object sender, EventArgs e)
		{
			// Only clicks on the UserControl's own surface arrive here, not clicks on its child
			// controls; the new value goes through the track bar, so ValueChanged fires as usual.
			this.Checked = !this.Checked;
		}

		public bool Checked
		{
			// Value 0 reads as false and 1 as true; the setter writes only 0 or 1, which stays
			// within the 0–1 range set in the constructor.
			get { return Convert.ToBoolean(this._trackBarControl.Value); }
			set { this._trackBarControl.Value = Convert.ToInt32(value); }
		}

		public Color ToggleColor
		{
			get { return this._trackBarControl.ThumbColor; }
			set { this._trackBarControl.ThumbColor = value; }
		}

		/// <summary>
		/// Update the trackbar to have the proper color depending on whether or not it is
		/// currently checked.
		/// </summary>
		private void UpdateLineColor()
		{
			this._trackBarControl.LineColor = this.Checked ? this.CheckedColor : this.UncheckedColor;
		}

		public Color UncheckedColor
		{
			get { return _uncheckColor; }
			set
			{
				_uncheckColor = value;
				this.UpdateLineColor();
			}
		}

		public Color CheckedColor
		{
			get { return _checkColor; }
			set
			{
				_checkColor = value;
				this.UpdateLineColor();
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			// The track bar stays at 42×45 however the control is resized.
			this._trackBarControl.Width = 42;
			this._trackBarControl.Height = 45;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this._checkedLabel = new LabelControl();
			this._uncheckedLabel = new LabelControl();
			this._trackBarControl = new SnSimpleToogleSwitch();
			((ISupportInitialize)this._trackBarControl).BeginInit();
			((ISupportInitialize)this._trackBarControl.Properties).BeginInit();
			this.SuspendLayout();
			// 
			// _checkedLabel
			// 
			this._checkedLabel.Appearance.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this._checkedLabel.Appearance.ForeColor = Color.DimGray;
			this._checkedLabel.Location = new Point(101, 7);
			this._checkedLabel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this._checkedLabel.LookAndFeel.UseDefaultLookAndFeel = false;
			this._checkedLabel.Margin = new Padding(0);
			this._checkedLabel.Name = "_checkedLabel";
			this._checkedLabel.Size = new Size(33, 15);
			this._checkedLabel.TabIndex = 1;
			this._checkedLabel.Text = "check";
			// 
			// _uncheckedLabel
			// 
			this._uncheckedLabel.Appearance.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this._uncheckedLabel.Appearance.ForeColor = Color.DimGray;
			this._uncheckedLabel.Location = new Point(0, 7);
			this._uncheckedLabel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
			this._uncheckedLabel.LookAndFeel.UseDefaultLookAndFeel = false;
			this._uncheckedLabel.Margin = new Padding(0);
			this._uncheckedLabel.Name = "_uncheckedLabel";
			this._uncheckedLabel.Size = new Size(47, 15);
			this._uncheckedLabel.TabIndex = 2;
			this._uncheckedLabel.Text = "uncheck";
			// 
			// _trackBarControl
			// 
			this._trackBarControl.EditValue = null;
			this._trackBarControl.LineColor = Color.Black;
			this._trackBarControl.Location = new Point(59, 0);
			this._trackBarControl.Margin = new Padding(0);
			this._trackBarControl.Name = "_trackBarControl";
			this._trackBarControl.Properties.LabelAppearance.Options.UseTextOptions = true;
			this._trackBarControl.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this._trackBarControl.Properties.TickStyle = TickStyle.None;
			this._trackBarControl.Size = new Size(42, 45);
			this._trackBarControl.TabIndex = 0;
			this._trackBarControl.ThumbColor = Color.Silver;
			this._trackBarControl.TrackbarThickness = 16;
			this._trackBarControl.TrackbarThumbDiameter = 16;
			// 
			// SnRoundToggleSwitchControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(51, 56, 59);
			this.Controls.Add(this._trackBarControl);
			this.Controls.Add(this._uncheckedLabel);
			this.Controls.Add(this._checkedLabel);
			this.ForeColor = Color.White;
			this.Name = "SnRoundToggleSwitchControl";
			this.Size = new Size(175, 37);
			((ISupportInitialize)this._trackBarControl.Properties).EndInit();
			((ISupportInitialize)this._trackBarControl).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}

	/// <summary>
	/// Ready-made palettes for the constructor or UpdatePalette; the parameterless constructor uses
	/// the default one.
	/// </summary>
	public static class SnRoundTogglePresetColorPalettes
	{
		public static readonly SnRoundTogglePalette DefaultSnRoundTogglePalette = new SnRoundTogglePalette
		{
			ToggleColor = Color.WhiteSmoke,
			CheckedColor = Color.Green,
			UncheckedColor = Color.Black,
			BackColor = Color.Gray,
			ForeColor = Color.White
		};

		public static readonly SnRoundTogglePalette SnRoundToggleOnOffPalette = new SnRoundTogglePalette
		{
			ToggleColor = Color.WhiteSmoke,
			CheckedColor = SolletraConstants.S3GuiBlue,
			UncheckedColor = Color.Black,
			BackColor = Color.FromArgb(51, 56, 59),
			ForeColor = Color.White
		};

		/// <summary>
		/// Checked and unchecked share one colour here, so the line colour does not show the state.
		/// </summary>
		public static readonly SnRoundTogglePalette SnRoundToggleSwitchPalette = new SnRoundTogglePalette
		{
			ToggleColor = Color.WhiteSmoke,
			CheckedColor = SolletraConstants.S3GuiBlue,
			UncheckedColor = SolletraConstants.S3GuiBlue,
			BackColor = Color.FromArgb(51, 56, 59),
			ForeColor = Color.White
		};

		public static readonly SnRoundTogglePalette SnLightRoundToggleSwitchPalette = new SnRoundTogglePalette
		{
			ToggleColor = SolletraConstants.S3GuiBlue,
			CheckedColor = Color.FromArgb(51, 56, 59),
			UncheckedColor = Color.FromArgb(51, 56, 59),
			BackColor = SystemColors.Control,
			ForeColor = SystemColors.ControlText,
		};

		public static readonly SnRoundTogglePalette SnLight2RoundToggleSwitchPalette = new SnRoundTogglePalette
		{
			ToggleColor = SolletraConstants.S3GuiBlue,
			CheckedColor = Color.FromArgb(51, 56, 59),
			UncheckedColor = Color.FromArgb(51, 56, 59),
			BackColor = SolletraWinConstants.BackColorLight,
			ForeColor = SystemColors.ControlText
		};
	}
}
