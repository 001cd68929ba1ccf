using System;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class OpticsConfigState
    {
        ObjectiveState objectiveField;
        CubeState cubeField;

        public ObjectiveState Objective
        {
            get { return objectiveField; }
            set { objectiveField = value; }
        }

        public CubeState Cube
        {
            get { return cubeField; }
            set { cubeField = value; }
        }
    }
}
