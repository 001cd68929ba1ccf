using DevExpress.Mvvm;
using DevExpress.Mvvm.DataAnnotations;
using Solletra.IncuCyte.Client.Mvvm.Services;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.Log;
using System;
using System.Threading.Tasks;

namespace Solletra.IncuCyte.Client.Mvvm.ViewModels.Security
{
	/// <summary>
	/// Routes security navigation messages to frame pages and keeps the security submenus in step;
	/// it must be disposed to stop receiving messages.
	/// </summary>
	public class SecurityViewModel : IcViewModelBase, IDisposable
	{
		#region Fields

		/// <summary>
		/// Guards Dispose so that unregistering happens only once.
		/// </summary>
		private bool _isDisposed;

		#endregion Fields

		#region Constructor, Destructor

		/// <summary>
		/// Initializes a new instance of the <see cref="SecurityViewModel"/>.
		/// </summary>
		public SecurityViewModel()
		{
			// Register messages
			this.RegisterMessages();
		}

		/// <summary>
		/// Excluded from DevExpress command generation so the view cannot bind to Dispose as a
		/// command.
		/// </summary>
		[Command(false)]
		public void Dispose()
		{
			// Dispose of any managed resources
			this.Dispose(true);
		}

		/// <summary>
		/// Dispose of managed and/or unmanaged resources.
		/// </summary>
		/// <param name="disposing">True if dispatched from the IDisposable Dispose method; false if from the destructor.</param>
		protected virtual void Dispose(bool disposing)
		{
			// If already disposed then just exit
			if (this._isDisposed == true) return;

			// Dispose of managed resources if applicable
			if (disposing == true)
			{
				// Unregister messages
				this.UnregisterMessages();
			}

			// Flag that disposal has been completed
			this._isDisposed = true;
		}

		#endregion Constructor, Destructor

		#region Service properties

		/// <summary>
		/// Gets the main form service.
		/// </summary>
		/// <value>
		/// The main form service.
		/// </value>
		[ServiceProperty()]
		protected virtual IMainFormService MainFormService
		{
			// DevExpress replaces this getter in its generated proxy to supply the registered
			// service; on a plain instance it returns null.
			get { return null; }
		}

		/// <summary>
		/// Gets the navigation service for navigating in the main form frame.
		/// </summary>
		/// <value>
		/// The navigation service for navigating in the main form frame.
		/// </value>
		[ServiceProperty()]
		protected virtual INavigationService NavigationFrameService
		{
			// Each navigation handler calls this without a null check; a null service throws, and
			// that is caught and reported by the handler.
			get { return null; }
		}

        /// <summary>
        /// Gets the management message service.
        /// </summary>
        /// <value>
        /// The management message service.
        /// </value>
        [ServiceProperty()]
        protected virtual IManagementMessageService ManagementMessageService
        {
            get { return null; }
        }

        #endregion Service properties

        #region Methods

        /// <summary>
        /// Every registration here must have a matching Unregister call with the same message type,
        /// token and handler; otherwise the messenger keeps delivering to a disposed instance.
        /// </summary>
        private void RegisterMessages()
		{
			// Register for security messages
            Messenger.Default.Register<SecurityMessage>(this, MessageIdentifiers.Security.NavigateToUserList, this.OnNavigateToUserList);
			Messenger.Default.Register<SecurityMessage>(this, MessageIdentifiers.Security.NavigateToAddUser, this.OnNavigateToAddUser);
			Messenger.Default.Register<SecurityMessage>(this, MessageIdentifiers.Security.NavigateToAddDomainUser, this.OnNavigateToAddDomainUser);
			Messenger.Default.Register<EditUserSecurityMessage>(this, MessageIdentifiers.Security.NavigateToEditUser, this.OnNavigateToEditUser);
			Messenger.Default.Register<EditUserSecurityMessage>(this, MessageIdentifiers.Security.NavigateToEditDomainUser, this.OnNavigateToEditDomainUser);
			Messenger.Default.Register<ChangeUserPasswordSecurityMessage>(this, MessageIdentifiers.Security.NavigateToChangeUserPassword, this.OnNavigateToChangeUserPassword);
			Messenger.Default.Register<SecurityMessage>(this, MessageIdentifiers.Security.NavigateToSettings, this.OnNavigateToSettings);
		}

