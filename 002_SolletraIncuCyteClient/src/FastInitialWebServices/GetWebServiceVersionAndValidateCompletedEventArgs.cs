namespace Solletra.IncuCyte.Client.FastInitialWebServices
{
    using System;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.7.3190.0")]
    public delegate void GetWebServiceVersionAndValidateCompletedEventHandler(object sender, GetWebServiceVersionAndValidateCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.8.4609.0")]
    public partial class GetWebServiceVersionAndValidateCompletedEventArgs : AsyncCompletedEventArgs
    {
        
        private object[] results;
        
        internal GetWebServiceVersionAndValidateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState)
        {
            this.results = results;
        }
        
        /// <remarks/>
        public int Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int)(this.results[0]));
            }
        }
    }
}
