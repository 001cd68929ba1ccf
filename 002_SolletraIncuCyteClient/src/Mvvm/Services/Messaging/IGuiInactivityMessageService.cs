/*
 * Declares the inactivity logout prompt, which receives the remaining time in milliseconds, and
 * the notice shown afterwards. Neither member takes an owner.
 */
using System.ComponentModel;

namespace Solletra.IncuCyte.Client.Mvvm.Services.Messaging
{
	public interface IGuiInactivityMessageService
	{
		/// <summary>
		/// The bool result is the answer on whether the pending logout goes ahead. Int32
		/// milliseconds allow up to about 24.8 days.
		/// </summary>
		[Description("Displayed when GUI is inactive for a specified period of time")]
		bool LogoutForInactiveGUI(int timeTillLogout_ms);

		[Description("Displayed when the user has been logged out after a period of inactivity")]
		void NotifyOfLogout();	}
}
