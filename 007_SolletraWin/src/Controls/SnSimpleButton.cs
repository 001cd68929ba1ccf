/*
 * A button whose content box is sized from its own text and image rather than from the rectangle
 * the painter is given. CreateViewInfo supplies a view info whose painter computes the bounds as
 * the measured text width plus any image width, at the client area's height. Disabled text is
 * drawn in white.
 */
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.ViewInfo;
using System.Drawing;
using System.Windows.Forms;

namespace Solletra.Win.Controls
{
	/// <summary>
	/// A simple button that makes sure that its text and image are never changed by editing its appearance.
	/// </summary>
	public class SnSimpleButton : SimpleButton
	{
		public SnSimpleButton()
		{
			this.AppearanceDisabled.ForeColor = Color.White;
		}

		protected override BaseStyleControlViewInfo CreateViewInfo()
		{
			return new SizeMaintainingSimpleButtonViewInfo(this);
		}

		private class SizeMaintainingSimpleButtonViewInfo : SimpleButtonViewInfo
		{
			private SnSimpleButton _button;

			public SizeMaintainingSimpleButtonViewInfo(SnSimpleButton owner) : base(owner)
			{
				_button = owner;
			}

			protected override EditorButtonPainter GetButtonPainter()
			{
				// Each call builds a fresh painter bound to the owning button.
				return new SizeMaintainingButtonPainter((this.Owner as SnSimpleButton));
			}
		}

		private class SizeMaintainingButtonPainter : EditorButtonPainter
		{
			private SnSimpleButton _button;

			public SizeMaintainingButtonPainter(SnSimpleButton button) : base(new ObjectPainter())
			{
				_button = button;
			}

			public override Rectangle CalcBoundsByClientRectangle(ObjectInfoArgs e, Rectangle client)
			{
				// Text measuring 60 pixels with a 16-pixel image yields a 76-pixel-wide rectangle
				// at the client origin; the client argument passed in plays no part.
				Size result = TextRenderer.MeasureText(_button.Text, _button.Font);
				int width = result.Width;
				if (_button.ImageOptions?.Image != null)
				{
					width += _button.ImageOptions.Image.Width;
				}
				return new Rectangle(_button.ClientRectangle.Location, new Size(width, _button.ClientRectangle.Height));
			}

			protected override void DrawButton(ObjectInfoArgs e)
			{
				base.DrawButton(e);
			}

		}
	}
}
