using System;
using System.Drawing;
using System.Windows.Forms;
using Solletra.Drawing;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Exports;
using Solletra.IncuCyte.Exports.DeepViews;

namespace Solletra.IncuCyte.Win.Exports
{
    /// <summary>
    /// The export designer page's control: previews the first exportable image of the export and
    /// holds the crop, scale, quality and frame rate the export uses.
    /// </summary>
    public class ExportDesigner : UserControl
    {
        private readonly PictureBox _preview = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
        private readonly NumericUpDown _scale = new NumericUpDown { Minimum = 1, Maximum = 400, Value = 100 };
        private readonly NumericUpDown _quality = new NumericUpDown { Minimum = 1, Maximum = 10, Value = 10 };
        private readonly NumericUpDown _fps = new NumericUpDown { Minimum = 1, Maximum = 60, Value = 10 };
        private readonly Label _sizeLabel = new Label { AutoSize = true };
        private DvImageExportContext _context;
        private Size _sourceSize;
        private RectangleF _cropPercent = new RectangleF(0, 0, 1, 1);

        public ExportDesigner()
        {
            var settings = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            settings.Controls.AddRange(new Control[]
            {
                new Label { Text = "Scaling %", AutoSize = true }, _scale,
                new Label { Text = "Quality", AutoSize = true }, _quality,
                new Label { Text = "Frames/s", AutoSize = true }, _fps, _sizeLabel
            });
            Controls.Add(_preview);
            Controls.Add(settings);
            _scale.ValueChanged += (s, e) => ShowDestinationSize();
        }

        /// <summary>The settings as they stand, with the output size they give.</summary>
        public ExportDesignerConfig ExportDesignerConfig => new ExportDesignerConfig
        {
            CropPercent = _cropPercent,
            ImageScale = (float)_scale.Value / 100f,
            Quality = (int)_quality.Value,
            FramesPerSecond = (int)_fps.Value,
            DestinationSize = GetDestinationSize(_sourceSize, _cropPercent, (float)_scale.Value / 100f)
        };

        /// <summary>The size of an image of sourceSize once cropped to cropPercent (fractions) and scaled.</summary>
        public static Size GetDestinationSize(Size sourceSize, RectangleF cropPercent, float imageScale)
        {
            var crop = cropPercent.ExpandToRectangle(sourceSize);
            return new Size(Math.Max(1, (int)Math.Round(crop.Width * imageScale)), Math.Max(1, (int)Math.Round(crop.Height * imageScale)));
        }

        /// <summary>
        /// Loads the preview through loader (null: nothing can be exported) and takes the starting
        /// settings; the preferences and api belong to the full designer's extra options.
        /// </summary>
        public void LoadContext(IncuCyteUserPreferences prefs, DvImageExportContext context, Func<ExportDesignerAfterLoadContext> loader,
            RectangleF cropPercent, Size destinationSize, int quality, int fps, string typeCode, bool showLoadingMessageImmediate, IImageExportApi api)
        {
            _context = context;
            var loaded = loader();
            _preview.Image = loaded?.Image;
            _sourceSize = loaded?.ImageSize.Size_pixels ?? context.ImageExportProviderContext.ImageExportProviderState.ImageSize.Size_pixels;
            ApplySettings(cropPercent, (float)_scale.Value / 100f, quality, fps, false);
        }

        /// <summary>
        /// Takes the settings; with autoScale the scale is lowered so the output fits the
        /// context's export size limits.
        /// </summary>
        public void ApplySettings(RectangleF cropPercent, float scale, int quality, int fps, bool autoScale)
        {
            _cropPercent = cropPercent.IsEmpty ? new RectangleF(0, 0, 1, 1) : cropPercent;
            if (autoScale && _context != null)
            {
                var limits = _context.ExportSizeLimits;
                var full = GetDestinationSize(_sourceSize, _cropPercent, 1f);
                if (limits.MaxWidth.HasValue)
                    scale = Math.Min(scale, (float)limits.MaxWidth.Value / full.Width);
                if (limits.MaxHeight.HasValue)
                    scale = Math.Min(scale, (float)limits.MaxHeight.Value / full.Height);
            }
            _scale.Value = Math.Max(_scale.Minimum, Math.Min(_scale.Maximum, (decimal)Math.Round(scale * 100f)));
            _quality.Value = Math.Max(_quality.Minimum, Math.Min(_quality.Maximum, quality));
            _fps.Value = Math.Max(_fps.Minimum, Math.Min(_fps.Maximum, fps));
            ShowDestinationSize();
        }

        private void ShowDestinationSize()
        {
            var size = GetDestinationSize(_sourceSize, _cropPercent, (float)_scale.Value / 100f);
            _sizeLabel.Text = $"{size.Width} x {size.Height} pixels";
        }
    }
}
