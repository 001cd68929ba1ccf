using System.Drawing;

namespace Solletra.IncuCyte.Exports {
    public class ExportDesignerConfig {
        public int Quality { get; set; }

        public int FramesPerSecond { get; set; }

        /// <summary>Stores the cropping too. Normalized 0 to 1.0
        /// ie set Y to be 0.5 if you want to crop off the bottom half of the image.</summary>
        public RectangleF CropPercent { get; set; }

        public float ImageScale { get; set; }
        public Size DestinationSize { get; set; }
    }
}