		/// <summary>
		/// Called only from Dispose(true), and Dispose runs this at most once because of the
		/// disposed flag.
		/// </summary>
		private void UnregisterMessages()
		{
			// Unregister for security messages
            Messenger.Default.Unregister<SecurityMessage>(this, MessageIdentifiers.Security.NavigateToUserList, this.OnNavigateToUserList);
			Messenger.Default.Unregister<SecurityMessage>(this, MessageIdentifiers.Security.NavigateToAddUser, this.OnNavigateToAddUser);
			Messenger.Default.Unregister<SecurityMessage>(this, MessageIdentifiers.Security.NavigateToAddDomainUser, this.OnNavigateToAddDomainUser);
			Messenger.Default.Unregister<EditUserSecurityMessage>(this, MessageIdentifiers.Security.NavigateToEditUser, this.OnNavigateToEditUser);
			Messenger.Default.Unregister<EditUserSecurityMessage>(this, MessageIdentifiers.Security.NavigateToEditDomainUser, this.OnNavigateToEditDomainUser);
			Messenger.Default.Unregister<ChangeUserPasswordSecurityMessage>(this, MessageIdentifiers.Security.NavigateToChangeUserPassword, this.OnNavigateToChangeUserPassword);
			Messenger.Default.Unregister<SecurityMessage>(this, MessageIdentifiers.Security.NavigateToSettings, this.OnNavigateToSettings);
		}

		private void OnNavigateToUserList(SecurityMessage message)
		{
			try
			{
				// Determine whether the changes were saved or continue navigation was requested
				IsChangedSecurityMessage ISMsg = new IsChangedSecurityMessage();
				// The IsChanged receivers set ContinueNavigation on this same instance during
				// Send, so it must be read only after Send returns; if no receiver answers, it
				// keeps its initial value and that decides whether navigation happens.
				Messenger.Default.Send(ISMsg, MessageIdentifiers.Security.IsChanged);
				if (ISMsg.ContinueNavigation)
				{
					// Navigate
					this.NavigationFrameService.Navigate("Security.UserList", null, null);
                    // The settings submenu is hidden before the users submenu is shown, so only
                    // one security submenu is visible at a time.
                    Messenger.Default.Send(SecurityMessage.Default, MessageIdentifiers.Security.HideSettingsSubMenu);
					Messenger.Default.Send(SecurityMessage.Default, MessageIdentifiers.Security.ShowUsersSubMenu);
					// Only IsUserMenu is set here; every other menu flag keeps its default in the
					// new message.
					Messenger.Default.Send<RefreshMenuSecurityMessage>(new RefreshMenuSecurityMessage() { IsUserMenu = true }, MessageIdentifiers.Security.RefreshMenu);
					Messenger.Default.Send(SecurityMessage.Default, MessageIdentifiers.Security.InitializeUserList);
				}
			}
			catch (Exception ex)
			{
				// Any failure in the unsaved-changes check, navigation or menu messages is traced,
				// logged and shown to the user, then swallowed so the messenger delivery does not
				// fail. Navigation may already have happened when a later message throws.
				SnTrace.WriteLine(ex);
				GUILogger.Instance.WriteLog(ex);
				GeneralMessageService.ShowError(this, ex, ex.Source, null);
			}
		}

