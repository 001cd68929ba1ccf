/*
 * Toolbar for placing printing marks on an image: two shape toggles (square and circle), a
 * show-marks check, and buttons that ask the host to open the mark grid or to mark the vessel. The
 * host listens to ToolStateChanged, GridRequested and MarkVesselRequest, and reads the shape state
 * back through MarkToolEnabled, CurrentPrintingMarkType and MarkingCursor. The shape handlers keep
 * at most one shape checked and refuse to check one while marks are hidden. LoadContext supplies
 * the user preferences passed to the click message and enables the shapes according to the user's
 * permission.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar;
using Solletra.FlowControl;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Domain.Images.ImageMarking;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Messaging;
using Solletra.Win.Controls;

namespace Solletra.IncuCyte.Win.Imaging {
    public partial class PrintingMarksToolControl : IcControlBase {
        /// <summary>
        /// Each event starts with an empty delegate, so raising it with no subscribers needs no
        /// null check.
        /// </summary>
        public event Action ToolStateChanged = delegate { };
        public event Action GridRequested = delegate { };
        public event Action MarkVesselRequest = delegate { };

        public PrintingMarksToolControl() {
            _squarePmChk.CheckedChanged += new EventHandler(_squarePm_CheckedChanged);
            _circlePmChk.CheckedChanged += new EventHandler(_circlePmChk_CheckedChanged);
            _showPrintingMarksChk.CheckedChanged += new EventHandler(_showPrintingMarksChk_CheckedChanged);

            InitMarkTools();

            MemoryStream imageStream;

            // Both cursors are built once from embedded resource bytes, and each stream is
            // disposed right after its cursor is made.
            imageStream = new MemoryStream(Properties.Resources.Cursor_Circle);
            _cirCursor = new Cursor(imageStream);
            imageStream.Dispose();

            imageStream = new MemoryStream(Properties.Resources.Cursor_Square);
            _sqCursor = new Cursor(imageStream);
            imageStream.Dispose();

            imageStream = null;
        }

        private void _showPrintingMarksChk_CheckedChanged(object sender, EventArgs e) {
            // Only notifies listeners; a shape that is already checked stays checked when marks
            // are hidden.
            ToolStateChanged();
        }

        /// <summary>
        /// Initializes the mark tools.
        /// </summary>
        private void InitMarkTools() {

            _printingMarksInfoBalloon.BalloonTitle = AddPMInfo.Title;
            _printingMarksInfoBalloon.BalloonText = AddPMInfo.Text;

            _manageMarksInfoBalloon.BalloonTitle = ManagePMInfo.Title;
            _manageMarksInfoBalloon.BalloonText = ManagePMInfo.Text;

            _squarePmChk.SetSuperTip("Add Square Printing Mark");
            _circlePmChk.SetSuperTip("Add Circle Printing Mark");
        }

        public bool MarkToolEnabled {
            get {
                return _squarePmChk.Checked || _circlePmChk.Checked;
            }
            set {
                // The circle is assigned first, then the square. Because each shape's handler
                // unchecks the other, setting true leaves only the square checked while marks are
                // shown, and setting false clears both.
                _squarePmChk.Checked = _circlePmChk.Checked = value;
            }
        }

        public bool ShowMarks { get { return _showPrintingMarksChk.Checked; } }

        public void LoadContext(IncuCyteUserPreferences prefs, User currUser) {
            _userPrefs = prefs;
            // The permission gates only the two shape toggles; the Manage Marks and Mark Vessel
            // buttons are not touched here.
            _squarePmChk.Enabled = _circlePmChk.Enabled = currUser.PermissionLevel.CanAddImageMarks;
        }

        private void _squarePm_CheckedChanged(object sender, EventArgs e) {
            // While marks are hidden, checking a shape only shows a message and unchecks it again.
            // Listeners are not notified and the other shape is left unchanged.
            if (!_showPrintingMarksChk.Checked) {
                if (_squarePmChk.Checked) {
                    ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().UnableToAddPrintingMark(this);
                    _squarePmChk.Checked = false;
                }
                return;
            }

            // Checking square unchecks circle, whose own handler then raises ToolStateChanged, so
            // switching from circle to square raises the event twice, while plain unchecking
            // raises it once.
            if (_squarePmChk.Checked) {
                ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().PrintingMarkButtonClickMessage(this, _userPrefs);
                _circlePmChk.Checked = false;
            }
            ToolStateChanged();
        }

        private void _circlePmChk_CheckedChanged(object sender, EventArgs e) {
            if (!_showPrintingMarksChk.Checked) {
                if (_circlePmChk.Checked) {
                    ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().UnableToAddPrintingMark(this);
                    _circlePmChk.Checked = false;
                }
                return;
            }
            // Mirrors the square handler with the two shapes swapped.
            if (_circlePmChk.Checked) {
                ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().PrintingMarkButtonClickMessage(this, _userPrefs);
                _squarePmChk.Checked = false;
            }

            ToolStateChanged();
        }

        public bool EnableVesselMarkingButton {
            // Write-only switch for the Mark Vessel button; nothing in this control reads it back.
            set { _markVesselBtn.Enabled = value; }
        }

        public PrintingMarkTypeCode CurrentPrintingMarkType {
            get {
                // Returns Circle whenever square is unchecked, including when neither shape is
                // checked, so the value only means something while MarkToolEnabled is true.
                return (_squarePmChk.Checked) ? PrintingMarkTypeCode.Square : PrintingMarkTypeCode.Circle;
            }
        }

        private void _gridButton_Click(object sender, EventArgs e) {
            GridRequested();
        }

        private void _markVesselBtn_Click(object sender, EventArgs e) {
            MarkVesselRequest();
        }

        public bool CircleMarkEnabled { get { return _circlePmChk.Checked; } }
        public bool SquareMarkEnabled { get { return _squarePmChk.Checked; } }

        private Cursor _cirCursor;
        private Cursor _sqCursor;
        private IncuCyteUserPreferences _userPrefs;

        /// <summary>
        /// helper method to grab the appropriate mark cursor.
        /// </summary>
        public Cursor MarkingCursor {
            get {
                // Null when neither shape is checked; the same two cursor objects are returned on
                // every read.
                if (CircleMarkEnabled)
                    return _cirCursor;
                if (SquareMarkEnabled)
                    return _sqCursor;

                return null;
            }
        }

        private void ShowMessage() {
            ServiceContainer.Default.GetRequiredService<IVesselViewMessageService>().PrintingMarkButtonClickMessage(this, _userPrefs);
        }

        private InfoBubbleExplanation ManagePMInfo {
            get {
                // Built anew on each read; InitMarkTools reads it once to fill the Manage Marks
                // balloon.
                System.Text.StringBuilder sb = new StringBuilder();
                sb.AppendLine("Use the “Manage Marks” button to:");
                sb.AppendLine("     •  View all Printing Marks across the vessel");
                sb.AppendLine("     •  Jump to a Printing Mark");
                sb.AppendLine("     •  Delete Printing Marks");
                sb.AppendLine();

                return new InfoBubbleExplanation("Managing Printing Marks", sb.ToString());
            }
        }

        private InfoBubbleExplanation AddPMInfo {
            get {
                // Text for the balloon beside the shape toggles, read once in InitMarkTools; the
                // empty AppendLine leaves a blank line between the two numbered steps.
                System.Text.StringBuilder sb = new StringBuilder();
                sb.AppendLine("To draw marks using the ZOOM Marking Tool (ZMT):");
                sb.AppendLine("1.   Designate Mark Locations");
                sb.AppendLine("     •   Select either a Square or Circular mark using the buttons in the upper left area of this section");
                sb.AppendLine("     •   Click on the image at the desired location");
                sb.AppendLine("");
                sb.AppendLine("2.   Mark with the ZMT");
                sb.AppendLine("     •   Remove the ZMT cap");
                sb.AppendLine("     •   Install the ZMT, replacing the objective");
                sb.AppendLine("     •   Click “Mark Vessel” to initiate printing");

                return new InfoBubbleExplanation("Printing Marks", sb.ToString());
            }
        }
    }
}
