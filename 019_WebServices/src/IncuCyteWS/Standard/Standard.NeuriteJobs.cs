/*
 * Lets callers reach the remote service's Nt job, task-result, object-query and
 * processing-definition operations through the SOAP proxy class, exposing each operation in one
 * blocking form and two Async forms. The blocking form hands its arguments to Invoke, which
 * serializes them as a wrapped literal SOAP request, waits for the reply and returns the
 * deserialized outputs with the return value at index 0. The Async forms start the same request
 * through InvokeAsync and return at once. The reply later reaches a private On…Completed handler
 * through a lazily created SendOrPostCallback field, and that handler raises a typed Completed
 * event. Those callback fields and events are per-instance state shared by all calls to the same
 * operation.
 */
namespace WebServices.IncuCyteWS.Standard {
		public partial class Standard : System.Web.Services.Protocols.SoapHttpClientProtocol {

        	/// <summary>
        	/// Binds the method to its SOAP action and namespaces. Wrapped puts the parameters
        	/// inside one element named after the operation, and Literal serializes them by XML
        	/// schema rather than SOAP encoding. These values must match what the server expects,
        	/// or the request is rejected or its parameters arrive empty.
        	/// </summary>
        	[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtMaskSourceImageType", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        	public GetNtMaskSourceImageTypeResp GetNtMaskSourceImageType(JobTaskIdentifierState identifier, JobImageTypeCode maskType) {
            	// Invoke finds this method by the name string to read its SOAP attributes, so the
            	// string must equal the C# method name. The array must list arguments in parameter
            	// order. The call blocks until the reply arrives. A SOAP fault surfaces as a
            	// SoapException and a transport failure as a WebException.
            	object[] results = this.Invoke("GetNtMaskSourceImageType", new object[] {
                    	identifier,
                    	maskType});
            	// Index 0 holds the operation's return value. Later entries would carry out or ref
            	// parameters, and this method has none. An empty response element yields null here
            	// rather than an exception.
            	return ((GetNtMaskSourceImageTypeResp)(results[0]));
        }

        	/// <summary>
        	/// Convenience overload that passes a null userState. Such a call has no token, so
        	/// CancelAsync cannot single it out.
        	/// </summary>
        	public void GetNtMaskSourceImageTypeAsync(JobTaskIdentifierState identifier, JobImageTypeCode maskType) {
            	this.GetNtMaskSourceImageTypeAsync(identifier, maskType, null);
        }

        	public void GetNtMaskSourceImageTypeAsync(JobTaskIdentifierState identifier, JobImageTypeCode maskType, object userState) {
            	// The delegate is built on first use and kept in the field, so later calls reuse
            	// one callback object instead of allocating a new one each time.
            	if ((this.GetNtMaskSourceImageTypeOperationCompleted == null)) {
                	this.GetNtMaskSourceImageTypeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNtMaskSourceImageTypeOperationCompleted);
            	}
            	// InvokeAsync returns immediately. The callback is posted to the synchronization
            	// context captured when the call started, such as a UI thread, or to the thread
            	// pool if there is none. A non-null userState keys the pending call, so concurrent
            	// calls need distinct state objects.
            	this.InvokeAsync("GetNtMaskSourceImageType", new object[] {
                    	identifier,
                    	maskType}, this.GetNtMaskSourceImageTypeOperationCompleted, userState);
        }

