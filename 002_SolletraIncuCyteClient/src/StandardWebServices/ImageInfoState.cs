using System;
using System.Xml.Serialization;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class ImageInfoState
    {
        private ImageSizeState sizeField;
        private float? scaleField;
        private float? biasField;
        private float? noiseStdField;

        public ImageSizeState Size
        {
            get { return sizeField; }
            set { sizeField = value; }
        }

        public float? Scale
        {
            get { return scaleField; }
            set { scaleField = value; }
        }

        public float? Bias
        {
            get { return biasField; }
            set { biasField = value; }
        }

        public float? NoiseStd
        {
            get { return noiseStdField; }
            set { noiseStdField = value; }
        }
    }
}
