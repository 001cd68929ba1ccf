/*
 * An image combo box of chart palettes, where each item holds a Palette and, for standard
 * palettes, an image of coloured swatches. LoadPalettes lists any named custom palettes first,
 * with no image. It then lists each standard palette built for the given chart, together with a
 * swatch strip. All strips are padded to a single size so that one ImageCollection can hold them
 * all. The selection can be read or set either as a Palette object or by palette name.
 * CustomDrawSelectedItem paints the selected item's text followed by its swatch strip.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Security.Permissions;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraCharts;

namespace Solletra.Win.Controls
{
    public class SnChartPaletteComboBox : DevExpress.XtraEditors.ImageComboBoxEdit
    {
        public SnChartPaletteComboBox()
        {
            InitializeComponent();
        }


        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Palette SelectedPalette
        {
            get { return this.EditValue as Palette; }
            set
            {
                // A null value selects the first item instead of clearing the editor, and does
                // nothing when the list is empty.
                if (value == null)
                {
                    if (this.Properties.Items.Count > 0)
                        this.SelectedIndex = 0;
                }
                else
                    this.EditValue = value;
            }
        }
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedPaletteName
        {
            get { return (this.EditValue as Palette)?.Name; }
            set
            {
                // A blank name selects the first item. A name that matches no item sets EditValue
                // to null, and the match uses string.Equals, so case must agree.
                if (string.IsNullOrWhiteSpace (value))
                {
                    if (this.Properties.Items.Count > 0)
                        this.SelectedIndex = 0;
                }
                else
                    this.EditValue = this.Properties.Items.FirstOrDefault (i => value.Equals((i.Value as Palette).Name))?.Value;
            }
        }


        public void LoadPalettes(DevExpress.XtraCharts.Native.IChartContainer chart, IEnumerable<string> nonStandardPalettes = null)
        {
            // The image collection is attached before the items are added, so the item image
            // indexes resolve against it.
            this.Properties.SmallImages = _paletteImageCollection;
            this.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.Properties.PopupSizeable = true;


            string[] paletteNames = Palettes.GetNames();
            Image[] images = new Image[paletteNames.Length];
            // imageSize starts empty and grows to the largest width and height among the standard
            // palette strips.
            Size imageSize = Size.Empty;
            this.Properties.Items.BeginUpdate();
            this.Properties.Items.Clear();
            if (nonStandardPalettes != null)
            {
                foreach (string stringPalette in nonStandardPalettes)
                {
                    // An image index of -1 means no swatch. Custom palettes take list positions
                    // but no images, so standard palette i still uses image index i.
                    ImageComboBoxItem item = new ImageComboBoxItem(new Palette(stringPalette), -1);
                    this.Properties.Items.Add(item);
                }
            }
            for (int i = 0; i < paletteNames.Length; i++)
            {
                Palette palette = Palettes.GetPalette(paletteNames[i], chart);
                Image image = CreateEditorImage(palette);
                images[i] = image;
                if (image.Width > imageSize.Width)
                    imageSize.Width = image.Width;
                if (image.Height > imageSize.Height)
                    imageSize.Height = image.Height;
                ImageComboBoxItem item = new ImageComboBoxItem(palette, i);
                this.Properties.Items.Add(item);
            }
            this.Properties.Items.EndUpdate();


            _paletteImageCollection.BeginInit();
            _paletteImageCollection.Clear();
            _paletteImageCollection.ImageSize = imageSize;
            for (int i = 0; i < images.Length; i++)
            {
                Image image = images[i];
                Bitmap newImage = null;
                // A smaller strip is drawn at the top-left of a new bitmap of the largest size,
                // which starts transparent, and the original is disposed. For example, a 5-colour
                // strip (54×10) becomes 87×10 when an 8-colour strip is the widest.
                if (image.Size != imageSize)
                {
                    try
                    {
                        newImage = new Bitmap(imageSize.Width, imageSize.Height);
                        using (Graphics g = Graphics.FromImage(newImage))
                            g.DrawImage(image, Point.Empty);
                        image.Dispose();
                    }
                    catch
                    {
                        if (newImage != null)
                        {
                            newImage.Dispose();
                            newImage = null;
                        }
                    }
                }
                _paletteImageCollection.AddImage(newImage == null ? image : newImage);
            }
            _paletteImageCollection.EndInit();
            // This selects the first item, which is the first custom palette when any were given.
            this.SelectedPalette = (this.Properties.Items[0] as ImageComboBoxItem).Value as Palette;
        }


        /// <summary>
        /// Only the first item with a matching name is removed, and a missing name does nothing.
        /// The image stays in the collection, so the other items' image indexes stay valid.
        /// </summary>
        public void RemovePalette(string paletteName)
        {
            ImageComboBoxItem item = this.Properties.Items.FirstOrDefault(i => paletteName.Equals((i.Value as Palette).Name));
            if (item != null)
                this.Properties.Items.Remove(item);
        }


        #region Helpers
        private Image CreateEditorImage(Palette palette)
        {
            Bitmap image = null;
            try
            {
                // Each colour takes a 10-px square plus a 1-px gap, with no gap after the last
                // square. For example, 4 colours give a 43×10 bitmap.
                image = new Bitmap((palette.Count * 11) - 1, 10);
                using (Graphics graphics = Graphics.FromImage(image))
                {
                    Rectangle rect = new Rectangle(Point.Empty, new Size(10, 10));
                    for (int i = 0; i < palette.Count; i++)
                    {
                        using (Brush brush = new SolidBrush(palette[i].Color))
                            graphics.FillRectangle(brush, rect);
                        Rectangle borderRect = rect;
                        // DrawRectangle paints Width+1 by Height+1 pixels, so the rectangle is
                        // shrunk by one pixel to keep the gray border inside the 10×10 square.
                        borderRect.Width--;
                        borderRect.Height--;
                        using (Pen borderPen = new Pen(Color.Gray))
                            graphics.DrawRectangle(borderPen, borderRect);
                        rect.X += 11;
                    }
                }
            }
            catch
            {
                // On any drawing failure the partial bitmap is disposed and null is returned.
                if (image != null)
                {
                    image.Dispose();
                    image = null;
                }
            }
            return image;
        }


        /// <summary>
        /// The background is painted white, then the text is drawn at the left edge, sized to its
        /// measured width. The swatch strip, if any, goes 4 px after the text and is clipped 2 px
        /// short of the right edge.
        /// </summary>
        private void CustomDrawSelectedItem (Graphics graphics, Rectangle bounds)
        {
			graphics.FillRectangle(Brushes.White, bounds);

			// Draw text
			AppearanceObject defaultAppearance = this.Properties.Appearance;
            SizeF textSize = graphics.MeasureString(this.Text, defaultAppearance.GetFont());
            Rectangle textRect = bounds;
			textRect.Width = (int)textSize.Width + 1;
			StringFormat drawFormat = new StringFormat()
            {
				Trimming = StringTrimming.EllipsisCharacter,
				FormatFlags = StringFormatFlags.NoWrap,
				LineAlignment = StringAlignment.Center
			};
			graphics.DrawString(this.Text, defaultAppearance.GetFont(), Brushes.Black, textRect, drawFormat);

            // Draw item image
            ImageComboBoxItem combobox = this.SelectedItem as ImageComboBoxItem;
            // Custom palettes have image index -1, so only their text is drawn.
            if (combobox.ImageIndex < 0)
                return;
			Rectangle imageBounds = bounds;
			imageBounds.X = textRect.Right + 4;
			// The centring reads Height before the next line overwrites it. For example, a bounds
			// height of 20 with 10-px images gives Y = 5.
			imageBounds.Y = (imageBounds.Height - this._paletteImageCollection.ImageSize.Height) / 2;
			imageBounds.Width = bounds.Right - imageBounds.X - 2;
			imageBounds.Height = this._paletteImageCollection.ImageSize.Height;			
            graphics.DrawImageUnscaledAndClipped(this._paletteImageCollection.Images[combobox.ImageIndex], imageBounds);
        }
        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.ImageCollection _paletteImageCollection;

        #region Component Designer generated code
        /// <summary>
        /// The image collection is created inside components, so Dispose releases it through
        /// components.Dispose.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SnChartPaletteComboBox));
            this._paletteImageCollection = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this._paletteImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // _paletteImageCollection
            // 
            this._paletteImageCollection.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("_paletteImageCollection.ImageStream")));
            ((System.ComponentModel.ISupportInitialize)(this._paletteImageCollection)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
