using System;


namespace Solletra.IncuCyte.Win.Mvvm.Views.Status
{
	/// <summary>
	/// When a date time changed event fires, this class is used to 
	/// handle arguments passed within.
	/// </summary>
	public class DateTimeChangedEventArgs : EventArgs
	{
		///<summary>
		/// Create an instance of this class.
		///</summary>
		///<param name="aDateTime">The value for the <see cref="DateTime"/> property of this instance.</param>
		public DateTimeChangedEventArgs( DateTime aDateTime )
		{
			// The constructor is the only place that sets this value. Every handler of one event
			// therefore reads the same date and time.
			DateTime = aDateTime;
		}


		///<summary>
		/// Used by event consumers to get the applicable date time.
		///</summary>
		public DateTime DateTime
		{
			get;
			private set;
		}
	}
}