		private void OnNavigateToAddUser(SecurityMessage message)
		{
			try
			{
				// Determine whether the changes were saved or continue navigation was requested
				IsChangedSecurityMessage ISMsg = new IsChangedSecurityMessage();
				Messenger.Default.Send(ISMsg, MessageIdentifiers.Security.IsChanged);
				if (ISMsg.ContinueNavigation)
				{
					// Navigate
					this.NavigationFrameService.Navigate("Security.AddUser", null, null);
					Messenger.Default.Send<RefreshMenuSecurityMessage>(new RefreshMenuSecurityMessage() { IsAddUserMenu = true }, MessageIdentifiers.Security.RefreshMenu);
					Messenger.Default.Send(SecurityMessage.Default, MessageIdentifiers.Security.InitializeAddUser);
				}
			}
			catch (Exception ex)
			{
				SnTrace.WriteLine(ex);
				GUILogger.Instance.WriteLog(ex);
				GeneralMessageService.ShowError(this, ex, ex.Source, null);
			}
		}

		private void OnNavigateToAddDomainUser(SecurityMessage message)
		{
			try
			{
				// Determine whether the changes were saved or continue navigation was requested
				IsChangedSecurityMessage ISMsg = new IsChangedSecurityMessage();
				Messenger.Default.Send(ISMsg, MessageIdentifiers.Security.IsChanged);
				if (ISMsg.ContinueNavigation)
				{
					// Navigate
					this.NavigationFrameService.Navigate("Security.AddDomainUser", null, null);
					Messenger.Default.Send<RefreshMenuSecurityMessage>(new RefreshMenuSecurityMessage() { IsAddDomainUserMenu = true }, MessageIdentifiers.Security.RefreshMenu);
                    Messenger.Default.Send(SecurityMessage.Default, MessageIdentifiers.Security.InitializeAddDomainUser);
				}
			}
			catch (Exception ex)
			{
				SnTrace.WriteLine(ex);
				GUILogger.Instance.WriteLog(ex);
				GeneralMessageService.ShowError(this, ex, ex.Source, null);
			}
		}

		private void OnNavigateToEditUser(EditUserSecurityMessage message)
		{
			try
			{
				// Determine whether the changes were saved or continue navigation was requested
				IsChangedSecurityMessage ISMsg = new IsChangedSecurityMessage();
				Messenger.Default.Send(ISMsg, MessageIdentifiers.Security.IsChanged);
				if (ISMsg.ContinueNavigation)
				{
					// Navigate
					this.NavigationFrameService.Navigate("Security.EditUser", null, null);
					// The user menu stays highlighted while editing, and both add menu flags are
					// cleared explicitly.
					Messenger.Default.Send(new RefreshMenuSecurityMessage() { IsUserMenu = true, IsAddUserMenu = false, IsAddDomainUserMenu = false }, MessageIdentifiers.Security.RefreshMenu);
					// The incoming message is passed on unchanged so the edit view gets the same
					// user data the sender supplied; it is sent after Navigate so that the newly
					// shown view can receive it.
					Messenger.Default.Send(message, MessageIdentifiers.Security.InitializeEditUser);
				}
			}
			catch (Exception ex)
			{
				SnTrace.WriteLine(ex);
				GUILogger.Instance.WriteLog(ex);
				GeneralMessageService.ShowError(this, ex, ex.Source, null);
			}
		}

		private void OnNavigateToEditDomainUser(EditUserSecurityMessage message)
		{
			try
			{
				// Determine whether the changes were saved or continue navigation was requested
				IsChangedSecurityMessage ISMsg = new IsChangedSecurityMessage();
				Messenger.Default.Send(ISMsg, MessageIdentifiers.Security.IsChanged);
				if (ISMsg.ContinueNavigation)
				{
					// Navigate
					this.NavigationFrameService.Navigate("Security.EditDomainUser", null, null);
					Messenger.Default.Send(new RefreshMenuSecurityMessage() { IsUserMenu = true, IsAddUserMenu = false, IsAddDomainUserMenu = false }, MessageIdentifiers.Security.RefreshMenu);
					Messenger.Default.Send(message, MessageIdentifiers.Security.InitializeEditDomainUser);
				}
			}
			catch (Exception ex)
			{
				SnTrace.WriteLine(ex);
				GUILogger.Instance.WriteLog(ex);
				GeneralMessageService.ShowError(this, ex, ex.Source, null);
			}
		}

