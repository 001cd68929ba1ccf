namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.7.2612.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PhaseObject
    {
        private int indexField;

        private bool passedField;

        private float areaField;

        private float eccentricityField;

        private float meanEntropyField;

        private float meanBrightnessField;

        public int Index {
            get {
                return this.indexField;
            }
            set {
                this.indexField = value;
            }
        }

        public bool Passed {
            get {
                return this.passedField;
            }
            set {
                this.passedField = value;
            }
        }

        public float Area {
            get {
                return this.areaField;
            }
            set {
                this.areaField = value;
            }
        }

        public float Eccentricity {
            get {
                return this.eccentricityField;
            }
            set {
                this.eccentricityField = value;
            }
        }

        public float MeanEntropy {
            get {
                return this.meanEntropyField;
            }
            set {
                this.meanEntropyField = value;
            }
        }

        public float MeanBrightness {
            get {
                return this.meanBrightnessField;
            }
            set {
                this.meanBrightnessField = value;
            }
        }
    }
}
