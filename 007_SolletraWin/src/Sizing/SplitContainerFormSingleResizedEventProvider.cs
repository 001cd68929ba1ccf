using DevExpress.XtraEditors;

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

namespace Solletra.Win.Sizing
{
	/// <summary>
	/// Provides the Resized event typically used in our Forms/Controls that combine a titlepanel, splitcontainercontrol (SCC) and a panel.
	/// 
	/// The class provides 1 event, Resized, that only fires when the form is size to size changes (and only for the ResizeEnd operation)
	/// xor when the splitterpanel position changes (for operation 'splitter moved'), as opposed to when the Form has yet to be shown.
	/// Otherwise, you would get a double resize event; the one fired when the form is initially sized and another when the Shown event is fired.
	/// This is a significant problem for Forms that may draw something in their Resized event.
	/// </summary>
	[ExcludeFromCodeCoverage]
    public class SplitContainerFormSingleResizedEventProvider
	{
		/// <summary>
		/// Size.Empty is the sentinel for "no form resize in progress".
		/// </summary>
		private static readonly Size FormSizeAtBeginResizeDefault = Size.Empty;
		
		Form _form;
		SplitContainerControl _splitContainer;
		Size _formSizeAtBeginResize;
		public EventHandler Resized;

		public SplitContainerFormSingleResizedEventProvider(Form f, SplitContainerControl sc)
		{
            if (f == null)
			{
                throw new ArgumentNullException("f", "A non-null form is required.");
			}
            if (sc == null)
			{
                throw new ArgumentNullException("sc", "A non-null SplitContainerControl is required.");
			}
			this._form = f;
			this._splitContainer = sc;
			this._formSizeAtBeginResize = FormSizeAtBeginResizeDefault;
		}

		/// <summary>
		/// Pair each call with StopMonitoring. Calling twice without it attaches the handlers twice
		/// and Resized fires twice.
		/// </summary>
		public void StartMonitoring()
		{
			this._formSizeAtBeginResize = FormSizeAtBeginResizeDefault;
			this._form.ResizeBegin += _form_ResizeBegin;
			this._form.ResizeEnd += _form_ResizeEnd;
			this._splitContainer.SplitterMoved += _splitContainer_SplitterMoved;
		}

		public void StopMonitoring ( )
		{
			// must always stop monitoring instance generated events.
			this._form.ResizeBegin -= _form_ResizeBegin;
			this._form.ResizeEnd -= _form_ResizeEnd;
			this._splitContainer.SplitterMoved -= _splitContainer_SplitterMoved;
			
			// Reset so a resize cut off by stopping cannot leave later splitter moves ignored.
			this._formSizeAtBeginResize = FormSizeAtBeginResizeDefault;
		}

		private void _splitContainer_SplitterMoved(object sender, EventArgs e)
		{
			// Splitter moves made while the form is resizing are dropped. The ResizeEnd that
			// follows raises the single Resized.
			if ( Size.Empty == _formSizeAtBeginResize )
			{
				// means no form resize is in progress.
				OnResized ( new EventArgs() );
			}
			//otherwise, ignore.
		}

		private void _form_ResizeBegin(object sender, EventArgs e)
		{
			// ResizeBegin also fires when the form is only moved, so the starting size is recorded
			// and compared at the end.
			_formSizeAtBeginResize = _form.Size;
		}

		private void _form_ResizeEnd(object sender, EventArgs e)
		{
			// A pure move ends with an unchanged size and raises nothing.
			if ( _form.Size != _formSizeAtBeginResize )
			{
				// the size actually was different.
				OnResized ( new EventArgs() );
			}
			//otherwise, ignore.
			_formSizeAtBeginResize = Size.Empty;
		}

		protected virtual void OnResized(EventArgs args)
		{
			// Read once so the check and the call use the same delegate.
			if ( null != Resized )
			{
				Resized( this, args );
			}
		}
	}
}
