using System;

namespace Solletra.IncuCyte.Client.StandardWebServices
{
    [Serializable()]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.7.2612.0")]
    [System.Diagnostics.DebuggerStepThrough]
    [System.ComponentModel.DesignerCategory("code")]
    public class UserLoginState
    {
        private UserState userField;
        private string sessionDescriptionField;

        public UserState User
        {
            get { return userField; }
            set { userField = value; }
        }

        public string SessionDescription
        {
            get { return sessionDescriptionField; }
            set { sessionDescriptionField = value; }
        }
    }
}
