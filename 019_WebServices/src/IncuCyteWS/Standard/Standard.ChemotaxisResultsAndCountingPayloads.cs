/*
 * Client-side SOAP calls for the chemotaxis and counting operations of a web service, written as
 * one part of a partial proxy class built on SoapHttpClientProtocol. Most operations come in up to
 * three forms. The blocking form passes its arguments to Invoke and casts the first returned
 * element. The two async overloads hand the same arguments to InvokeAsync and return at once. A
 * private completion handler turns the framework's InvokeCompletedEventArgs into a typed
 * event-args object and raises the matching Completed event. The blocking and async forms are
 * independent, so no call order is needed, but the callback fields are shared by every async call
 * on the same proxy instance.
 */
namespace WebServices.IncuCyteWS.Standard {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class Standard : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Runs through the SendOrPostCallback that InvokeAsync was given, so it runs on the
        /// synchronization context that was current when the async call started, for example a UI
        /// thread. If nothing has subscribed to the Completed event, the response, including any
        /// error, is dropped without notice.
        /// </summary>
        private void OnGetChemoPhaseMaskPayloadOperationCompleted(object arg) {
            if ((this.GetChemoPhaseMaskPayloadCompleted != null)) {
                // The framework always passes an InvokeCompletedEventArgs as the callback
                // argument. Results holds the deserialized return values, Error is set when the
                // call failed, and UserState is the object the caller passed in, which lets one
                // handler tell concurrent calls apart.
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetChemoPhaseMaskPayloadCompleted(this, new GetChemoPhaseMaskPayloadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The attribute ties this method to its SOAP action and namespaces. Wrapped style puts
        /// both parameters as child elements of one wrapper element named after the operation.
        /// Literal use serializes them with XmlSerializer against the schema, so renaming a
        /// parameter changes the element name sent on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoColorMaskPayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoColorMaskPayloadResp GetChemoColorMaskPayload(JobTaskIdentifierState identifier, ChemoColorMaskTypeCode colorMaskType) {
            // Invoke finds this method's SOAP metadata by the operation name string, so the string
            // must match the method name exactly. It sends the array elements in order as the
            // parameters. It blocks until the response arrives and throws if the server returns a
            // SOAP fault or the transport fails.
            object[] results = this.Invoke("GetChemoColorMaskPayload", new object[] {
                        identifier,
                        colorMaskType});
            // With a wrapped response and no out or ref parameters, the array holds one element,
            // the return value, at index 0. An empty or nil response element yields null here,
            // which the cast passes through unchanged.
            return ((GetChemoColorMaskPayloadResp)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that starts the call with a null userState, leaving the completion
        /// handler no caller object to tell this call apart from others.
        /// </summary>
        public void GetChemoColorMaskPayloadAsync(JobTaskIdentifierState identifier, ChemoColorMaskTypeCode colorMaskType) {
            this.GetChemoColorMaskPayloadAsync(identifier, colorMaskType, null);
        }
        
        /// <summary>
        /// Starts the call and returns without waiting. The result arrives only through the
        /// GetChemoColorMaskPayloadCompleted event, so subscribe to it before calling.
        /// </summary>
        public void GetChemoColorMaskPayloadAsync(JobTaskIdentifierState identifier, ChemoColorMaskTypeCode colorMaskType, object userState) {
            // The callback delegate is created on the first async call and then reused by every
            // later call on this proxy. A null field is the only sign that it has not been built
            // yet.
            if ((this.GetChemoColorMaskPayloadOperationCompleted == null)) {
                this.GetChemoColorMaskPayloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChemoColorMaskPayloadOperationCompleted);
            }
            // The argument array must list the parameters in the same order as the method
            // signature, because the framework maps them by position. The callback and userState
            // travel with the request and come back in the completion argument.
            this.InvokeAsync("GetChemoColorMaskPayload", new object[] {
                        identifier,
                        colorMaskType}, this.GetChemoColorMaskPayloadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Same pattern as the other completion handlers: it copies the raw results, error, cancel
        /// flag and userState into the operation's own event-args type, which is what subscribers
        /// of GetChemoColorMaskPayloadCompleted receive.
        /// </summary>
        private void OnGetChemoColorMaskPayloadOperationCompleted(object arg) {
            if ((this.GetChemoColorMaskPayloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetChemoColorMaskPayloadCompleted(this, new GetChemoColorMaskPayloadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped, literal binding like the other operations. The second parameter is named
        /// colorMaskType but typed ChemoGrayImageTypeCode, and since the parameter name becomes the
        /// XML element name, that name is what the request carries.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoPreProcImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoPreProcImagePayloadResp GetChemoPreProcImagePayload(JobTaskIdentifierState identifier, ChemoGrayImageTypeCode colorMaskType) {
            // The operation name string and the parameter order here must match the method
            // declaration for Invoke to resolve the metadata and serialize the arguments in the
            // right slots.
            object[] results = this.Invoke("GetChemoPreProcImagePayload", new object[] {
                        identifier,
                        colorMaskType});
            // The single return value sits at index 0 and is cast to the response type. A failed
            // call never reaches this line, because Invoke throws first.
            return ((GetChemoPreProcImagePayloadResp)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState. Results are delivered only through the
        /// GetChemoPreProcImagePayloadCompleted event.
        /// </summary>
        public void GetChemoPreProcImagePayloadAsync(JobTaskIdentifierState identifier, ChemoGrayImageTypeCode colorMaskType) {
            this.GetChemoPreProcImagePayloadAsync(identifier, colorMaskType, null);
        }
        
        /// <summary>
        /// The callback is built once, lazily, and kept in a field so later async calls reuse it
        /// instead of allocating a new delegate each time.
        /// </summary>
        public void GetChemoPreProcImagePayloadAsync(JobTaskIdentifierState identifier, ChemoGrayImageTypeCode colorMaskType, object userState) {
            if ((this.GetChemoPreProcImagePayloadOperationCompleted == null)) {
                this.GetChemoPreProcImagePayloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChemoPreProcImagePayloadOperationCompleted);
            }
            // Sends the identifier and gray-image type code in declaration order. The call returns
            // at once and the response is handed to the stored callback.
            this.InvokeAsync("GetChemoPreProcImagePayload", new object[] {
                        identifier,
                        colorMaskType}, this.GetChemoPreProcImagePayloadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised on the context captured when the call started. When Error is set, subscribers
        /// must check it before reading the result, because a failed call carries no usable return
        /// value.
        /// </summary>
        private void OnGetChemoPreProcImagePayloadOperationCompleted(object arg) {
            if ((this.GetChemoPreProcImagePayloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetChemoPreProcImagePayloadCompleted(this, new GetChemoPreProcImagePayloadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Sends a processed chemotaxis task result and related scan data to the service. All eight
        /// parameters become child elements of one wrapper element, in the order they are declared.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/SaveChemoTaskResult", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SaveChemoTaskResultResp SaveChemoTaskResult(int jobID, ChemoTaskResultState taskState, System.DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string processorHostName, int userID, float processingDuration) {
            // Order matters here because several parameters share a type. For example, with jobID
            // 42 and userID 7, the array is {42, taskState, scanDateTime, swell, swellSite, host,
            // 7, duration}. Swapping the first and seventh entries would still compile and
            // serialize, but the service would then receive job 7 and user 42.
            object[] results = this.Invoke("SaveChemoTaskResult", new object[] {
                        jobID,
                        taskState,
                        scanDateTime,
                        swell,
                        swellSite,
                        processorHostName,
                        userID,
                        processingDuration});
            // The save operation's response object comes back at index 0. Its content is defined
            // by SaveChemoTaskResultResp, so this method adds no success check of its own.
            return ((SaveChemoTaskResultResp)(results[0]));
        }
        
        /// <summary>
        /// Same eight values as the blocking call, forwarded with a null userState. The outcome is
        /// seen only through SaveChemoTaskResultCompleted.
        /// </summary>
        public void SaveChemoTaskResultAsync(int jobID, ChemoTaskResultState taskState, System.DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string processorHostName, int userID, float processingDuration) {
            this.SaveChemoTaskResultAsync(jobID, taskState, scanDateTime, swell, swellSite, processorHostName, userID, processingDuration, null);
        }
        
        /// <summary>
        /// Returns before the save reaches the server, so the caller cannot assume the result is
        /// stored until the completion event reports no error.
        /// </summary>
        public void SaveChemoTaskResultAsync(int jobID, ChemoTaskResultState taskState, System.DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string processorHostName, int userID, float processingDuration, object userState) {
            if ((this.SaveChemoTaskResultOperationCompleted == null)) {
                this.SaveChemoTaskResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveChemoTaskResultOperationCompleted);
            }
            // Must keep the same parameter order as the blocking call's array, since both are
            // serialized against the same method metadata.
            this.InvokeAsync("SaveChemoTaskResult", new object[] {
                        jobID,
                        taskState,
                        scanDateTime,
                        swell,
                        swellSite,
                        processorHostName,
                        userID,
                        processingDuration}, this.SaveChemoTaskResultOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the raw completion data in SaveChemoTaskResultCompletedEventArgs. With no
        /// subscriber, a failed save goes unnoticed by the caller.
        /// </summary>
        private void OnSaveChemoTaskResultOperationCompleted(object arg) {
            if ((this.SaveChemoTaskResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveChemoTaskResultCompleted(this, new SaveChemoTaskResultCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Single-parameter operation keyed only by the integer job identifier, sent as one child
        /// element of the wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoJobWideSpec", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoJobWideSpecResp GetChemoJobWideSpec(int jobID) {
            // Invoke blocks for the round trip. A server-side fault, for example for an unknown
            // job, surfaces as an exception here rather than as a null return.
            object[] results = this.Invoke("GetChemoJobWideSpec", new object[] {
                        jobID});
            return ((GetChemoJobWideSpecResp)(results[0]));
        }
        
        public void GetChemoJobWideSpecAsync(int jobID) {
            this.GetChemoJobWideSpecAsync(jobID, null);
        }
        
        /// <summary>
        /// The shared callback field is created on first use. The jobID and userState are carried
        /// through to the completion handler.
        /// </summary>
        public void GetChemoJobWideSpecAsync(int jobID, object userState) {
            if ((this.GetChemoJobWideSpecOperationCompleted == null)) {
                this.GetChemoJobWideSpecOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChemoJobWideSpecOperationCompleted);
            }
            this.InvokeAsync("GetChemoJobWideSpec", new object[] {
                        jobID}, this.GetChemoJobWideSpecOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the job-wide spec result to GetChemoJobWideSpecCompleted subscribers, running
        /// on the caller's captured synchronization context.
        /// </summary>
        private void OnGetChemoJobWideSpecOperationCompleted(object arg) {
            if ((this.GetChemoJobWideSpecCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetChemoJobWideSpecCompleted(this, new GetChemoJobWideSpecCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// The counting operations reuse the Ba response types: this call returns
        /// GetBaPhaseImagePayloadResp, so code reading its result shares that type's handling with
        /// the Ba calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCountingPhaseImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetBaPhaseImagePayloadResp GetCountingPhaseImagePayload(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetCountingPhaseImagePayload", new object[] {
                        identifier});
            // The cast target must match the return type the method declares. Changing one without
            // the other makes the cast throw at run time.
            return ((GetBaPhaseImagePayloadResp)(results[0]));
        }
        
        public void GetCountingPhaseImagePayloadAsync(JobTaskIdentifierState identifier) {
            this.GetCountingPhaseImagePayloadAsync(identifier, null);
        }
        
        /// <summary>
        /// Lazily builds and reuses the callback, then starts the request with the identifier only.
        /// </summary>
        public void GetCountingPhaseImagePayloadAsync(JobTaskIdentifierState identifier, object userState) {
            if ((this.GetCountingPhaseImagePayloadOperationCompleted == null)) {
                this.GetCountingPhaseImagePayloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCountingPhaseImagePayloadOperationCompleted);
            }
            this.InvokeAsync("GetCountingPhaseImagePayload", new object[] {
                        identifier}, this.GetCountingPhaseImagePayloadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the completion data to GetCountingPhaseImagePayloadCompletedEventArgs and
        /// raises the event if anyone has subscribed.
        /// </summary>
        private void OnGetCountingPhaseImagePayloadOperationCompleted(object arg) {
            if ((this.GetCountingPhaseImagePayloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCountingPhaseImagePayloadCompleted(this, new GetCountingPhaseImagePayloadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// The Lite variants of the counting image calls all return the shared
        /// GetJobImagePayloadLiteResp type, unlike the full variants, which return image-specific
        /// types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCountingPhaseImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetCountingPhaseImagePayloadLite(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetCountingPhaseImagePayloadLite", new object[] {
                        identifier});
            // Same index-0 cast as the full variant, but to the shared Lite response type.
            return ((GetJobImagePayloadLiteResp)(results[0]));
        }
        
        public void GetCountingPhaseImagePayloadLiteAsync(JobTaskIdentifierState identifier) {
            this.GetCountingPhaseImagePayloadLiteAsync(identifier, null);
        }
        
        public void GetCountingPhaseImagePayloadLiteAsync(JobTaskIdentifierState identifier, object userState) {
            if ((this.GetCountingPhaseImagePayloadLiteOperationCompleted == null)) {
                this.GetCountingPhaseImagePayloadLiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCountingPhaseImagePayloadLiteOperationCompleted);
            }
            this.InvokeAsync("GetCountingPhaseImagePayloadLite", new object[] {
                        identifier}, this.GetCountingPhaseImagePayloadLiteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the Lite completion event with the raw results, error, cancel flag and caller
        /// state copied across.
        /// </summary>
        private void OnGetCountingPhaseImagePayloadLiteOperationCompleted(object arg) {
            if ((this.GetCountingPhaseImagePayloadLiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCountingPhaseImagePayloadLiteCompleted(this, new GetCountingPhaseImagePayloadLiteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Color1, Color2 and CrossChannel all return GetBaColorImagePayloadResp, so one handling
        /// path can process all three blocking results.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCountingColor1ImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetBaColorImagePayloadResp GetCountingColor1ImagePayload(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetCountingColor1ImagePayload", new object[] {
                        identifier});
            // The result is cast to the shared color response type. The operation name string
            // alone decides which server operation is called.
            return ((GetBaColorImagePayloadResp)(results[0]));
        }
        
        public void GetCountingColor1ImagePayloadAsync(JobTaskIdentifierState identifier) {
            this.GetCountingColor1ImagePayloadAsync(identifier, null);
        }
        
        public void GetCountingColor1ImagePayloadAsync(JobTaskIdentifierState identifier, object userState) {
            if ((this.GetCountingColor1ImagePayloadOperationCompleted == null)) {
                this.GetCountingColor1ImagePayloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCountingColor1ImagePayloadOperationCompleted);
            }
            this.InvokeAsync("GetCountingColor1ImagePayload", new object[] {
                        identifier}, this.GetCountingColor1ImagePayloadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Copies the framework completion data into the Color1 event-args type for subscribers.
        /// </summary>
        private void OnGetCountingColor1ImagePayloadOperationCompleted(object arg) {
            if ((this.GetCountingColor1ImagePayloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCountingColor1ImagePayloadCompleted(this, new GetCountingColor1ImagePayloadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Lite counterpart of the Color1 call, returning the shared Lite response type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCountingColor1ImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetCountingColor1ImagePayloadLite(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetCountingColor1ImagePayloadLite", new object[] {
                        identifier});
            return ((GetJobImagePayloadLiteResp)(results[0]));
        }
        
        public void GetCountingColor1ImagePayloadLiteAsync(JobTaskIdentifierState identifier) {
            this.GetCountingColor1ImagePayloadLiteAsync(identifier, null);
        }
        
        public void GetCountingColor1ImagePayloadLiteAsync(JobTaskIdentifierState identifier, object userState) {
            if ((this.GetCountingColor1ImagePayloadLiteOperationCompleted == null)) {
                this.GetCountingColor1ImagePayloadLiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCountingColor1ImagePayloadLiteOperationCompleted);
            }
            this.InvokeAsync("GetCountingColor1ImagePayloadLite", new object[] {
                        identifier}, this.GetCountingColor1ImagePayloadLiteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetCountingColor1ImagePayloadLiteCompleted only when at least one handler is
        /// attached.
        /// </summary>
        private void OnGetCountingColor1ImagePayloadLiteOperationCompleted(object arg) {
            if ((this.GetCountingColor1ImagePayloadLiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCountingColor1ImagePayloadLiteCompleted(this, new GetCountingColor1ImagePayloadLiteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Differs from the Color1 call only in its operation name and SOAP action, so copying it
        /// means changing every occurrence of the name consistently.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCountingColor2ImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetBaColorImagePayloadResp GetCountingColor2ImagePayload(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetCountingColor2ImagePayload", new object[] {
                        identifier});
            return ((GetBaColorImagePayloadResp)(results[0]));
        }
        
        public void GetCountingColor2ImagePayloadAsync(JobTaskIdentifierState identifier) {
            this.GetCountingColor2ImagePayloadAsync(identifier, null);
        }
        
        public void GetCountingColor2ImagePayloadAsync(JobTaskIdentifierState identifier, object userState) {
            if ((this.GetCountingColor2ImagePayloadOperationCompleted == null)) {
                this.GetCountingColor2ImagePayloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCountingColor2ImagePayloadOperationCompleted);
            }
            this.InvokeAsync("GetCountingColor2ImagePayload", new object[] {
                        identifier}, this.GetCountingColor2ImagePayloadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Delivers the Color2 result, or its error, to subscribers on the originating context.
        /// </summary>
        private void OnGetCountingColor2ImagePayloadOperationCompleted(object arg) {
            if ((this.GetCountingColor2ImagePayloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCountingColor2ImagePayloadCompleted(this, new GetCountingColor2ImagePayloadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Lite form of the Color2 request, again returning the shared Lite response type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCountingColor2ImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetCountingColor2ImagePayloadLite(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetCountingColor2ImagePayloadLite", new object[] {
                        identifier});
            return ((GetJobImagePayloadLiteResp)(results[0]));
        }
        
        public void GetCountingColor2ImagePayloadLiteAsync(JobTaskIdentifierState identifier) {
            this.GetCountingColor2ImagePayloadLiteAsync(identifier, null);
        }
        
        public void GetCountingColor2ImagePayloadLiteAsync(JobTaskIdentifierState identifier, object userState) {
            if ((this.GetCountingColor2ImagePayloadLiteOperationCompleted == null)) {
                this.GetCountingColor2ImagePayloadLiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCountingColor2ImagePayloadLiteOperationCompleted);
            }
            this.InvokeAsync("GetCountingColor2ImagePayloadLite", new object[] {
                        identifier}, this.GetCountingColor2ImagePayloadLiteOperationCompleted, userState);
        }
        
        private void OnGetCountingColor2ImagePayloadLiteOperationCompleted(object arg) {
            if ((this.GetCountingColor2ImagePayloadLiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCountingColor2ImagePayloadLiteCompleted(this, new GetCountingColor2ImagePayloadLiteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Cross-channel image request. It takes the same identifier argument and returns the same
        /// response type as the Color1 and Color2 calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCountingCrossChannelImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetBaColorImagePayloadResp GetCountingCrossChannelImagePayload(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetCountingCrossChannelImagePayload", new object[] {
                        identifier});
            return ((GetBaColorImagePayloadResp)(results[0]));
        }
        
        public void GetCountingCrossChannelImagePayloadAsync(JobTaskIdentifierState identifier) {
            this.GetCountingCrossChannelImagePayloadAsync(identifier, null);
        }
        
        public void GetCountingCrossChannelImagePayloadAsync(JobTaskIdentifierState identifier, object userState) {
            if ((this.GetCountingCrossChannelImagePayloadOperationCompleted == null)) {
                this.GetCountingCrossChannelImagePayloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCountingCrossChannelImagePayloadOperationCompleted);
            }
            this.InvokeAsync("GetCountingCrossChannelImagePayload", new object[] {
                        identifier}, this.GetCountingCrossChannelImagePayloadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the cross-channel completion event with a typed wrapper around the raw results.
        /// </summary>
        private void OnGetCountingCrossChannelImagePayloadOperationCompleted(object arg) {
            if ((this.GetCountingCrossChannelImagePayloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCountingCrossChannelImagePayloadCompleted(this, new GetCountingCrossChannelImagePayloadCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Lite form of the cross-channel request, following the same pattern as the other Lite
        /// calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCountingCrossChannelImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetCountingCrossChannelImagePayloadLite(JobTaskIdentifierState identifier) {
            object[] results = this.Invoke("GetCountingCrossChannelImagePayloadLite", new object[] {
                        identifier});
            return ((GetJobImagePayloadLiteResp)(results[0]));
        }
        
        public void GetCountingCrossChannelImagePayloadLiteAsync(JobTaskIdentifierState identifier) {
            this.GetCountingCrossChannelImagePayloadLiteAsync(identifier, null);
        }
        
        public void GetCountingCrossChannelImagePayloadLiteAsync(JobTaskIdentifierState identifier, object userState) {
            if ((this.GetCountingCrossChannelImagePayloadLiteOperationCompleted == null)) {
                this.GetCountingCrossChannelImagePayloadLiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCountingCrossChannelImagePayloadLiteOperationCompleted);
            }
            this.InvokeAsync("GetCountingCrossChannelImagePayloadLite", new object[] {
                        identifier}, this.GetCountingCrossChannelImagePayloadLiteOperationCompleted, userState);
        }
        
        private void OnGetCountingCrossChannelImagePayloadLiteOperationCompleted(object arg) {
            if ((this.GetCountingCrossChannelImagePayloadLiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCountingCrossChannelImagePayloadLiteCompleted(this, new GetCountingCrossChannelImagePayloadLiteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Fetches a counting job by its integer identifier. The response type is GetBaJobResp,
        /// shared with the Ba job call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCountingJob", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetBaJobResp GetCountingJob(int jobID) {
            object[] results = this.Invoke("GetCountingJob", new object[] {
                        jobID});
            // Index 0 holds the job response. Invoke throws before this line if the request fails.
            return ((GetBaJobResp)(results[0]));
        }
        
        public void GetCountingJobAsync(int jobID) {
            this.GetCountingJobAsync(jobID, null);
        }
        
        /// <summary>
        /// The callback is created on the first async job fetch and reused afterward, then the
        /// request is started with the jobID and caller state.
        /// </summary>
        public void GetCountingJobAsync(int jobID, object userState) {
            if ((this.GetCountingJobOperationCompleted == null)) {
                this.GetCountingJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCountingJobOperationCompleted);
            }
            this.InvokeAsync("GetCountingJob", new object[] {
                        jobID}, this.GetCountingJobOperationCompleted, userState);
        }
        
        /// <summary>
        /// Passes the job fetch outcome to GetCountingJobCompleted subscribers, or drops it if
        /// there are none.
        /// </summary>
        private void OnGetCountingJobOperationCompleted(object arg) {
            if ((this.GetCountingJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs e = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCountingJobCompleted(this, new GetCountingJobCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Counting counterpart of SaveChemoTaskResult. It takes the same eight-parameter layout
        /// but uses the Ba task-state and response types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/SaveCountingTaskResult", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SaveBaTaskResultResp SaveCountingTaskResult(int jobID, BaTaskResultState taskState, System.DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string processorHostName, int userID, float processingDuration) {
            // The eight values are serialized in declaration order. Because jobID and userID are
            // both int, a swap in this array would not be caught by the compiler, as traced for
            // the chemotaxis save.
            object[] results = this.Invoke("SaveCountingTaskResult", new object[] {
                        jobID,
                        taskState,
                        scanDateTime,
                        swell,
                        swellSite,
                        processorHostName,
                        userID,
                        processingDuration});
            // Returns the Ba save response from index 0 without inspecting it.
            return ((SaveBaTaskResultResp)(results[0]));
        }
        
        /// <summary>
        /// Starts the counting save without blocking. Its outcome is reported only through the
        /// completion event.
        /// </summary>
        public void SaveCountingTaskResultAsync(int jobID, BaTaskResultState taskState, System.DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string processorHostName, int userID, float processingDuration) {
            // Forwards every argument unchanged with a null userState, so callers that need to
            // match concurrent saves must call the overload that takes a userState.
            this.SaveCountingTaskResultAsync(jobID, taskState, scanDateTime, swell, swellSite, processorHostName, userID, processingDuration, null);
        }
    }

}
