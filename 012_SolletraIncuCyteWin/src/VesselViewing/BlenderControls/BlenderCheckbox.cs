/*
 * Draws a checkbox glyph followed by its label inside a width the host supplies, and gives the
 * label whatever space is left after the glyph. Each Text change runs ComputeNewSizes, which asks
 * the constructor's delegate for the total width and measures the label and the image-not-found
 * suffix. DrawControl then lays out from those cached sizes. When the label contains the
 * image-not-found text, that suffix is drawn in full with its own brush, and the rest of the label
 * is trimmed with an ellipsis to fit.
 */
using DevExpress.XtraNavBar.ViewInfo;
using Solletra.IncuCyte.Win.VesselViewing.BlenderControls.Rollups;
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Solletra.IncuCyte.Win.VesselViewing.BlenderControls
{
    public class BlenderCheckbox : BlenderCheckboxBase
    {
        StringFormat _trimmingStringFormat;
        SolidBrush _noImageTextBrush;

        /// <summary>
        /// The delegate returns the total width, including the glyph, that this control may use; it
        /// is called again on each Text change.
        /// </summary>
        public BlenderCheckbox(Func<ICompactBlenderControl, float> computeTextLengthPixelsMethod)
        {
            _computeTextLenghtPixels = computeTextLengthPixelsMethod;

            _trimmingStringFormat = new StringFormat();
            // Used only for the main part of a label that carries the image-not-found suffix.
            _trimmingStringFormat.Trimming = StringTrimming.EllipsisCharacter;
        }

        /// <summary>
        /// Releases the suffix brush if it was ever created, and clears the field.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if(_noImageTextBrush != null)
            {
                _noImageTextBrush.Dispose();
                _noImageTextBrush = null;
            }
        }

        public override void DrawControl(CustomDrawObjectEventArgs e, Pen buttonPen)
        {
            // We never trim the image not found text.
            // The image not found text is drawn in full and the main text gets whatever room is left.
            var bounds = e.RealBounds;
            Size checkBoxSymbolSize = CheckBoxRenderer.GetGlyphSize(e.Graphics, CheckBoxState);
            // Centres the glyph vertically in the real bounds; e.g. a height of 24 and a glyph
            // height of 13 give Top + 5 (integer division).
            int splitTop = bounds.Top + (bounds.Height - checkBoxSymbolSize.Height) / 2;
            Point cbTopLeftCorner = new Point(Location.X, splitTop);

            // Width left for the label; e.g. a total of 200, a glyph width of 13 and an X of 10
            // leave 177 px.
            float textPixelLength = _totalCheckboxSpaceIncludingCheckBox - checkBoxSymbolSize.Width - cbTopLeftCorner.X;

            Size fullTextSlice = new Size((int)textPixelLength, _fullTextSize.Height);
            Rectangle fullTextRect = new Rectangle(new Point(cbTopLeftCorner.X + checkBoxSymbolSize.Width, cbTopLeftCorner.Y), fullTextSlice);

            if (Text.Contains(IncuCyteConstants.Blender.ImageNotFoundText))
            {
                string mainText = Text.Replace(IncuCyteConstants.Blender.ImageNotFoundText, "");

                // Reserves the measured suffix width, which includes a leading space; with 177 px
                // and a 60 px suffix, the main text gets 117 px.
                fullTextRect.Width = fullTextRect.Width - _noImageFoundTextSize.Width;

                e.Graphics.DrawString(mainText, this.Font, SystemBrushes.ControlText, fullTextRect, _trimmingStringFormat);
                // Drawn at the right edge of the shrunk rectangle, so it sits straight after the
                // area given to the trimmed main text.
                e.Graphics.DrawString($"{IncuCyteConstants.Blender.ImageNotFoundText}", Font, NoImageTextBrush, new PointF(fullTextRect.Right, fullTextRect.Top));
            }
            else
            {
                // No trimming format is used here, so a long label is simply cut off at the
                // rectangle.
                e.Graphics.DrawString(Text, Font, SystemBrushes.ControlText, fullTextRect);
            }

            CheckBoxRenderer.DrawCheckBox(e.Graphics, cbTopLeftCorner, CheckBoxState);
        }

        /// <summary>
        /// Maps Checked and Enabled onto the four renderer states, used both to measure the glyph
        /// and to draw it.
        /// </summary>
        private CheckBoxState CheckBoxState
        {
            get
            {
                if (Checked)
                    return Enabled ? CheckBoxState.CheckedNormal : CheckBoxState.CheckedDisabled;
                else
                    return Enabled ? CheckBoxState.UncheckedNormal : CheckBoxState.UncheckedDisabled;
            }
        }

        /// <summary>
        /// Created on first use and reused until Dispose.
        /// </summary>
        SolidBrush NoImageTextBrush
        {
            get
            {
                if (_noImageTextBrush == null)
                {
                    _noImageTextBrush = new SolidBrush(Color.FromArgb(176, 28, 46));
                }

                return _noImageTextBrush;
            }
        }

        /// <summary>
        /// Caches the sizes that DrawControl reads; it runs only from OnTextChanged.
        /// </summary>
        private void ComputeNewSizes()
        {
            _totalCheckboxSpaceIncludingCheckBox = _computeTextLenghtPixels(this);
            _fullTextSize = TextRenderer.MeasureText(Text, this.Font);
            _noImageFoundTextSize = TextRenderer.MeasureText($" {IncuCyteConstants.Blender.ImageNotFoundText}", Font);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            ComputeNewSizes();
        }

        public override string ToolTipText { get; set; }

        Func<ICompactBlenderControl, float> _computeTextLenghtPixels;
        float _totalCheckboxSpaceIncludingCheckBox;
        Size _fullTextSize;
        Size _noImageFoundTextSize;
    }
}
