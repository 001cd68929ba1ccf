/*
 * Client-side SOAP calls for scratch-wound jobs: fetching wound and colour mask image payloads,
 * initial wound masks, job records, job details, job-wide specs and analysis tasks, adding a job
 * and saving a task result. Most operations come as a blocking method, two asynchronous overloads
 * and a private completion handler. The blocking method hands its arguments to the inherited
 * Invoke, which serializes them into a document/literal wrapped SOAP request and returns the
 * response values as an object array. The asynchronous overloads start the same operation through
 * InvokeAsync and return at once. Later the completion handler turns the framework's generic
 * result into a typed event argument and raises the operation's Completed event. The only state
 * shared between calls is one lazily created callback delegate field per operation, reused for
 * every asynchronous call on this proxy instance.
 */
namespace WebServices.IncuCyteWS.Standard {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class Standard : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public void GetScratchWoundWoundMaskImagePayloadAsync(JobTaskIdentifierState identifier, object userState) {
            // The delegate is built on the first asynchronous call and cached in the field, so
            // later calls on this proxy reuse it instead of allocating a new one each time.
            if ((this.GetScratchWoundWoundMaskImagePayloadOperationCompleted == null)) {
                this.GetScratchWoundWoundMaskImagePayloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScratchWoundWoundMaskImagePayloadOperationCompleted);
            }
            // The string must match the name of a method on this class that carries a
            // SoapDocumentMethod attribute, because InvokeAsync looks up that method's SOAP
            // metadata by name; renaming the blocking method without changing this string breaks
            // the call at run time. The call returns before any network reply arrives.
            base.InvokeAsync("GetScratchWoundWoundMaskImagePayload", new object[] {
                        identifier}, this.GetScratchWoundWoundMaskImagePayloadOperationCompleted, userState);
        }
        
        /// <summary>
        /// InvokeAsync posts this callback through the synchronization context captured when the
        /// call started, so on a UI thread the event is raised back on that thread.
        /// </summary>
        private void OnGetScratchWoundWoundMaskImagePayloadOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped here, including any Error the call
            // produced, so callers who need the result or the failure must subscribe before
            // starting the call.
            if ((this.GetScratchWoundWoundMaskImagePayloadCompleted != null)) {
                // The framework always passes an InvokeCompletedEventArgs here, which holds the
                // response values, any exception, the cancel flag and the caller's userState.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results is passed as the raw object array; the typed event argument class is
                // what presents element 0 as this operation's response type.
                this.GetScratchWoundWoundMaskImagePayloadCompleted(this, new GetScratchWoundWoundMaskImagePayloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScratchWoundWoundMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetScratchWoundWoundMaskImagePayloadLite(JobTaskIdentifierState identifier) {
            // Invoke blocks until the reply is read and deserialized, and a SOAP fault from the
            // server comes back as a thrown exception rather than as a return value. The argument
            // array is matched by position to this method's parameters, so its order must follow
            // the signature.
            object[] results = this.Invoke("GetScratchWoundWoundMaskImagePayloadLite", new object[] {
                        identifier});
            // Element 0 of the results is the method's return value; the cast throws
            // InvalidCastException if the deserialized object is of another type.
            return ((GetJobImagePayloadLiteResp)(results[0]));
        }
        
        /// <remarks/>
        public void GetScratchWoundWoundMaskImagePayloadLiteAsync(JobTaskIdentifierState identifier) {
            // Passing a null userState means the caller cannot tell concurrent calls apart in the
            // Completed event, and it cannot cancel this call selectively with CancelAsync.
            this.GetScratchWoundWoundMaskImagePayloadLiteAsync(identifier, null);
        }
        
        /// <remarks/>
        public void GetScratchWoundWoundMaskImagePayloadLiteAsync(JobTaskIdentifierState identifier, object userState) {
            // Same lazy one-time creation as the other operations; each operation keeps its own
            // field so each raises only its own event.
            if ((this.GetScratchWoundWoundMaskImagePayloadLiteOperationCompleted == null)) {
                this.GetScratchWoundWoundMaskImagePayloadLiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScratchWoundWoundMaskImagePayloadLiteOperationCompleted);
            }
            // The Lite form takes the same identifier as its full counterpart but replies with the
            // shared GetJobImagePayloadLiteResp type, which several operations in this class
            // return.
            base.InvokeAsync("GetScratchWoundWoundMaskImagePayloadLite", new object[] {
                        identifier}, this.GetScratchWoundWoundMaskImagePayloadLiteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the Lite event with Lite-specific event arguments, so a subscriber to the
        /// full-payload event is never called for a Lite request.
        /// </summary>
        private void OnGetScratchWoundWoundMaskImagePayloadLiteOperationCompleted(object arg) {
            if ((this.GetScratchWoundWoundMaskImagePayloadLiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScratchWoundWoundMaskImagePayloadLiteCompleted(this, new GetScratchWoundWoundMaskImagePayloadLiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScratchWoundInitialWoundMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSwInitialWoundMaskImagePayloadResp GetScratchWoundInitialWoundMaskImagePayload(int jobID, SwellState sw, SwellSiteState sws) {
            // Three values go out in the order jobID, sw, sws; with the wrapped style each is
            // written as a child element named after its parameter inside a request element named
            // after the operation.
            object[] results = this.Invoke("GetScratchWoundInitialWoundMaskImagePayload", new object[] {
                        jobID,
                        sw,
                        sws});
            // The reply is cast to GetSwInitialWoundMaskImagePayloadResp, a type distinct from the
            // Lite variant's response.
            return ((GetSwInitialWoundMaskImagePayloadResp)(results[0]));
        }
        
        /// <remarks/>
        public void GetScratchWoundInitialWoundMaskImagePayloadAsync(int jobID, SwellState sw, SwellSiteState sws) {
            // Forwards with a null userState to the four-argument overload, which does the actual
            // work.
            this.GetScratchWoundInitialWoundMaskImagePayloadAsync(jobID, sw, sws, null);
        }
        
        /// <remarks/>
        public void GetScratchWoundInitialWoundMaskImagePayloadAsync(int jobID, SwellState sw, SwellSiteState sws, object userState) {
            // First use sets up the cached callback for the initial-wound-mask operation.
            if ((this.GetScratchWoundInitialWoundMaskImagePayloadOperationCompleted == null)) {
                this.GetScratchWoundInitialWoundMaskImagePayloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScratchWoundInitialWoundMaskImagePayloadOperationCompleted);
            }
            // The argument order here must match the blocking method's signature, because
            // InvokeAsync uses that method's metadata to serialize the array.
            base.InvokeAsync("GetScratchWoundInitialWoundMaskImagePayload", new object[] {
                        jobID,
                        sw,
                        sws}, this.GetScratchWoundInitialWoundMaskImagePayloadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs after the initial-wound-mask request finishes, fails or is cancelled; the Cancelled
        /// and Error values are passed through unchanged.
        /// </summary>
        private void OnGetScratchWoundInitialWoundMaskImagePayloadOperationCompleted(object arg) {
            if ((this.GetScratchWoundInitialWoundMaskImagePayloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScratchWoundInitialWoundMaskImagePayloadCompleted(this, new GetScratchWoundInitialWoundMaskImagePayloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScratchWoundInitialWoundMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetScratchWoundInitialWoundMaskImagePayloadLite(int jobID, SwellState sw, SwellSiteState sws) {
            // Sends the same three values as the full initial-mask call, but names a different
            // operation and expects the shared Lite response type.
            object[] results = this.Invoke("GetScratchWoundInitialWoundMaskImagePayloadLite", new object[] {
                        jobID,
                        sw,
                        sws});
            // A null reply element passes through the cast as null, so callers should check the
            // returned object before using it.
            return ((GetJobImagePayloadLiteResp)(results[0]));
        }
        
        /// <remarks/>
        public void GetScratchWoundInitialWoundMaskImagePayloadLiteAsync(int jobID, SwellState sw, SwellSiteState sws) {
            // Convenience overload; a null userState is forwarded.
            this.GetScratchWoundInitialWoundMaskImagePayloadLiteAsync(jobID, sw, sws, null);
        }
        
        /// <remarks/>
        public void GetScratchWoundInitialWoundMaskImagePayloadLiteAsync(int jobID, SwellState sw, SwellSiteState sws, object userState) {
            // Each Lite operation has its own cached callback field, kept apart from the
            // full-payload one.
            if ((this.GetScratchWoundInitialWoundMaskImagePayloadLiteOperationCompleted == null)) {
                this.GetScratchWoundInitialWoundMaskImagePayloadLiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScratchWoundInitialWoundMaskImagePayloadLiteOperationCompleted);
            }
            // Returns at once; the result arrives only through the initial-mask Lite Completed
            // event.
            base.InvokeAsync("GetScratchWoundInitialWoundMaskImagePayloadLite", new object[] {
                        jobID,
                        sw,
                        sws}, this.GetScratchWoundInitialWoundMaskImagePayloadLiteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the generic completion data in the initial-mask Lite event argument type.
        /// </summary>
        private void OnGetScratchWoundInitialWoundMaskImagePayloadLiteOperationCompleted(object arg) {
            if ((this.GetScratchWoundInitialWoundMaskImagePayloadLiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScratchWoundInitialWoundMaskImagePayloadLiteCompleted(this, new GetScratchWoundInitialWoundMaskImagePayloadLiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSwColor1MaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSwColor1MaskImagePayloadResp GetSwColor1MaskImagePayload(JobTaskIdentifierState identifier) {
            // The single identifier object is serialized whole, with all its public serializable
            // members, as one child element of the request.
            object[] results = this.Invoke("GetSwColor1MaskImagePayload", new object[] {
                        identifier});
            // Cast to the colour-1 response type, which is distinct from the colour-2 one.
            return ((GetSwColor1MaskImagePayloadResp)(results[0]));
        }
        
        /// <remarks/>
        public void GetSwColor1MaskImagePayloadAsync(JobTaskIdentifierState identifier) {
            // Forwards to the two-argument overload with a null userState.
            this.GetSwColor1MaskImagePayloadAsync(identifier, null);
        }
        
        /// <remarks/>
        public void GetSwColor1MaskImagePayloadAsync(JobTaskIdentifierState identifier, object userState) {
            // Lazily creates the colour-1 completion callback.
            if ((this.GetSwColor1MaskImagePayloadOperationCompleted == null)) {
                this.GetSwColor1MaskImagePayloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSwColor1MaskImagePayloadOperationCompleted);
            }
            // The name string is what ties this asynchronous call to the colour-1 SOAP action
            // declared on the blocking method.
            base.InvokeAsync("GetSwColor1MaskImagePayload", new object[] {
                        identifier}, this.GetSwColor1MaskImagePayloadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised only when something has subscribed to the colour-1 event.
        /// </summary>
        private void OnGetSwColor1MaskImagePayloadOperationCompleted(object arg) {
            if ((this.GetSwColor1MaskImagePayloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSwColor1MaskImagePayloadCompleted(this, new GetSwColor1MaskImagePayloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSwColor2MaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSwColor2MaskImagePayloadResp GetSwColor2MaskImagePayload(JobTaskIdentifierState identifier) {
            // Same request shape as colour 1; the server tells the channels apart only by the
            // operation name and its SOAP action.
            object[] results = this.Invoke("GetSwColor2MaskImagePayload", new object[] {
                        identifier});
            // Cast to the colour-2 specific response type.
            return ((GetSwColor2MaskImagePayloadResp)(results[0]));
        }
        
        /// <remarks/>
        public void GetSwColor2MaskImagePayloadAsync(JobTaskIdentifierState identifier) {
            // Forwards with a null userState.
            this.GetSwColor2MaskImagePayloadAsync(identifier, null);
        }
        
        /// <remarks/>
        public void GetSwColor2MaskImagePayloadAsync(JobTaskIdentifierState identifier, object userState) {
            // Colour-2 keeps its own cached callback, separate from colour-1.
            if ((this.GetSwColor2MaskImagePayloadOperationCompleted == null)) {
                this.GetSwColor2MaskImagePayloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSwColor2MaskImagePayloadOperationCompleted);
            }
            // Starts the colour-2 request without blocking.
            base.InvokeAsync("GetSwColor2MaskImagePayload", new object[] {
                        identifier}, this.GetSwColor2MaskImagePayloadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the completion data into the colour-2 event argument type.
        /// </summary>
        private void OnGetSwColor2MaskImagePayloadOperationCompleted(object arg) {
            if ((this.GetSwColor2MaskImagePayloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSwColor2MaskImagePayloadCompleted(this, new GetSwColor2MaskImagePayloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSwColor1MaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetSwColor1MaskImagePayloadLite(JobTaskIdentifierState id) {
            // The parameter here is named id rather than identifier, and with wrapped parameters
            // that name becomes the XML element name sent, so renaming it changes the request the
            // server receives.
            object[] results = this.Invoke("GetSwColor1MaskImagePayloadLite", new object[] {
                        id});
            // Returns the shared Lite response type, the same one used by the wound-mask Lite
            // calls.
            return ((GetJobImagePayloadLiteResp)(results[0]));
        }
        
        /// <remarks/>
        public void GetSwColor1MaskImagePayloadLiteAsync(JobTaskIdentifierState id) {
            // Forwards with a null userState.
            this.GetSwColor1MaskImagePayloadLiteAsync(id, null);
        }
        
        /// <remarks/>
        public void GetSwColor1MaskImagePayloadLiteAsync(JobTaskIdentifierState id, object userState) {
            // Creates the colour-1 Lite callback on first use.
            if ((this.GetSwColor1MaskImagePayloadLiteOperationCompleted == null)) {
                this.GetSwColor1MaskImagePayloadLiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSwColor1MaskImagePayloadLiteOperationCompleted);
            }
            // The element name sent for the argument comes from the blocking method's parameter
            // id, not from this overload's parameter names.
            base.InvokeAsync("GetSwColor1MaskImagePayloadLite", new object[] {
                        id}, this.GetSwColor1MaskImagePayloadLiteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the colour-1 Lite event when it has subscribers.
        /// </summary>
        private void OnGetSwColor1MaskImagePayloadLiteOperationCompleted(object arg) {
            if ((this.GetSwColor1MaskImagePayloadLiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSwColor1MaskImagePayloadLiteCompleted(this, new GetSwColor1MaskImagePayloadLiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSwColor2MaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetSwColor2MaskImagePayloadLite(JobTaskIdentifierState id) {
            // The same id element naming applies as in the colour-1 Lite call.
            object[] results = this.Invoke("GetSwColor2MaskImagePayloadLite", new object[] {
                        id});
            // Cast to the shared Lite response type.
            return ((GetJobImagePayloadLiteResp)(results[0]));
        }
        
        /// <remarks/>
        public void GetSwColor2MaskImagePayloadLiteAsync(JobTaskIdentifierState id) {
            // Forwards with a null userState.
            this.GetSwColor2MaskImagePayloadLiteAsync(id, null);
        }
        
        /// <remarks/>
        public void GetSwColor2MaskImagePayloadLiteAsync(JobTaskIdentifierState id, object userState) {
            // Creates the colour-2 Lite callback on first use.
            if ((this.GetSwColor2MaskImagePayloadLiteOperationCompleted == null)) {
                this.GetSwColor2MaskImagePayloadLiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSwColor2MaskImagePayloadLiteOperationCompleted);
            }
            // Starts the colour-2 Lite request.
            base.InvokeAsync("GetSwColor2MaskImagePayloadLite", new object[] {
                        id}, this.GetSwColor2MaskImagePayloadLiteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the result in the colour-2 Lite event argument type.
        /// </summary>
        private void OnGetSwColor2MaskImagePayloadLiteOperationCompleted(object arg) {
            if ((this.GetSwColor2MaskImagePayloadLiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSwColor2MaskImagePayloadLiteCompleted(this, new GetSwColor2MaskImagePayloadLiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScratchWoundJob", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSwJobResp GetScratchWoundJob(int jobID) {
            // A job is requested by its integer id alone; the value is written as xs:int text in
            // the request.
            object[] results = this.Invoke("GetScratchWoundJob", new object[] {
                        jobID});
            // Cast to GetSwJobResp, the response for a single job lookup.
            return ((GetSwJobResp)(results[0]));
        }
        
        /// <remarks/>
        public void GetScratchWoundJobAsync(int jobID) {
            // Forwards with a null userState.
            this.GetScratchWoundJobAsync(jobID, null);
        }
        
        /// <remarks/>
        public void GetScratchWoundJobAsync(int jobID, object userState) {
            // Creates the job-lookup callback on first use.
            if ((this.GetScratchWoundJobOperationCompleted == null)) {
                this.GetScratchWoundJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScratchWoundJobOperationCompleted);
            }
            // Starts the job lookup without waiting for the reply.
            base.InvokeAsync("GetScratchWoundJob", new object[] {
                        jobID}, this.GetScratchWoundJobOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the job-lookup event with the generic results wrapped.
        /// </summary>
        private void OnGetScratchWoundJobOperationCompleted(object arg) {
            if ((this.GetScratchWoundJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScratchWoundJobCompleted(this, new GetScratchWoundJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetSwImageAnalysisJobTaskByTaskID", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSwImageAnalysisJobTaskByTaskIdResp GetSwImageAnalysisJobTaskByTaskID(int jobID, int jobTaskID) {
            // Both values are ints, so swapping jobID and jobTaskID still compiles but sends each
            // value under the other's element name; the order must follow the signature.
            object[] results = this.Invoke("GetSwImageAnalysisJobTaskByTaskID", new object[] {
                        jobID,
                        jobTaskID});
            // Cast to the task-by-id response type.
            return ((GetSwImageAnalysisJobTaskByTaskIdResp)(results[0]));
        }
        
        /// <remarks/>
        public void GetSwImageAnalysisJobTaskByTaskIDAsync(int jobID, int jobTaskID) {
            // Forwards both ids and a null userState.
            this.GetSwImageAnalysisJobTaskByTaskIDAsync(jobID, jobTaskID, null);
        }
        
        /// <remarks/>
        public void GetSwImageAnalysisJobTaskByTaskIDAsync(int jobID, int jobTaskID, object userState) {
            // Creates the task-by-id callback on first use.
            if ((this.GetSwImageAnalysisJobTaskByTaskIDOperationCompleted == null)) {
                this.GetSwImageAnalysisJobTaskByTaskIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetSwImageAnalysisJobTaskByTaskIDOperationCompleted);
            }
            // Argument order matches the blocking method, whose metadata InvokeAsync uses to name
            // the elements.
            base.InvokeAsync("GetSwImageAnalysisJobTaskByTaskID", new object[] {
                        jobID,
                        jobTaskID}, this.GetSwImageAnalysisJobTaskByTaskIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the task-by-id event with the generic results wrapped.
        /// </summary>
        private void OnGetSwImageAnalysisJobTaskByTaskIDOperationCompleted(object arg) {
            if ((this.GetSwImageAnalysisJobTaskByTaskIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetSwImageAnalysisJobTaskByTaskIDCompleted(this, new GetSwImageAnalysisJobTaskByTaskIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/SaveScratchWoundTaskResult", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SaveSwTaskResultResp SaveScratchWoundTaskResult(int jobID, SwTaskResultState taskState, System.DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string processorHostName, int userID, float processingDuration) {
            // Eight values are sent in signature order. scanDateTime is written by XmlSerializer
            // as xs:dateTime text, so its Kind decides whether a UTC marker or an offset appears.
            // processingDuration goes out as an xs:float.
            object[] results = this.Invoke("SaveScratchWoundTaskResult", new object[] {
                        jobID,
                        taskState,
                        scanDateTime,
                        swell,
                        swellSite,
                        processorHostName,
                        userID,
                        processingDuration});
            // The reply to the save is returned as SaveSwTaskResultResp, cast from element 0.
            return ((SaveSwTaskResultResp)(results[0]));
        }
        
        /// <remarks/>
        public void SaveScratchWoundTaskResultAsync(int jobID, SwTaskResultState taskState, System.DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string processorHostName, int userID, float processingDuration) {
            // Passes all eight values through unchanged and adds a null userState.
            this.SaveScratchWoundTaskResultAsync(jobID, taskState, scanDateTime, swell, swellSite, processorHostName, userID, processingDuration, null);
        }
        
        /// <remarks/>
        public void SaveScratchWoundTaskResultAsync(int jobID, SwTaskResultState taskState, System.DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string processorHostName, int userID, float processingDuration, object userState) {
            // Creates the save-result callback on first use.
            if ((this.SaveScratchWoundTaskResultOperationCompleted == null)) {
                this.SaveScratchWoundTaskResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveScratchWoundTaskResultOperationCompleted);
            }
            // The array must list the eight values in the same order as the blocking signature; a
            // change to one must be mirrored in the other.
            base.InvokeAsync("SaveScratchWoundTaskResult", new object[] {
                        jobID,
                        taskState,
                        scanDateTime,
                        swell,
                        swellSite,
                        processorHostName,
                        userID,
                        processingDuration}, this.SaveScratchWoundTaskResultOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the save-result event; with no subscriber, the outcome of the save, success or
        /// error, is not reported anywhere.
        /// </summary>
        private void OnSaveScratchWoundTaskResultOperationCompleted(object arg) {
            if ((this.SaveScratchWoundTaskResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveScratchWoundTaskResultCompleted(this, new SaveScratchWoundTaskResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddNewScratchWoundJob", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddNewSwJobResp AddNewScratchWoundJob(NewJob newJob) {
            // The whole NewJob object graph is serialized into the request as one element.
            object[] results = this.Invoke("AddNewScratchWoundJob", new object[] {
                        newJob});
            // Cast to the add-job response type.
            return ((AddNewSwJobResp)(results[0]));
        }
        
        /// <remarks/>
        public void AddNewScratchWoundJobAsync(NewJob newJob) {
            // Forwards with a null userState.
            this.AddNewScratchWoundJobAsync(newJob, null);
        }
        
        /// <remarks/>
        public void AddNewScratchWoundJobAsync(NewJob newJob, object userState) {
            // Creates the add-job callback on first use.
            if ((this.AddNewScratchWoundJobOperationCompleted == null)) {
                this.AddNewScratchWoundJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddNewScratchWoundJobOperationCompleted);
            }
            // Starts the add-job request without blocking.
            base.InvokeAsync("AddNewScratchWoundJob", new object[] {
                        newJob}, this.AddNewScratchWoundJobOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the add-job event with the generic results wrapped.
        /// </summary>
        private void OnAddNewScratchWoundJobOperationCompleted(object arg) {
            if ((this.AddNewScratchWoundJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddNewScratchWoundJobCompleted(this, new AddNewScratchWoundJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScratchWoundJobDetails", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSwJobDetailsResp GetScratchWoundJobDetails(int jobID) {
            // Uses the same single jobID argument as the plain job lookup but calls a different
            // operation and expects a details response.
            object[] results = this.Invoke("GetScratchWoundJobDetails", new object[] {
                        jobID});
            // Cast to GetSwJobDetailsResp.
            return ((GetSwJobDetailsResp)(results[0]));
        }
        
        /// <remarks/>
        public void GetScratchWoundJobDetailsAsync(int jobID) {
            // Forwards with a null userState.
            this.GetScratchWoundJobDetailsAsync(jobID, null);
        }
        
        /// <remarks/>
        public void GetScratchWoundJobDetailsAsync(int jobID, object userState) {
            // Creates the job-details callback on first use.
            if ((this.GetScratchWoundJobDetailsOperationCompleted == null)) {
                this.GetScratchWoundJobDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScratchWoundJobDetailsOperationCompleted);
            }
            // Starts the job-details request.
            base.InvokeAsync("GetScratchWoundJobDetails", new object[] {
                        jobID}, this.GetScratchWoundJobDetailsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the job-details event with the generic results wrapped.
        /// </summary>
        private void OnGetScratchWoundJobDetailsOperationCompleted(object arg) {
            if ((this.GetScratchWoundJobDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetScratchWoundJobDetailsCompleted(this, new GetScratchWoundJobDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetScratchWoundJobWideSpec", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetSwJobWideSpecResp GetScratchWoundJobWideSpec(int jobID) {
            // Requests the job-wide spec for one job id; the reply is read into
            // GetSwJobWideSpecResp.
            object[] results = this.Invoke("GetScratchWoundJobWideSpec", new object[] {
                        jobID});
            return ((GetSwJobWideSpecResp)(results[0]));
        }
        
        /// <remarks/>
        public void GetScratchWoundJobWideSpecAsync(int jobID) {
            // Forwards with a null userState.
            this.GetScratchWoundJobWideSpecAsync(jobID, null);
        }
        
        /// <remarks/>
        public void GetScratchWoundJobWideSpecAsync(int jobID, object userState) {
            // Points the cached field at OnGetScratchWoundJobWideSpecOperationCompleted, which
            // receives the result.
            if ((this.GetScratchWoundJobWideSpecOperationCompleted == null)) {
                this.GetScratchWoundJobWideSpecOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetScratchWoundJobWideSpecOperationCompleted);
            }
            // Starts the job-wide-spec request; it depends on the blocking
            // GetScratchWoundJobWideSpec method's name and attribute for its metadata.
            base.InvokeAsync("GetScratchWoundJobWideSpec", new object[] {
                        jobID}, this.GetScratchWoundJobWideSpecOperationCompleted, userState);
        }
    }
}
