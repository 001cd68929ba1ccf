/*
 * Exposes a set of remote SOAP operations for reading, saving, updating and deleting image marks
 * and mark groups, where each operation is a proxy method that serializes its arguments into a
 * document/literal wrapped request and returns the deserialized response object. Each operation
 * comes as a blocking call built on Invoke and an event-based asynchronous pair built on
 * InvokeAsync. The asynchronous path caches one SendOrPostCallback per operation in a field,
 * creating it on first use. That callback converts the framework's InvokeCompletedEventArgs into
 * an operation-specific completed-args object and raises the operation's Completed event. If no
 * handler is attached when the call finishes, the response is discarded.
 */
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace WebServices.IncuCyteWS.Standard
{
    /// <summary>
    /// Represents the Standard web service.
    /// </summary>
    public partial class Standard : System.Web.Services.Protocols.SoapHttpClientProtocol
    {

        /// <summary>
        /// Handlers of this event use the
        /// GetCountingPassFilterCrossChannelObjectsCompletedEventHandler delegate type; subscribing
        /// has no effect on the mark operations below, which raise their own Completed events.
        /// </summary>
        public event GetCountingPassFilterCrossChannelObjectsCompletedEventHandler GetCountingPassFilterCrossChannelObjectsCompleted;

        /// <summary>
        /// The attribute supplies the SOAP action and namespaces; with literal use and wrapped
        /// parameters, the request body is one element named after the operation, holding one child
        /// element per method parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labvendor.example/IncuCyteWS/GetCountingMarksForID", RequestNamespace = "http://labvendor.example/IncuCyteWS/", ResponseNamespace = "http://labvendor.example/IncuCyteWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetCountingMarksResp GetCountingMarksForID(ScanVesselImageStackIdentifierState id)
        {
            // Invoke looks up this proxy method's SOAP metadata by the name passed, so the string
            // must stay identical to the method name. It blocks until the response arrives, and a
            // SOAP fault from the server surfaces as an exception from this call.
            object[] results = this.Invoke("GetCountingMarksForID", new object[] {
                    id});
            // Invoke returns the decoded out-values as an object array whose first element is the
            // operation's return value; the cast fails if the server answers with a different
            // type.
            return (GetCountingMarksResp)results[0];
        }

        /// <summary>
        /// Forwarding with a null user state means completion handlers cannot tell concurrent
        /// GetCountingMarksForID calls apart by their UserState.
        /// </summary>
        public void GetCountingMarksForIDAsync(ScanVesselImageStackIdentifierState id)
        {
            this.GetCountingMarksForIDAsync(id, null);
        }

        /// <summary>
        /// Returns immediately; the outcome, including any error or cancellation, is delivered only
        /// through GetCountingMarksForIDCompleted.
        /// </summary>
        public void GetCountingMarksForIDAsync(ScanVesselImageStackIdentifierState id, object userState)
        {
            // The delegate is created once per proxy instance and reused by every later
            // asynchronous call to this operation.
            if ((this.GetCountingMarksForIDOperationCompleted == null))
            {
                this.GetCountingMarksForIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCountingMarksForIDOperationCompleted);
            }
            // InvokeAsync sends the request in the background and later calls the cached callback
            // with an InvokeCompletedEventArgs carrying Results, Error, Cancelled and the
            // userState passed here.
            this.InvokeAsync("GetCountingMarksForID", new object[] {
                        id}, this.GetCountingMarksForIDOperationCompleted, userState);
        }

        /// <summary>
        /// Runs when an asynchronous GetCountingMarksForID call finishes, whether it succeeded,
        /// failed or was cancelled.
        /// </summary>
        private void OnGetCountingMarksForIDOperationCompleted(object arg)
        {
            // Without a subscriber there is nowhere to report the outcome, so even a failed call
            // ends silently here.
            if ((this.GetCountingMarksForIDCompleted != null))
            {
                // SendOrPostCallback passes its state as object; the cast relies on InvokeAsync
                // always passing InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The proxy itself is the sender, and the four values are copied into the typed
                // args so handlers read a typed result instead of indexing Results.
                this.GetCountingMarksForIDCompleted(this, new GetCountingMarksForIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Handlers of this event use the UpdateCountingJobProcDefObjectNamesCompletedEventHandler
        /// delegate type; the SavePrintingMark pair that follows reports through
        /// SavePrintingMarkCompleted instead.
        /// </summary>
        public event UpdateCountingJobProcDefObjectNamesCompletedEventHandler UpdateCountingJobProcDefObjectNamesCompleted;

        /// <summary>
        /// Sends a printing mark for one image stack; the wrapped request carries an id element
        /// followed by a mark element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labvendor.example/IncuCyteWS/SavePrintingMark", RequestNamespace = "http://labvendor.example/IncuCyteWS/", ResponseNamespace = "http://labvendor.example/IncuCyteWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SavePrintingMarkResp SavePrintingMark(ScanVesselImageStackIdentifierState id, PrintingMarkState mark)
        {
            // Arguments go in the same order as the method's parameters, id first and mark second,
            // because Invoke binds array elements to parameters by position.
            object[] results = this.Invoke("SavePrintingMark", new object[] {
                    id,
                    mark});
            // The SavePrintingMarkResp returned is whatever the server placed in the response
            // element; this proxy does not inspect it.
            return (SavePrintingMarkResp)results[0];
        }

        /// <summary>
        /// Shorthand for the three-argument overload with no user state.
        /// </summary>
        public void SavePrintingMarkAsync(ScanVesselImageStackIdentifierState id, PrintingMarkState mark)
        {
            this.SavePrintingMarkAsync(id, mark, null);
        }

        /// <summary>
        /// Same request shape as SavePrintingMark, but the result is delivered later through
        /// SavePrintingMarkCompleted.
        /// </summary>
        public void SavePrintingMarkAsync(ScanVesselImageStackIdentifierState id, PrintingMarkState mark, object userState)
        {
            // Lazily builds and caches the completion delegate for SavePrintingMark so repeated
            // calls share it.
            if ((this.SavePrintingMarkOperationCompleted == null))
            {
                this.SavePrintingMarkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSavePrintingMarkOperationCompleted);
            }
            // The userState travels with the request and comes back unchanged in the completed
            // args, letting one handler match several pending saves to their callers.
            this.InvokeAsync("SavePrintingMark", new object[] {
                        id,
                        mark}, this.SavePrintingMarkOperationCompleted, userState);
        }

        /// <summary>
        /// Completion callback for SavePrintingMarkAsync; it only relays the outcome to
        /// subscribers.
        /// </summary>
        private void OnSavePrintingMarkOperationCompleted(object arg)
        {
            // The outcome is dropped when nothing subscribes to SavePrintingMarkCompleted.
            if ((this.SavePrintingMarkCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps Results, Error, Cancelled and UserState into
                // SavePrintingMarkCompletedEventArgs and raises the event with the proxy as
                // sender.
                this.SavePrintingMarkCompleted(this, new SavePrintingMarkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Sends a counting mark, typed as VesselImageMarkState, for one image stack; the request
        /// is shaped like SavePrintingMark's but uses its own action and element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labvendor.example/IncuCyteWS/SaveCountingMark", RequestNamespace = "http://labvendor.example/IncuCyteWS/", ResponseNamespace = "http://labvendor.example/IncuCyteWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SaveCountingMarkResp SaveCountingMark(ScanVesselImageStackIdentifierState id, VesselImageMarkState mark)
        {
            // Parameter order id then mark must match the method signature for the positional
            // binding Invoke performs.
            object[] results = this.Invoke("SaveCountingMark", new object[] {
                    id,
                    mark});
            // The first result element is cast to SaveCountingMarkResp.
            return (SaveCountingMarkResp)results[0];
        }

        /// <summary>
        /// Convenience overload that passes a null user state.
        /// </summary>
        public void SaveCountingMarkAsync(ScanVesselImageStackIdentifierState id, VesselImageMarkState mark)
        {
            this.SaveCountingMarkAsync(id, mark, null);
        }

        /// <summary>
        /// Non-blocking SaveCountingMark; the result arrives through SaveCountingMarkCompleted.
        /// </summary>
        public void SaveCountingMarkAsync(ScanVesselImageStackIdentifierState id, VesselImageMarkState mark, object userState)
        {
            // First asynchronous SaveCountingMark on this instance creates the callback; later
            // calls reuse it.
            if ((this.SaveCountingMarkOperationCompleted == null))
            {
                this.SaveCountingMarkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveCountingMarkOperationCompleted);
            }
            // Starts the background request with the same two arguments as the blocking call, plus
            // the caller's state for correlation.
            this.InvokeAsync("SaveCountingMark", new object[] {
                        id,
                        mark}, this.SaveCountingMarkOperationCompleted, userState);
        }

        /// <summary>
        /// Relays a finished SaveCountingMarkAsync call to subscribers.
        /// </summary>
        private void OnSaveCountingMarkOperationCompleted(object arg)
        {
            // Skipped entirely when no handler is attached.
            if ((this.SaveCountingMarkCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Builds SaveCountingMarkCompletedEventArgs from the framework args and raises the
                // event.
                this.SaveCountingMarkCompleted(this, new SaveCountingMarkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Saves a whole TemplateImageMarkGroup in one request; the group object is the only
        /// parameter, so the wrapped request holds a single markGroup element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labvendor.example/IncuCyteWS/SaveTemplateImageMarkGroup", RequestNamespace = "http://labvendor.example/IncuCyteWS/", ResponseNamespace = "http://labvendor.example/IncuCyteWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SaveTemplateImageMarkGroupResp SaveTemplateImageMarkGroup(TemplateImageMarkGroup markGroup)
        {
            // A one-element argument array matches the single markGroup parameter.
            object[] results = this.Invoke("SaveTemplateImageMarkGroup", new object[] {
                    markGroup});
            // Returns the server's SaveTemplateImageMarkGroupResp, taken from the first result
            // element.
            return (SaveTemplateImageMarkGroupResp)results[0];
        }

        /// <summary>
        /// Passes a null user state to the full overload.
        /// </summary>
        public void SaveTemplateImageMarkGroupAsync(TemplateImageMarkGroup markGroup)
        {
            this.SaveTemplateImageMarkGroupAsync(markGroup, null);
        }

        /// <summary>
        /// Asynchronous form of SaveTemplateImageMarkGroup; completion is reported through
        /// SaveTemplateImageMarkGroupCompleted.
        /// </summary>
        public void SaveTemplateImageMarkGroupAsync(TemplateImageMarkGroup markGroup, object userState)
        {
            // Creates the cached completion delegate on the first asynchronous save of a template
            // group.
            if ((this.SaveTemplateImageMarkGroupOperationCompleted == null))
            {
                this.SaveTemplateImageMarkGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveTemplateImageMarkGroupOperationCompleted);
            }
            // Queues the request with markGroup as its only argument.
            this.InvokeAsync("SaveTemplateImageMarkGroup", new object[] {
                        markGroup}, this.SaveTemplateImageMarkGroupOperationCompleted, userState);
        }

        /// <summary>
        /// Completion callback for SaveTemplateImageMarkGroupAsync.
        /// </summary>
        private void OnSaveTemplateImageMarkGroupOperationCompleted(object arg)
        {
            if ((this.SaveTemplateImageMarkGroupCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises SaveTemplateImageMarkGroupCompleted with the typed args built from the
                // framework result.
                this.SaveTemplateImageMarkGroupCompleted(this, new SaveTemplateImageMarkGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Same pattern as the template-group save, but for a VesselImageMarkGroup under the
        /// SaveVesselImageMarkGroup action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labvendor.example/IncuCyteWS/SaveVesselImageMarkGroup", RequestNamespace = "http://labvendor.example/IncuCyteWS/", ResponseNamespace = "http://labvendor.example/IncuCyteWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SaveVesselImageMarkGroupResp SaveVesselImageMarkGroup(VesselImageMarkGroup markGroup)
        {
            // Sends markGroup as the sole argument and blocks for the reply.
            object[] results = this.Invoke("SaveVesselImageMarkGroup", new object[] {
                    markGroup});
            // The reply's first element is cast to SaveVesselImageMarkGroupResp.
            return (SaveVesselImageMarkGroupResp)results[0];
        }

        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void SaveVesselImageMarkGroupAsync(VesselImageMarkGroup markGroup)
        {
            this.SaveVesselImageMarkGroupAsync(markGroup, null);
        }

        /// <summary>
        /// Non-blocking SaveVesselImageMarkGroup reporting through
        /// SaveVesselImageMarkGroupCompleted.
        /// </summary>
        public void SaveVesselImageMarkGroupAsync(VesselImageMarkGroup markGroup, object userState)
        {
            // Caches the completion delegate on first use.
            if ((this.SaveVesselImageMarkGroupOperationCompleted == null))
            {
                this.SaveVesselImageMarkGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveVesselImageMarkGroupOperationCompleted);
            }
            // Starts the background request carrying markGroup and the caller's state.
            this.InvokeAsync("SaveVesselImageMarkGroup", new object[] {
                        markGroup}, this.SaveVesselImageMarkGroupOperationCompleted, userState);
        }

        /// <summary>
        /// Relays the finished SaveVesselImageMarkGroupAsync call.
        /// </summary>
        private void OnSaveVesselImageMarkGroupOperationCompleted(object arg)
        {
            if ((this.SaveVesselImageMarkGroupCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises SaveVesselImageMarkGroupCompleted with the proxy as sender.
                this.SaveVesselImageMarkGroupCompleted(this, new SaveVesselImageMarkGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Deletion is requested by sending the whole TemplateImageMarkGroup object rather than an
        /// identifier, so the server works from whatever fields the group carries.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labvendor.example/IncuCyteWS/DeleteTemplateImageMarkGroup", RequestNamespace = "http://labvendor.example/IncuCyteWS/", ResponseNamespace = "http://labvendor.example/IncuCyteWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DeleteTemplateImageMarkGroupResp DeleteTemplateImageMarkGroup(TemplateImageMarkGroup markGroup)
        {
            // The group is serialized in full as the single argument.
            object[] results = this.Invoke("DeleteTemplateImageMarkGroup", new object[] {
                    markGroup});
            // Returns the server's DeleteTemplateImageMarkGroupResp.
            return (DeleteTemplateImageMarkGroupResp)results[0];
        }

        /// <summary>
        /// Null user state forwarded to the full overload.
        /// </summary>
        public void DeleteTemplateImageMarkGroupAsync(TemplateImageMarkGroup markGroup)
        {
            this.DeleteTemplateImageMarkGroupAsync(markGroup, null);
        }

        /// <summary>
        /// Asynchronous template-group delete, reporting through
        /// DeleteTemplateImageMarkGroupCompleted.
        /// </summary>
        public void DeleteTemplateImageMarkGroupAsync(TemplateImageMarkGroup markGroup, object userState)
        {
            // One cached delegate per proxy instance for this operation.
            if ((this.DeleteTemplateImageMarkGroupOperationCompleted == null))
            {
                this.DeleteTemplateImageMarkGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteTemplateImageMarkGroupOperationCompleted);
            }
            // Queues the delete with markGroup and the caller's state.
            this.InvokeAsync("DeleteTemplateImageMarkGroup", new object[] {
                        markGroup}, this.DeleteTemplateImageMarkGroupOperationCompleted, userState);
        }

        /// <summary>
        /// Completion callback for DeleteTemplateImageMarkGroupAsync.
        /// </summary>
        private void OnDeleteTemplateImageMarkGroupOperationCompleted(object arg)
        {
            if ((this.DeleteTemplateImageMarkGroupCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the framework result into DeleteTemplateImageMarkGroupCompletedEventArgs
                // and raises the event.
                this.DeleteTemplateImageMarkGroupCompleted(this, new DeleteTemplateImageMarkGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Deletes a VesselImageMarkGroup, again by sending the full group object as the only
        /// parameter.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labvendor.example/IncuCyteWS/DeleteVesselImageMarkGroup", RequestNamespace = "http://labvendor.example/IncuCyteWS/", ResponseNamespace = "http://labvendor.example/IncuCyteWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DeleteVesselImageMarkGroupResp DeleteVesselImageMarkGroup(VesselImageMarkGroup markGroup)
        {
            // Sends markGroup alone and waits for the response.
            object[] results = this.Invoke("DeleteVesselImageMarkGroup", new object[] {
                    markGroup});
            // First result element cast to DeleteVesselImageMarkGroupResp.
            return (DeleteVesselImageMarkGroupResp)results[0];
        }

        /// <summary>
        /// Forwards with null user state.
        /// </summary>
        public void DeleteVesselImageMarkGroupAsync(VesselImageMarkGroup markGroup)
        {
            this.DeleteVesselImageMarkGroupAsync(markGroup, null);
        }

        /// <summary>
        /// Asynchronous vessel-group delete, reporting through DeleteVesselImageMarkGroupCompleted.
        /// </summary>
        public void DeleteVesselImageMarkGroupAsync(VesselImageMarkGroup markGroup, object userState)
        {
            // Creates the completion delegate only on the first asynchronous call.
            if ((this.DeleteVesselImageMarkGroupOperationCompleted == null))
            {
                this.DeleteVesselImageMarkGroupOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteVesselImageMarkGroupOperationCompleted);
            }
            // Starts the background delete request.
            this.InvokeAsync("DeleteVesselImageMarkGroup", new object[] {
                        markGroup}, this.DeleteVesselImageMarkGroupOperationCompleted, userState);
        }

        /// <summary>
        /// Relays the finished DeleteVesselImageMarkGroupAsync call.
        /// </summary>
        private void OnDeleteVesselImageMarkGroupOperationCompleted(object arg)
        {
            if ((this.DeleteVesselImageMarkGroupCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises DeleteVesselImageMarkGroupCompleted with typed args.
                this.DeleteVesselImageMarkGroupCompleted(this, new DeleteVesselImageMarkGroupCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Unlike the save calls, which take an image-stack identifier, the delete and update calls
        /// for single marks take a plain int vesselID next to the mark.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labvendor.example/IncuCyteWS/DeletePrintingMark", RequestNamespace = "http://labvendor.example/IncuCyteWS/", ResponseNamespace = "http://labvendor.example/IncuCyteWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DeletePrintingMarkResp DeletePrintingMark(int vesselID, PrintingMarkState mark)
        {
            // The array holds vesselID then mark, matching the parameter order; for example
            // DeletePrintingMark(7, m) sends a vesselID element of 7 followed by the serialized
            // mark.
            object[] results = this.Invoke("DeletePrintingMark", new object[] {
                    vesselID,
                    mark});
            // Returns the DeletePrintingMarkResp from the first result element.
            return (DeletePrintingMarkResp)results[0];
        }

        /// <summary>
        /// Null user state passed through.
        /// </summary>
        public void DeletePrintingMarkAsync(int vesselID, PrintingMarkState mark)
        {
            this.DeletePrintingMarkAsync(vesselID, mark, null);
        }

        /// <summary>
        /// Asynchronous printing-mark delete, reporting through DeletePrintingMarkCompleted.
        /// </summary>
        public void DeletePrintingMarkAsync(int vesselID, PrintingMarkState mark, object userState)
        {
            // Caches the completion delegate for this operation.
            if ((this.DeletePrintingMarkOperationCompleted == null))
            {
                this.DeletePrintingMarkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePrintingMarkOperationCompleted);
            }
            // Queues the request with vesselID, mark and the caller's state.
            this.InvokeAsync("DeletePrintingMark", new object[] {
                        vesselID,
                        mark}, this.DeletePrintingMarkOperationCompleted, userState);
        }

        /// <summary>
        /// Completion callback for DeletePrintingMarkAsync.
        /// </summary>
        private void OnDeletePrintingMarkOperationCompleted(object arg)
        {
            if ((this.DeletePrintingMarkCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises DeletePrintingMarkCompleted with args built from the framework result.
                this.DeletePrintingMarkCompleted(this, new DeletePrintingMarkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Counting-mark delete; same vesselID-plus-mark request shape as DeletePrintingMark but
        /// with a VesselImageMarkState mark.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labvendor.example/IncuCyteWS/DeleteCountingMark", RequestNamespace = "http://labvendor.example/IncuCyteWS/", ResponseNamespace = "http://labvendor.example/IncuCyteWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DeleteCountingMarkResp DeleteCountingMark(int vesselID, VesselImageMarkState mark)
        {
            // Positional arguments vesselID then mark.
            object[] results = this.Invoke("DeleteCountingMark", new object[] {
                    vesselID,
                    mark});
            // Casts the first result to DeleteCountingMarkResp.
            return (DeleteCountingMarkResp)results[0];
        }

        /// <summary>
        /// Forwards with null user state.
        /// </summary>
        public void DeleteCountingMarkAsync(int vesselID, VesselImageMarkState mark)
        {
            this.DeleteCountingMarkAsync(vesselID, mark, null);
        }

        /// <summary>
        /// Asynchronous counting-mark delete reporting through DeleteCountingMarkCompleted.
        /// </summary>
        public void DeleteCountingMarkAsync(int vesselID, VesselImageMarkState mark, object userState)
        {
            // Creates the completion delegate on first use.
            if ((this.DeleteCountingMarkOperationCompleted == null))
            {
                this.DeleteCountingMarkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteCountingMarkOperationCompleted);
            }
            // Starts the background delete.
            this.InvokeAsync("DeleteCountingMark", new object[] {
                        vesselID,
                        mark}, this.DeleteCountingMarkOperationCompleted, userState);
        }

        /// <summary>
        /// Relays the finished DeleteCountingMarkAsync call.
        /// </summary>
        private void OnDeleteCountingMarkOperationCompleted(object arg)
        {
            if ((this.DeleteCountingMarkCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises DeleteCountingMarkCompleted.
                this.DeleteCountingMarkCompleted(this, new DeleteCountingMarkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Updates an existing printing mark identified within vesselID; the request has the same
        /// shape as DeletePrintingMark under a different action.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labvendor.example/IncuCyteWS/UpdatePrintingMark", RequestNamespace = "http://labvendor.example/IncuCyteWS/", ResponseNamespace = "http://labvendor.example/IncuCyteWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UpdatePrintingMarkResp UpdatePrintingMark(int vesselID, PrintingMarkState mark)
        {
            // Sends vesselID and mark in parameter order.
            object[] results = this.Invoke("UpdatePrintingMark", new object[] {
                    vesselID,
                    mark});
            // Returns the UpdatePrintingMarkResp.
            return (UpdatePrintingMarkResp)results[0];
        }

        /// <summary>
        /// Null user state forwarded.
        /// </summary>
        public void UpdatePrintingMarkAsync(int vesselID, PrintingMarkState mark)
        {
            this.UpdatePrintingMarkAsync(vesselID, mark, null);
        }

        /// <summary>
        /// Asynchronous printing-mark update reporting through UpdatePrintingMarkCompleted.
        /// </summary>
        public void UpdatePrintingMarkAsync(int vesselID, PrintingMarkState mark, object userState)
        {
            // One cached completion delegate per proxy.
            if ((this.UpdatePrintingMarkOperationCompleted == null))
            {
                this.UpdatePrintingMarkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePrintingMarkOperationCompleted);
            }
            // Queues the update request.
            this.InvokeAsync("UpdatePrintingMark", new object[] {
                        vesselID,
                        mark}, this.UpdatePrintingMarkOperationCompleted, userState);
        }

        /// <summary>
        /// Completion callback for UpdatePrintingMarkAsync.
        /// </summary>
        private void OnUpdatePrintingMarkOperationCompleted(object arg)
        {
            if ((this.UpdatePrintingMarkCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises UpdatePrintingMarkCompleted with typed args.
                this.UpdatePrintingMarkCompleted(this, new UpdatePrintingMarkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Counting-mark counterpart of UpdatePrintingMark, taking a VesselImageMarkState.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labvendor.example/IncuCyteWS/UpdateCountingMark", RequestNamespace = "http://labvendor.example/IncuCyteWS/", ResponseNamespace = "http://labvendor.example/IncuCyteWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public UpdateCountingMarkResp UpdateCountingMark(int vesselID, VesselImageMarkState mark)
        {
            // Sends vesselID then mark.
            object[] results = this.Invoke("UpdateCountingMark", new object[] {
                    vesselID,
                    mark});
            // Returns the UpdateCountingMarkResp.
            return (UpdateCountingMarkResp)results[0];
        }

        /// <summary>
        /// Forwards with null user state.
        /// </summary>
        public void UpdateCountingMarkAsync(int vesselID, VesselImageMarkState mark)
        {
            this.UpdateCountingMarkAsync(vesselID, mark, null);
        }

        /// <summary>
        /// Asynchronous counting-mark update reporting through UpdateCountingMarkCompleted.
        /// </summary>
        public void UpdateCountingMarkAsync(int vesselID, VesselImageMarkState mark, object userState)
        {
            // Creates the cached delegate on first use.
            if ((this.UpdateCountingMarkOperationCompleted == null))
            {
                this.UpdateCountingMarkOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateCountingMarkOperationCompleted);
            }
            // Starts the background update.
            this.InvokeAsync("UpdateCountingMark", new object[] {
                        vesselID,
                        mark}, this.UpdateCountingMarkOperationCompleted, userState);
        }

        /// <summary>
        /// Relays the finished UpdateCountingMarkAsync call.
        /// </summary>
        private void OnUpdateCountingMarkOperationCompleted(object arg)
        {
            if ((this.UpdateCountingMarkCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises UpdateCountingMarkCompleted.
                this.UpdateCountingMarkCompleted(this, new UpdateCountingMarkCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Takes no arguments, so the wrapped request element is empty and the whole answer comes
        /// back in GetTemplateImageMarkGroupsResp.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labvendor.example/IncuCyteWS/GetTemplateImageMarkGroups", RequestNamespace = "http://labvendor.example/IncuCyteWS/", ResponseNamespace = "http://labvendor.example/IncuCyteWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetTemplateImageMarkGroupsResp GetTemplateImageMarkGroups()
        {
            // An empty argument array matches the parameterless signature; Invoke still returns
            // the response in an array.
            object[] results = this.Invoke("GetTemplateImageMarkGroups", new object[0]);
            // The first element is the GetTemplateImageMarkGroupsResp.
            return (GetTemplateImageMarkGroupsResp)results[0];
        }

        /// <summary>
        /// The parameterless form forwards with a null user state.
        /// </summary>
        public void GetTemplateImageMarkGroupsAsync()
        {
            this.GetTemplateImageMarkGroupsAsync(null);
        }

        /// <summary>
        /// The only argument is the correlation state, because the operation itself takes none.
        /// </summary>
        public void GetTemplateImageMarkGroupsAsync(object userState)
        {
            // Caches the completion delegate.
            if ((this.GetTemplateImageMarkGroupsOperationCompleted == null))
            {
                this.GetTemplateImageMarkGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTemplateImageMarkGroupsOperationCompleted);
            }
            // Queues a request with no operation arguments.
            this.InvokeAsync("GetTemplateImageMarkGroups", new object[0], this.GetTemplateImageMarkGroupsOperationCompleted, userState);
        }

        /// <summary>
        /// Completion callback for GetTemplateImageMarkGroupsAsync.
        /// </summary>
        private void OnGetTemplateImageMarkGroupsOperationCompleted(object arg)
        {
            if ((this.GetTemplateImageMarkGroupsCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetTemplateImageMarkGroupsCompleted with typed args.
                this.GetTemplateImageMarkGroupsCompleted(this, new GetTemplateImageMarkGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Fetches the mark groups for one vessel; vesselID is the only request element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labvendor.example/IncuCyteWS/GetVesselImageMarkGroups", RequestNamespace = "http://labvendor.example/IncuCyteWS/", ResponseNamespace = "http://labvendor.example/IncuCyteWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetVesselImageMarkGroupsResp GetVesselImageMarkGroups(int vesselID)
        {
            // Single-element argument array holding vesselID.
            object[] results = this.Invoke("GetVesselImageMarkGroups", new object[] {
                    vesselID});
            // Returns the GetVesselImageMarkGroupsResp.
            return (GetVesselImageMarkGroupsResp)results[0];
        }

        /// <summary>
        /// Forwards with null user state.
        /// </summary>
        public void GetVesselImageMarkGroupsAsync(int vesselID)
        {
            this.GetVesselImageMarkGroupsAsync(vesselID, null);
        }

        /// <summary>
        /// Asynchronous fetch reporting through GetVesselImageMarkGroupsCompleted.
        /// </summary>
        public void GetVesselImageMarkGroupsAsync(int vesselID, object userState)
        {
            // Creates the completion delegate on first use.
            if ((this.GetVesselImageMarkGroupsOperationCompleted == null))
            {
                this.GetVesselImageMarkGroupsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVesselImageMarkGroupsOperationCompleted);
            }
            // Starts the background fetch for vesselID.
            this.InvokeAsync("GetVesselImageMarkGroups", new object[] {
                        vesselID}, this.GetVesselImageMarkGroupsOperationCompleted, userState);
        }

        /// <summary>
        /// Relays the finished GetVesselImageMarkGroupsAsync call.
        /// </summary>
        private void OnGetVesselImageMarkGroupsOperationCompleted(object arg)
        {
            if ((this.GetVesselImageMarkGroupsCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetVesselImageMarkGroupsCompleted.
                this.GetVesselImageMarkGroupsCompleted(this, new GetVesselImageMarkGroupsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Asks the server for a time estimate for a vessel's printing marks; the estimate is
        /// computed remotely and only carried back in the response object.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labvendor.example/IncuCyteWS/GetVesselPrintingMarksTimeEstimation", RequestNamespace = "http://labvendor.example/IncuCyteWS/", ResponseNamespace = "http://labvendor.example/IncuCyteWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetVesselPrintingMarksTimeEstimationResp GetVesselPrintingMarksTimeEstimation(int vesselID)
        {
            // Sends vesselID as the only argument.
            object[] results = this.Invoke("GetVesselPrintingMarksTimeEstimation", new object[] {
                    vesselID});
            // Returns the GetVesselPrintingMarksTimeEstimationResp.
            return (GetVesselPrintingMarksTimeEstimationResp)results[0];
        }

        /// <summary>
        /// Forwards with null user state.
        /// </summary>
        public void GetVesselPrintingMarksTimeEstimationAsync(int vesselID)
        {
            this.GetVesselPrintingMarksTimeEstimationAsync(vesselID, null);
        }

        /// <summary>
        /// Asynchronous estimate reporting through GetVesselPrintingMarksTimeEstimationCompleted.
        /// </summary>
        public void GetVesselPrintingMarksTimeEstimationAsync(int vesselID, object userState)
        {
            // Caches the completion delegate.
            if ((this.GetVesselPrintingMarksTimeEstimationOperationCompleted == null))
            {
                this.GetVesselPrintingMarksTimeEstimationOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetVesselPrintingMarksTimeEstimationOperationCompleted);
            }
            // Starts the background request for vesselID.
            this.InvokeAsync("GetVesselPrintingMarksTimeEstimation", new object[] {
                        vesselID}, this.GetVesselPrintingMarksTimeEstimationOperationCompleted, userState);
        }

        /// <summary>
        /// Relays the finished estimate call.
        /// </summary>
        private void OnGetVesselPrintingMarksTimeEstimationOperationCompleted(object arg)
        {
            if ((this.GetVesselPrintingMarksTimeEstimationCompleted != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises GetVesselPrintingMarksTimeEstimationCompleted with typed args.
                this.GetVesselPrintingMarksTimeEstimationCompleted(this, new GetVesselPrintingMarksTimeEstimationCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This and the following five events each use their own completed-event-handler delegate
        /// type; none of the mark operations in this class raises them.
        /// </summary>
        public event SaveBaProcDefCompletedEventHandler SaveBaProcDefCompleted;

        public event CanEditProcDefCompletedEventHandler CanEditProcDefCompleted;

        public event ImportCountProcDefCompletedEventHandler ImportCountProcDefCompleted;

        public event GetCompatibleCountingProcDefsCompletedEventHandler GetCompatibleCountingProcDefsCompleted;

        public event GetCountingProcDefByIDCompletedEventHandler GetCountingProcDefByIDCompleted;

        public event RemoveCountingProcDefCompletedEventHandler RemoveCountingProcDefCompleted;

        /// <summary>
        /// Adds a printing-mark job for a vessel; the request carries only vesselID and blocks
        /// until the server replies.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://labvendor.example/IncuCyteWS/AddPrintingMarkJob", RequestNamespace = "http://labvendor.example/IncuCyteWS/", ResponseNamespace = "http://labvendor.example/IncuCyteWS/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public AddPrintingMarkJobResp AddPrintingMarkJob(int vesselID)
        {
            // Sends vesselID as the single argument, matching the one-parameter signature.
            object[] results = this.Invoke("AddPrintingMarkJob", new object[] {
                    vesselID});
            // Returns the AddPrintingMarkJobResp taken from the first result element.
            return (AddPrintingMarkJobResp)results[0];
        }

        /// <summary>
        /// Non-blocking form; it forwards to the overload that takes a user state, passing null.
        /// </summary>
        public void AddPrintingMarkJobAsync(int vesselID)
        {
            this.AddPrintingMarkJobAsync(vesselID, null);
        }
    }
}
