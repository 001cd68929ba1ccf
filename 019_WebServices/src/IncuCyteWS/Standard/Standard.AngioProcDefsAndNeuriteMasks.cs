/*
 * Calls a remote SOAP service over HTTP for two groups of operations: finding, fetching and
 * removing angio processing definitions, and fetching neurite, cell and nucleus mask image
 * payloads for a job task identifier. Each operation has three parts. A blocking method passes its
 * arguments, in signature order, to the base class's Invoke and casts the first returned element
 * to the response type. A pair of Async overloads lazily creates a per-operation
 * SendOrPostCallback field and starts InvokeAsync, and a private completion handler wraps the raw
 * InvokeCompletedEventArgs in the operation's own event-args type and raises the matching
 * Completed event. The state these methods share is the cached callback fields, the events, and
 * the connection settings held by the base class, such as its Url.
 */
namespace WebServices.IncuCyteWS.Standard {
    using System.ComponentModel;
    using System.Web.Services;
    using System.Xml.Serialization;
    
    
    public partial class Standard : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Bare parameter style puts each argument in its own element directly in the SOAP body
        /// instead of wrapping them in an element named after the operation. Literal use writes the
        /// XML as the schema describes it, without SOAP encoding. The first string is the
        /// SOAPAction header value that identifies the operation to the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCompatibleAngioProcDefs", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public GetCompatibleAngProcDefsResp GetCompatibleAngioProcDefs(int cubeID, ObjectiveMagnificationCode omc, Color1ChannelCoreSpecState c1, Color2ChannelCoreSpecState c2, ImageSize imageSize) {
            // Invoke blocks until the reply arrives and throws on transport errors or a SOAP fault
            // instead of returning. Values are matched to parameter elements by position, so the
            // array order must follow the signature order; reordering one without the other would
            // send values under the wrong elements.
            object[] results = this.Invoke("GetCompatibleAngioProcDefs", new object[] {
                        cubeID,
                        omc,
                        c1,
                        c2,
                        imageSize});
            // A single return value is deserialized into a one-element array, and element 0 is the
            // response object built for this method's declared return type.
            return ((GetCompatibleAngProcDefsResp)(results[0]));
        }
        
        /// <summary>
        /// Passing null as userState gives the caller no token to tell overlapping calls apart or
        /// to hand to CancelAsync; use the other overload when more than one call of this operation
        /// may be in flight.
        /// </summary>
        public void GetCompatibleAngioProcDefsAsync(int cubeID, ObjectiveMagnificationCode omc, Color1ChannelCoreSpecState c1, Color2ChannelCoreSpecState c2, ImageSize imageSize) {
            this.GetCompatibleAngioProcDefsAsync(cubeID, omc, c1, c2, imageSize, null);
        }
        
        /// <summary>
        /// The userState object is handed back unchanged in the completion event args, so it can
        /// carry whatever context the caller needs to match a result to its request.
        /// </summary>
        public void GetCompatibleAngioProcDefsAsync(int cubeID, ObjectiveMagnificationCode omc, Color1ChannelCoreSpecState c1, Color2ChannelCoreSpecState c2, ImageSize imageSize, object userState) {
            // The callback delegate is built on the first asynchronous call and kept in this
            // field, so later calls of this operation reuse it instead of allocating a new one.
            if ((this.GetCompatibleAngioProcDefsOperationCompleted == null)) {
                this.GetCompatibleAngioProcDefsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCompatibleAngioProcDefsOperationCompleted);
            }
            // InvokeAsync returns at once. When the exchange ends, whether it succeeded, failed or
            // was cancelled, the cached callback runs through the synchronization context that was
            // current when the call started, so a call started on a UI thread reports back on that
            // thread.
            this.InvokeAsync("GetCompatibleAngioProcDefs", new object[] {
                        cubeID,
                        omc,
                        c1,
                        c2,
                        imageSize}, this.GetCompatibleAngioProcDefsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished asynchronous call. If nothing is subscribed to
        /// GetCompatibleAngioProcDefsCompleted, the result or error is dropped without any notice,
        /// so handlers must be attached before the outcome arrives.
        /// </summary>
        private void OnGetCompatibleAngioProcDefsOperationCompleted(object arg) {
            if ((this.GetCompatibleAngioProcDefsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results, Error, Cancelled and UserState are copied into the operation-specific
                // args type, so subscribers should check Error and Cancelled before reading the
                // response.
                this.GetCompatibleAngioProcDefsCompleted(this, new GetCompatibleAngioProcDefsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only an integer ID, so the request body is that one element. The reply is cast to
        /// GetAngProcDefByIdResp, a separate type from the compatibility query's response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAngioProcDefByID", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public GetAngProcDefByIdResp GetAngioProcDefByID(int ID) {
            // A fault from the service surfaces as an exception from Invoke, so the cast on the
            // next line runs only when a reply was received.
            object[] results = this.Invoke("GetAngioProcDefByID", new object[] {
                        ID});
            return ((GetAngProcDefByIdResp)(results[0]));
        }
        
        public void GetAngioProcDefByIDAsync(int ID) {
            // Delegates with a null userState, so completions of overlapping calls can only be
            // told apart by order, which the service does not guarantee.
            this.GetAngioProcDefByIDAsync(ID, null);
        }
        
        public void GetAngioProcDefByIDAsync(int ID, object userState) {
            // Same lazy, per-operation delegate caching as the other operations; each operation
            // keeps its own field so completions are never routed to another operation's handler.
            if ((this.GetAngioProcDefByIDOperationCompleted == null)) {
                this.GetAngioProcDefByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAngioProcDefByIDOperationCompleted);
            }
            // The operation name passed here must match the synchronous method name above. The
            // base class uses that name to find the method's SOAP attributes and parameter
            // metadata, so renaming one without the other breaks the call.
            this.InvokeAsync("GetAngioProcDefByID", new object[] {
                        ID}, this.GetAngioProcDefByIDOperationCompleted, userState);
        }
        
        private void OnGetAngioProcDefByIDOperationCompleted(object arg) {
            // The event is checked for subscribers before the cast, so a finished call with no
            // listener costs nothing beyond the network exchange.
            if ((this.GetAngioProcDefByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAngioProcDefByIDCompleted(this, new GetAngioProcDefByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Removal is addressed by definition ID, and its outcome arrives as a response object
        /// rather than a void return, so whatever the service reports about the removal must be
        /// read from RemoveAngProcDefResp.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/RemoveAngioProcDef", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public RemoveAngProcDefResp RemoveAngioProcDef(int procDefID) {
            object[] results = this.Invoke("RemoveAngioProcDef", new object[] {
                        procDefID});
            // As with the getters, element 0 is the only result.
            return ((RemoveAngProcDefResp)(results[0]));
        }
        
        public void RemoveAngioProcDefAsync(int procDefID) {
            // A caller can start a removal and not wait for it, but its outcome is visible only
            // through RemoveAngioProcDefCompleted, which should be subscribed before the call
            // starts.
            this.RemoveAngioProcDefAsync(procDefID, null);
        }
        
        public void RemoveAngioProcDefAsync(int procDefID, object userState) {
            if ((this.RemoveAngioProcDefOperationCompleted == null)) {
                this.RemoveAngioProcDefOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveAngioProcDefOperationCompleted);
            }
            // The procDefID is sent exactly as given; no range or existence check happens on this
            // side, so an unknown ID is reported only by the service's reply or fault.
            this.InvokeAsync("RemoveAngioProcDef", new object[] {
                        procDefID}, this.RemoveAngioProcDefOperationCompleted, userState);
        }
        
        private void OnRemoveAngioProcDefOperationCompleted(object arg) {
            // As in the other handlers, the args object carries the Error and Cancelled flags. A
            // failed removal therefore reaches the subscriber as a set Error, not as an exception
            // on the calling thread.
            if ((this.RemoveAngioProcDefCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RemoveAngioProcDefCompleted(this, new RemoveAngioProcDefCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The mask-image operations from here on all take one JobTaskIdentifierState. Each
        /// full-payload operation has its own response type, while every Lite variant returns the
        /// shared GetJobImagePayloadLiteResp.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtPhaseNeuriteMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public GetNtPhaseNeuriteMaskImagePayloadResp GetNtPhaseNeuriteMaskImagePayload(JobTaskIdentifierState identifier) {
            // The identifier object is serialized as a single body element under the Bare style; a
            // null identifier is sent as written, and whatever the service makes of it comes back
            // as a reply or fault.
            object[] results = this.Invoke("GetNtPhaseNeuriteMaskImagePayload", new object[] {
                        identifier});
            return ((GetNtPhaseNeuriteMaskImagePayloadResp)(results[0]));
        }
        
        public void GetNtPhaseNeuriteMaskImagePayloadAsync(JobTaskIdentifierState identifier) {
            // Null userState overload for the full phase neurite mask; see the two-argument
            // overload for correlating concurrent requests.
            this.GetNtPhaseNeuriteMaskImagePayloadAsync(identifier, null);
        }
        
        public void GetNtPhaseNeuriteMaskImagePayloadAsync(JobTaskIdentifierState identifier, object userState) {
            // Separate from the Lite variant's callback field, so the full and Lite calls for the
            // same identifier each complete through their own handler.
            if ((this.GetNtPhaseNeuriteMaskImagePayloadOperationCompleted == null)) {
                this.GetNtPhaseNeuriteMaskImagePayloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNtPhaseNeuriteMaskImagePayloadOperationCompleted);
            }
            this.InvokeAsync("GetNtPhaseNeuriteMaskImagePayload", new object[] {
                        identifier}, this.GetNtPhaseNeuriteMaskImagePayloadOperationCompleted, userState);
        }
        
        private void OnGetNtPhaseNeuriteMaskImagePayloadOperationCompleted(object arg) {
            // Completion for the full neurite mask payload; the typed args class matches
            // GetNtPhaseNeuriteMaskImagePayloadResp rather than the Lite response.
            if ((this.GetNtPhaseNeuriteMaskImagePayloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNtPhaseNeuriteMaskImagePayloadCompleted(this, new GetNtPhaseNeuriteMaskImagePayloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes the same identifier as the full neurite mask call; only the operation name and
        /// response type differ. Switching between full and Lite means changing both the call and
        /// the type the caller reads.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtPhaseNeuriteMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public GetJobImagePayloadLiteResp GetNtPhaseNeuriteMaskImagePayloadLite(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetNtPhaseNeuriteMaskImagePayloadLite", new object[] {
                        identifier});
            // The cast target is shared by all five Lite operations, so the response type alone
            // does not show which mask a GetJobImagePayloadLiteResp came from; callers must track
            // that themselves.
            return ((GetJobImagePayloadLiteResp)(results[0]));
        }
        
        public void GetNtPhaseNeuriteMaskImagePayloadLiteAsync(JobTaskIdentifierState identifier) {
            this.GetNtPhaseNeuriteMaskImagePayloadLiteAsync(identifier, null);
        }
        
        public void GetNtPhaseNeuriteMaskImagePayloadLiteAsync(JobTaskIdentifierState identifier, object userState) {
            // Each Lite operation caches its own callback even though the response type is shared,
            // keeping completions of the different Lite calls apart.
            if ((this.GetNtPhaseNeuriteMaskImagePayloadLiteOperationCompleted == null)) {
                this.GetNtPhaseNeuriteMaskImagePayloadLiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNtPhaseNeuriteMaskImagePayloadLiteOperationCompleted);
            }
            this.InvokeAsync("GetNtPhaseNeuriteMaskImagePayloadLite", new object[] {
                        identifier}, this.GetNtPhaseNeuriteMaskImagePayloadLiteOperationCompleted, userState);
        }
        
        private void OnGetNtPhaseNeuriteMaskImagePayloadLiteOperationCompleted(object arg) {
            if ((this.GetNtPhaseNeuriteMaskImagePayloadLiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args class here is specific to this Lite operation, so each Lite call
                // raises its own event even though the synchronous responses share one type.
                this.GetNtPhaseNeuriteMaskImagePayloadLiteCompleted(this, new GetNtPhaseNeuriteMaskImagePayloadLiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Full cell-mask payload for the phase channel, paired with the Lite variant below; both
        /// send the identifier the same way.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtPhaseCellMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public GetNtPhaseCellMaskImagePayloadResp GetNtPhaseCellMaskImagePayload(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetNtPhaseCellMaskImagePayload", new object[] {
                        identifier});
            // The response type is unique to this operation, unlike the Lite counterpart's shared
            // type.
            return ((GetNtPhaseCellMaskImagePayloadResp)(results[0]));
        }
        
        public void GetNtPhaseCellMaskImagePayloadAsync(JobTaskIdentifierState identifier) {
            this.GetNtPhaseCellMaskImagePayloadAsync(identifier, null);
        }
        
        public void GetNtPhaseCellMaskImagePayloadAsync(JobTaskIdentifierState identifier, object userState) {
            // Lazily created on first use, like the other operations, and reused for every later
            // asynchronous call of this operation on this proxy instance.
            if ((this.GetNtPhaseCellMaskImagePayloadOperationCompleted == null)) {
                this.GetNtPhaseCellMaskImagePayloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNtPhaseCellMaskImagePayloadOperationCompleted);
            }
            this.InvokeAsync("GetNtPhaseCellMaskImagePayload", new object[] {
                        identifier}, this.GetNtPhaseCellMaskImagePayloadOperationCompleted, userState);
        }
        
        private void OnGetNtPhaseCellMaskImagePayloadOperationCompleted(object arg) {
            // With no subscriber the outcome is discarded, including any Error, so failures of
            // unobserved asynchronous calls go unnoticed.
            if ((this.GetNtPhaseCellMaskImagePayloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNtPhaseCellMaskImagePayloadCompleted(this, new GetNtPhaseCellMaskImagePayloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Lite cell-mask call for the phase channel; it returns the shared Lite response type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtPhaseCellMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public GetJobImagePayloadLiteResp GetNtPhaseCellMaskImagePayloadLite(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetNtPhaseCellMaskImagePayloadLite", new object[] {
                        identifier});
            return ((GetJobImagePayloadLiteResp)(results[0]));
        }
        
        public void GetNtPhaseCellMaskImagePayloadLiteAsync(JobTaskIdentifierState identifier) {
            this.GetNtPhaseCellMaskImagePayloadLiteAsync(identifier, null);
        }
        
        public void GetNtPhaseCellMaskImagePayloadLiteAsync(JobTaskIdentifierState identifier, object userState) {
            // Kept distinct from the full cell-mask callback so a Lite completion never raises the
            // full operation's event.
            if ((this.GetNtPhaseCellMaskImagePayloadLiteOperationCompleted == null)) {
                this.GetNtPhaseCellMaskImagePayloadLiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNtPhaseCellMaskImagePayloadLiteOperationCompleted);
            }
            this.InvokeAsync("GetNtPhaseCellMaskImagePayloadLite", new object[] {
                        identifier}, this.GetNtPhaseCellMaskImagePayloadLiteOperationCompleted, userState);
        }
        
        private void OnGetNtPhaseCellMaskImagePayloadLiteOperationCompleted(object arg) {
            if ((this.GetNtPhaseCellMaskImagePayloadLiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNtPhaseCellMaskImagePayloadLiteCompleted(this, new GetNtPhaseCellMaskImagePayloadLiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Full nucleus mask payload for the given job task. Its response type is specific to
        /// nucleus masks, and its Lite partner follows.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtNucleusMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public GetNtNucleusMaskImagePayloadResp GetNtNucleusMaskImagePayload(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetNtNucleusMaskImagePayload", new object[] {
                        identifier});
            // Like every synchronous call here, any SOAP fault has already been thrown by Invoke
            // before this cast.
            return ((GetNtNucleusMaskImagePayloadResp)(results[0]));
        }
        
        public void GetNtNucleusMaskImagePayloadAsync(JobTaskIdentifierState identifier) {
            this.GetNtNucleusMaskImagePayloadAsync(identifier, null);
        }
        
        public void GetNtNucleusMaskImagePayloadAsync(JobTaskIdentifierState identifier, object userState) {
            // The same lazy caching; a proxy used from several threads may race on this check, so
            // calls should be started from one thread per proxy instance.
            if ((this.GetNtNucleusMaskImagePayloadOperationCompleted == null)) {
                this.GetNtNucleusMaskImagePayloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNtNucleusMaskImagePayloadOperationCompleted);
            }
            this.InvokeAsync("GetNtNucleusMaskImagePayload", new object[] {
                        identifier}, this.GetNtNucleusMaskImagePayloadOperationCompleted, userState);
        }
        
        private void OnGetNtNucleusMaskImagePayloadOperationCompleted(object arg) {
            // Subscribers receive the nucleus-specific args type; they should read Error and
            // Cancelled before the result.
            if ((this.GetNtNucleusMaskImagePayloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNtNucleusMaskImagePayloadCompleted(this, new GetNtNucleusMaskImagePayloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Lite nucleus mask call, returning the same shared Lite response type as the other Lite
        /// variants.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtNucleusMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public GetJobImagePayloadLiteResp GetNtNucleusMaskImagePayloadLite(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetNtNucleusMaskImagePayloadLite", new object[] {
                        identifier});
            return ((GetJobImagePayloadLiteResp)(results[0]));
        }
        
        public void GetNtNucleusMaskImagePayloadLiteAsync(JobTaskIdentifierState identifier) {
            this.GetNtNucleusMaskImagePayloadLiteAsync(identifier, null);
        }
        
        public void GetNtNucleusMaskImagePayloadLiteAsync(JobTaskIdentifierState identifier, object userState) {
            if ((this.GetNtNucleusMaskImagePayloadLiteOperationCompleted == null)) {
                this.GetNtNucleusMaskImagePayloadLiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNtNucleusMaskImagePayloadLiteOperationCompleted);
            }
            // The operation name string must match the method name, as with every InvokeAsync call
            // here.
            this.InvokeAsync("GetNtNucleusMaskImagePayloadLite", new object[] {
                        identifier}, this.GetNtNucleusMaskImagePayloadLiteOperationCompleted, userState);
        }
        
        private void OnGetNtNucleusMaskImagePayloadLiteOperationCompleted(object arg) {
            if ((this.GetNtNucleusMaskImagePayloadLiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNtNucleusMaskImagePayloadLiteCompleted(this, new GetNtNucleusMaskImagePayloadLiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Full neurite mask payload for the color channel. It parallels the phase-channel neurite
        /// call above but has a different operation name and response type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtColorNeuriteMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public GetNtColorNeuriteMaskImagePayloadResp GetNtColorNeuriteMaskImagePayload(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetNtColorNeuriteMaskImagePayload", new object[] {
                        identifier});
            // The response type is specific to color neurite masks; it is not interchangeable with
            // the phase-channel neurite response.
            return ((GetNtColorNeuriteMaskImagePayloadResp)(results[0]));
        }
        
        public void GetNtColorNeuriteMaskImagePayloadAsync(JobTaskIdentifierState identifier) {
            this.GetNtColorNeuriteMaskImagePayloadAsync(identifier, null);
        }
        
        public void GetNtColorNeuriteMaskImagePayloadAsync(JobTaskIdentifierState identifier, object userState) {
            // A per-operation callback cache, independent of the phase-channel neurite operation's
            // field.
            if ((this.GetNtColorNeuriteMaskImagePayloadOperationCompleted == null)) {
                this.GetNtColorNeuriteMaskImagePayloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNtColorNeuriteMaskImagePayloadOperationCompleted);
            }
            this.InvokeAsync("GetNtColorNeuriteMaskImagePayload", new object[] {
                        identifier}, this.GetNtColorNeuriteMaskImagePayloadOperationCompleted, userState);
        }
        
        private void OnGetNtColorNeuriteMaskImagePayloadOperationCompleted(object arg) {
            if ((this.GetNtColorNeuriteMaskImagePayloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNtColorNeuriteMaskImagePayloadCompleted(this, new GetNtColorNeuriteMaskImagePayloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Lite color-channel neurite mask call; its reply shares the Lite response type with the
        /// other four Lite operations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtColorNeuriteMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public GetJobImagePayloadLiteResp GetNtColorNeuriteMaskImagePayloadLite(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetNtColorNeuriteMaskImagePayloadLite", new object[] {
                        identifier});
            return ((GetJobImagePayloadLiteResp)(results[0]));
        }
        
        public void GetNtColorNeuriteMaskImagePayloadLiteAsync(JobTaskIdentifierState identifier) {
            this.GetNtColorNeuriteMaskImagePayloadLiteAsync(identifier, null);
        }
        
        public void GetNtColorNeuriteMaskImagePayloadLiteAsync(JobTaskIdentifierState identifier, object userState) {
            // Kept separate from the full color neurite callback so each completion raises only
            // its own event.
            if ((this.GetNtColorNeuriteMaskImagePayloadLiteOperationCompleted == null)) {
                this.GetNtColorNeuriteMaskImagePayloadLiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNtColorNeuriteMaskImagePayloadLiteOperationCompleted);
            }
            this.InvokeAsync("GetNtColorNeuriteMaskImagePayloadLite", new object[] {
                        identifier}, this.GetNtColorNeuriteMaskImagePayloadLiteOperationCompleted, userState);
        }
        
        private void OnGetNtColorNeuriteMaskImagePayloadLiteOperationCompleted(object arg) {
            if ((this.GetNtColorNeuriteMaskImagePayloadLiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNtColorNeuriteMaskImagePayloadLiteCompleted(this, new GetNtColorNeuriteMaskImagePayloadLiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Full cell-mask payload for the color channel, the last full-payload operation; the same
        /// identifier shape is used throughout.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtColorCellMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public GetNtColorCellMaskImagePayloadResp GetNtColorCellMaskImagePayload(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetNtColorCellMaskImagePayload", new object[] {
                        identifier});
            // The response type is specific to color cell masks, and the Lite partner returns the
            // shared Lite type instead.
            return ((GetNtColorCellMaskImagePayloadResp)(results[0]));
        }
        
        public void GetNtColorCellMaskImagePayloadAsync(JobTaskIdentifierState identifier) {
            this.GetNtColorCellMaskImagePayloadAsync(identifier, null);
        }
        
        public void GetNtColorCellMaskImagePayloadAsync(JobTaskIdentifierState identifier, object userState) {
            // The same lazy delegate creation on the first asynchronous call of this operation.
            if ((this.GetNtColorCellMaskImagePayloadOperationCompleted == null)) {
                this.GetNtColorCellMaskImagePayloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNtColorCellMaskImagePayloadOperationCompleted);
            }
            this.InvokeAsync("GetNtColorCellMaskImagePayload", new object[] {
                        identifier}, this.GetNtColorCellMaskImagePayloadOperationCompleted, userState);
        }
        
        private void OnGetNtColorCellMaskImagePayloadOperationCompleted(object arg) {
            if ((this.GetNtColorCellMaskImagePayloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNtColorCellMaskImagePayloadCompleted(this, new GetNtColorCellMaskImagePayloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Lite color-channel cell mask call, the fifth operation returning
        /// GetJobImagePayloadLiteResp.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtColorCellMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        public GetJobImagePayloadLiteResp GetNtColorCellMaskImagePayloadLite(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetNtColorCellMaskImagePayloadLite", new object[] {
                        identifier});
            return ((GetJobImagePayloadLiteResp)(results[0]));
        }
        
        public void GetNtColorCellMaskImagePayloadLiteAsync(JobTaskIdentifierState identifier) {
            this.GetNtColorCellMaskImagePayloadLiteAsync(identifier, null);
        }
        
        public void GetNtColorCellMaskImagePayloadLiteAsync(JobTaskIdentifierState identifier, object userState) {
            // The last per-operation callback cache. Like the others, it is created once and
            // reused for every later call on this proxy.
            if ((this.GetNtColorCellMaskImagePayloadLiteOperationCompleted == null)) {
                this.GetNtColorCellMaskImagePayloadLiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNtColorCellMaskImagePayloadLiteOperationCompleted);
            }
            this.InvokeAsync("GetNtColorCellMaskImagePayloadLite", new object[] {
                        identifier}, this.GetNtColorCellMaskImagePayloadLiteOperationCompleted, userState);
        }
        
        private void OnGetNtColorCellMaskImagePayloadLiteOperationCompleted(object arg) {
            // Raises the color cell Lite event only when a handler is attached; otherwise the
            // completed result is dropped.
            if ((this.GetNtColorCellMaskImagePayloadLiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNtColorCellMaskImagePayloadLiteCompleted(this, new GetNtColorCellMaskImagePayloadLiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
