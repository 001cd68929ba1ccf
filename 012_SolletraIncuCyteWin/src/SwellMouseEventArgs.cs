/*
 * Carries a mouse event together with a Swell, a message and a Keys value, copying button, click
 * count, position and wheel delta from an existing MouseEventArgs.
 */
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Domain.Vessels;

namespace Solletra.IncuCyte.Win {
    public class SwellMouseEventArgs : MouseEventArgs {
        public SwellMouseEventArgs(string aMessage, Swell aSwell, Keys aKeys, MouseEventArgs e)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) {
            this.Message = aMessage;
            this.Swell = aSwell;
            this.Keys = aKeys;
        }

        public string Message { get; private set; }
        public Keys Keys { get; private set; }
        public Swell Swell { get; private set; }
    }
}
