/*
 * Client-side SOAP calls for histogram tasks, image-stack donor vessels and image copies, and
 * chemotaxis processing definitions and metrics, added to the partial Standard proxy class. Each
 * remote operation is exposed as a synchronous method, a pair of Async overloads and a private
 * completion handler. The synchronous method packs its arguments into an object array in signature
 * order, hands it to the base class Invoke, and casts the first returned element to the response
 * type. The Async overloads lazily create one SendOrPostCallback per operation, keep it in a field
 * and pass it to InvokeAsync. When the call ends, the base class runs that callback, which wraps
 * result, error, cancellation flag and user state in typed event args and raises the operation's
 * Completed event if anyone has subscribed.
 */
namespace WebServices.IncuCyteWS.Standard {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    public partial class Standard : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The first argument is the SOAPAction header sent with the request. Literal use with
        /// Wrapped style means the arguments become child elements of one element named after the
        /// operation, in the request namespace. Renaming a parameter therefore changes the XML
        /// element name the server receives.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetHistogramTask", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetHistogramTaskResp GetHistogramTask(int jobID, int jobTaskID) {
            // Invoke finds this method by name, serializes the array against its parameters, posts
            // it over HTTP and blocks until the reply arrives. A SOAP fault is thrown as a
            // SoapException rather than returned as a response object.
            object[] results = this.Invoke("GetHistogramTask", new object[] {
                        jobID,
                        jobTaskID});
            // Index 0 holds the deserialized return value. Out or ref parameters would follow it,
            // but this operation has none.
            return ((GetHistogramTaskResp)(results[0]));
        }
        
        /// <summary>
        /// The null user state is carried back unchanged in the completion event. Callers running
        /// several of these calls at once cannot tell the replies apart by state.
        /// </summary>
        public void GetHistogramTaskAsync(int jobID, int jobTaskID) {
            this.GetHistogramTaskAsync(jobID, jobTaskID, null);
        }
        
        public void GetHistogramTaskAsync(int jobID, int jobTaskID, object userState) {
            // The callback is built on the first asynchronous call and kept in the field. Later
            // calls reuse that same delegate instead of allocating a new one.
            if ((this.GetHistogramTaskOperationCompleted == null)) {
                this.GetHistogramTaskOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetHistogramTaskOperationCompleted);
            }
            // InvokeAsync returns at once. The base class tracks the pending call under userState,
            // which is also the key CancelAsync takes. Later it posts the callback through the
            // synchronization context captured when the call started, so a call begun on a UI
            // thread completes on that thread.
            this.InvokeAsync("GetHistogramTask", new object[] {
                        jobID,
                        jobTaskID}, this.GetHistogramTaskOperationCompleted, userState);
        }
        
        /// <summary>
        /// The base class runs this handler after the call ends, whether it succeeded, failed or
        /// was cancelled. The arg is the InvokeCompletedEventArgs the base class built.
        /// </summary>
        private void OnGetHistogramTaskOperationCompleted(object arg) {
            // With no subscriber, the reply, including any exception, is discarded. The Completed
            // event must be wired before the Async method is called, or the outcome is lost.
            if ((this.GetHistogramTaskCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Handlers receive the same four values the base class reported. They should check
                // Error and Cancelled before relying on the reply.
                this.GetHistogramTaskCompleted(this, new GetHistogramTaskCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction for saving a histogram task result. The single state argument becomes one
        /// child element of the wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/SaveHistogramTaskResult", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SaveHistogramTaskResultResp SaveHistogramTaskResult(HistogramTaskResultState val) {
            // Only the state object is sent. XmlSerializer writes its public read-write fields and
            // properties, so data held only in private members never reaches the server.
            object[] results = this.Invoke("SaveHistogramTaskResult", new object[] {
                        val});
            // The cast expects the reply to have deserialized into SaveHistogramTaskResultResp. A
            // different type in results[0] raises InvalidCastException here.
            return ((SaveHistogramTaskResultResp)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that forwards with a null user state.
        /// </summary>
        public void SaveHistogramTaskResultAsync(HistogramTaskResultState val) {
            this.SaveHistogramTaskResultAsync(val, null);
        }
        
        public void SaveHistogramTaskResultAsync(HistogramTaskResultState val, object userState) {
            // Same lazy, one-time callback creation as the other operations. Each operation keeps
            // its own field, so completions never cross between operations.
            if ((this.SaveHistogramTaskResultOperationCompleted == null)) {
                this.SaveHistogramTaskResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveHistogramTaskResultOperationCompleted);
            }
            // The one-element array must stay in step with the synchronous overload's parameters,
            // because the base class serializes both against the same method description.
            this.InvokeAsync("SaveHistogramTaskResult", new object[] {
                        val}, this.SaveHistogramTaskResultOperationCompleted, userState);
        }
        
        /// <summary>
        /// Receives the completion for SaveHistogramTaskResultAsync only, via the callback stored
        /// in SaveHistogramTaskResultOperationCompleted.
        /// </summary>
        private void OnSaveHistogramTaskResultOperationCompleted(object arg) {
            // No subscriber means a failed save goes unnoticed by the caller.
            if ((this.SaveHistogramTaskResultCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The sender passed is this proxy instance, so one handler can serve several
                // proxies by checking the sender.
                this.SaveHistogramTaskResultCompleted(this, new SaveHistogramTaskResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction for the donor-vessel query. All eight parameters are wrapped under one
        /// request element named after the operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetProcDefImageStackDonorVessels", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GenericWebServiceRespOfArrayOfSearchVessel GetProcDefImageStackDonorVessels(int cubeID, int objectiveID, JobTypeCode jtc, bool analyzeC1, bool analyzeC2, bool analyzePh, ImageSizeState imageSz, bool previewsChips) {
            // The eight values go in exactly the declared order, because Invoke pairs array
            // positions with the method's parameters. The three analyze flags and previewsChips
            // are serialized as true or false.
            object[] results = this.Invoke("GetProcDefImageStackDonorVessels", new object[] {
                        cubeID,
                        objectiveID,
                        jtc,
                        analyzeC1,
                        analyzeC2,
                        analyzePh,
                        imageSz,
                        previewsChips});
            // The whole response object is returned, and nothing is unwrapped or checked here. Any
            // status it carries must be inspected by the caller.
            return ((GenericWebServiceRespOfArrayOfSearchVessel)(results[0]));
        }
        
        /// <summary>
        /// Forwards all eight arguments plus a null user state to the full overload.
        /// </summary>
        public void GetProcDefImageStackDonorVesselsAsync(int cubeID, int objectiveID, JobTypeCode jtc, bool analyzeC1, bool analyzeC2, bool analyzePh, ImageSizeState imageSz, bool previewsChips) {
            this.GetProcDefImageStackDonorVesselsAsync(cubeID, objectiveID, jtc, analyzeC1, analyzeC2, analyzePh, imageSz, previewsChips, null);
        }
        
        public void GetProcDefImageStackDonorVesselsAsync(int cubeID, int objectiveID, JobTypeCode jtc, bool analyzeC1, bool analyzeC2, bool analyzePh, ImageSizeState imageSz, bool previewsChips, object userState) {
            // The delegate is created once per proxy instance and reused for every later
            // donor-vessel request.
            if ((this.GetProcDefImageStackDonorVesselsOperationCompleted == null)) {
                this.GetProcDefImageStackDonorVesselsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetProcDefImageStackDonorVesselsOperationCompleted);
            }
            // This array must match the synchronous version position for position. If a parameter
            // is added to one list but not the other, the async request no longer matches the
            // method's parameter list.
            this.InvokeAsync("GetProcDefImageStackDonorVessels", new object[] {
                        cubeID,
                        objectiveID,
                        jtc,
                        analyzeC1,
                        analyzeC2,
                        analyzePh,
                        imageSz,
                        previewsChips}, this.GetProcDefImageStackDonorVesselsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the donor-vessel query, reached only through
        /// GetProcDefImageStackDonorVesselsOperationCompleted.
        /// </summary>
        private void OnGetProcDefImageStackDonorVesselsOperationCompleted(object arg) {
            // Without a subscriber the returned vessel list is discarded.
            if ((this.GetProcDefImageStackDonorVesselsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args carry the raw Results array from the base class, together with
                // any error and the cancellation flag.
                this.GetProcDefImageStackDonorVesselsCompleted(this, new GetProcDefImageStackDonorVesselsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction for saving image copies. The identifier and chip become two sibling elements
        /// inside the wrapper.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/SaveProcDefImageStackImageCopies", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WebServicesResponse SaveProcDefImageStackImageCopies(ScanVesselImageStackIdentifierState id, ProcDefImageStackChipState chip) {
            // The identifier comes first and the chip second, matching the signature. Swapping
            // them would break serialization, because each position is bound to a parameter of a
            // different type.
            object[] results = this.Invoke("SaveProcDefImageStackImageCopies", new object[] {
                        id,
                        chip});
            // The reply type here is the plain WebServicesResponse rather than an
            // operation-specific response class.
            return ((WebServicesResponse)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void SaveProcDefImageStackImageCopiesAsync(ScanVesselImageStackIdentifierState id, ProcDefImageStackChipState chip) {
            this.SaveProcDefImageStackImageCopiesAsync(id, chip, null);
        }
        
        public void SaveProcDefImageStackImageCopiesAsync(ScanVesselImageStackIdentifierState id, ProcDefImageStackChipState chip, object userState) {
            // Lazy one-time setup of the completion delegate for this operation.
            if ((this.SaveProcDefImageStackImageCopiesOperationCompleted == null)) {
                this.SaveProcDefImageStackImageCopiesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveProcDefImageStackImageCopiesOperationCompleted);
            }
            // Two-element argument array, ordered as in the synchronous method.
            this.InvokeAsync("SaveProcDefImageStackImageCopies", new object[] {
                        id,
                        chip}, this.SaveProcDefImageStackImageCopiesOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the image-copy save.
        /// </summary>
        private void OnSaveProcDefImageStackImageCopiesOperationCompleted(object arg) {
            // An unobserved failure here leaves the caller with no signal that the copies were not
            // saved.
            if ((this.SaveProcDefImageStackImageCopiesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The event args wrap the base class results unchanged.
                this.SaveProcDefImageStackImageCopiesCompleted(this, new SaveProcDefImageStackImageCopiesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction for saving a chemotaxis processing definition.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/SaveChemoProcDef", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public SaveProcDefResp SaveChemoProcDef(ChemoProcDefState aState) {
            // The whole definition travels as one serialized state object. Only its public
            // serializable members reach the server.
            object[] results = this.Invoke("SaveChemoProcDef", new object[] {
                        aState});
            // The response type SaveProcDefResp is returned as received, without any local check
            // of success.
            return ((SaveProcDefResp)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void SaveChemoProcDefAsync(ChemoProcDefState aState) {
            this.SaveChemoProcDefAsync(aState, null);
        }
        
        public void SaveChemoProcDefAsync(ChemoProcDefState aState, object userState) {
            // Delegate created on first use and cached in SaveChemoProcDefOperationCompleted.
            if ((this.SaveChemoProcDefOperationCompleted == null)) {
                this.SaveChemoProcDefOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveChemoProcDefOperationCompleted);
            }
            // One-element argument array, matching the synchronous overload.
            this.InvokeAsync("SaveChemoProcDef", new object[] {
                        aState}, this.SaveChemoProcDefOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the save.
        /// </summary>
        private void OnSaveChemoProcDefOperationCompleted(object arg) {
            if ((this.SaveChemoProcDefCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap the base class results unchanged.
                this.SaveChemoProcDefCompleted(this, new SaveChemoProcDefCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction for importing a definition. Unlike the plain save, it also sends the
        /// importing user's ID and the source file name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/ImportChemoProcDef", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public ImportChemoProcDefResp ImportChemoProcDef(ChemoProcDefState aState, int importingUserID, string importFileName) {
            // The order is the definition, then the user ID, then the file name. The string is
            // sent as given, and nothing here validates it or the user ID.
            object[] results = this.Invoke("ImportChemoProcDef", new object[] {
                        aState,
                        importingUserID,
                        importFileName});
            // The result arrives as ImportChemoProcDefResp, a different type from the plain save's
            // SaveProcDefResp.
            return ((ImportChemoProcDefResp)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void ImportChemoProcDefAsync(ChemoProcDefState aState, int importingUserID, string importFileName) {
            this.ImportChemoProcDefAsync(aState, importingUserID, importFileName, null);
        }
        
        public void ImportChemoProcDefAsync(ChemoProcDefState aState, int importingUserID, string importFileName, object userState) {
            // Lazy one-time delegate creation for the import operation.
            if ((this.ImportChemoProcDefOperationCompleted == null)) {
                this.ImportChemoProcDefOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportChemoProcDefOperationCompleted);
            }
            // Three-element argument array in the same order as the synchronous call.
            this.InvokeAsync("ImportChemoProcDef", new object[] {
                        aState,
                        importingUserID,
                        importFileName}, this.ImportChemoProcDefOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the import.
        /// </summary>
        private void OnImportChemoProcDefOperationCompleted(object arg) {
            if ((this.ImportChemoProcDefCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap the base class results unchanged.
                this.ImportChemoProcDefCompleted(this, new ImportChemoProcDefCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction for fetching one definition by its integer ID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoProcDefByID", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoProcDefByIdResp GetChemoProcDefByID(int id) {
            // Only the ID is sent. What the server returns for an unknown ID is carried in the
            // response, not decided here.
            object[] results = this.Invoke("GetChemoProcDefByID", new object[] {
                        id});
            // The response object is returned as received.
            return ((GetChemoProcDefByIdResp)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetChemoProcDefByIDAsync(int id) {
            this.GetChemoProcDefByIDAsync(id, null);
        }
        
        public void GetChemoProcDefByIDAsync(int id, object userState) {
            // Delegate cached on first use.
            if ((this.GetChemoProcDefByIDOperationCompleted == null)) {
                this.GetChemoProcDefByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChemoProcDefByIDOperationCompleted);
            }
            // One-element argument array holding the ID.
            this.InvokeAsync("GetChemoProcDefByID", new object[] {
                        id}, this.GetChemoProcDefByIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the lookup by ID.
        /// </summary>
        private void OnGetChemoProcDefByIDOperationCompleted(object arg) {
            if ((this.GetChemoProcDefByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap the base class results unchanged.
                this.GetChemoProcDefByIDCompleted(this, new GetChemoProcDefByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction for finding definitions that fit a given imaging setup. All seven criteria go
        /// in one wrapped request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCompatibleChemoProcDefs", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetCompatibleChemoProcDefsResp GetCompatibleChemoProcDefs(ChemoJobTypeCode type, int cubeID, ObjectiveMagnificationCode mag, PhaseChannelCoreSpecState p, Color1ChannelCoreSpecState c1, Color2ChannelCoreSpecState c2, ImageSize imageSize) {
            // The type code, cube ID and magnification come first, then the phase, color-1 and
            // color-2 channel specs, then the image size. Each position is bound to the parameter
            // of the same index.
            object[] results = this.Invoke("GetCompatibleChemoProcDefs", new object[] {
                        type,
                        cubeID,
                        mag,
                        p,
                        c1,
                        c2,
                        imageSize});
            // Whatever filtering produced the matching set happens on the server. This method only
            // casts the reply.
            return ((GetCompatibleChemoProcDefsResp)(results[0]));
        }
        
        /// <summary>
        /// Forwards all seven criteria plus a null user state.
        /// </summary>
        public void GetCompatibleChemoProcDefsAsync(ChemoJobTypeCode type, int cubeID, ObjectiveMagnificationCode mag, PhaseChannelCoreSpecState p, Color1ChannelCoreSpecState c1, Color2ChannelCoreSpecState c2, ImageSize imageSize) {
            this.GetCompatibleChemoProcDefsAsync(type, cubeID, mag, p, c1, c2, imageSize, null);
        }
        
        public void GetCompatibleChemoProcDefsAsync(ChemoJobTypeCode type, int cubeID, ObjectiveMagnificationCode mag, PhaseChannelCoreSpecState p, Color1ChannelCoreSpecState c1, Color2ChannelCoreSpecState c2, ImageSize imageSize, object userState) {
            // Delegate cached on first use for the compatibility query.
            if ((this.GetCompatibleChemoProcDefsOperationCompleted == null)) {
                this.GetCompatibleChemoProcDefsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCompatibleChemoProcDefsOperationCompleted);
            }
            // The seven values must stay in the same order as in the synchronous method above.
            this.InvokeAsync("GetCompatibleChemoProcDefs", new object[] {
                        type,
                        cubeID,
                        mag,
                        p,
                        c1,
                        c2,
                        imageSize}, this.GetCompatibleChemoProcDefsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the compatibility query.
        /// </summary>
        private void OnGetCompatibleChemoProcDefsOperationCompleted(object arg) {
            if ((this.GetCompatibleChemoProcDefsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap the base class results unchanged.
                this.GetCompatibleChemoProcDefsCompleted(this, new GetCompatibleChemoProcDefsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction for removing a definition by ID.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/RemoveChemoProcDef", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RemoveChemoProcDefResp RemoveChemoProcDef(int id) {
            // The removal is requested by ID alone. No state object is sent.
            object[] results = this.Invoke("RemoveChemoProcDef", new object[] {
                        id});
            // Whether anything was removed is reported only through the returned
            // RemoveChemoProcDefResp.
            return ((RemoveChemoProcDefResp)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void RemoveChemoProcDefAsync(int id) {
            this.RemoveChemoProcDefAsync(id, null);
        }
        
        public void RemoveChemoProcDefAsync(int id, object userState) {
            // Delegate cached on first use.
            if ((this.RemoveChemoProcDefOperationCompleted == null)) {
                this.RemoveChemoProcDefOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveChemoProcDefOperationCompleted);
            }
            // One-element argument array holding the ID.
            this.InvokeAsync("RemoveChemoProcDef", new object[] {
                        id}, this.RemoveChemoProcDefOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the removal.
        /// </summary>
        private void OnRemoveChemoProcDefOperationCompleted(object arg) {
            // With no subscriber, the caller never learns whether the removal succeeded.
            if ((this.RemoveChemoProcDefCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap the base class results unchanged.
                this.RemoveChemoProcDefCompleted(this, new RemoveChemoProcDefCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction for metrics of one scan of a job. The job and scan time together identify the
        /// scan being asked about.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoMetricsResp GetChemoMetrics(int jobID, System.DateTime scanDateTime) {
            // scanDateTime is written as xs:dateTime, and its Kind decides the time-zone marker.
            // Utc is written with a trailing Z, Local with the machine's offset, and Unspecified
            // with no offset at all. The same clock time can therefore name different instants on
            // the server.
            object[] results = this.Invoke("GetChemoMetrics", new object[] {
                        jobID,
                        scanDateTime});
            // The response object is returned as received.
            return ((GetChemoMetricsResp)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetChemoMetricsAsync(int jobID, System.DateTime scanDateTime) {
            this.GetChemoMetricsAsync(jobID, scanDateTime, null);
        }
        
        public void GetChemoMetricsAsync(int jobID, System.DateTime scanDateTime, object userState) {
            // Delegate cached on first use.
            if ((this.GetChemoMetricsOperationCompleted == null)) {
                this.GetChemoMetricsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChemoMetricsOperationCompleted);
            }
            // Two-element argument array, with the same DateTime serialization rules as the
            // synchronous call.
            this.InvokeAsync("GetChemoMetrics", new object[] {
                        jobID,
                        scanDateTime}, this.GetChemoMetricsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the scan metrics.
        /// </summary>
        private void OnGetChemoMetricsOperationCompleted(object arg) {
            if ((this.GetChemoMetricsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap the base class results unchanged.
                this.GetChemoMetricsCompleted(this, new GetChemoMetricsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// This method and the three that follow share one signature and differ only in SOAPAction,
        /// operation name and response type. Calling the wrong one returns the wrong set of metrics
        /// without any error.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoColor1TopMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoColor1TopMetricsResp GetChemoColor1TopMetrics(int jobID, System.DateTime scanDateTime) {
            // Same job ID and scan time pair as GetChemoMetrics, with the same DateTime Kind
            // rules.
            object[] results = this.Invoke("GetChemoColor1TopMetrics", new object[] {
                        jobID,
                        scanDateTime});
            // The result is cast to the color-1 top response type.
            return ((GetChemoColor1TopMetricsResp)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetChemoColor1TopMetricsAsync(int jobID, System.DateTime scanDateTime) {
            this.GetChemoColor1TopMetricsAsync(jobID, scanDateTime, null);
        }
        
        public void GetChemoColor1TopMetricsAsync(int jobID, System.DateTime scanDateTime, object userState) {
            // Delegate cached on first use.
            if ((this.GetChemoColor1TopMetricsOperationCompleted == null)) {
                this.GetChemoColor1TopMetricsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChemoColor1TopMetricsOperationCompleted);
            }
            // Two-element argument array, matching the synchronous overload.
            this.InvokeAsync("GetChemoColor1TopMetrics", new object[] {
                        jobID,
                        scanDateTime}, this.GetChemoColor1TopMetricsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the color-1 top metrics.
        /// </summary>
        private void OnGetChemoColor1TopMetricsOperationCompleted(object arg) {
            if ((this.GetChemoColor1TopMetricsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap the base class results unchanged.
                this.GetChemoColor1TopMetricsCompleted(this, new GetChemoColor1TopMetricsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction for the color-1 bottom variant.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoColor1BottomMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoColor1BottomMetricsResp GetChemoColor1BottomMetrics(int jobID, System.DateTime scanDateTime) {
            // Same job ID and scan time arguments as the top variant.
            object[] results = this.Invoke("GetChemoColor1BottomMetrics", new object[] {
                        jobID,
                        scanDateTime});
            // The result is cast to the color-1 bottom response type.
            return ((GetChemoColor1BottomMetricsResp)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetChemoColor1BottomMetricsAsync(int jobID, System.DateTime scanDateTime) {
            this.GetChemoColor1BottomMetricsAsync(jobID, scanDateTime, null);
        }
        
        public void GetChemoColor1BottomMetricsAsync(int jobID, System.DateTime scanDateTime, object userState) {
            // Delegate cached on first use.
            if ((this.GetChemoColor1BottomMetricsOperationCompleted == null)) {
                this.GetChemoColor1BottomMetricsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChemoColor1BottomMetricsOperationCompleted);
            }
            // Two-element argument array, matching the synchronous overload.
            this.InvokeAsync("GetChemoColor1BottomMetrics", new object[] {
                        jobID,
                        scanDateTime}, this.GetChemoColor1BottomMetricsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the color-1 bottom metrics.
        /// </summary>
        private void OnGetChemoColor1BottomMetricsOperationCompleted(object arg) {
            if ((this.GetChemoColor1BottomMetricsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap the base class results unchanged.
                this.GetChemoColor1BottomMetricsCompleted(this, new GetChemoColor1BottomMetricsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction for the color-2 top variant.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoColor2TopMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoColor2TopMetricsResp GetChemoColor2TopMetrics(int jobID, System.DateTime scanDateTime) {
            // Same job ID and scan time arguments as the color-1 calls.
            object[] results = this.Invoke("GetChemoColor2TopMetrics", new object[] {
                        jobID,
                        scanDateTime});
            // The result is cast to the color-2 top response type.
            return ((GetChemoColor2TopMetricsResp)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetChemoColor2TopMetricsAsync(int jobID, System.DateTime scanDateTime) {
            this.GetChemoColor2TopMetricsAsync(jobID, scanDateTime, null);
        }
        
        public void GetChemoColor2TopMetricsAsync(int jobID, System.DateTime scanDateTime, object userState) {
            // Delegate cached on first use.
            if ((this.GetChemoColor2TopMetricsOperationCompleted == null)) {
                this.GetChemoColor2TopMetricsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChemoColor2TopMetricsOperationCompleted);
            }
            // Two-element argument array, matching the synchronous overload.
            this.InvokeAsync("GetChemoColor2TopMetrics", new object[] {
                        jobID,
                        scanDateTime}, this.GetChemoColor2TopMetricsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the color-2 top metrics.
        /// </summary>
        private void OnGetChemoColor2TopMetricsOperationCompleted(object arg) {
            if ((this.GetChemoColor2TopMetricsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap the base class results unchanged.
                this.GetChemoColor2TopMetricsCompleted(this, new GetChemoColor2TopMetricsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// SOAPAction for the color-2 bottom variant, the last of the four per-channel metric
        /// queries.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetChemoColor2BottomMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetChemoColor2BottomMetricsResp GetChemoColor2BottomMetrics(int jobID, System.DateTime scanDateTime) {
            // Same job ID and scan time arguments as the other metric calls.
            object[] results = this.Invoke("GetChemoColor2BottomMetrics", new object[] {
                        jobID,
                        scanDateTime});
            // The result is cast to the color-2 bottom response type.
            return ((GetChemoColor2BottomMetricsResp)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null user state.
        /// </summary>
        public void GetChemoColor2BottomMetricsAsync(int jobID, System.DateTime scanDateTime) {
            this.GetChemoColor2BottomMetricsAsync(jobID, scanDateTime, null);
        }
        
        public void GetChemoColor2BottomMetricsAsync(int jobID, System.DateTime scanDateTime, object userState) {
            // Delegate cached on first use.
            if ((this.GetChemoColor2BottomMetricsOperationCompleted == null)) {
                this.GetChemoColor2BottomMetricsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetChemoColor2BottomMetricsOperationCompleted);
            }
            // Two-element argument array, matching the synchronous overload.
            this.InvokeAsync("GetChemoColor2BottomMetrics", new object[] {
                        jobID,
                        scanDateTime}, this.GetChemoColor2BottomMetricsOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion handler for the color-2 bottom metrics.
        /// </summary>
        private void OnGetChemoColor2BottomMetricsOperationCompleted(object arg) {
            // Without a subscriber, this reply and any error are discarded.
            if ((this.GetChemoColor2BottomMetricsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed args wrap the base class results unchanged.
                this.GetChemoColor2BottomMetricsCompleted(this, new GetChemoColor2BottomMetricsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
