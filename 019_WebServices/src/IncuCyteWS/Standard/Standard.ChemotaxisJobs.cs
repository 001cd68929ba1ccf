/*
 * Sends chemotaxis job requests to a remote SOAP web service and hands back its deserialized
 * replies: creating and fetching jobs, top and bottom metrics, pass-filter object lists per phase
 * or color channel, object-name updates and mask payloads. Every operation has a blocking method,
 * which calls the base class Invoke with the operation name and arguments and casts element 0 of
 * the reply, and two Async overloads, which start the same request through InvokeAsync without
 * blocking. For the async path, a per-operation SendOrPostCallback field is created on first use
 * and called by the base class when the reply arrives. Where a matching On...Completed handler is
 * present, it raises the public Completed event with the results, error, cancellation flag and
 * user state. The base class finds each operation's SOAP metadata by the name string, so every
 * string must stay equal to its method name.
 */
namespace WebServices.IncuCyteWS.Standard {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class Standard : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// The attribute sets the SOAPAction header value and the request and response XML
        /// namespaces. Wrapped style places the arguments as child elements of an element named
        /// after the operation, and Literal use writes them by XmlSerializer rules. Parameter names
        /// such as jobID and scanDateTime therefore become element names the server must match, so
        /// renaming a parameter changes the wire format even though callers still compile.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoPhaseTopMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoPhaseTopMetricsResp GetChemoPhaseTopMetrics(int jobID, System.DateTime scanDateTime) {
            // Invoke finds this method's metadata by the string "GetChemoPhaseTopMetrics" and maps
            // the array to parameters by position, so both the name and the order must match the
            // signature. The call blocks until a reply arrives or the base class Timeout elapses.
            // A SOAP fault is thrown as SoapException and a transport failure as WebException.
            // scanDateTime is written as xsd:dateTime, and its Kind decides whether a UTC marker
            // or a local offset is included.
            object[] results = this.Invoke("GetChemoPhaseTopMetrics", new object[] {
                        jobID,
                        scanDateTime});
            // The reply's return element is deserialized into element 0. The cast throws
            // InvalidCastException for any other type, and a missing return element comes back as
            // null, which callers must handle.
            return ((GetChemoPhaseTopMetricsResp)(results[0]));
        }

        /// <summary>
        /// Passes a null userState. Overlapping top-metrics calls made this way cannot be told
        /// apart in the completion event, so use the three-argument overload when calls may run
        /// concurrently.
        /// </summary>
        public void GetChemoPhaseTopMetricsAsync(int jobID, System.DateTime scanDateTime) {
            this.GetChemoPhaseTopMetricsAsync(jobID, scanDateTime, null);
        }

        /// <summary>
        /// Returns at once. The reply later raises GetChemoPhaseTopMetricsCompleted through the
        /// synchronization context current at this call, such as the UI thread in a forms
        /// application. userState comes back unchanged in the event arguments and can be passed to
        /// the base class CancelAsync to cancel this call.
        /// </summary>
        public void GetChemoPhaseTopMetricsAsync(int jobID, System.DateTime scanDateTime, object userState) {
            // The delegate is built only when the field is still null, so later calls reuse the
            // same delegate bound to this proxy instead of allocating a new one.
            if ((this.GetChemoPhaseTopMetricsOperationCompleted == null)) {
                this.GetChemoPhaseTopMetricsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChemoPhaseTopMetricsOperationCompleted);
            }
            // The name and argument order must match the blocking method above, because
            // InvokeAsync resolves the same metadata by this string. Faults and transport errors
            // are not thrown here; they arrive later in the event's Error.
            this.InvokeAsync("GetChemoPhaseTopMetrics", new object[] {
                        jobID,
                        scanDateTime}, this.GetChemoPhaseTopMetricsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives what the base class produced when the call finished and turns it into this
        /// operation's typed event. It runs on the captured synchronization context, so handlers
        /// may touch objects owned by that thread.
        /// </summary>
        private void OnGetChemoPhaseTopMetricsOperationCompleted(object arg) {
            // With no subscriber at the moment the reply arrives, the outcome, including any
            // error, is discarded without notice. Attach handlers before starting the call.
            if ((this.GetChemoPhaseTopMetricsCompleted != null)) {
                // The base class always passes InvokeCompletedEventArgs to this callback, so the
                // cast cannot fail on this path.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The whole Results array, together with Error, Cancelled and UserState, is
                // forwarded unchanged. When the call failed, the exception travels in Error
                // instead of being thrown.
                this.GetChemoPhaseTopMetricsCompleted(this, new GetChemoPhaseTopMetricsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Binding and arguments are identical to the top-metrics call; only the operation name,
        /// SOAPAction and response type differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoPhaseBottomMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoPhaseBottomMetricsResp GetChemoPhaseBottomMetrics(int jobID, System.DateTime scanDateTime) {
            // Blocks until the reply arrives, sending jobID and scanDateTime in signature order.
            object[] results = this.Invoke("GetChemoPhaseBottomMetrics", new object[] {
                        jobID,
                        scanDateTime});
            // A null reply passes through the cast as null; a reply of another type throws
            // InvalidCastException.
            return ((GetChemoPhaseBottomMetricsResp)(results[0]));
        }

        /// <summary>
        /// With a null userState, overlapping bottom-metrics calls cannot be distinguished when
        /// they complete.
        /// </summary>
        public void GetChemoPhaseBottomMetricsAsync(int jobID, System.DateTime scanDateTime) {
            this.GetChemoPhaseBottomMetricsAsync(jobID, scanDateTime, null);
        }

        /// <summary>
        /// Non-blocking. The outcome arrives through GetChemoPhaseBottomMetricsCompleted on the
        /// caller's synchronization context.
        /// </summary>
        public void GetChemoPhaseBottomMetricsAsync(int jobID, System.DateTime scanDateTime, object userState) {
            // Lazy one-time creation of the completion delegate, reused by later calls.
            if ((this.GetChemoPhaseBottomMetricsOperationCompleted == null)) {
                this.GetChemoPhaseBottomMetricsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChemoPhaseBottomMetricsOperationCompleted);
            }
            this.InvokeAsync("GetChemoPhaseBottomMetrics", new object[] {
                        jobID,
                        scanDateTime}, this.GetChemoPhaseBottomMetricsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the completion data as typed event arguments, or drops it if no handler is
        /// attached.
        /// </summary>
        private void OnGetChemoPhaseBottomMetricsOperationCompleted(object arg) {
            if ((this.GetChemoPhaseBottomMetricsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetChemoPhaseBottomMetricsCompleted(this, new GetChemoPhaseBottomMetricsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only a job ID, so the wrapper element carries a single jobID child.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoJobDetails", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoJobDetailsResp GetChemoJobDetails(int jobID) {
            // No check is made on jobID here; zero or negative values are sent as they are, and
            // validation is left to the server.
            object[] results = this.Invoke("GetChemoJobDetails", new object[] {
                        jobID});
            // Cast of the returned value to the job-details response type; a missing return
            // element gives null.
            return ((GetChemoJobDetailsResp)(results[0]));
        }

        /// <summary>
        /// The null-userState overload; concurrent job-details calls started this way are
        /// indistinguishable on completion.
        /// </summary>
        public void GetChemoJobDetailsAsync(int jobID) {
            this.GetChemoJobDetailsAsync(jobID, null);
        }

        /// <summary>
        /// Result, error or cancellation is reported later through GetChemoJobDetailsCompleted.
        /// </summary>
        public void GetChemoJobDetailsAsync(int jobID, object userState) {
            if ((this.GetChemoJobDetailsOperationCompleted == null)) {
                this.GetChemoJobDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChemoJobDetailsOperationCompleted);
            }
            this.InvokeAsync("GetChemoJobDetails", new object[] {
                        jobID}, this.GetChemoJobDetailsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs on the captured context and raises GetChemoJobDetailsCompleted only if something
        /// subscribed.
        /// </summary>
        private void OnGetChemoJobDetailsOperationCompleted(object arg) {
            if ((this.GetChemoJobDetailsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetChemoJobDetailsCompleted(this, new GetChemoJobDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The new job travels as one complex parameter that XmlSerializer builds from NewJob's
        /// public members, under the element name j taken from the parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddNewChemoJob", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddNewChemoJobResp AddNewChemoJob(NewJob j) {
            // No check is made on j before sending; the server receives whatever XmlSerializer
            // writes for the given instance.
            object[] results = this.Invoke("AddNewChemoJob", new object[] {
                        j});
            // Element 0 carries the creation reply. Any server-side failure expressed as a fault
            // has already thrown before this line.
            return ((AddNewChemoJobResp)(results[0]));
        }

        /// <summary>
        /// Starting two job creations with the implicit null userState leaves the completion
        /// handler unable to match each result to its request.
        /// </summary>
        public void AddNewChemoJobAsync(NewJob j) {
            this.AddNewChemoJobAsync(j, null);
        }

        /// <summary>
        /// Non-blocking job creation. Passing a distinct userState lets the AddNewChemoJobCompleted
        /// handler tell which request finished.
        /// </summary>
        public void AddNewChemoJobAsync(NewJob j, object userState) {
            if ((this.AddNewChemoJobOperationCompleted == null)) {
                this.AddNewChemoJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddNewChemoJobOperationCompleted);
            }
            this.InvokeAsync("AddNewChemoJob", new object[] {
                        j}, this.AddNewChemoJobOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the base class arguments into AddNewChemoJobCompletedEventArgs, or drops them
        /// when no handler is attached.
        /// </summary>
        private void OnAddNewChemoJobOperationCompleted(object arg) {
            if ((this.AddNewChemoJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.AddNewChemoJobCompleted(this, new AddNewChemoJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Single-argument lookup of a job by ID, bound like the other operations in this class.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoJob", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoJobResp GetChemoJob(int jobID) {
            object[] results = this.Invoke("GetChemoJob", new object[] {
                        jobID});
            // Cast of element 0 to the job response type; a null result passes through unchanged.
            return ((GetChemoJobResp)(results[0]));
        }

        public void GetChemoJobAsync(int jobID) {
            this.GetChemoJobAsync(jobID, null);
        }

        /// <summary>
        /// Completion arrives through GetChemoJobCompleted, and the delegate field is created on
        /// first use.
        /// </summary>
        public void GetChemoJobAsync(int jobID, object userState) {
            if ((this.GetChemoJobOperationCompleted == null)) {
                this.GetChemoJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChemoJobOperationCompleted);
            }
            this.InvokeAsync("GetChemoJob", new object[] {
                        jobID}, this.GetChemoJobOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the results unchanged; failures appear in the Error property, not as
        /// exceptions.
        /// </summary>
        private void OnGetChemoJobOperationCompleted(object arg) {
            if ((this.GetChemoJobCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetChemoJobCompleted(this, new GetChemoJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The operation name and SOAPAction use the PassFilter wording while the response type
        /// does not. Both must stay as they are, because the string selects the server operation
        /// and the type drives deserialization.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoPassFilterPhaseTopObjects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoPhaseTopObjectsResp GetChemoPassFilterPhaseTopObjects(ImageStackIdentifierState ID) {
            // The image stack identifier is serialized as one complex element named ID, after the
            // parameter.
            object[] results = this.Invoke("GetChemoPassFilterPhaseTopObjects", new object[] {
                        ID});
            // Element 0 is cast to the phase-top objects response; a missing element gives null.
            return ((GetChemoPhaseTopObjectsResp)(results[0]));
        }

        public void GetChemoPassFilterPhaseTopObjectsAsync(ImageStackIdentifierState ID) {
            this.GetChemoPassFilterPhaseTopObjectsAsync(ID, null);
        }

        /// <summary>
        /// Reply, error or cancellation arrives later through
        /// GetChemoPassFilterPhaseTopObjectsCompleted.
        /// </summary>
        public void GetChemoPassFilterPhaseTopObjectsAsync(ImageStackIdentifierState ID, object userState) {
            if ((this.GetChemoPassFilterPhaseTopObjectsOperationCompleted == null)) {
                this.GetChemoPassFilterPhaseTopObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChemoPassFilterPhaseTopObjectsOperationCompleted);
            }
            this.InvokeAsync("GetChemoPassFilterPhaseTopObjects", new object[] {
                        ID}, this.GetChemoPassFilterPhaseTopObjectsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed event only when a handler exists at completion time.
        /// </summary>
        private void OnGetChemoPassFilterPhaseTopObjectsOperationCompleted(object arg) {
            if ((this.GetChemoPassFilterPhaseTopObjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetChemoPassFilterPhaseTopObjectsCompleted(this, new GetChemoPassFilterPhaseTopObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The bottom counterpart of the phase-top objects call, taking the same identifier type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoPassFilterPhaseBottomObjects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoPhaseBottomObjectsResp GetChemoPassFilterPhaseBottomObjects(ImageStackIdentifierState ID) {
            object[] results = this.Invoke("GetChemoPassFilterPhaseBottomObjects", new object[] {
                        ID});
            // The cast target drops the PassFilter wording, as in the top variant.
            return ((GetChemoPhaseBottomObjectsResp)(results[0]));
        }

        public void GetChemoPassFilterPhaseBottomObjectsAsync(ImageStackIdentifierState ID) {
            this.GetChemoPassFilterPhaseBottomObjectsAsync(ID, null);
        }

        public void GetChemoPassFilterPhaseBottomObjectsAsync(ImageStackIdentifierState ID, object userState) {
            // Lazy creation of the completion delegate for this operation.
            if ((this.GetChemoPassFilterPhaseBottomObjectsOperationCompleted == null)) {
                this.GetChemoPassFilterPhaseBottomObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChemoPassFilterPhaseBottomObjectsOperationCompleted);
            }
            this.InvokeAsync("GetChemoPassFilterPhaseBottomObjects", new object[] {
                        ID}, this.GetChemoPassFilterPhaseBottomObjectsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards base class completion data to GetChemoPassFilterPhaseBottomObjectsCompleted
        /// subscribers.
        /// </summary>
        private void OnGetChemoPassFilterPhaseBottomObjectsOperationCompleted(object arg) {
            if ((this.GetChemoPassFilterPhaseBottomObjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetChemoPassFilterPhaseBottomObjectsCompleted(this, new GetChemoPassFilterPhaseBottomObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The color-1 top objects request uses the same identifier-only argument as the phase
        /// variants.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoPassFilterColor1TopObjects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoColor1TopObjectsResp GetChemoPassFilterColor1TopObjects(ImageStackIdentifierState ID) {
            object[] results = this.Invoke("GetChemoPassFilterColor1TopObjects", new object[] {
                        ID});
            // Element 0 is cast to the color-1 top response type.
            return ((GetChemoColor1TopObjectsResp)(results[0]));
        }

        public void GetChemoPassFilterColor1TopObjectsAsync(ImageStackIdentifierState ID) {
            this.GetChemoPassFilterColor1TopObjectsAsync(ID, null);
        }

        public void GetChemoPassFilterColor1TopObjectsAsync(ImageStackIdentifierState ID, object userState) {
            // The delegate is created once per proxy instance and reused afterwards.
            if ((this.GetChemoPassFilterColor1TopObjectsOperationCompleted == null)) {
                this.GetChemoPassFilterColor1TopObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChemoPassFilterColor1TopObjectsOperationCompleted);
            }
            this.InvokeAsync("GetChemoPassFilterColor1TopObjects", new object[] {
                        ID}, this.GetChemoPassFilterColor1TopObjectsOperationCompleted, userState);
        }
        
        private void OnGetChemoPassFilterColor1TopObjectsOperationCompleted(object arg) {
            if ((this.GetChemoPassFilterColor1TopObjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetChemoPassFilterColor1TopObjectsCompleted(this, new GetChemoPassFilterColor1TopObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The color-2 top objects request; it differs from color 1 only in operation name and
        /// response type.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoPassFilterColor2TopObjects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoColor2TopObjectsResp GetChemoPassFilterColor2TopObjects(ImageStackIdentifierState ID) {
            object[] results = this.Invoke("GetChemoPassFilterColor2TopObjects", new object[] {
                        ID});
            // Element 0 is cast to the color-2 top response type.
            return ((GetChemoColor2TopObjectsResp)(results[0]));
        }

        public void GetChemoPassFilterColor2TopObjectsAsync(ImageStackIdentifierState ID) {
            this.GetChemoPassFilterColor2TopObjectsAsync(ID, null);
        }

        public void GetChemoPassFilterColor2TopObjectsAsync(ImageStackIdentifierState ID, object userState) {
            if ((this.GetChemoPassFilterColor2TopObjectsOperationCompleted == null)) {
                this.GetChemoPassFilterColor2TopObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChemoPassFilterColor2TopObjectsOperationCompleted);
            }
            this.InvokeAsync("GetChemoPassFilterColor2TopObjects", new object[] {
                        ID}, this.GetChemoPassFilterColor2TopObjectsOperationCompleted, userState);
        }
        
        private void OnGetChemoPassFilterColor2TopObjectsOperationCompleted(object arg) {
            if ((this.GetChemoPassFilterColor2TopObjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetChemoPassFilterColor2TopObjectsCompleted(this, new GetChemoPassFilterColor2TopObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The color-2 bottom objects request, placed before the color-1 bottom one; order in the
        /// class has no effect on the wire.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoPassFilterColor2BottomObjects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoColor2BottomObjectsResp GetChemoPassFilterColor2BottomObjects(ImageStackIdentifierState ID) {
            object[] results = this.Invoke("GetChemoPassFilterColor2BottomObjects", new object[] {
                        ID});
            // Element 0 is cast to the color-2 bottom response type.
            return ((GetChemoColor2BottomObjectsResp)(results[0]));
        }

        public void GetChemoPassFilterColor2BottomObjectsAsync(ImageStackIdentifierState ID) {
            this.GetChemoPassFilterColor2BottomObjectsAsync(ID, null);
        }

        public void GetChemoPassFilterColor2BottomObjectsAsync(ImageStackIdentifierState ID, object userState) {
            if ((this.GetChemoPassFilterColor2BottomObjectsOperationCompleted == null)) {
                this.GetChemoPassFilterColor2BottomObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChemoPassFilterColor2BottomObjectsOperationCompleted);
            }
            this.InvokeAsync("GetChemoPassFilterColor2BottomObjects", new object[] {
                        ID}, this.GetChemoPassFilterColor2BottomObjectsOperationCompleted, userState);
        }
        
        private void OnGetChemoPassFilterColor2BottomObjectsOperationCompleted(object arg) {
            if ((this.GetChemoPassFilterColor2BottomObjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetChemoPassFilterColor2BottomObjectsCompleted(this, new GetChemoPassFilterColor2BottomObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The color-1 bottom objects request, completing the four color and position combinations.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoPassFilterColor1BottomObjects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoColor1BottomObjectsResp GetChemoPassFilterColor1BottomObjects(ImageStackIdentifierState ID) {
            object[] results = this.Invoke("GetChemoPassFilterColor1BottomObjects", new object[] {
                        ID});
            // Element 0 is cast to the color-1 bottom response type.
            return ((GetChemoColor1BottomObjectsResp)(results[0]));
        }

        public void GetChemoPassFilterColor1BottomObjectsAsync(ImageStackIdentifierState ID) {
            this.GetChemoPassFilterColor1BottomObjectsAsync(ID, null);
        }

        public void GetChemoPassFilterColor1BottomObjectsAsync(ImageStackIdentifierState ID, object userState) {
            if ((this.GetChemoPassFilterColor1BottomObjectsOperationCompleted == null)) {
                this.GetChemoPassFilterColor1BottomObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChemoPassFilterColor1BottomObjectsOperationCompleted);
            }
            this.InvokeAsync("GetChemoPassFilterColor1BottomObjects", new object[] {
                        ID}, this.GetChemoPassFilterColor1BottomObjectsOperationCompleted, userState);
        }
        
        private void OnGetChemoPassFilterColor1BottomObjectsOperationCompleted(object arg) {
            if ((this.GetChemoPassFilterColor1BottomObjectsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetChemoPassFilterColor1BottomObjectsCompleted(this, new GetChemoPassFilterColor1BottomObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Four arguments are sent as the elements jobID, pObjName, c1ObjName and c2ObjName, in
        /// that order.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/UpdateChemoJobProcDefObjectNames", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UpdateChemoJobProcDefObjectNamesResp UpdateChemoJobProcDefObjectNames(int jobID, string pObjName, string c1ObjName, string c2ObjName) {
            // Arguments are positional, so swapping two of the name strings here sends each under
            // the other's element without any error.
            object[] results = this.Invoke("UpdateChemoJobProcDefObjectNames", new object[] {
                        jobID,
                        pObjName,
                        c1ObjName,
                        c2ObjName});
            // The update reply is cast from element 0; a missing element gives null.
            return ((UpdateChemoJobProcDefObjectNamesResp)(results[0]));
        }

        /// <summary>
        /// Overlapping name updates started with this overload cannot be told apart on completion.
        /// </summary>
        public void UpdateChemoJobProcDefObjectNamesAsync(int jobID, string pObjName, string c1ObjName, string c2ObjName) {
            this.UpdateChemoJobProcDefObjectNamesAsync(jobID, pObjName, c1ObjName, c2ObjName, null);
        }

        /// <summary>
        /// Non-blocking update with the same four names. The outcome arrives through
        /// UpdateChemoJobProcDefObjectNamesCompleted.
        /// </summary>
        public void UpdateChemoJobProcDefObjectNamesAsync(int jobID, string pObjName, string c1ObjName, string c2ObjName, object userState) {
            if ((this.UpdateChemoJobProcDefObjectNamesOperationCompleted == null)) {
                this.UpdateChemoJobProcDefObjectNamesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateChemoJobProcDefObjectNamesOperationCompleted);
            }
            this.InvokeAsync("UpdateChemoJobProcDefObjectNames", new object[] {
                        jobID,
                        pObjName,
                        c1ObjName,
                        c2ObjName}, this.UpdateChemoJobProcDefObjectNamesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Forwards the update's results, error, cancellation flag and user state, or drops them
        /// when unsubscribed.
        /// </summary>
        private void OnUpdateChemoJobProcDefObjectNamesOperationCompleted(object arg) {
            if ((this.UpdateChemoJobProcDefObjectNamesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdateChemoJobProcDefObjectNamesCompleted(this, new UpdateChemoJobProcDefObjectNamesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The enum argument is written by XmlSerializer as a member name, so a value not defined
        /// in ChemoMaskTypeCode makes serialization throw before anything is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoMaskPayloadLite", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoMaskPayloadLiteResp GetChemoMaskPayloadLite(JobTaskIdentifierState identifier, ChemoMaskTypeCode chemoMaskType) {
            // The task identifier and mask type are sent in signature order.
            object[] results = this.Invoke("GetChemoMaskPayloadLite", new object[] {
                        identifier,
                        chemoMaskType});
            // Element 0 is cast to the mask-lite response type.
            return ((GetChemoMaskPayloadLiteResp)(results[0]));
        }

        public void GetChemoMaskPayloadLiteAsync(JobTaskIdentifierState identifier, ChemoMaskTypeCode chemoMaskType) {
            this.GetChemoMaskPayloadLiteAsync(identifier, chemoMaskType, null);
        }

        /// <summary>
        /// Completion arrives through GetChemoMaskPayloadLiteCompleted on the caller's
        /// synchronization context.
        /// </summary>
        public void GetChemoMaskPayloadLiteAsync(JobTaskIdentifierState identifier, ChemoMaskTypeCode chemoMaskType, object userState) {
            if ((this.GetChemoMaskPayloadLiteOperationCompleted == null)) {
                this.GetChemoMaskPayloadLiteOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChemoMaskPayloadLiteOperationCompleted);
            }
            this.InvokeAsync("GetChemoMaskPayloadLite", new object[] {
                        identifier,
                        chemoMaskType}, this.GetChemoMaskPayloadLiteOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises the typed event only if a handler is attached when the reply arrives.
        /// </summary>
        private void OnGetChemoMaskPayloadLiteOperationCompleted(object arg) {
            if ((this.GetChemoMaskPayloadLiteCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetChemoMaskPayloadLiteCompleted(this, new GetChemoMaskPayloadLiteCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same shape as the mask-lite call, but the mask type comes from ChemoPhaseMaskTypeCode,
        /// with the same rule for undefined enum values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoPhaseMaskPayload", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoPhaseMaskPayloadResp GetChemoPhaseMaskPayload(JobTaskIdentifierState identifier, ChemoPhaseMaskTypeCode phaseMaskType) {
            // Blocks while the identifier and phase mask type are sent in signature order.
            object[] results = this.Invoke("GetChemoPhaseMaskPayload", new object[] {
                        identifier,
                        phaseMaskType});
            // Element 0 is cast to the phase-mask response type.
            return ((GetChemoPhaseMaskPayloadResp)(results[0]));
        }

        /// <summary>
        /// Passes a null userState, so overlapping phase-mask calls cannot be distinguished.
        /// </summary>
        public void GetChemoPhaseMaskPayloadAsync(JobTaskIdentifierState identifier, ChemoPhaseMaskTypeCode phaseMaskType) {
            this.GetChemoPhaseMaskPayloadAsync(identifier, phaseMaskType, null);
        }

        /// <summary>
        /// The delegate stored here is built from OnGetChemoPhaseMaskPayloadOperationCompleted on
        /// first use.
        /// </summary>
        public void GetChemoPhaseMaskPayloadAsync(JobTaskIdentifierState identifier, ChemoPhaseMaskTypeCode phaseMaskType, object userState) {
            if ((this.GetChemoPhaseMaskPayloadOperationCompleted == null)) {
                this.GetChemoPhaseMaskPayloadOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChemoPhaseMaskPayloadOperationCompleted);
            }
            // The string must equal the blocking method's name, so both paths resolve the same
            // operation metadata.
            this.InvokeAsync("GetChemoPhaseMaskPayload", new object[] {
                        identifier,
                        phaseMaskType}, this.GetChemoPhaseMaskPayloadOperationCompleted, userState);
        }
    }
}
