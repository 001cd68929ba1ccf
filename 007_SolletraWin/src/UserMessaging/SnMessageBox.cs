/*
 * Static helpers that show standard application messages through the IMessageService taken from
 * the default service container. Each builds its caption, text and icon and shows an OK box owned
 * by the given window.
 */
using DevExpress.Mvvm;
using System;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;

using Solletra;
using Solletra.Mvvm.Services;

namespace Solletra.Win.UserMessaging
{
	[ExcludeFromCodeCoverage]
	public static class SnMessageBox
	{
		/// <summary>
		/// Title and message swap places here: Show takes the message text first and the caption
		/// second.
		/// </summary>
		public static void ProgramMainError ( IWin32Window owner, string title, string message )
		{
			ServiceContainer.Default.GetRequiredService<IMessageService>().Show( owner, message, title, MessageButton.OK, MessageIcon.Error );
		}
		
		public static void ProgramMainInformation ( IWin32Window owner, string title, string message )
		{
			ServiceContainer.Default.GetRequiredService<IMessageService>().Show( owner, message, title, MessageButton.OK, MessageIcon.Information );
		}
		
		/// <summary>
		/// The message names the application and the current Windows user name.
		/// </summary>
		public static void OpenWindowsFormApplicationDisabled ( IWin32Window owner, string applicationName )
		{
			var message = "'{0}' is disabled for '{1}'.".FormatSafe ( 
				applicationName, 
				System.Environment.UserName );
			
			ServiceContainer.Default.GetRequiredService<IMessageService>().Show( owner, message, "Application Disabled", MessageButton.OK, MessageIcon.Warning );
		}
		
		/// <summary>
		/// Drive names lose their backslashes, so "C:\" shows as "C:". In the template, {0} becomes
		/// the machine name and each {1} a newline, which leaves one blank line before the last
		/// sentence.
		/// </summary>
		public static void FolderFileBrowsingNoValidDrives ( IWin32Window owner, string title, string[] excludedDriveNames )
		{
			var message = "Access to certain drives (" +
				string.Join ( ", ", excludedDriveNames ).Replace( "\\", "" ) +
				") is restricted while running the IncuCyte User Interface on {0}." +
				"{1}" +
				"{1}" +
				"You must attach an external drive and try again.";
			message = message.FormatSafe ( System.Environment.MachineName, Environment.NewLine );
			
			ServiceContainer.Default.GetRequiredService<IMessageService>().Show( owner, message, title, MessageButton.OK, MessageIcon.Information );
		}

		/// <summary>
		/// Files and folders share the same message; both entry points forward their arguments
		/// unchanged.
		/// </summary>
		public static void FileBrowsingNoValidDrives ( IWin32Window owner, string title, string[] excludedDriveNames )
		{
			FolderFileBrowsingNoValidDrives ( owner, title, excludedDriveNames );
		}
		
		public static void FolderBrowsingNoValidDrives ( IWin32Window owner, string title, string[] excludedDriveNames )
		{
			FolderFileBrowsingNoValidDrives ( owner, title, excludedDriveNames );
		}
		
		/// <summary>
		/// Caption and icon follow the key state. Without Ctrl, the caption ends "Blocked" with an
		/// error icon. With Ctrl, it ends "Block Bypass Requested" with an exclamation icon and a
		/// warning about results.
		/// </summary>
		public static bool UnderConstruction ( IWin32Window owner, string activityUnderConstruction, string productName )
		{
			// The return value is true only when Ctrl is held. Otherwise the message reports the
			// activity as blocked.
			bool allowBypass = !SnWin.SnKeys.IsCtrlPressed;
			
			string message = "'{0}' is under construction in {1}".FormatSafe ( activityUnderConstruction, productName );
			string caption = "Under Construction: ";
			MessageIcon icon;
			if ( allowBypass )
			{
				message += " and currently unavailable.";
				caption += "Blocked";
				icon = MessageIcon.Error;
			}
			else
			{
				// With Ctrl held, true is returned and the message warns about continuing.
				message += "." + Environment.NewLine + Environment.NewLine + 
					"Pressing Ctrl allows you to continue *but* this may crash or improperly/incompletely save the results ...";
				
				caption += "Block Bypass Requested";
				icon = MessageIcon.Exclamation;
			}
			
			// The box is shown in both cases before the result is returned.
			ServiceContainer.Default.GetRequiredService<IMessageService>().Show( owner, message, caption, MessageButton.OK, icon );
			
			return !allowBypass;
		}
	}
}