        	private void OnGetNtMaskSourceImageTypeOperationCompleted(object arg) {
            	// When nothing subscribes to the event, the finished call's result and any error
            	// are dropped without being rethrown.
            	if ((this.GetNtMaskSourceImageTypeCompleted != null)) {
                	// The argument is the InvokeCompletedEventArgs that InvokeAsync hands to the
                	// posted callback, so the cast matches what that call produces.
                	System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                	// Forwards the raw Results array with the error, cancel flag and state. The
                	// typed args object reads the response from index 0 of that array.
                	this.GetNtMaskSourceImageTypeCompleted(this, new GetNtMaskSourceImageTypeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            	}
        	}

        	/// <summary>
        	/// Same binding pattern as above, for the operation that takes only a job number.
        	/// </summary>
        	[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtJob", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        	public GetNtJobResp GetNtJob(int jobID) {
            	// The single int is sent as one child element of the wrapper. No range check
            	// happens on this side, so an unknown or negative id is judged only by the server.
            	object[] results = this.Invoke("GetNtJob", new object[] {
                    	jobID});
            	return ((GetNtJobResp)(results[0]));
        }

        	/// <summary>
        	/// Delegates to the two-argument overload with a null state object.
        	/// </summary>
        	public void GetNtJobAsync(int jobID) {
            	this.GetNtJobAsync(jobID, null);
        }

        	public void GetNtJobAsync(int jobID, object userState) {
            	// Lazily creates the completion callback shared by every asynchronous call to this
            	// operation on this instance.
            	if ((this.GetNtJobOperationCompleted == null)) {
                	this.GetNtJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNtJobOperationCompleted);
            	}
            	// Starts the request without blocking. The result comes back only through the
            	// Completed event raised by the handler below.
            	this.InvokeAsync("GetNtJob", new object[] {
                    	jobID}, this.GetNtJobOperationCompleted, userState);
        }

        	private void OnGetNtJobOperationCompleted(object arg) {
            	// The event is raised on the posted context. Handlers should check Error and
            	// Cancelled before reading the result.
            	if ((this.GetNtJobCompleted != null)) {
                	System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                	this.GetNtJobCompleted(this, new GetNtJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            	}
        	}

        	/// <summary>
        	/// Binding for the call that stores one task's result together with its scan time,
        	/// per-location states and processing details.
        	/// </summary>
        	[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/SaveNtTaskResult", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        	public SaveNtTaskResultResp SaveNtTaskResult(int jobID, NtTaskResultState taskState, System.DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string processorHostName, int userID, float processingDuration) {
            	// The eight values must stay in exactly this order to line up with the parameters
            	// Invoke reads by reflection. The DateTime is written as xs:dateTime, and its Kind
            	// decides whether an offset, a Z or no zone is emitted. The float travels as
            	// xs:float.
            	object[] results = this.Invoke("SaveNtTaskResult", new object[] {
                    	jobID,
                    	taskState,
                    	scanDateTime,
                    	swell,
                    	swellSite,
                    	processorHostName,
                    	userID,
                    	processingDuration});
            	// The response object is whatever the server returns for the save. This proxy does
            	// not inspect or validate it.
            	return ((SaveNtTaskResultResp)(results[0]));
        	}

        	public void SaveNtTaskResultAsync(int jobID, NtTaskResultState taskState, System.DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string processorHostName, int userID, float processingDuration) {
            	// Passes all eight arguments through unchanged and adds a null state object.
            	this.SaveNtTaskResultAsync(jobID, taskState, scanDateTime, swell, swellSite, processorHostName, userID, processingDuration, null);
        	}

        	public void SaveNtTaskResultAsync(int jobID, NtTaskResultState taskState, System.DateTime scanDateTime, SwellState swell, SwellSiteState swellSite, string processorHostName, int userID, float processingDuration, object userState) {
            	// Same lazy setup, keeping one callback delegate for all result saves started on
            	// this instance.
            	if ((this.SaveNtTaskResultOperationCompleted == null)) {
                	this.SaveNtTaskResultOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveNtTaskResultOperationCompleted);
            	}
            	// The argument array mirrors the synchronous call. Adding or reordering a
            	// parameter means changing both arrays and the method signatures together.
            	this.InvokeAsync("SaveNtTaskResult", new object[] {
                    	jobID,
                    	taskState,
                    	scanDateTime,
                    	swell,
                    	swellSite,
                    	processorHostName,
                    	userID,
                    	processingDuration}, this.SaveNtTaskResultOperationCompleted, userState);
        	}

