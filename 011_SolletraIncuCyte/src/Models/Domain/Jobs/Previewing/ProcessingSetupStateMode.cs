
/*
 * Represents the preview status of a processing session as one of three fixed display styles. The
 * abstract base stores a settable session identifier and requires a background color, a foreground
 * color and label text. Each subclass returns constants, so every instance of a subclass looks the
 * same and differs only by its session identifier.
 */
using System.Drawing;

namespace Solletra.IncuCyte.Models.Domain.Jobs.Previewing
{
    public abstract class ProcessingSetupStateMode : IProcessingSetupState
    {
        public ProcessingSetupStateMode(string sessionIdentifier)
        {
            this.SessionIdentifier = sessionIdentifier;
        }

        public string SessionIdentifier { get; set; }

        public abstract Color BackGroundColor { get; }
        public abstract Color ForeGroundColor { get; }
        public abstract string LabelText { get; }
    }
    public class UnappliedPreview : ProcessingSetupStateMode
    {
        /// <summary>
        /// These static fields are shared by all instances, while the foreground color is returned
        /// as a literal.
        /// </summary>
        private static Color _backColor = Color.Gold;
        private static string _labelText = "Press Preview To Update";

        public UnappliedPreview(string sessionIdentifier) : base(sessionIdentifier)
        {
        }

        public override Color BackGroundColor { get { return _backColor; } }
        public override Color ForeGroundColor { get { return Color.Black; } }
        public override string LabelText { get { return _labelText; } }


    }

    public class UnableToPreview : ProcessingSetupStateMode
    {
        private static Color _backColor = Color.Red;
        private static string _labelText = "Unable to Preview: ";

        public UnableToPreview(string sessionIdentifier) : base(sessionIdentifier) { }
        public override Color BackGroundColor { get { return _backColor; } }
        public override string LabelText { get { return _labelText; } }
        public override Color ForeGroundColor { get { return Color.White; } }
    }

    public class PreviewMode : ProcessingSetupStateMode
    {
        private static Color _backColor = Color.Cornsilk;
        /// <summary>
        /// Unlike the other label fields, this one is public, so assigning it changes LabelText for
        /// every PreviewMode instance.
        /// </summary>
        public static string _labelText = "Preview: ";

        public PreviewMode(string sessionIdentifier) : base(sessionIdentifier) { }

        public override Color BackGroundColor { get { return _backColor; } }
        public override string LabelText { get { return _labelText; } }
        public override Color ForeGroundColor { get { return Color.Black; } }
    }
}
