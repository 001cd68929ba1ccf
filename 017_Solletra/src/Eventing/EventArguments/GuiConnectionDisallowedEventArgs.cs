using System;

namespace Solletra.Eventing.EventArguments
{
	/// <summary>
	/// GUI connection disallowed event arguments.
	/// </summary>
	public class GuiConnectionDisallowedEventArgs : EventArgs
	{
		/// <summary>
		/// Initializes an instance of the GuiConnectionDisallowedEventArgs class for a message-only case.
		/// </summary>
		/// <param name="message">The message to be displayed.</param>
		public GuiConnectionDisallowedEventArgs(string message)
			:
			this(message, null, false, null)
		{
		}

		/// <summary>
		/// Initializes an instance of the GuiConnectionDisallowedEventArgs class for a Yes/No case.
		/// </summary>
		/// <param name="message">The message to be displayed.</param>
		/// <param name="actionOnYes">The action to perform if 'Yes' is clicked by the user.</param>
		/// <param name="connectViewClosesDuringActionOnYes">A value indicating whether the connect view has to close 
		/// as a result of the quick connect process.</param>
		/// <param name="loadingMessage">The loading message to be displayed during the operation.</param>
		public GuiConnectionDisallowedEventArgs(string message, Action actionOnYes, bool connectViewClosesDuringActionOnYes, string loadingMessage)
		{
			Message = message;
			ActionOnYes = actionOnYes;
			ConnectViewClosesDuringActionOnYes = connectViewClosesDuringActionOnYes;
			LoadingMessage = loadingMessage ?? "Loading...";
		}

		/// <summary>
		/// Gets the message to be displayed.
		/// </summary>
		public string Message { get; }

		/// <summary>
		/// Gets the title of the message to be displayed.
		/// </summary>
		public string Title => "Connection Disallowed";

		/// <summary>
		/// Gets the action to perform if 'Yes' is clicked by the user.
		/// </summary>
		public Action ActionOnYes { get; }

		/// <summary>
		/// Gets a value indicating whether this is a Yes/No message.
		/// </summary>
		public bool IsYesNoMessage => this.ActionOnYes != null;

		/// <summary>
		/// Gets a value indicating whether the connect view has to close as a result of the operation.
		/// </summary>
		public bool ConnectViewClosesDuringActionOnYes { get; }

		/// <summary>
		/// Gets a value indicating the loading message to be displayed during the operation.
		/// </summary>
		public string LoadingMessage { get; }
	}
}