        	private void OnSaveNtTaskResultOperationCompleted(object arg) {
            	// Completion of a save raises its event only when a handler is attached. Without
            	// one, a failed save goes unnoticed.
            	if ((this.SaveNtTaskResultCompleted != null)) {
                	System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                	// Wraps the raw outcome in the typed args for this operation.
                	this.SaveNtTaskResultCompleted(this, new SaveNtTaskResultCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            	}
        	}

        	/// <summary>
        	/// Binding for creating a job from a NewJob description, which is sent as one
        	/// serialized complex element.
        	/// </summary>
        	[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/AddNewNtJob", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        	public AddNewNtJobResp AddNewNtJob(NewJob newJob) {
            	// The whole NewJob object graph is serialized into the request. Properties the
            	// serializer cannot handle fail here, before anything is sent.
            	object[] results = this.Invoke("AddNewNtJob", new object[] {
                    	newJob});
            	return ((AddNewNtJobResp)(results[0]));
        	}

        	/// <summary>
        	/// Null-state overload for job creation.
        	/// </summary>
        	public void AddNewNtJobAsync(NewJob newJob) {
            	this.AddNewNtJobAsync(newJob, null);
        	}

        	public void AddNewNtJobAsync(NewJob newJob, object userState) {
            	// Lazily creates the creation callback once per instance.
            	if ((this.AddNewNtJobOperationCompleted == null)) {
                	this.AddNewNtJobOperationCompleted = new System.Threading.SendOrPostCallback(this.OnAddNewNtJobOperationCompleted);
            	}
            	// Queues the creation request. A second start with the same non-null state object
            	// while the first is pending is refused by the base class.
            	this.InvokeAsync("AddNewNtJob", new object[] {
                    	newJob}, this.AddNewNtJobOperationCompleted, userState);
        	}

        	private void OnAddNewNtJobOperationCompleted(object arg) {
            	// Raises the typed creation event only when a handler is attached.
            	if ((this.AddNewNtJobCompleted != null)) {
                	System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                	this.AddNewNtJobCompleted(this, new AddNewNtJobCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            	}
        	}

        	/// <summary>
        	/// Binding for the detail query keyed by job number.
        	/// </summary>
        	[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtJobDetails", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        	public GetNtJobDetailsResp GetNtJobDetails(int jobID) {
            	// Sends the job number alone and blocks until the details reply arrives.
            	object[] results = this.Invoke("GetNtJobDetails", new object[] {
                    	jobID});
            	return ((GetNtJobDetailsResp)(results[0]));
        }

        	/// <summary>
        	/// Null-state overload.
        	/// </summary>
        	public void GetNtJobDetailsAsync(int jobID) {
            	this.GetNtJobDetailsAsync(jobID, null);
        }

        	public void GetNtJobDetailsAsync(int jobID, object userState) {
            	// One callback delegate serves every details request made on this instance.
            	if ((this.GetNtJobDetailsOperationCompleted == null)) {
                	this.GetNtJobDetailsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNtJobDetailsOperationCompleted);
            	}
            	// Starts the details query in the background.
            	this.InvokeAsync("GetNtJobDetails", new object[] {
                    	jobID}, this.GetNtJobDetailsOperationCompleted, userState);
        }

        	private void OnGetNtJobDetailsOperationCompleted(object arg) {
            	// Skips the event when nothing listens.
            	if ((this.GetNtJobDetailsCompleted != null)) {
                	System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                	this.GetNtJobDetailsCompleted(this, new GetNtJobDetailsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            	}
        	}

        	/// <summary>
        	/// Binding for the job-wide spec query, also keyed by job number.
        	/// </summary>
        	[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtJobWideSpec", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        	public GetNtJobWideSpecResp GetNtJobWideSpec(int jobID) {
            	// The same job number as the other per-job calls selects the record. The server
            	// alone decides what an unknown id returns.
            	object[] results = this.Invoke("GetNtJobWideSpec", new object[] {
                    	jobID});
            	return ((GetNtJobWideSpecResp)(results[0]));
        }

        	public void GetNtJobWideSpecAsync(int jobID) {
            	this.GetNtJobWideSpecAsync(jobID, null);
        	}

        	public void GetNtJobWideSpecAsync(int jobID, object userState) {
            	// Creates the callback on first asynchronous use only.
            	if ((this.GetNtJobWideSpecOperationCompleted == null)) {
                	this.GetNtJobWideSpecOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNtJobWideSpecOperationCompleted);
            	}
            	// Non-blocking counterpart of the spec query. The reply arrives via the Completed
            	// event.
            	this.InvokeAsync("GetNtJobWideSpec", new object[] {
                    	jobID}, this.GetNtJobWideSpecOperationCompleted, userState);
        	}

        	private void OnGetNtJobWideSpecOperationCompleted(object arg) {
            	// Raises the typed spec event only when a handler is attached.
            	if ((this.GetNtJobWideSpecCompleted != null)) {
                	System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                	this.GetNtJobWideSpecCompleted(this, new GetNtJobWideSpecCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            	}
        	}

        	/// <summary>
        	/// Binding for the metrics query, which needs both a job and one scan time.
        	/// </summary>
        	[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtMetrics", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        	public GetNtMetricsResp GetNtMetrics(int jobID, System.DateTime scanDateTime) {
            	// Both values go out in this order. The scan time is serialized with its Kind, so
            	// a local and a UTC value for the same instant can reach the server in different
            	// forms.
            	object[] results = this.Invoke("GetNtMetrics", new object[] {
                    	jobID,
                    	scanDateTime});
            	return ((GetNtMetricsResp)(results[0]));
        }

        	/// <summary>
        	/// Null-state overload for the metrics query.
        	/// </summary>
        	public void GetNtMetricsAsync(int jobID, System.DateTime scanDateTime) {
            	this.GetNtMetricsAsync(jobID, scanDateTime, null);
        	}

        	public void GetNtMetricsAsync(int jobID, System.DateTime scanDateTime, object userState) {
            	// Lazy setup of the shared metrics callback.
            	if ((this.GetNtMetricsOperationCompleted == null)) {
                	this.GetNtMetricsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNtMetricsOperationCompleted);
            	}
            	// Posts the same two arguments asynchronously.
            	this.InvokeAsync("GetNtMetrics", new object[] {
                    	jobID,
                    	scanDateTime}, this.GetNtMetricsOperationCompleted, userState);
        	}

        	private void OnGetNtMetricsOperationCompleted(object arg) {
            	// Without subscribers the metrics reply is discarded.
            	if ((this.GetNtMetricsCompleted != null)) {
                	System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                	this.GetNtMetricsCompleted(this, new GetNtMetricsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            	}
        	}

        	/// <summary>
        	/// Binding for the first of three object queries that share the
        	/// ImageStackIdentifierState argument and differ only in the operation and response
        	/// type.
        	/// </summary>
        	[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtPassFilterCellObjects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        	public GetNtCellObjectsResp GetNtPassFilterCellObjects(ImageStackIdentifierState ID) {
            	// The identifier object is serialized as a complex element. Its fields, not a
            	// single id, select the stack on the server.
            	object[] results = this.Invoke("GetNtPassFilterCellObjects", new object[] {
                    	ID});
            	// The response type here is GetNtCellObjectsResp, without the PassFilter part of
            	// the operation name.
            	return ((GetNtCellObjectsResp)(results[0]));
        	}

        	public void GetNtPassFilterCellObjectsAsync(ImageStackIdentifierState ID) {
            	this.GetNtPassFilterCellObjectsAsync(ID, null);
        	}

        	/// <summary>
        	/// Lazily creates this query's callback. It is kept apart from the sibling object
        	/// queries so their completions cannot cross.
        	/// </summary>
        	public void GetNtPassFilterCellObjectsAsync(ImageStackIdentifierState ID, object userState) {
            	if ((this.GetNtPassFilterCellObjectsOperationCompleted == null)) {
                	this.GetNtPassFilterCellObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNtPassFilterCellObjectsOperationCompleted);
            	}
            	// Starts the cell-object query without blocking.
            	this.InvokeAsync("GetNtPassFilterCellObjects", new object[] {
                    	ID}, this.GetNtPassFilterCellObjectsOperationCompleted, userState);
        	}

        	private void OnGetNtPassFilterCellObjectsOperationCompleted(object arg) {
            	// Raises the typed event only when a handler is attached.
            	if ((this.GetNtPassFilterCellObjectsCompleted != null)) {
                	System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                	this.GetNtPassFilterCellObjectsCompleted(this, new GetNtPassFilterCellObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            	}
        	}

        	/// <summary>
        	/// Binding for the color variant of the object query.
        	/// </summary>
        	[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtPassFilterColorCellObjects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        	public GetNtColorCellObjectsResp GetNtPassFilterColorCellObjects(ImageStackIdentifierState ID) {
            	// Same identifier argument as the cell query. Only the operation name sent
            	// differs.
            	object[] results = this.Invoke("GetNtPassFilterColorCellObjects", new object[] {
                    	ID});
            	// Cast to the color response type, which differs from the other two object
            	// queries.
            	return ((GetNtColorCellObjectsResp)(results[0]));
        	}

        	public void GetNtPassFilterColorCellObjectsAsync(ImageStackIdentifierState ID) {
            	this.GetNtPassFilterColorCellObjectsAsync(ID, null);
        	}

        	public void GetNtPassFilterColorCellObjectsAsync(ImageStackIdentifierState ID, object userState) {
            	// Separate lazily built callback for color-object completions.
            	if ((this.GetNtPassFilterColorCellObjectsOperationCompleted == null)) {
                	this.GetNtPassFilterColorCellObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNtPassFilterColorCellObjectsOperationCompleted);
            	}
            	// Background start of the color-object query.
            	this.InvokeAsync("GetNtPassFilterColorCellObjects", new object[] {
                    	ID}, this.GetNtPassFilterColorCellObjectsOperationCompleted, userState);
        	}

        	private void OnGetNtPassFilterColorCellObjectsOperationCompleted(object arg) {
            	// Dropped silently when nothing subscribes.
            	if ((this.GetNtPassFilterColorCellObjectsCompleted != null)) {
                	System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                	this.GetNtPassFilterColorCellObjectsCompleted(this, new GetNtPassFilterColorCellObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            	}
        	}

        	/// <summary>
        	/// Binding for the nucleus variant of the object query.
        	/// </summary>
        	[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtPassFilterNucleusObjects", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        	public GetNtNucleusObjectsResp GetNtPassFilterNucleusObjects(ImageStackIdentifierState ID) {
            	// Sends the stack identifier and blocks until the nucleus objects are returned.
            	object[] results = this.Invoke("GetNtPassFilterNucleusObjects", new object[] {
                    	ID});
            	return ((GetNtNucleusObjectsResp)(results[0]));
        	}

        	public void GetNtPassFilterNucleusObjectsAsync(ImageStackIdentifierState ID) {
            	this.GetNtPassFilterNucleusObjectsAsync(ID, null);
        	}

        	public void GetNtPassFilterNucleusObjectsAsync(ImageStackIdentifierState ID, object userState) {
            	// Separate callback field for nucleus-object completions.
            	if ((this.GetNtPassFilterNucleusObjectsOperationCompleted == null)) {
                	this.GetNtPassFilterNucleusObjectsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNtPassFilterNucleusObjectsOperationCompleted);
            	}
            	// Starts the nucleus query asynchronously.
            	this.InvokeAsync("GetNtPassFilterNucleusObjects", new object[] {
                    	ID}, this.GetNtPassFilterNucleusObjectsOperationCompleted, userState);
        	}

        	private void OnGetNtPassFilterNucleusObjectsOperationCompleted(object arg) {
            	// Raises the nucleus event only when a handler is attached.
            	if ((this.GetNtPassFilterNucleusObjectsCompleted != null)) {
                	System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                	this.GetNtPassFilterNucleusObjectsCompleted(this, new GetNtPassFilterNucleusObjectsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            	}
        	}

        	/// <summary>
        	/// Binding for storing a processing definition sent as a full state object.
        	/// </summary>
        	[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/SaveNtProcDef", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        	public SaveProcDefResp SaveNtProcDef(NtProcDefState procDef) {
            	// The whole definition object is serialized into the request body, so its size
            	// grows with its contents.
            	object[] results = this.Invoke("SaveNtProcDef", new object[] {
                    	procDef});
            	// The reply type is SaveProcDefResp, while the async path reports through
            	// SaveNtProcDefCompletedEventArgs.
            	return ((SaveProcDefResp)(results[0]));
        	}

        	public void SaveNtProcDefAsync(NtProcDefState procDef) {
            	this.SaveNtProcDefAsync(procDef, null);
        	}

        	public void SaveNtProcDefAsync(NtProcDefState procDef, object userState) {
            	// Lazily creates the save callback once per instance.
            	if ((this.SaveNtProcDefOperationCompleted == null)) {
                	this.SaveNtProcDefOperationCompleted = new System.Threading.SendOrPostCallback(this.OnSaveNtProcDefOperationCompleted);
            	}
            	// Starts the save in the background.
            	this.InvokeAsync("SaveNtProcDef", new object[] {
                    	procDef}, this.SaveNtProcDefOperationCompleted, userState);
        	}

        	private void OnSaveNtProcDefOperationCompleted(object arg) {
            	// Raises the typed save event only when a handler is attached. Otherwise the
            	// outcome is lost.
            	if ((this.SaveNtProcDefCompleted != null)) {
                	System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                	this.SaveNtProcDefCompleted(this, new SaveNtProcDefCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            	}
        	}

        	/// <summary>
        	/// Binding for importing a definition together with the importing user and the source
        	/// file name.
        	/// </summary>
        	[System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/ImportNtProcDef", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        	public ImportNtProcDefResp ImportNtProcDef(NtProcDefState procDef, int importingUserID, string importFileName) {
            	// The three values must stay in this order. The file name is sent as text only,
            	// and no file is read or uploaded here.
            	object[] results = this.Invoke("ImportNtProcDef", new object[] {
                    	procDef,
                    	importingUserID,
                    	importFileName});
            	return ((ImportNtProcDefResp)(results[0]));
        	}

        	public void ImportNtProcDefAsync(NtProcDefState procDef, int importingUserID, string importFileName) {
            	this.ImportNtProcDefAsync(procDef, importingUserID, importFileName, null);
        	}

        	/// <summary>
        	/// Lazily creates the import callback.
        	/// </summary>
        	public void ImportNtProcDefAsync(NtProcDefState procDef, int importingUserID, string importFileName, object userState) {
            	if ((this.ImportNtProcDefOperationCompleted == null)) {
                	this.ImportNtProcDefOperationCompleted = new System.Threading.SendOrPostCallback(this.OnImportNtProcDefOperationCompleted);
            	}
            	// Asynchronous import using the same argument order as the blocking form.
            	this.InvokeAsync("ImportNtProcDef", new object[] {
                    	procDef,
                    	importingUserID,
                    	importFileName}, this.ImportNtProcDefOperationCompleted, userState);
        	}

        	private void OnImportNtProcDefOperationCompleted(object arg) {
            	// Raises the import event only when a handler is attached.
            	if ((this.ImportNtProcDefCompleted != null)) {
                	System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                	this.ImportNtProcDefCompleted(this, new ImportNtProcDefCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            	}
        	}

        /// <summary>
        /// Binding for finding definitions that fit a given cube, objective, channel specs and
        /// image size.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetCompatibleNtProcDefs", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetCompatibleNtProcDefsResp GetCompatibleNtProcDefs(int cubeID, ObjectiveMagnificationCode omc, PhaseChannelCoreSpecState phase, Color1ChannelCoreSpecState c1, Color2ChannelCoreSpecState c2, ImageSize imageSize) {
            // Six arguments, sent in declaration order. Each channel spec is serialized as its own
            // complex element.
            object[] results = this.Invoke("GetCompatibleNtProcDefs", new object[] {
                    cubeID,
                    omc,
                    phase,
                    c1,
                    c2,
                    imageSize});
            return ((GetCompatibleNtProcDefsResp)(results[0]));
        }

        /// <summary>
        /// Forwards all six filters with a null state object.
        /// </summary>
        public void GetCompatibleNtProcDefsAsync(int cubeID, ObjectiveMagnificationCode omc, PhaseChannelCoreSpecState phase, Color1ChannelCoreSpecState c1, Color2ChannelCoreSpecState c2, ImageSize imageSize) {
            this.GetCompatibleNtProcDefsAsync(cubeID, omc, phase, c1, c2, imageSize, null);
        }

        public void GetCompatibleNtProcDefsAsync(int cubeID, ObjectiveMagnificationCode omc, PhaseChannelCoreSpecState phase, Color1ChannelCoreSpecState c1, Color2ChannelCoreSpecState c2, ImageSize imageSize, object userState) {
            // Lazily creates the compatibility-query callback.
            if ((this.GetCompatibleNtProcDefsOperationCompleted == null)) {
                this.GetCompatibleNtProcDefsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetCompatibleNtProcDefsOperationCompleted);
            }
            // Non-blocking form of the compatibility search.
            this.InvokeAsync("GetCompatibleNtProcDefs", new object[] {
                        cubeID,
                        omc,
                        phase,
                        c1,
                        c2,
                        imageSize}, this.GetCompatibleNtProcDefsOperationCompleted, userState);
        }

        private void OnGetCompatibleNtProcDefsOperationCompleted(object arg) {
            // Raises the typed event only when a handler is attached.
            if ((this.GetCompatibleNtProcDefsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetCompatibleNtProcDefsCompleted(this, new GetCompatibleNtProcDefsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Binding for fetching one definition by its numeric id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/GetNtProcDefByID", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public GetNtProcDefByIdResp GetNtProcDefByID(int ID) {
            // Sends the id and waits. The reply is cast to GetNtProcDefByIdResp, whose spelling
            // differs from the operation name.
            object[] results = this.Invoke("GetNtProcDefByID", new object[] {
                    ID});
            return ((GetNtProcDefByIdResp)(results[0]));
        }

        public void GetNtProcDefByIDAsync(int ID) {
            this.GetNtProcDefByIDAsync(ID, null);
        }

        public void GetNtProcDefByIDAsync(int ID, object userState) {
            // Lazily creates the lookup callback.
            if ((this.GetNtProcDefByIDOperationCompleted == null)) {
                this.GetNtProcDefByIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetNtProcDefByIDOperationCompleted);
            }
            // Starts the lookup asynchronously.
            this.InvokeAsync("GetNtProcDefByID", new object[] {
                        ID}, this.GetNtProcDefByIDOperationCompleted, userState);
        }

        private void OnGetNtProcDefByIDOperationCompleted(object arg) {
            // Skips raising the event when no handler is attached.
            if ((this.GetNtProcDefByIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetNtProcDefByIDCompleted(this, new GetNtProcDefByIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Binding for deleting a definition by id.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://alviro.com/IncuCyteWS/RemoveNtProcDef", RequestNamespace="http://alviro.com/IncuCyteWS/", ResponseNamespace="http://alviro.com/IncuCyteWS/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public RemoveNtProcDefResp RemoveNtProcDef(int procDefID) {
            // Blocking delete. Whether the id existed is reported only through the returned
            // response object.
            object[] results = this.Invoke("RemoveNtProcDef", new object[] {
                    procDefID});
            return ((RemoveNtProcDefResp)(results[0]));
        }

        public void RemoveNtProcDefAsync(int procDefID) {
            // Null-state overload for deletion.
            this.RemoveNtProcDefAsync(procDefID, null);
        }

        public void RemoveNtProcDefAsync(int procDefID, object userState) {
            // Lazily creates the delete callback once per instance.
            if ((this.RemoveNtProcDefOperationCompleted == null)) {
                this.RemoveNtProcDefOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRemoveNtProcDefOperationCompleted);
            }
            // Starts the delete without blocking. Its outcome arrives through the callback set up
            // just above.
            this.InvokeAsync("RemoveNtProcDef", new object[] {
                        procDefID}, this.RemoveNtProcDefOperationCompleted, userState);
        }
	}
}
