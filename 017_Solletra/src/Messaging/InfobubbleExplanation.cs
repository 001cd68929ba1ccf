/*
 * Holds a title and text pair, set once in the constructor and read-only from outside afterwards.
 */
namespace Solletra.Messaging
{
	/// <summary>
	/// Infobubble title/text explanation.
	/// </summary>
	public class InfoBubbleExplanation
	{
		#region Public Interface

		public InfoBubbleExplanation(string aTitle, string aText)
		{
			Title = aTitle;
			Text = aText;
		}

		#endregion

		#region Properties

		public string Title { get; private set; }

		public string Text { get; private set; }

		#endregion
	}
}
