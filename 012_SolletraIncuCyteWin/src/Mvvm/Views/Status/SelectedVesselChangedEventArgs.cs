using System;

namespace Solletra.IncuCyte.Win.Mvvm.Views.Status
{
	/// <summary>
	/// Event data for a vessel selection. The values are set once in the constructor and cannot be
	/// changed afterwards, because the setters are private.
	/// </summary>
	public class SelectedVesselChangedEventArgs : EventArgs
	{
		public SelectedVesselChangedEventArgs( string aMessage, int aTrayPosition, int aCutoutPosition )
		{
			this.Message = aMessage;
			this.TrayPosition = aTrayPosition;
			this.CutoutPosition = aCutoutPosition;
		}


		public string Message
		{
			get;
			private set;
		}


		///<summary>
		/// The tray position that the vessel belongs to.
		///</summary>
		public int TrayPosition
		{
			get;
			private set;
		}


		///<summary>
		/// The cut out position that the vessel belongs to.
		///</summary>
		public int CutoutPosition
		{
			get;
			private set;
		}
	}
}
