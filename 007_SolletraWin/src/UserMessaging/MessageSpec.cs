/*
 * Serializable holder for a message's caption, text, buttons and icon; null on any field means not
 * specified.
 */
using DevExpress.Mvvm;

using System;
using System.Diagnostics.CodeAnalysis;

using Solletra;

namespace Solletra.Win.UserMessaging
{
	[Serializable]
	[ExcludeFromCodeCoverage]
	public class MessageSpec
	{
		public string Caption = null;
		public string Text = null;
		public MessageButton? Buttons = null;
		public MessageIcon? Icon = null;
	}
	
}
