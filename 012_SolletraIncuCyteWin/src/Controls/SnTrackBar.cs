#region Using Directives


using DevExpress.XtraEditors;

using System.Drawing;

using Solletra.Win.Forms;

using System.Windows.Forms;

#endregion //Using Directives

namespace Solletra.IncuCyte.Win.Controls
{
	/// <summary>
	/// Track bar kept at a fixed height and a custom skin, drawing its value on the thumb with text
	/// taken from its tooltip controller.
	/// </summary>
	public class SnTrackBar : TrackBarControl
	{
		#region Member variables

		private StringFormat _thumbLabelStringFormat;

		// This is the size of font that we would ideally use (to match most of the other controls in our software)
		// If the value 8 is too big, we will use 6.5 as a fallback size
		private const float IdealValueFontSize = 8;
		private const int ThumbLabelBuffer = 2;

		/// <summary>
		/// Enforced on every resize.
		/// </summary>
		private const int _height = 30;

		private static string CustomSkinName = "CustomSkin_Lilian";

		#endregion Member variables

		#region Constructors
	
		public SnTrackBar()
		{
			EnsureSkinIsCorrect();
			EnsureHeight();
		}

		#endregion Constructors
		
		#region Windows Messages Handling

		/// <summary>
		/// Whenever we change the size of this sensor track bar, let's keep the height at a specific allocated
		/// height to give room to the track bar to draw onto after it has updated the value of the track bar
		/// </summary>
		protected override void OnSizeChanged(System.EventArgs e)
		{
			base.OnSizeChanged(e);
			EnsureHeight();
		}

		/// <summary>
		/// This function is made to ensure a fixed height of this control on every size change
		/// </summary>
		private void EnsureHeight()
		{
			// Assigning the same size again raises no SizeChanged, so the call from OnSizeChanged
			// does not recurse.
			Size = new System.Drawing.Size(Width, _height);
		}

		protected override void OnLookAndFeelChanged(object sender, System.EventArgs e) 
		{
			base.OnLookAndFeelChanged(sender, e);

			EnsureSkinIsCorrect();
		}

		#endregion Windows Messages Handling

		private void EnsureSkinIsCorrect()
		{			
			// Returns early when the skin is already applied, since this runs on every paint and
			// every look-and-feel change.
			if (Properties.LookAndFeel.SkinName == CustomSkinName && !Properties.LookAndFeel.UseDefaultLookAndFeel) 
				return;

			// if this track bar control is not using the custom skin, let's use it
			Properties.LookAndFeel.UseDefaultLookAndFeel = false;
			Properties.LookAndFeel.SkinName = CustomSkinName;
		}

		#region Render

		// Make sure that the colour is consistent with the current state of the track bar (enabled or disabled)
		private static Color EnabledTextColor = Color.Black;
		private static Color DisabledTextColor = Color.Gray;

		protected float ThumbTextIndent
		{
			get { return 1; }
		}
		
		private Font SizeFontForValueLabel(float size)
		{
			var fontFromCurrentSkin = ViewInfo.PaintAppearance.Font;
			return new Font(
				fontFromCurrentSkin.FontFamily.Name,
				size,
				fontFromCurrentSkin.Style,
				fontFromCurrentSkin.Unit,
				fontFromCurrentSkin.GdiCharSet,
				fontFromCurrentSkin.GdiVerticalFont
			);
		}

		protected override void OnPaint(PaintEventArgs e)
		{

			// Label area is the top 10/12 of the thumb: a thumb 24 high gives a label 20 high.
			var thumbLabelRect = new Rectangle(
				ViewInfo.ThumbBounds.X,
				ViewInfo.ThumbBounds.Y,
				ViewInfo.ThumbBounds.Width,
				(ViewInfo.ThumbBounds.Height * 10) / 12
			);

			// initial/empty thumb rendering by the DevExpress track bar control
			base.OnPaint(e);

			// Reapplies the skin if something else changed it since the last paint.
			EnsureSkinIsCorrect();

			// No value label is drawn without an SnTrackBarToolTipController.
			var trackBarDiagnostics = ToolTipController as SnTrackBarToolTipController;
			if (trackBarDiagnostics == null)
				return;
			
			var value = trackBarDiagnostics.TrackBarToolTipValue;

			// Make sure that the font is sized so as to fit within the thumb label
			var sizedFont = SizeFontForValueLabel(IdealValueFontSize);
			var textSize = TextRenderer.MeasureText(value, sizedFont);
			// Text that does not fit inside the thumb label, less 2 px in width or 1 px in height,
			// drops to the 6.5 pt fallback; the fallback is not measured again.
			if (textSize.Width > thumbLabelRect.Width - ThumbLabelBuffer || textSize.Height > thumbLabelRect.Height - ThumbTextIndent)
			{
				sizedFont.Dispose();
				sizedFont = SizeFontForValueLabel(6.5f);
			}

			using (SolidBrush valueTextBrush = new SolidBrush(this.ValueTextColor))
				e.Graphics.DrawString(value, sizedFont, valueTextBrush, thumbLabelRect, ThumbLabelStringFormat);
			sizedFont.Dispose();
		}

		private void DrawThumbNeedle(Graphics graphics,RectangleF virtualThumbBounds)
		{
			// if there is no tickmark to be displayed, do not use the needle
			if (Properties.TickStyle == TickStyle.None)
				return;

			PointF bottomMiddle = new PointF(
				virtualThumbBounds.Right - (virtualThumbBounds.Width / 2),
				virtualThumbBounds.Bottom - (virtualThumbBounds.Height / 2)
			);

			PointF tiptopOfNeedle = new PointF(bottomMiddle.X, virtualThumbBounds.Bottom - 2);
			PointF bottomOfNeedle = new PointF(bottomMiddle.X, virtualThumbBounds.Bottom + 1);
			PointF upperLeft = new PointF(tiptopOfNeedle.X - 6, tiptopOfNeedle.Y);
			PointF upperRight = new PointF(tiptopOfNeedle.X + 6, tiptopOfNeedle.Y);

			/* Needle */
			using (var needleBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
				new RectangleF(upperLeft, new System.Drawing.SizeF(12.0F,1.0F)), Color.LightBlue, Color.White, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
			{
				graphics.FillClosedCurve(needleBrush, new[] { upperLeft, bottomOfNeedle, upperRight });
			}
		}

		#endregion Render

		#region Attributes

		private StringFormat ThumbLabelStringFormat
		{
			get
			{
				// Created on first use and reused on later paints.
				if (_thumbLabelStringFormat == null)

				_thumbLabelStringFormat = new StringFormat()
				{
					Alignment = StringAlignment.Center,
					LineAlignment = StringAlignment.Center
				};

				return _thumbLabelStringFormat;
			}
		}

		public Color ValueTextColor
		{
			get 
			{
				// Grey text when disabled, black otherwise.
				if (!Enabled)
					return DisabledTextColor;
								
				return EnabledTextColor;
			}
		}

		#endregion Attributes
	}

}
