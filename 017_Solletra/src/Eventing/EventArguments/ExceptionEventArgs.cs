using System;

namespace Solletra.Eventing.EventArguments
{
	/**
	 * \class	ExceptionEventArgs
	 *
	 * \brief	Exception event arguments.
	 *
	 * \date	12.07.2011
	 */
	public class ExceptionEventArgs : EventArgs
	{
		public ExceptionEventArgs(Exception ex)
		{
			Exception = ex;
		}

		/**
		 * \fn	public Exception Exception
		 * 		{
		 * 			get;
		 * 			set;
		 * 		}
		 *
		 * \brief	Gets or sets the exception.
		 *
		 * \date	12.07.2011
		 *
		 * \return	The exception.
		 */
		public Exception Exception { get; set; }
	}
}
