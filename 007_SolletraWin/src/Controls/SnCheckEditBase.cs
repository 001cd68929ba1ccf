/*
 * An abstract base for check-style editors that draw their own glyphs. It sets a user-defined
 * check style, the Office 2013 skin and fixed sizing. It then assigns checked and unchecked
 * pictures taken from a cache keyed by height, which each subclass supplies, and assigns them
 * again on every resize. The pens, brushes and colours are static and shared by all subclasses.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Solletra.Win.Controls
{
    public abstract class SnCheckEditBase : CheckEdit
	{
		/// <summary>
		/// Each subclass returns its own static dictionary, so each kind of glyph is cached
		/// separately, keyed by the control's Height.
		/// </summary>
		protected abstract Dictionary<int, Tuple<Bitmap, Bitmap>> SizedBitmapsCache { get; }

		public SnCheckEditBase () : base()
		{
			this.Properties.CheckStyle = CheckStyles.UserDefined;
			this.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Properties.LookAndFeel.SkinName = "Office 2013";
			this.Properties.Appearance.TextOptions.Trimming = Trimming.EllipsisWord;
			this.Properties.AutoWidth = false;
			this.Properties.AutoHeight = false;

			// This call reaches subclass overrides before the subclass constructor body runs.
			// SizedBitmapsCache is already usable here because the subclasses set it in
			// initializers, which C# runs before the base constructor.
			CreateImages();
		}

		protected override void OnResize (EventArgs e)
		{
			base.OnResize(e);
			CreateImages();
		}

        protected abstract Bitmap CreateCheckedImage();

        protected abstract Bitmap CreateUncheckedImage();

        private void CreateImages ()
        {
            // In design mode nothing is built or cached.
            if (IsDesignMode)
                return;
            Tuple<Bitmap, Bitmap> bitmaps;
            // The first control at a given height builds both images and caches them, including
            // null for heights below 16. Later controls of that height reuse the same Bitmap
            // objects.
            if (!SizedBitmapsCache.TryGetValue(Height, out bitmaps))
            {
                var uncheckedImage = CreateUncheckedImage();
                var checkedImage = CreateCheckedImage();
                bitmaps = new Tuple<Bitmap, Bitmap>(uncheckedImage, checkedImage);
                SizedBitmapsCache.Add(Height, bitmaps);
            }
            this.Properties.PictureUnchecked = bitmaps.Item1;
            this.Properties.PictureChecked = bitmaps.Item2;
        }


        protected static readonly Color BorderColor = Color.DarkGray;

		protected static readonly Pen BorderPen = new
			Pen(BorderColor);

		protected static readonly Color FillColor = Color.White;

		protected static readonly Brush FillBrush = new
			SolidBrush(FillColor);

		/// <summary>
		/// The checked fill uses the application's active colour.
		/// </summary>
		protected static readonly Color CheckedBackgroundColor = SolletraWinConstants.ActiveColor;

		protected static readonly Brush CheckedBackgroundBrush = new
			SolidBrush(CheckedBackgroundColor);

		protected static readonly Color CheckedColor = Color.White;

		protected static readonly Pen CheckedPen = new
			Pen (CheckedColor, 2);
	}
}
