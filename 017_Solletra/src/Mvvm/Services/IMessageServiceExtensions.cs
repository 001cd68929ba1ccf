/*
 * Adds overload chains on DevExpress IMessageService for plain, detailed and opt-out messages.
 * Shorter overloads fill in defaults (an empty caption, the OK button, no icon and an opt-out
 * state of false) and forward to the fullest form. That form checks the service first and then
 * calls Show, ShowDetails or ShowOptOut on it.
 */
using DevExpress.Mvvm;
using System;

namespace Solletra.Mvvm.Services
{
	public static class IMessageServiceExtensions
	{
		/// <summary>
		/// Of the detail overloads, only this one takes a button and returns the user's result; the
		/// void overloads call a ShowDetails form without a button.
		/// </summary>
		public static MessageResult ShowDetailsMessage(this IMessageService service, object owner, string content, string details, string caption, MessageButton button, MessageIcon icon)
		{
			VerifyService(service);
			return service.ShowDetails(owner, content, details, caption, button, icon);
		}

		public static void ShowDetailsMessage(this IMessageService service, object owner, string content, string details, string caption)
		{
			// Forwards to the void overload with MessageIcon.None, so the button set is whatever
			// ShowDetails chooses without one.
			ShowDetailsMessage(service, owner, content, details, caption, MessageIcon.None);
        }

		public static void ShowDetailsMessage(this IMessageService service, object owner, string content, string details, string caption, MessageIcon icon)
		{
			VerifyService(service);
			service.ShowDetails(owner, content, details, caption, icon);
		}

		public static MessageResult ShowMessage(this IMessageService service, object owner, string content)
		{
            // Defaults are added one per step: an empty caption here, then MessageButton.OK and
            // then MessageIcon.None in the next overloads.
            return ShowMessage(service, owner, content, String.Empty);
        }

        public static MessageResult ShowMessage(this IMessageService service, object owner, string content, string caption)
        {
            return ShowMessage(service, owner, content, caption, MessageButton.OK);
        }

        public static MessageResult ShowMessage(this IMessageService service, object owner, string content, string caption, MessageButton buttons)
        {
            return ShowMessage(service, owner, content, caption, buttons, MessageIcon.None);
        }

        public static MessageResult ShowMessage(this IMessageService service, object owner, string content, string caption, MessageButton buttons, MessageIcon icon)
		{
			VerifyService(service);
			return service.Show(owner, content, caption, buttons, icon);
		}

        public static MessageResult ShowOptOutMessage(this IMessageService service, object owner, string content, Action<bool> onOptOutSet)
        {
            // Each shorter opt-out overload adds one default, in this order: an empty caption, an
            // initial opt-out state of false, MessageButton.OK and MessageIcon.None. onOptOutSet
            // is passed through unchanged.
            return ShowOptOutMessage(service, owner, content, String.Empty, onOptOutSet);
        }

        public static MessageResult ShowOptOutMessage(this IMessageService service, object owner, string content, string caption, Action<bool> onOptOutSet)
        {
            return ShowOptOutMessage(service, owner, content, caption, onOptOutSet, false);
        }

        public static MessageResult ShowOptOutMessage(this IMessageService service, object owner, string content, string caption, Action<bool> onOptOutSet, bool initialOptOutState)
        {
            return ShowOptOutMessage(service, owner, content, caption, onOptOutSet, initialOptOutState, MessageButton.OK);
        }

        public static MessageResult ShowOptOutMessage(this IMessageService service, object owner, string content, string caption, Action<bool> onOptOutSet, bool initialOptOutState, MessageButton buttons)
        {
            return ShowOptOutMessage(service, owner, content, caption, onOptOutSet, initialOptOutState, buttons, MessageIcon.None);
        }

        public static MessageResult ShowOptOutMessage(this IMessageService service, object owner, string content, string caption, Action<bool> onOptOutSet, bool initialOptOutState, MessageButton buttons, MessageIcon icon)
        {
            VerifyService(service);
            return service.ShowOptOut(owner, content, caption, onOptOutSet, initialOptOutState, buttons, icon);
        }
        
		/// <summary>
		/// Every public overload reaches this check before any call is made on the service.
		/// </summary>
		private static void VerifyService(IMessageService service)
		{
			SnAssert.NotNull(service);
		}
	}
}
