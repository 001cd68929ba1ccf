using System.Drawing;

namespace Solletra.Drawing
{
    /// <summary>
    /// A background colour and the font colour that reads on it.
    /// </summary>
    public class SnBackColorFontColorPair
    {
        public SnBackColorFontColorPair(Color backColor, Color fontColor)
        {
            BackColor = backColor;
            FontColor = fontColor;
        }

        public Color BackColor { get; private set; }

        public Color FontColor { get; private set; }
    }
}
