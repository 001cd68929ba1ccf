/*
 * Holds a message text and its caption; the parameterless constructor sets both to empty strings,
 * not null.
 */
namespace Solletra.Apps
{
    public class UserMessage
    {
        public string Text;
        public string Caption;

        public UserMessage()
            :this(string.Empty, string.Empty)
        {
        }

        public UserMessage(string text, string caption)
        {
            Text = text;
            Caption = caption;
        }
    }
}
