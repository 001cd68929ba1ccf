using System;
using System.Xml.Serialization;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class ImageSizeState
    {
        private int width_pixelsField;
        private int height_pixelsField;
        private float micronsPerPixelField;

        public int Width_pixels
        {
            get { return width_pixelsField; }
            set { width_pixelsField = value; }
        }

        public int Height_pixels
        {
            get { return height_pixelsField; }
            set { height_pixelsField = value; }
        }

        public float MicronsPerPixel
        {
            get { return micronsPerPixelField; }
            set { micronsPerPixelField = value; }
        }
    }
}
