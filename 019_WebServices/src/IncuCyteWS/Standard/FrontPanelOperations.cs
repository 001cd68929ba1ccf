#pragma warning disable 1591

namespace WebServices.IncuCyteWS.Standard {
    using WebServices.DTO;
    
    /// <summary>
    /// The operations of the device's Standard service that the front panel calls, in the form the
    /// proxy generator gives every operation: a call, its Async pair and its Completed event.
    /// </summary>
    [System.Web.Services.WebServiceBindingAttribute(Name="StandardSoap", Namespace="http://alviro.com/IncuCyteWS/")]
    public partial class Standard : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Completion callback for the asynchronous calls, made on the first RunOpticsCalTestsAsync
        /// call and reused by every later call on this instance; the three fields below follow the
        /// same rule.
        /// </summary>
        private System.Threading.SendOrPostCallback RunOpticsCalTestsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RunSpatialCalTestsOperationCompleted;
        
        private System.Threading.SendOrPostCallback RunFlrCalTestsOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDeviceActivityOperationCompleted;
        
        /// <summary>
        /// Raised once for each asynchronous call after the reply, fault or cancellation arrives,
        /// whether or not the call succeeded; handlers read Result, Error or Cancelled from the
        /// event args.
        /// </summary>
        public event RunOpticsCalTestsCompletedEventHandler RunOpticsCalTestsCompleted;
        
        public event RunSpatialCalTestsCompletedEventHandler RunSpatialCalTestsCompleted;
        
        public event RunFlrCalTestsCompletedEventHandler RunFlrCalTestsCompleted;
        
        public event GetDeviceActivityCompletedEventHandler GetDeviceActivityCompleted;
        
