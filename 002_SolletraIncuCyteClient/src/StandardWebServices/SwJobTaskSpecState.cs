using System;
using System.Xml.Serialization;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class SwJobTaskSpecState : JobTaskSpecState
    {
        private JobTaskIdentifierState identifierField;
        private SwInitialTaskValuesState initialTaskValuesField;

        public JobTaskIdentifierState Identifier
        {
            get { return identifierField; }
            set { identifierField = value; }
        }

        public SwInitialTaskValuesState InitialTaskValues
        {
            get { return initialTaskValuesField; }
            set { initialTaskValuesField = value; }
        }
    }
}
