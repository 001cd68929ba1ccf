namespace Solletra.IncuCyte.Client.FastInitialWebServices
{
    using System;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void GetDeviceTimeCompletedEventHandler(object sender, GetDeviceTimeCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4609.0")]
    public partial class GetDeviceTimeCompletedEventArgs : AsyncCompletedEventArgs
    {
        private object[] results;
        
        internal GetDeviceTimeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }

        /// <remarks/>
        public IncuCyteMachineTime Result
        {
            get
            {
                this.RaiseExceptionIfNecessary();
                return ((IncuCyteMachineTime)(this.results[0]));
            }
        }
    }
}
