/*
 * Maps a slide show state to the text, icon key, tooltip and pressed state of its control button,
 * building a new instance on each call. Playing gives a depressed "Stop" button with the pause
 * icon. Paused gives an unpressed "Slide Show" button with the play icon. Any other state throws
 * UnexpectedCaseException.
 */
using Solletra.IncuCyte.Win.Properties;

namespace Solletra.IncuCyte.Win.VesselViewing
{
    public class SlideShowControlProperties
    {
        public string Text { get; set; }

        public string IconKey { get; set; }

        public string Tooltip { get; set; }

        public bool Depressed { get; set; }

        public static SlideShowControlProperties GetControlProperties(SlideShowState state)
        {
            switch (state)
            {
                case SlideShowState.Playing:
                    return new SlideShowControlProperties
                    {
                        Depressed = true,
                        IconKey = "pause",
                        Text = "Stop",
                        Tooltip = "Stop the slide show"
                    };
                case SlideShowState.Paused:
                    return new SlideShowControlProperties
                    {
                        Depressed = false,
                        IconKey = "play",
                        Text = "Slide Show",
                        Tooltip = "Begin an auto-advancing slide show"
                    };
                default:
                    throw new UnexpectedCaseException();
            }
        }
    }
}
