/*
 * Client-side SOAP proxy calls for a set of job, mask-image, metric and processing-definition
 * operations, each offered as a blocking method and as an event-based asynchronous pair. The
 * blocking form hands the operation name and a parameter array to the base class Invoke, which
 * serializes a wrapped document-literal request, sends it over HTTP and returns the deserialized
 * reply; element 0 of that reply is cast to the response type. The asynchronous form lazily
 * creates one SendOrPostCallback per operation and starts InvokeAsync with it. When the call ends,
 * that callback converts the base class's InvokeCompletedEventArgs into the operation's own
 * completed event. Faults are thrown by the blocking forms and arrive in the event's Error
 * property for the asynchronous ones.
 */
namespace WebServices.IncuCyteWS.Standard {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class Standard : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <remarks/>
        public void GetAngioNucleusMaskImagePayloadLiteAsync(JobTaskIdentifierState identifier, object userState) {
            // The callback field starts as null, is created on the first asynchronous call, and is
            // then reused for every later call of this operation on the same client instance.
            // Concurrent calls therefore share one delegate and can be told apart only by
            // userState.
            if ((this.GetAngioNucleusMaskImagePayloadLiteOperationCompleted == null)) {
                this.GetAngioNucleusMaskImagePayloadLiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAngioNucleusMaskImagePayloadLiteOperationCompleted);
            }
            // The string must equal the name of the synchronous proxy method that carries the SOAP
            // attribute, because the base class looks up the request and response serialization by
            // that name. A mismatched name fails at run time, not at compile time.
            this.InvokeAsync("GetAngioNucleusMaskImagePayloadLite", new object[] {
                        identifier}, this.GetAngioNucleusMaskImagePayloadLiteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the base class finishes the call, posted to the synchronization context
        /// captured when the call started. That is the UI thread in a Windows Forms application, or
        /// a thread-pool thread when there is no context. With no subscriber the outcome, including
        /// any error, is discarded.
        /// </summary>
        private void OnGetAngioNucleusMaskImagePayloadLiteOperationCompleted(object arg) {
            if ((this.GetAngioNucleusMaskImagePayloadLiteCompleted != null)) {
                // arg is the InvokeCompletedEventArgs built by the base class. Its Results, Error,
                // Cancelled and UserState are copied unchanged into the typed event arguments.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAngioNucleusMaskImagePayloadLiteCompleted(this, new GetAngioNucleusMaskImagePayloadLiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAngioSkeletonMaskImagePayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAngSkeletonMaskImagePayloadResp GetAngioSkeletonMaskImagePayload(JobTaskIdentifierState identifier) {
            // Blocks until the reply arrives or the client's Timeout elapses. A SOAP fault from
            // the service is raised as SoapException and a transport failure as WebException.
            object[] results = this.Invoke("GetAngioSkeletonMaskImagePayload", new object[] {
                        identifier});
            // Invoke returns the return value at index 0, followed by any out or ref values. This
            // operation has none, so the array holds just the response, deserialized as this
            // method's declared return type.
            return ((GetAngSkeletonMaskImagePayloadResp)(results[0]));
        }
        
        /// <remarks/>
        public void GetAngioSkeletonMaskImagePayloadAsync(JobTaskIdentifierState identifier) {
            // A null userState means the completed event carries no caller token. A caller that
            // runs several of these at once then cannot match completions to requests from the
            // event arguments alone.
            this.GetAngioSkeletonMaskImagePayloadAsync(identifier, null);
        }
        
        /// <remarks/>
        public void GetAngioSkeletonMaskImagePayloadAsync(JobTaskIdentifierState identifier, object userState) {
            // Each operation keeps its own callback field, so its completion is routed to its own
            // handler and event and never to another operation's.
            if ((this.GetAngioSkeletonMaskImagePayloadOperationCompleted == null)) {
                this.GetAngioSkeletonMaskImagePayloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAngioSkeletonMaskImagePayloadOperationCompleted);
            }
            // The base class maps array slots to the synchronous method's parameters by position,
            // so the array order must follow that signature.
            this.InvokeAsync("GetAngioSkeletonMaskImagePayload", new object[] {
                        identifier}, this.GetAngioSkeletonMaskImagePayloadOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetAngioSkeletonMaskImagePayloadCompleted. The typed arguments wrap Results, so
        /// the response is read from them rather than returned.
        /// </summary>
        private void OnGetAngioSkeletonMaskImagePayloadOperationCompleted(object arg) {
            if ((this.GetAngioSkeletonMaskImagePayloadCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Error and Cancelled are forwarded as received. A handler should check them
                // before using the result, because a failed call has no response object.
                this.GetAngioSkeletonMaskImagePayloadCompleted(this, new GetAngioSkeletonMaskImagePayloadCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAngioSkeletonMaskImagePayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetJobImagePayloadLiteResp GetAngioSkeletonMaskImagePayloadLite(JobTaskIdentifierState identifier) {
            // Same identifier-only request as the non-Lite variant, but the reply is deserialized
            // into GetJobImagePayloadLiteResp. The serializer picks that type from this method's
            // return type.
            object[] results = this.Invoke("GetAngioSkeletonMaskImagePayloadLite", new object[] {
                        identifier});
            // The cast target must stay the same as the declared return type. The serializer
            // builds the reply object from that declaration, so the two change together.
            return ((GetJobImagePayloadLiteResp)(results[0]));
        }
        
        /// <remarks/>
        public void GetAngioSkeletonMaskImagePayloadLiteAsync(JobTaskIdentifierState identifier) {
            // Delegates to the overload below with no caller token.
            this.GetAngioSkeletonMaskImagePayloadLiteAsync(identifier, null);
        }
        
        /// <remarks/>
        public void GetAngioSkeletonMaskImagePayloadLiteAsync(JobTaskIdentifierState identifier, object userState) {
            // Lazily created on the first asynchronous Lite call and kept for the lifetime of this
            // client instance.
            if ((this.GetAngioSkeletonMaskImagePayloadLiteOperationCompleted == null)) {
                this.GetAngioSkeletonMaskImagePayloadLiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAngioSkeletonMaskImagePayloadLiteOperationCompleted);
            }
            // Reuses the serialization metadata of the synchronous
            // GetAngioSkeletonMaskImagePayloadLite found by this name.
            this.InvokeAsync("GetAngioSkeletonMaskImagePayloadLite", new object[] {
                        identifier}, this.GetAngioSkeletonMaskImagePayloadLiteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the Lite completion. Subscribers to the non-Lite event are not notified, since
        /// each operation raises only its own event.
        /// </summary>
        private void OnGetAngioSkeletonMaskImagePayloadLiteOperationCompleted(object arg) {
            if ((this.GetAngioSkeletonMaskImagePayloadLiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAngioSkeletonMaskImagePayloadLiteCompleted(this, new GetAngioSkeletonMaskImagePayloadLiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAngioMaskSourceImageType", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAngMaskSourceImageTypeResp GetAngioMaskSourceImageType(JobTaskIdentifierState identifier, JobImageTypeCode maskType) {
            // Two values travel: the job task identifier and a JobImageTypeCode. The enum is
            // written by member name, so a number cast into JobImageTypeCode that matches no
            // member makes request serialization throw instead of reaching the service.
            object[] results = this.Invoke("GetAngioMaskSourceImageType", new object[] {
                        identifier,
                        maskType});
            // The reply is deserialized as GetAngMaskSourceImageTypeResp from the element the
            // wrapped response contains.
            return ((GetAngMaskSourceImageTypeResp)(results[0]));
        }
        
        /// <remarks/>
        public void GetAngioMaskSourceImageTypeAsync(JobTaskIdentifierState identifier, JobImageTypeCode maskType) {
            // Passes both arguments on unchanged, with a null userState.
            this.GetAngioMaskSourceImageTypeAsync(identifier, maskType, null);
        }
        
        /// <remarks/>
        public void GetAngioMaskSourceImageTypeAsync(JobTaskIdentifierState identifier, JobImageTypeCode maskType, object userState) {
            // Created once per client instance and then reused for every later call of this
            // operation.
            if ((this.GetAngioMaskSourceImageTypeOperationCompleted == null)) {
                this.GetAngioMaskSourceImageTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAngioMaskSourceImageTypeOperationCompleted);
            }
            // The order identifier then maskType mirrors the synchronous signature. Swapping them
            // would fail at serialization, because each slot is serialized as the type of the
            // parameter in that position.
            this.InvokeAsync("GetAngioMaskSourceImageType", new object[] {
                        identifier,
                        maskType}, this.GetAngioMaskSourceImageTypeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetAngioMaskSourceImageTypeCompleted only when a handler is attached.
        /// </summary>
        private void OnGetAngioMaskSourceImageTypeOperationCompleted(object arg) {
            if ((this.GetAngioMaskSourceImageTypeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAngioMaskSourceImageTypeCompleted(this, new GetAngioMaskSourceImageTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAngJob", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAngJobResp GetAngJob(int jobID) {
            // jobID is a value type, so it is always written into the request, including 0 or
            // negative values. No range check is made on the client side.
            object[] results = this.Invoke("GetAngJob", new object[] {
                        jobID});
            // Single response object at index 0, cast to GetAngJobResp.
            return ((GetAngJobResp)(results[0]));
        }
        
        /// <remarks/>
        public void GetAngJobAsync(int jobID) {
            // Convenience overload with a null userState.
            this.GetAngJobAsync(jobID, null);
        }
        
        /// <remarks/>
        public void GetAngJobAsync(int jobID, object userState) {
            // Lazy, one-time creation of this operation's completion callback.
            if ((this.GetAngJobOperationCompleted == null)) {
                this.GetAngJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAngJobOperationCompleted);
            }
            // userState goes only to the base class and the completed event. It is never
            // serialized into the SOAP request.
            this.InvokeAsync("GetAngJob", new object[] {
                        jobID}, this.GetAngJobOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the outcome in GetAngJobCompletedEventArgs for subscribers of GetAngJobCompleted.
        /// </summary>
        private void OnGetAngJobOperationCompleted(object arg) {
            if ((this.GetAngJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAngJobCompleted(this, new GetAngJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/SaveAngTaskResult", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SaveAngTaskResultResp SaveAngTaskResult(int jobID, AngTaskResultState taskState, System.DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string processorHostName, int userID, float processingDuration) {
            // Eight values are packed in signature order. jobID and userID are both int, so
            // swapping them here would still serialize and silently send each value under the
            // other's element name. scanDateTime is written as xs:dateTime with its offset set by
            // Kind: a Local value carries the machine's offset, a Utc value a Z, and an
            // Unspecified value none. The same clock time can therefore reach the service as
            // different instants.
            object[] results = this.Invoke("SaveAngTaskResult", new object[] {
                        jobID,
                        taskState,
                        scanDateTime,
                        swell,
                        swellSite,
                        processorHostName,
                        userID,
                        processingDuration});
            // The save outcome comes back as a SaveAngTaskResultResp at index 0.
            return ((SaveAngTaskResultResp)(results[0]));
        }
        
        /// <remarks/>
        public void SaveAngTaskResultAsync(int jobID, AngTaskResultState taskState, System.DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string processorHostName, int userID, float processingDuration) {
            // Forwards all eight arguments in the same order, adding a null userState.
            this.SaveAngTaskResultAsync(jobID, taskState, scanDateTime, swell, swellSite, processorHostName, userID, processingDuration, null);
        }
        
        /// <remarks/>
        public void SaveAngTaskResultAsync(int jobID, AngTaskResultState taskState, System.DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string processorHostName, int userID, float processingDuration, object userState) {
            // Created on the first asynchronous save and reused for all later saves on this client
            // instance.
            if ((this.SaveAngTaskResultOperationCompleted == null)) {
                this.SaveAngTaskResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveAngTaskResultOperationCompleted);
            }
            // Must list the same eight values in the same order as the synchronous method. The two
            // arrays are kept in step by hand, so a parameter added to one must be added to the
            // other.
            this.InvokeAsync("SaveAngTaskResult", new object[] {
                        jobID,
                        taskState,
                        scanDateTime,
                        swell,
                        swellSite,
                        processorHostName,
                        userID,
                        processingDuration}, this.SaveAngTaskResultOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SaveAngTaskResultCompleted. An error during the save reaches subscribers only
        /// through Error, because nothing is thrown on this path.
        /// </summary>
        private void OnSaveAngTaskResultOperationCompleted(object arg) {
            if ((this.SaveAngTaskResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveAngTaskResultCompleted(this, new SaveAngTaskResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddNewAngJob", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddNewAngJobResp AddNewAngJob(NewJob newJob) {
            // The NewJob object is serialized as a whole into the request. Which of its members
            // are written depends on the NewJob type's serialization rules.
            object[] results = this.Invoke("AddNewAngJob", new object[] {
                        newJob});
            // The reply is cast to AddNewAngJobResp.
            return ((AddNewAngJobResp)(results[0]));
        }
        
        /// <remarks/>
        public void AddNewAngJobAsync(NewJob newJob) {
            // Overload without a caller token.
            this.AddNewAngJobAsync(newJob, null);
        }
        
        /// <remarks/>
        public void AddNewAngJobAsync(NewJob newJob, object userState) {
            // One callback per client instance for AddNewAngJob.
            if ((this.AddNewAngJobOperationCompleted == null)) {
                this.AddNewAngJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddNewAngJobOperationCompleted);
            }
            // Starts the call and returns at once. The outcome is delivered only through
            // AddNewAngJobCompleted.
            this.InvokeAsync("AddNewAngJob", new object[] {
                        newJob}, this.AddNewAngJobOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the base class results to AddNewAngJobCompleted subscribers.
        /// </summary>
        private void OnAddNewAngJobOperationCompleted(object arg) {
            if ((this.AddNewAngJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddNewAngJobCompleted(this, new AddNewAngJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAngJobDetails", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAngJobDetailsResp GetAngJobDetails(int jobID) {
            // Same single-int request shape as GetAngJob, but a separate operation with its own
            // response type, GetAngJobDetailsResp.
            object[] results = this.Invoke("GetAngJobDetails", new object[] {
                        jobID});
            // Index 0 holds the deserialized GetAngJobDetailsResp.
            return ((GetAngJobDetailsResp)(results[0]));
        }
        
        /// <remarks/>
        public void GetAngJobDetailsAsync(int jobID) {
            // Delegates with a null userState.
            this.GetAngJobDetailsAsync(jobID, null);
        }
        
        /// <remarks/>
        public void GetAngJobDetailsAsync(int jobID, object userState) {
            // Lazily created callback for GetAngJobDetails.
            if ((this.GetAngJobDetailsOperationCompleted == null)) {
                this.GetAngJobDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAngJobDetailsOperationCompleted);
            }
            // The name selects the metadata of the synchronous GetAngJobDetails method.
            this.InvokeAsync("GetAngJobDetails", new object[] {
                        jobID}, this.GetAngJobDetailsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetAngJobDetailsCompleted when a handler is attached.
        /// </summary>
        private void OnGetAngJobDetailsOperationCompleted(object arg) {
            if ((this.GetAngJobDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAngJobDetailsCompleted(this, new GetAngJobDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAngJobWideSpec", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAngJobWideSpecResp GetAngJobWideSpec(int jobID) {
            // Another job-id-only request, answered with a GetAngJobWideSpecResp.
            object[] results = this.Invoke("GetAngJobWideSpec", new object[] {
                        jobID});
            return ((GetAngJobWideSpecResp)(results[0]));
        }
        
        /// <remarks/>
        public void GetAngJobWideSpecAsync(int jobID) {
            // Null userState overload.
            this.GetAngJobWideSpecAsync(jobID, null);
        }
        
        /// <remarks/>
        public void GetAngJobWideSpecAsync(int jobID, object userState) {
            // One-time creation of the GetAngJobWideSpec completion callback.
            if ((this.GetAngJobWideSpecOperationCompleted == null)) {
                this.GetAngJobWideSpecOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAngJobWideSpecOperationCompleted);
            }
            // Runs on the base class's asynchronous path. The caller's thread is not blocked.
            this.InvokeAsync("GetAngJobWideSpec", new object[] {
                        jobID}, this.GetAngJobWideSpecOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the outcome in GetAngJobWideSpecCompletedEventArgs.
        /// </summary>
        private void OnGetAngJobWideSpecOperationCompleted(object arg) {
            if ((this.GetAngJobWideSpecCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAngJobWideSpecCompleted(this, new GetAngJobWideSpecCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAngTubeMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAngTubeMetricsResp GetAngTubeMetrics(int jobID, System.DateTime scanDateTime) {
            // Sends jobID and scanDateTime. The DateTime Kind decides the offset written, so a Utc
            // and a Local value with the same clock reading are different instants on the wire.
            object[] results = this.Invoke("GetAngTubeMetrics", new object[] {
                        jobID,
                        scanDateTime});
            // The reply is deserialized as GetAngTubeMetricsResp.
            return ((GetAngTubeMetricsResp)(results[0]));
        }
        
        /// <remarks/>
        public void GetAngTubeMetricsAsync(int jobID, System.DateTime scanDateTime) {
            // Forwards both arguments with a null userState.
            this.GetAngTubeMetricsAsync(jobID, scanDateTime, null);
        }
        
        /// <remarks/>
        public void GetAngTubeMetricsAsync(int jobID, System.DateTime scanDateTime, object userState) {
            // Lazily created callback for GetAngTubeMetrics.
            if ((this.GetAngTubeMetricsOperationCompleted == null)) {
                this.GetAngTubeMetricsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAngTubeMetricsOperationCompleted);
            }
            // Array order jobID then scanDateTime must match the synchronous signature.
            this.InvokeAsync("GetAngTubeMetrics", new object[] {
                        jobID,
                        scanDateTime}, this.GetAngTubeMetricsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetAngTubeMetricsCompleted.
        /// </summary>
        private void OnGetAngTubeMetricsOperationCompleted(object arg) {
            if ((this.GetAngTubeMetricsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAngTubeMetricsCompleted(this, new GetAngTubeMetricsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAngNucleusMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAngNucleusMetricsResp GetAngNucleusMetrics(int jobID, System.DateTime scanDateTime) {
            // Same request shape as GetAngTubeMetrics, sent to a separate operation that answers
            // with a GetAngNucleusMetricsResp.
            object[] results = this.Invoke("GetAngNucleusMetrics", new object[] {
                        jobID,
                        scanDateTime});
            return ((GetAngNucleusMetricsResp)(results[0]));
        }
        
        /// <remarks/>
        public void GetAngNucleusMetricsAsync(int jobID, System.DateTime scanDateTime) {
            // Null userState overload.
            this.GetAngNucleusMetricsAsync(jobID, scanDateTime, null);
        }
        
        /// <remarks/>
        public void GetAngNucleusMetricsAsync(int jobID, System.DateTime scanDateTime, object userState) {
            // One-time creation of this operation's callback.
            if ((this.GetAngNucleusMetricsOperationCompleted == null)) {
                this.GetAngNucleusMetricsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAngNucleusMetricsOperationCompleted);
            }
            // The same DateTime Kind rule applies to scanDateTime here.
            this.InvokeAsync("GetAngNucleusMetrics", new object[] {
                        jobID,
                        scanDateTime}, this.GetAngNucleusMetricsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome to GetAngNucleusMetricsCompleted.
        /// </summary>
        private void OnGetAngNucleusMetricsOperationCompleted(object arg) {
            if ((this.GetAngNucleusMetricsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAngNucleusMetricsCompleted(this, new GetAngNucleusMetricsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAngPassFilterTubeObjects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAngTubeObjectsResp GetAngPassFilterTubeObjects(ImageStackIdentifierState ID) {
            // The request element is named after the C# parameter, ID, as wrapped literal
            // serialization uses parameter names as element names. Renaming the parameter would
            // change the XML the service receives.
            object[] results = this.Invoke("GetAngPassFilterTubeObjects", new object[] {
                        ID});
            // The reply type is GetAngTubeObjectsResp.
            return ((GetAngTubeObjectsResp)(results[0]));
        }
        
        /// <remarks/>
        public void GetAngPassFilterTubeObjectsAsync(ImageStackIdentifierState ID) {
            // Delegates with a null userState.
            this.GetAngPassFilterTubeObjectsAsync(ID, null);
        }
        
        /// <remarks/>
        public void GetAngPassFilterTubeObjectsAsync(ImageStackIdentifierState ID, object userState) {
            // Lazily created callback for GetAngPassFilterTubeObjects.
            if ((this.GetAngPassFilterTubeObjectsOperationCompleted == null)) {
                this.GetAngPassFilterTubeObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAngPassFilterTubeObjectsOperationCompleted);
            }
            // Uses the synchronous method's metadata, including the element name ID.
            this.InvokeAsync("GetAngPassFilterTubeObjects", new object[] {
                        ID}, this.GetAngPassFilterTubeObjectsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetAngPassFilterTubeObjectsCompleted.
        /// </summary>
        private void OnGetAngPassFilterTubeObjectsOperationCompleted(object arg) {
            if ((this.GetAngPassFilterTubeObjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAngPassFilterTubeObjectsCompleted(this, new GetAngPassFilterTubeObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetAngPassFilterNucleusObjects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetAngNucleusObjectsResp GetAngPassFilterNucleusObjects(ImageStackIdentifierState ID) {
            // Same ImageStackIdentifierState request as the tube-object call, answered with a
            // GetAngNucleusObjectsResp. The parameter name ID is again the element name on the
            // wire.
            object[] results = this.Invoke("GetAngPassFilterNucleusObjects", new object[] {
                        ID});
            // Index 0 holds the deserialized GetAngNucleusObjectsResp.
            return ((GetAngNucleusObjectsResp)(results[0]));
        }
        
        /// <remarks/>
        public void GetAngPassFilterNucleusObjectsAsync(ImageStackIdentifierState ID) {
            // Null userState overload.
            this.GetAngPassFilterNucleusObjectsAsync(ID, null);
        }
        
        /// <remarks/>
        public void GetAngPassFilterNucleusObjectsAsync(ImageStackIdentifierState ID, object userState) {
            // One-time callback creation for this operation.
            if ((this.GetAngPassFilterNucleusObjectsOperationCompleted == null)) {
                this.GetAngPassFilterNucleusObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAngPassFilterNucleusObjectsOperationCompleted);
            }
            // Starts the asynchronous nucleus-object request.
            this.InvokeAsync("GetAngPassFilterNucleusObjects", new object[] {
                        ID}, this.GetAngPassFilterNucleusObjectsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the outcome to GetAngPassFilterNucleusObjectsCompleted.
        /// </summary>
        private void OnGetAngPassFilterNucleusObjectsOperationCompleted(object arg) {
            if ((this.GetAngPassFilterNucleusObjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAngPassFilterNucleusObjectsCompleted(this, new GetAngPassFilterNucleusObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/SaveAngProcDef", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SaveProcDefResp SaveAngProcDef(AngProcDefState procDef) {
            // The whole AngProcDefState is serialized into the request, and the reply arrives as a
            // SaveProcDefResp.
            object[] results = this.Invoke("SaveAngProcDef", new object[] {
                        procDef});
            // The cast type matches the declared return type SaveProcDefResp.
            return ((SaveProcDefResp)(results[0]));
        }
        
        /// <remarks/>
        public void SaveAngProcDefAsync(AngProcDefState procDef) {
            // Delegates with a null userState.
            this.SaveAngProcDefAsync(procDef, null);
        }
        
        /// <remarks/>
        public void SaveAngProcDefAsync(AngProcDefState procDef, object userState) {
            // Lazily created callback for SaveAngProcDef.
            if ((this.SaveAngProcDefOperationCompleted == null)) {
                this.SaveAngProcDefOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveAngProcDefOperationCompleted);
            }
            // Starts the save without blocking. Completion comes through SaveAngProcDefCompleted.
            this.InvokeAsync("SaveAngProcDef", new object[] {
                        procDef}, this.SaveAngProcDefOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises SaveAngProcDefCompleted with the base class results.
        /// </summary>
        private void OnSaveAngProcDefOperationCompleted(object arg) {
            if ((this.SaveAngProcDefCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveAngProcDefCompleted(this, new SaveAngProcDefCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/ImportAngProcDef", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ImportAngProcDefResp ImportAngProcDef(AngProcDefState procDef, int importingUserID, string importFileName) {
            // Three values travel in signature order: the definition, the importing user's id and
            // the file name. importFileName is sent only as text; nothing is read from a file
            // here.
            object[] results = this.Invoke("ImportAngProcDef", new object[] {
                        procDef,
                        importingUserID,
                        importFileName});
            // The reply is deserialized as ImportAngProcDefResp.
            return ((ImportAngProcDefResp)(results[0]));
        }
        
        /// <remarks/>
        public void ImportAngProcDefAsync(AngProcDefState procDef, int importingUserID, string importFileName) {
            // Forwards all three arguments with a null userState.
            this.ImportAngProcDefAsync(procDef, importingUserID, importFileName, null);
        }
        
        /// <remarks/>
        public void ImportAngProcDefAsync(AngProcDefState procDef, int importingUserID, string importFileName, object userState) {
            // One-time creation of the import completion callback.
            if ((this.ImportAngProcDefOperationCompleted == null)) {
                this.ImportAngProcDefOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportAngProcDefOperationCompleted);
            }
            // The array must keep the order procDef, importingUserID, importFileName to match the
            // synchronous method.
            this.InvokeAsync("ImportAngProcDef", new object[] {
                        procDef,
                        importingUserID,
                        importFileName}, this.ImportAngProcDefOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ImportAngProcDefCompleted. A failed import is reported only through Error in the
        /// event arguments.
        /// </summary>
        private void OnImportAngProcDefOperationCompleted(object arg) {
            if ((this.ImportAngProcDefCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ImportAngProcDefCompleted(this, new ImportAngProcDefCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
