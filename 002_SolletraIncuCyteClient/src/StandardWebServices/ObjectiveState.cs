using System;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class ObjectiveState
    {
        SnSizeFState correctedFov_mmField;
        int idField;
        ObjectiveMagnificationCode magnificationCodeField;
        float magnificationFactorField;
        string nameField;

        public SnSizeFState CorrectedFov_mm
        {
            get { return correctedFov_mmField; }
            set { correctedFov_mmField = value; }
        }

        public int ID
        {
            get { return idField; }
            set { idField = value; }
        }

        public ObjectiveMagnificationCode MagnificationCode
        {
            get { return magnificationCodeField; }
            set { magnificationCodeField = value; }
        }

        public float MagnificationFactor
        {
            get { return magnificationFactorField; }
            set { magnificationFactorField = value; }
        }

        public string Name
        {
            get { return nameField; }
            set { nameField = value; }
        }

        public int? InstalledPositionID { get; set; }
    }
}