		private void OnNavigateToChangeUserPassword(ChangeUserPasswordSecurityMessage message)
		{
			try
			{
				// Determine whether the changes were saved or continue navigation was requested
				IsChangedSecurityMessage ISMsg = new IsChangedSecurityMessage();
				Messenger.Default.Send(ISMsg, MessageIdentifiers.Security.IsChanged);
				if (ISMsg.ContinueNavigation)
				{
					// Navigate
					this.NavigationFrameService.Navigate("Security.ChangeUserPassword", null, null);
					Messenger.Default.Send(new RefreshMenuSecurityMessage() { IsUserMenu = true, IsAddUserMenu = false, IsAddDomainUserMenu = false }, MessageIdentifiers.Security.RefreshMenu);
					Messenger.Default.Send(message, MessageIdentifiers.Security.InitializeChangeUserPassword);
				}
			}
			catch (Exception ex)
			{
				SnTrace.WriteLine(ex);
				GUILogger.Instance.WriteLog(ex);
				GeneralMessageService.ShowError(this, ex, ex.Source, null);
			}
		}

		private void OnNavigateToSettings(SecurityMessage message)
		{
			try
			{
				// Determine whether the changes were saved or continue navigation was requested
				IsChangedSecurityMessage ISMsg = new IsChangedSecurityMessage();
				Messenger.Default.Send(ISMsg, MessageIdentifiers.Security.IsChanged);
				if (ISMsg.ContinueNavigation)
				{
					// Navigate
					this.NavigationFrameService.Navigate("Security.Settings", null, null);
					// This mirrors the user list handler: the users submenu is hidden before the
					// settings submenu is shown.
					Messenger.Default.Send(SecurityMessage.Default, MessageIdentifiers.Security.HideUsersSubMenu);
					Messenger.Default.Send(SecurityMessage.Default, MessageIdentifiers.Security.ShowSettingsSubMenu);
					Messenger.Default.Send<RefreshMenuSecurityMessage>(new RefreshMenuSecurityMessage() { IsSettingsMenu = true }, MessageIdentifiers.Security.RefreshMenu);
					Messenger.Default.Send(message, MessageIdentifiers.Security.InitializeSetting);
				}
			}
			catch (Exception ex)
			{
				SnTrace.WriteLine(ex);
				GUILogger.Instance.WriteLog(ex);
				GeneralMessageService.ShowError(this, ex, ex.Source, null);
			}
		}

		/// <summary>
		/// True means the receivers reported that navigation cannot continue without saving.
		/// </summary>
		public override bool HasUnsavedChanges()
		{
			// Indicate whether the view model has unsaved changes
			IsChangedSecurityMessage ISMsg = new IsChangedSecurityMessage();
			// PromptForSave is false so the receivers only report whether edits exist and do not
			// ask the user to save; ContinueNavigation true then means nothing is pending.
			ISMsg.PromptForSave = false;
			Messenger.Default.Send(ISMsg, MessageIdentifiers.Security.IsChanged);
			if (ISMsg.ContinueNavigation == true)
				return false;
			else
				return true;
		}

		public override Task<bool> HandleUnsavedChanges(bool promptForSave)
		{
			// Save changes if applicable and indicate whether navigation away from the view model can continue
			IsChangedSecurityMessage ISMsg = new IsChangedSecurityMessage();
			// With promptForSave true the receivers may ask the user to save or discard before
			// answering; the work runs on the calling thread and the result is wrapped in an
			// already completed task.
			ISMsg.PromptForSave = promptForSave;
			Messenger.Default.Send(ISMsg, MessageIdentifiers.Security.IsChanged);
			if (ISMsg.ContinueNavigation == true)
				return Task.FromResult<bool>(true);
			else
				return Task.FromResult<bool>(false);
		}

		#endregion Methods
	}
}
