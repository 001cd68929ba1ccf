#pragma warning disable 1591

namespace WebServices.IncuCyteWS.Standard {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class Standard : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Starts SaveCountingTaskResult without blocking. The eight values are matched to the
        /// operation's parameters by position, so the array order must follow that signature
        /// exactly. userState travels untouched to the Completed event so the caller can tie the
        /// reply to this request.
        /// </summary>
        public void SaveCountingTaskResultAsync(int jobID, BaTaskResultState taskState, System.DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string processorHostName, int userID, float processingDuration, object userState) {
            // The delegate is created on first use and kept in a field, so later calls reuse one
            // instance instead of allocating a new callback for every request.
            if ((this.SaveCountingTaskResultOperationCompleted == null)) {
                this.SaveCountingTaskResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveCountingTaskResultOperationCompleted);
            }
            // InvokeAsync returns at once. The reply, an error or a cancellation arrives later by
            // posting the stored callback, through the synchronization context that was current
            // when the call began.
            this.InvokeAsync("SaveCountingTaskResult", new object[] {
                        jobID,
                        taskState,
                        scanDateTime,
                        swell,
                        swellSite,
                        processorHostName,
                        userID,
                        processingDuration}, this.SaveCountingTaskResultOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the asynchronous save finishes. arg carries the raw result array, any
        /// exception, the cancelled flag and the caller's userState.
        /// </summary>
        private void OnSaveCountingTaskResultOperationCompleted(object arg) {
            // With no subscriber the outcome is dropped, including any Error. A caller that must
            // learn whether the save failed has to attach to SaveCountingTaskResultCompleted
            // before calling the Async method.
            if ((this.SaveCountingTaskResultCompleted != null)) {
                // InvokeAsync hands this callback an InvokeCompletedEventArgs, which is the type
                // the cast expects.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // All four values pass unchanged into the typed argument, so Error and Cancelled
                // reach the subscriber exactly as the transport reported them.
                this.SaveCountingTaskResultCompleted(this, new SaveCountingTaskResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Marks the method as a document/literal SOAP operation with wrapped parameters. The
        /// request body is one element named after the operation, in the request namespace, with
        /// each parameter as a child element named after it. Renaming newJob therefore changes the
        /// XML the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lab.example/IncuCyteWS/AddNewCountingJob", RequestNamespace="http://lab.example/IncuCyteWS/", ResponseNamespace="http://lab.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddNewBaJobResp AddNewCountingJob(NewJob newJob) {
            // Invoke finds this method by the name string and serializes the array against its
            // parameters by position. It then sends the request and blocks until the response is
            // read. A SOAP fault surfaces here as an exception, not as a return value.
            object[] results = this.Invoke("AddNewCountingJob", new object[] {
                        newJob});
            // In a wrapped response the return value is the first entry of the results array, with
            // any out values after it. The cast assumes the response deserialized as
            // AddNewBaJobResp.
            return ((AddNewBaJobResp)(results[0]));
        }
        
        /// <summary>
        /// Passes a null userState, which leaves the completion event without a token to tell this
        /// call apart from other AddNewCountingJob calls still in flight.
        /// </summary>
        public void AddNewCountingJobAsync(NewJob newJob) {
            this.AddNewCountingJobAsync(newJob, null);
        }
        
        /// <summary>
        /// Follows the same sequence as the blocking call, but the reply arrives through
        /// AddNewCountingJobCompleted instead of as a return value.
        /// </summary>
        public void AddNewCountingJobAsync(NewJob newJob, object userState) {
            // The null check keeps the cached delegate from being rebuilt on every call.
            if ((this.AddNewCountingJobOperationCompleted == null)) {
                this.AddNewCountingJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddNewCountingJobOperationCompleted);
            }
            // When several calls run at once, each needs its own non-null userState. The client
            // base class rejects a state object that is already tied to an outstanding call.
            this.InvokeAsync("AddNewCountingJob", new object[] {
                        newJob}, this.AddNewCountingJobOperationCompleted, userState);
        }
        
        /// <summary>
        /// Bridges the untyped completion back to AddNewCountingJobCompleted. The whole results
        /// array is handed over, with the response at index 0 as in the blocking call.
        /// </summary>
        private void OnAddNewCountingJobOperationCompleted(object arg) {
            // Without a subscriber, the new job's response and any error are silently discarded.
            if ((this.AddNewCountingJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddNewCountingJobCompleted(this, new AddNewCountingJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The SOAP action string and the two namespaces in this attribute are what the service
        /// dispatches on, so they must match what the service expects for GetCountingJobDetails.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lab.example/IncuCyteWS/GetCountingJobDetails", RequestNamespace="http://lab.example/IncuCyteWS/", ResponseNamespace="http://lab.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetBaJobDetailsResp GetCountingJobDetails(int jobID) {
            // The single jobID travels as one int element under the wrapper. The calling thread
            // waits for the full round trip, which is why the Async form exists for callers that
            // must stay responsive.
            object[] results = this.Invoke("GetCountingJobDetails", new object[] {
                        jobID});
            // The first result entry is cast to GetBaJobDetailsResp. A response of another type
            // would raise an InvalidCastException here.
            return ((GetBaJobDetailsResp)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState to the two-argument overload, which does the actual work.
        /// </summary>
        public void GetCountingJobDetailsAsync(int jobID) {
            this.GetCountingJobDetailsAsync(jobID, null);
        }
        
        /// <summary>
        /// Starts the details request. The jobID given here is not echoed back in the event
        /// arguments, so a caller tracking several jobs should pass the job as userState.
        /// </summary>
        public void GetCountingJobDetailsAsync(int jobID, object userState) {
            if ((this.GetCountingJobDetailsOperationCompleted == null)) {
                this.GetCountingJobDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCountingJobDetailsOperationCompleted);
            }
            this.InvokeAsync("GetCountingJobDetails", new object[] {
                        jobID}, this.GetCountingJobDetailsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Translates the posted completion into GetCountingJobDetailsCompleted, carrying results,
        /// error, cancellation and userState unchanged.
        /// </summary>
        private void OnGetCountingJobDetailsOperationCompleted(object arg) {
            if ((this.GetCountingJobDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCountingJobDetailsCompleted(this, new GetCountingJobDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same wrapped document/literal binding as the other operations. Only the action string,
        /// method name and response type distinguish GetCountingJobWideSpec.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lab.example/IncuCyteWS/GetCountingJobWideSpec", RequestNamespace="http://lab.example/IncuCyteWS/", ResponseNamespace="http://lab.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetBaJobWideSpecResp GetCountingJobWideSpec(int jobID) {
            // The string passed to Invoke must equal this method's name, because Invoke locates
            // the attribute and parameter list through that name.
            object[] results = this.Invoke("GetCountingJobWideSpec", new object[] {
                        jobID});
            // Returns the deserialized GetBaJobWideSpecResp taken from index 0 of the response.
            return ((GetBaJobWideSpecResp)(results[0]));
        }
        
        public void GetCountingJobWideSpecAsync(int jobID) {
            this.GetCountingJobWideSpecAsync(jobID, null);
        }
        
        /// <summary>
        /// Reuses the cached GetCountingJobWideSpecOperationCompleted delegate and passes userState
        /// through to the completion handler.
        /// </summary>
        public void GetCountingJobWideSpecAsync(int jobID, object userState) {
            if ((this.GetCountingJobWideSpecOperationCompleted == null)) {
                this.GetCountingJobWideSpecOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCountingJobWideSpecOperationCompleted);
            }
            this.InvokeAsync("GetCountingJobWideSpec", new object[] {
                        jobID}, this.GetCountingJobWideSpecOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raised after the wide-spec request completes, succeeds, fails or is cancelled. The
        /// subscriber must check Error and Cancelled itself.
        /// </summary>
        private void OnGetCountingJobWideSpecOperationCompleted(object arg) {
            if ((this.GetCountingJobWideSpecCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCountingJobWideSpecCompleted(this, new GetCountingJobWideSpecCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes a job and a scan time. The XML serializer writes the DateTime according to its
        /// Kind, so local, UTC and unspecified values produce different text on the wire for the
        /// same clock time.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lab.example/IncuCyteWS/GetCountingPhaseMetrics", RequestNamespace="http://lab.example/IncuCyteWS/", ResponseNamespace="http://lab.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetBaPhaseMetricsResp GetCountingPhaseMetrics(int jobID, System.DateTime scanDateTime) {
            // For jobID 7 the array is {7, scanDateTime}. Positions, not names, tie each value to
            // its parameter, so the pair must stay in this order.
            object[] results = this.Invoke("GetCountingPhaseMetrics", new object[] {
                        jobID,
                        scanDateTime});
            // The response type GetBaPhaseMetricsResp is taken from the first result entry.
            return ((GetBaPhaseMetricsResp)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState, so overlapping phase-metrics calls cannot be told apart
        /// in the completion event.
        /// </summary>
        public void GetCountingPhaseMetricsAsync(int jobID, System.DateTime scanDateTime) {
            this.GetCountingPhaseMetricsAsync(jobID, scanDateTime, null);
        }
        
        /// <summary>
        /// Starts the phase-metrics request. Both jobID and scanDateTime are needed to identify
        /// which scan's metrics come back.
        /// </summary>
        public void GetCountingPhaseMetricsAsync(int jobID, System.DateTime scanDateTime, object userState) {
            if ((this.GetCountingPhaseMetricsOperationCompleted == null)) {
                this.GetCountingPhaseMetricsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCountingPhaseMetricsOperationCompleted);
            }
            this.InvokeAsync("GetCountingPhaseMetrics", new object[] {
                        jobID,
                        scanDateTime}, this.GetCountingPhaseMetricsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the completed phase-metrics call to GetCountingPhaseMetricsCompleted, or does
        /// nothing when no handler is attached.
        /// </summary>
        private void OnGetCountingPhaseMetricsOperationCompleted(object arg) {
            if ((this.GetCountingPhaseMetricsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCountingPhaseMetricsCompleted(this, new GetCountingPhaseMetricsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same parameters and shape as the phase-metrics call. Only the operation name, action and
        /// response type GetBaColor1MetricsResp differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lab.example/IncuCyteWS/GetCountingColor1Metrics", RequestNamespace="http://lab.example/IncuCyteWS/", ResponseNamespace="http://lab.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetBaColor1MetricsResp GetCountingColor1Metrics(int jobID, System.DateTime scanDateTime) {
            // The array is {jobID, scanDateTime} in that order, matching the method's declared
            // parameters.
            object[] results = this.Invoke("GetCountingColor1Metrics", new object[] {
                        jobID,
                        scanDateTime});
            return ((GetBaColor1MetricsResp)(results[0]));
        }
        
        /// <summary>
        /// Forwards to the three-argument overload with a null userState.
        /// </summary>
        public void GetCountingColor1MetricsAsync(int jobID, System.DateTime scanDateTime) {
            this.GetCountingColor1MetricsAsync(jobID, scanDateTime, null);
        }
        
        /// <summary>
        /// Reuses the cached delegate for color-1 metrics. This is a separate field from the phase
        /// one, so each operation's completions stay routed to its own event.
        /// </summary>
        public void GetCountingColor1MetricsAsync(int jobID, System.DateTime scanDateTime, object userState) {
            if ((this.GetCountingColor1MetricsOperationCompleted == null)) {
                this.GetCountingColor1MetricsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCountingColor1MetricsOperationCompleted);
            }
            this.InvokeAsync("GetCountingColor1Metrics", new object[] {
                        jobID,
                        scanDateTime}, this.GetCountingColor1MetricsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Packages the color-1 result into GetCountingColor1MetricsCompletedEventArgs. Any error
        /// or cancellation is passed along, not thrown.
        /// </summary>
        private void OnGetCountingColor1MetricsOperationCompleted(object arg) {
            if ((this.GetCountingColor1MetricsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCountingColor1MetricsCompleted(this, new GetCountingColor1MetricsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Color-2 metrics use the same job-and-scan-time request as the other metrics operations,
        /// returning GetBaColor2MetricsResp.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lab.example/IncuCyteWS/GetCountingColor2Metrics", RequestNamespace="http://lab.example/IncuCyteWS/", ResponseNamespace="http://lab.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetBaColor2MetricsResp GetCountingColor2Metrics(int jobID, System.DateTime scanDateTime) {
            // Blocks while the two-element request is sent and the response read. Faults surface
            // as exceptions from this call.
            object[] results = this.Invoke("GetCountingColor2Metrics", new object[] {
                        jobID,
                        scanDateTime});
            return ((GetBaColor2MetricsResp)(results[0]));
        }
        
        public void GetCountingColor2MetricsAsync(int jobID, System.DateTime scanDateTime) {
            this.GetCountingColor2MetricsAsync(jobID, scanDateTime, null);
        }
        
        /// <summary>
        /// The reply later arrives on GetCountingColor2MetricsCompleted together with the supplied
        /// userState.
        /// </summary>
        public void GetCountingColor2MetricsAsync(int jobID, System.DateTime scanDateTime, object userState) {
            if ((this.GetCountingColor2MetricsOperationCompleted == null)) {
                this.GetCountingColor2MetricsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCountingColor2MetricsOperationCompleted);
            }
            this.InvokeAsync("GetCountingColor2Metrics", new object[] {
                        jobID,
                        scanDateTime}, this.GetCountingColor2MetricsOperationCompleted, userState);
        }
        
        /// <summary>
        /// The same repackaging step as the other handlers, specific to the color-2 metrics event.
        /// </summary>
        private void OnGetCountingColor2MetricsOperationCompleted(object arg) {
            if ((this.GetCountingColor2MetricsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCountingColor2MetricsCompleted(this, new GetCountingColor2MetricsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Cross-channel metrics keep the job-and-scan-time request but return
        /// GetBaCrossChannelMetricsResp.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lab.example/IncuCyteWS/GetCountingCrossChannelMetrics", RequestNamespace="http://lab.example/IncuCyteWS/", ResponseNamespace="http://lab.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetBaCrossChannelMetricsResp GetCountingCrossChannelMetrics(int jobID, System.DateTime scanDateTime) {
            // jobID comes first and scanDateTime second, as declared in the signature.
            object[] results = this.Invoke("GetCountingCrossChannelMetrics", new object[] {
                        jobID,
                        scanDateTime});
            return ((GetBaCrossChannelMetricsResp)(results[0]));
        }
        
        public void GetCountingCrossChannelMetricsAsync(int jobID, System.DateTime scanDateTime) {
            this.GetCountingCrossChannelMetricsAsync(jobID, scanDateTime, null);
        }
        
        /// <summary>
        /// Starts the cross-channel request, creating its dedicated callback on first use.
        /// </summary>
        public void GetCountingCrossChannelMetricsAsync(int jobID, System.DateTime scanDateTime, object userState) {
            if ((this.GetCountingCrossChannelMetricsOperationCompleted == null)) {
                this.GetCountingCrossChannelMetricsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCountingCrossChannelMetricsOperationCompleted);
            }
            this.InvokeAsync("GetCountingCrossChannelMetrics", new object[] {
                        jobID,
                        scanDateTime}, this.GetCountingCrossChannelMetricsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Without a subscriber to GetCountingCrossChannelMetricsCompleted, the cross-channel
        /// result is discarded.
        /// </summary>
        private void OnGetCountingCrossChannelMetricsOperationCompleted(object arg) {
            if ((this.GetCountingCrossChannelMetricsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCountingCrossChannelMetricsCompleted(this, new GetCountingCrossChannelMetricsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes one composite identifier instead of separate job and time values. The whole
        /// ImageStackIdentifierState is serialized as the child element named ID under the wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lab.example/IncuCyteWS/GetCountingPassFilterPhaseObjects", RequestNamespace="http://lab.example/IncuCyteWS/", ResponseNamespace="http://lab.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetBaPhaseObjectsResp GetCountingPassFilterPhaseObjects(ImageStackIdentifierState ID) {
            // ID is the only parameter, so the array has exactly one entry.
            object[] results = this.Invoke("GetCountingPassFilterPhaseObjects", new object[] {
                        ID});
            // The response is GetBaPhaseObjectsResp, taken from index 0.
            return ((GetBaPhaseObjectsResp)(results[0]));
        }
        
        public void GetCountingPassFilterPhaseObjectsAsync(ImageStackIdentifierState ID) {
            this.GetCountingPassFilterPhaseObjectsAsync(ID, null);
        }
        
        /// <summary>
        /// The object lists for phase, color 1, color 2 and cross channel each use their own cached
        /// callback and their own Completed event.
        /// </summary>
        public void GetCountingPassFilterPhaseObjectsAsync(ImageStackIdentifierState ID, object userState) {
            if ((this.GetCountingPassFilterPhaseObjectsOperationCompleted == null)) {
                this.GetCountingPassFilterPhaseObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCountingPassFilterPhaseObjectsOperationCompleted);
            }
            this.InvokeAsync("GetCountingPassFilterPhaseObjects", new object[] {
                        ID}, this.GetCountingPassFilterPhaseObjectsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the pass-filter phase-object outcome, with results, error, cancellation and
        /// userState unchanged.
        /// </summary>
        private void OnGetCountingPassFilterPhaseObjectsOperationCompleted(object arg) {
            if ((this.GetCountingPassFilterPhaseObjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCountingPassFilterPhaseObjectsCompleted(this, new GetCountingPassFilterPhaseObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Color-1 pass-filter objects are requested with the same single ID element as the phase
        /// variant.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lab.example/IncuCyteWS/GetCountingPassFilterColor1Objects", RequestNamespace="http://lab.example/IncuCyteWS/", ResponseNamespace="http://lab.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetBaColor1ObjectsResp GetCountingPassFilterColor1Objects(ImageStackIdentifierState ID) {
            // Invoke matches the operation through the name GetCountingPassFilterColor1Objects, so
            // this string and the method name must stay equal.
            object[] results = this.Invoke("GetCountingPassFilterColor1Objects", new object[] {
                        ID});
            return ((GetBaColor1ObjectsResp)(results[0]));
        }
        
        public void GetCountingPassFilterColor1ObjectsAsync(ImageStackIdentifierState ID) {
            this.GetCountingPassFilterColor1ObjectsAsync(ID, null);
        }
        
        /// <summary>
        /// The reply goes to GetCountingPassFilterColor1ObjectsCompleted along with userState.
        /// </summary>
        public void GetCountingPassFilterColor1ObjectsAsync(ImageStackIdentifierState ID, object userState) {
            if ((this.GetCountingPassFilterColor1ObjectsOperationCompleted == null)) {
                this.GetCountingPassFilterColor1ObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCountingPassFilterColor1ObjectsOperationCompleted);
            }
            this.InvokeAsync("GetCountingPassFilterColor1Objects", new object[] {
                        ID}, this.GetCountingPassFilterColor1ObjectsOperationCompleted, userState);
        }
        
        private void OnGetCountingPassFilterColor1ObjectsOperationCompleted(object arg) {
            if ((this.GetCountingPassFilterColor1ObjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCountingPassFilterColor1ObjectsCompleted(this, new GetCountingPassFilterColor1ObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Color-2 pass-filter objects follow the same single-identifier request, returning
        /// GetBaColor2ObjectsResp.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lab.example/IncuCyteWS/GetCountingPassFilterColor2Objects", RequestNamespace="http://lab.example/IncuCyteWS/", ResponseNamespace="http://lab.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetBaColor2ObjectsResp GetCountingPassFilterColor2Objects(ImageStackIdentifierState ID) {
            object[] results = this.Invoke("GetCountingPassFilterColor2Objects", new object[] {
                        ID});
            return ((GetBaColor2ObjectsResp)(results[0]));
        }
        
        public void GetCountingPassFilterColor2ObjectsAsync(ImageStackIdentifierState ID) {
            this.GetCountingPassFilterColor2ObjectsAsync(ID, null);
        }
        
        /// <summary>
        /// The callback is stored on first use and reused for every later color-2 object request on
        /// this client instance.
        /// </summary>
        public void GetCountingPassFilterColor2ObjectsAsync(ImageStackIdentifierState ID, object userState) {
            if ((this.GetCountingPassFilterColor2ObjectsOperationCompleted == null)) {
                this.GetCountingPassFilterColor2ObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCountingPassFilterColor2ObjectsOperationCompleted);
            }
            this.InvokeAsync("GetCountingPassFilterColor2Objects", new object[] {
                        ID}, this.GetCountingPassFilterColor2ObjectsOperationCompleted, userState);
        }
        
        private void OnGetCountingPassFilterColor2ObjectsOperationCompleted(object arg) {
            if ((this.GetCountingPassFilterColor2ObjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCountingPassFilterColor2ObjectsCompleted(this, new GetCountingPassFilterColor2ObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Cross-channel pass-filter objects complete the set of four object queries, returning
        /// GetBaCrossChannelObjectsResp.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lab.example/IncuCyteWS/GetCountingPassFilterCrossChannelObjects", RequestNamespace="http://lab.example/IncuCyteWS/", ResponseNamespace="http://lab.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetBaCrossChannelObjectsResp GetCountingPassFilterCrossChannelObjects(ImageStackIdentifierState ID) {
            // The same ImageStackIdentifierState value can be passed to all four object queries to
            // fetch every channel for one image stack.
            object[] results = this.Invoke("GetCountingPassFilterCrossChannelObjects", new object[] {
                        ID});
            return ((GetBaCrossChannelObjectsResp)(results[0]));
        }
        
        public void GetCountingPassFilterCrossChannelObjectsAsync(ImageStackIdentifierState ID) {
            this.GetCountingPassFilterCrossChannelObjectsAsync(ID, null);
        }
        
        public void GetCountingPassFilterCrossChannelObjectsAsync(ImageStackIdentifierState ID, object userState) {
            if ((this.GetCountingPassFilterCrossChannelObjectsOperationCompleted == null)) {
                this.GetCountingPassFilterCrossChannelObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCountingPassFilterCrossChannelObjectsOperationCompleted);
            }
            this.InvokeAsync("GetCountingPassFilterCrossChannelObjects", new object[] {
                        ID}, this.GetCountingPassFilterCrossChannelObjectsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises GetCountingPassFilterCrossChannelObjectsCompleted when a handler is attached.
        /// </summary>
        private void OnGetCountingPassFilterCrossChannelObjectsOperationCompleted(object arg) {
            if ((this.GetCountingPassFilterCrossChannelObjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCountingPassFilterCrossChannelObjectsCompleted(this, new GetCountingPassFilterCrossChannelObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends one job ID and four object names, one per channel, in a single wrapped request.
        /// Each string becomes a child element named after its parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lab.example/IncuCyteWS/UpdateCountingJobProcDefObjectNames", RequestNamespace="http://lab.example/IncuCyteWS/", ResponseNamespace="http://lab.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UpdateBaJobProcDefObjectNamesResp UpdateCountingJobProcDefObjectNames(int jobID, string pObjName, string c1ObjName, string c2ObjName, string crossChannelObjName) {
            // For jobID 3 with names a, b, c and d, the array is {3, a, b, c, d}. Swapping
            // c1ObjName and c2ObjName here would send each name under the other parameter's
            // element.
            object[] results = this.Invoke("UpdateCountingJobProcDefObjectNames", new object[] {
                        jobID,
                        pObjName,
                        c1ObjName,
                        c2ObjName,
                        crossChannelObjName});
            // The response is UpdateBaJobProcDefObjectNamesResp from index 0.
            return ((UpdateBaJobProcDefObjectNamesResp)(results[0]));
        }
        
        /// <summary>
        /// Forwards all five values with a null userState.
        /// </summary>
        public void UpdateCountingJobProcDefObjectNamesAsync(int jobID, string pObjName, string c1ObjName, string c2ObjName, string crossChannelObjName) {
            this.UpdateCountingJobProcDefObjectNamesAsync(jobID, pObjName, c1ObjName, c2ObjName, crossChannelObjName, null);
        }
        
        /// <summary>
        /// Same five values in the same order as the blocking call, plus userState for the
        /// completion event.
        /// </summary>
        public void UpdateCountingJobProcDefObjectNamesAsync(int jobID, string pObjName, string c1ObjName, string c2ObjName, string crossChannelObjName, object userState) {
            if ((this.UpdateCountingJobProcDefObjectNamesOperationCompleted == null)) {
                this.UpdateCountingJobProcDefObjectNamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCountingJobProcDefObjectNamesOperationCompleted);
            }
            this.InvokeAsync("UpdateCountingJobProcDefObjectNames", new object[] {
                        jobID,
                        pObjName,
                        c1ObjName,
                        c2ObjName,
                        crossChannelObjName}, this.UpdateCountingJobProcDefObjectNamesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Hands the name-update outcome to UpdateCountingJobProcDefObjectNamesCompleted, error and
        /// cancellation included.
        /// </summary>
        private void OnUpdateCountingJobProcDefObjectNamesOperationCompleted(object arg) {
            if ((this.UpdateCountingJobProcDefObjectNamesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateCountingJobProcDefObjectNamesCompleted(this, new UpdateCountingJobProcDefObjectNamesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Saves a whole BaProcDefState object in one request. The object's serialized form, not
        /// individual fields, makes up the parameter element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lab.example/IncuCyteWS/SaveBaProcDef", RequestNamespace="http://lab.example/IncuCyteWS/", ResponseNamespace="http://lab.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SaveProcDefResp SaveBaProcDef(BaProcDefState procDef) {
            // procDef is the single parameter and is placed in a one-entry array.
            object[] results = this.Invoke("SaveBaProcDef", new object[] {
                        procDef});
            // The reply type is SaveProcDefResp, taken from the first result entry.
            return ((SaveProcDefResp)(results[0]));
        }
        
        public void SaveBaProcDefAsync(BaProcDefState procDef) {
            this.SaveBaProcDefAsync(procDef, null);
        }
        
        /// <summary>
        /// Starts the save in the background. The outcome reaches SaveBaProcDefCompleted through
        /// the callback cached in SaveBaProcDefOperationCompleted.
        /// </summary>
        public void SaveBaProcDefAsync(BaProcDefState procDef, object userState) {
            if ((this.SaveBaProcDefOperationCompleted == null)) {
                this.SaveBaProcDefOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveBaProcDefOperationCompleted);
            }
            this.InvokeAsync("SaveBaProcDef", new object[] {
                        procDef}, this.SaveBaProcDefOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the save result, and any failure, to subscribers of SaveBaProcDefCompleted.
        /// </summary>
        private void OnSaveBaProcDefOperationCompleted(object arg) {
            if ((this.SaveBaProcDefCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.SaveBaProcDefCompleted(this, new SaveBaProcDefCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Asks whether a processing definition may be edited, identified only by its integer
        /// procDefID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://lab.example/IncuCyteWS/CanEditProcDef", RequestNamespace="http://lab.example/IncuCyteWS/", ResponseNamespace="http://lab.example/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public CanEditProcDefResp CanEditProcDef(int procDefID) {
            // The request carries one int element. The answer comes back as CanEditProcDefResp.
            object[] results = this.Invoke("CanEditProcDef", new object[] {
                        procDefID});
            return ((CanEditProcDefResp)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState to the two-argument overload.
        /// </summary>
        public void CanEditProcDefAsync(int procDefID) {
            this.CanEditProcDefAsync(procDefID, null);
        }
        
        /// <summary>
        /// Starts the edit check without blocking, creating the CanEditProcDefOperationCompleted
        /// delegate on first use.
        /// </summary>
        public void CanEditProcDefAsync(int procDefID, object userState) {
            if ((this.CanEditProcDefOperationCompleted == null)) {
                this.CanEditProcDefOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCanEditProcDefOperationCompleted);
            }
            // The reply is delivered later through the callback stored in
            // CanEditProcDefOperationCompleted, together with userState.
            this.InvokeAsync("CanEditProcDef", new object[] {
                        procDefID}, this.CanEditProcDefOperationCompleted, userState);
        }
    }
}

#pragma warning restore 1591