        /// <summary>
        /// The action URI and both namespaces must match the service's binding exactly, or the
        /// service does not recognise the request; Literal with Wrapped puts the parameters inside
        /// one element named after the operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/RunOpticsCalTests", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RunOpticsCalTestsResp RunOpticsCalTests() {
            // Blocks until the reply arrives; a SOAP fault or transport failure comes out of
            // Invoke as an exception. An empty array means the request carries no parameters.
            object[] results = this.Invoke("RunOpticsCalTests", new object[0]);
            return ((RunOpticsCalTestsResp)(results[0]));
        }
        
        public void RunOpticsCalTestsAsync() {
            this.RunOpticsCalTestsAsync(null);
        }
        
        /// <summary>
        /// userState comes back unchanged in the event args, so a caller with several calls in
        /// flight can tell their completions apart; the overload above passes null.
        /// </summary>
        public void RunOpticsCalTestsAsync(object userState) {
            // The null check builds the delegate only once, so repeated calls allocate no new
            // callback.
            if ((this.RunOpticsCalTestsOperationCompleted == null)) {
                this.RunOpticsCalTestsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRunOpticsCalTestsOperationCompleted);
            }
            this.InvokeAsync("RunOpticsCalTests", new object[0], this.RunOpticsCalTestsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without subscribers the reply is dropped, including any error it carries, so a caller
        /// that never subscribes learns nothing of a failed call.
        /// </summary>
        private void OnRunOpticsCalTestsOperationCompleted(object arg) {
            if ((this.RunOpticsCalTestsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RunOpticsCalTestsCompleted(this, new RunOpticsCalTestsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/RunSpatialCalTests", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RunSpatialCalTestsResp RunSpatialCalTests(DrawerPositionCode position, bool confirm) {
            // Arguments go in the order of the C# parameters and are serialized under their names,
            // so renaming or reordering position and confirm changes the request the service
            // receives.
            object[] results = this.Invoke("RunSpatialCalTests", new object[] {
                        position, confirm});
            return ((RunSpatialCalTestsResp)(results[0]));
        }
        
        public void RunSpatialCalTestsAsync(DrawerPositionCode position, bool confirm) {
            this.RunSpatialCalTestsAsync(position, confirm, null);
        }
        
        /// <summary>
        /// Same pattern as RunOpticsCalTestsAsync, but position and confirm are packed into the
        /// argument array that InvokeAsync serializes.
        /// </summary>
        public void RunSpatialCalTestsAsync(DrawerPositionCode position, bool confirm, object userState) {
            if ((this.RunSpatialCalTestsOperationCompleted == null)) {
                this.RunSpatialCalTestsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRunSpatialCalTestsOperationCompleted);
            }
            this.InvokeAsync("RunSpatialCalTests", new object[] {
                        position, confirm}, this.RunSpatialCalTestsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Same as the optics handler; Results holds the reply, which is turned into a
        /// RunSpatialCalTestsResp only when a handler reads Result.
        /// </summary>
        private void OnRunSpatialCalTestsOperationCompleted(object arg) {
            if ((this.RunSpatialCalTestsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RunSpatialCalTestsCompleted(this, new RunSpatialCalTestsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/RunFlrCalTests", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RunFlrCalTestsResp RunFlrCalTests() {
            object[] results = this.Invoke("RunFlrCalTests", new object[0]);
            return ((RunFlrCalTestsResp)(results[0]));
        }
        
        public void RunFlrCalTestsAsync() {
            this.RunFlrCalTestsAsync(null);
        }
        
        public void RunFlrCalTestsAsync(object userState) {
            if ((this.RunFlrCalTestsOperationCompleted == null)) {
                this.RunFlrCalTestsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRunFlrCalTestsOperationCompleted);
            }
            // Carries no parameters, like the optics run; only the operation name and the callback
            // differ.
            this.InvokeAsync("RunFlrCalTests", new object[0], this.RunFlrCalTestsOperationCompleted, userState);
        }
        
        private void OnRunFlrCalTestsOperationCompleted(object arg) {
            if ((this.RunFlrCalTestsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RunFlrCalTestsCompleted(this, new RunFlrCalTestsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetDeviceActivity", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetDeviceActivityResp GetDeviceActivity() {
            // Returns at once with the current activity; the value is in the Value property of the
            // reply.
            object[] results = this.Invoke("GetDeviceActivity", new object[0]);
            return ((GetDeviceActivityResp)(results[0]));
        }
        
        public void GetDeviceActivityAsync() {
            this.GetDeviceActivityAsync(null);
        }
        
        public void GetDeviceActivityAsync(object userState) {
            if ((this.GetDeviceActivityOperationCompleted == null)) {
                this.GetDeviceActivityOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeviceActivityOperationCompleted);
            }
            this.InvokeAsync("GetDeviceActivity", new object[0], this.GetDeviceActivityOperationCompleted, userState);
        }
        
        private void OnGetDeviceActivityOperationCompleted(object arg) {
            if ((this.GetDeviceActivityCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDeviceActivityCompleted(this, new GetDeviceActivityCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
    }
    
    public delegate void RunOpticsCalTestsCompletedEventHandler(object sender, RunOpticsCalTestsCompletedEventArgs e);
    
    public partial class RunOpticsCalTestsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The deserialized reply elements, with the return value at index 0; this is null or
        /// incomplete when the call failed.
        /// </summary>
        private object[] results;
        
        /// <summary>
        /// Internal, so only the completion handlers in this assembly create these args; Error and
        /// Cancelled go to AsyncCompletedEventArgs.
        /// </summary>
        internal RunOpticsCalTestsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RunOpticsCalTestsResp Result {
            get {
                // Throws InvalidOperationException if the call was cancelled, or
                // TargetInvocationException wrapping Error if it failed, so a bad reply is never
                // cast. Check Error first to avoid the throw.
                this.RaiseExceptionIfNecessary();
                return ((RunOpticsCalTestsResp)(this.results[0]));
            }
        }
    }
    
    public delegate void RunSpatialCalTestsCompletedEventHandler(object sender, RunSpatialCalTestsCompletedEventArgs e);
    
    public partial class RunSpatialCalTestsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RunSpatialCalTestsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RunSpatialCalTestsResp Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((RunSpatialCalTestsResp)(this.results[0]));
            }
        }
    }
    
    public delegate void RunFlrCalTestsCompletedEventHandler(object sender, RunFlrCalTestsCompletedEventArgs e);
    
    public partial class RunFlrCalTestsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal RunFlrCalTestsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public RunFlrCalTestsResp Result {
            get {
                // Same guard as the other Result getters; the cast only runs after a successful
                // call.
                this.RaiseExceptionIfNecessary();
                return ((RunFlrCalTestsResp)(this.results[0]));
            }
        }
    }
    
    public delegate void GetDeviceActivityCompletedEventHandler(object sender, GetDeviceActivityCompletedEventArgs e);
    
    public partial class GetDeviceActivityCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDeviceActivityCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public GetDeviceActivityResp Result {
            get {
                // A handler that reads Result for a failed call gets the exception here rather
                // than a null response.
                this.RaiseExceptionIfNecessary();
                return ((GetDeviceActivityResp)(this.results[0]));
            }
        }
    }
    
    /// <summary>
    /// Every reply of the service carries its outcome as text (Succeeded, Failed or Exception) and messages.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public partial class WebServicesResponse {
        
        /// <summary>
        /// A plain string rather than an enum, so any status text the service sends deserializes,
        /// and callers must compare it as text.
        /// </summary>
        public string Status { get; set; }
        
        public string ShortMessage { get; set; }
        
        public string LongMessage { get; set; }
        
        /// <summary>
        /// An assembly-qualified type name; Type.GetType can turn it back into a Type only if that
        /// assembly can be loaded in this process.
        /// </summary>
        public string ExceptionTypeAssemblyQualifiedName { get; set; }
        
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public partial class RunOpticsCalTestsResp : WebServicesResponse {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public partial class RunSpatialCalTestsResp : WebServicesResponse {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public partial class RunFlrCalTestsResp : WebServicesResponse {
    }
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public partial class GetDeviceActivityResp : WebServicesResponse {
        
        /// <summary>
        /// XmlSerializer reads and writes enum values by member name, so a name the service sends
        /// that this enum lacks makes deserializing the reply fail.
        /// </summary>
        public DeviceActivityTypeCode Value { get; set; }
    }
    
    /// <summary>
    /// The drawer tray a spatial calibration runs on; sent by name.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://alviro.com/IncuCyteWS/")]
    public enum DrawerPositionCode {
        /// <summary>
        /// Numbering starts at 1, so default(DrawerPositionCode) is 0 and names no member: a
        /// position left unset, such as a new field's value, makes XmlSerializer throw
        /// InvalidOperationException when it builds the request.
        /// </summary>
        Front = 1,
        Middle = 2,
        Rear = 3,
    }
}

#pragma warning restore 1591
