/*
 * Lets the user set a per-color-band black display level for color images and writes the levels to
 * the user preferences. LoadContext or OnLoad runs UpdateContext, which fills the combo box with
 * the distinct band names. Selecting a band makes DisplayColorBandValues fetch that band's levels
 * from the preferences once and keep them in _currentValuesList, so edits to one band survive
 * switching to another. Slider changes update only that list. OnOK writes every visited band back
 * to the preferences, and HasUnsavedChanges compares each band with the values it had when loaded
 * or last saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using Solletra.Win.Controls;
using Solletra.Win.Forms;

using DevExpress.XtraEditors;
using Solletra.IncuCyte.Win.Controls;
using Solletra.IncuCyte.Models.Devices.Optics;

namespace Solletra.IncuCyte.Win.MainViews.Preferences {
    public partial class ColorBandDisplayLevelsControl : IcControlBase {
        private IncuCyteUserPreferences _userPrefs;
        private IEnumerable<CubeColor> _cubeColors;
        private const String _noneText = "None";

        /// <summary>
        /// Edit state for one band: InitialColorLevels holds the last loaded or saved levels and
        /// CurrentColorLevels holds the user's pending edits. Both are created here, so callers can
        /// assign their fields at once.
        /// </summary>
        private class ColorBandValues {
            public String ColorBand { get; set; }
            public ColorLevels InitialColorLevels { get; set; }
            public ColorLevels CurrentColorLevels { get; set; }

            public ColorBandValues() {
                InitialColorLevels = new ColorLevels();
                CurrentColorLevels = new ColorLevels();
            }
        }

        /// <summary>
        /// Levels are fractions of the display range: a BlackLevel of 0.10 means ten percent.
        /// </summary>
        private class ColorLevels {
            public float BlackLevel { get; set; }
            public float WhiteLevel { get; set; }
        }

        /// <summary>
        /// Holds at most one entry per band name, because entries are only added when
        /// GetColorBandValues finds no match. UpdateContext replaces the list, which drops any
        /// unsaved edits.
        /// </summary>
        private List<ColorBandValues> _currentValuesList = new List<ColorBandValues>();

        public ColorBandDisplayLevelsControl() {
            InitializeStyles();

            _displayLevelsColorBandComboBox.SetSuperTip(DisplayLevelsExplanation.Text, DisplayLevelsExplanation.Title);
            _displayLevelsBlackSnTrackBar.ToolTipController = new SnTrackBarToolTipController(DisplayLevelsBlackSnTrackBarToolTipValue);

            // Outside debug builds the white level editor is hidden and disabled, so only the
            // black level can be edited.
            if (!SnDev.IsDebug) {
                _displayLevelsWhiteNumericUpDown.Enabled = _displayLevelsWhiteNumericUpDown.Visible = false;
            }
        }

        /// <summary>
        /// userPrefs must be non-null, since later steps read and write levels through it.
        /// cubeColors may be null or empty; UpdateContext then disables the control.
        /// </summary>
        public void LoadContext(IncuCyteUserPreferences userPrefs, IEnumerable<CubeColor> cubeColors) {
            SnAssert.NotNull(userPrefs);

            _userPrefs = userPrefs;
            _cubeColors = cubeColors;
            UpdateContext();
        }

        private void InitializeStyles() {
            displayLevelsHeaderLabel.ApplyMenuLookAndFeel();

            displayLevelsLayout.ApplyGroupLookAndFeel();

            _displayLevelsColorBandComboBox.ApplyStandardLookAndFeel();
            _displayLevelsDarkLabel.ApplyStandardLookAndFeel();
            _displayLevelsBrightLabel.ApplyStandardLookAndFeel();
        }

        /// <summary>
        /// Saves every band the user has visited, not only the selected one. It then copies the
        /// saved levels into InitialColorLevels so that HasUnsavedChanges returns false afterwards.
        /// </summary>
        public void OnOK() {
            foreach (var currentValues in _currentValuesList) {
                SaveColorBandValues(currentValues.ColorBand, currentValues.CurrentColorLevels);
                currentValues.InitialColorLevels.BlackLevel = currentValues.CurrentColorLevels.BlackLevel;
                currentValues.InitialColorLevels.WhiteLevel = currentValues.CurrentColorLevels.WhiteLevel;
            }
        }

        public bool HasUnsavedChanges() {
            foreach(var currentValues in _currentValuesList) {
                if (currentValues.CurrentColorLevels.BlackLevel != currentValues.InitialColorLevels.BlackLevel ||
                    currentValues.CurrentColorLevels.WhiteLevel != currentValues.InitialColorLevels.WhiteLevel) {

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Rebuilds the band list on load. Because of this, edits made before the control loads are
        /// discarded.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            UpdateContext();
        }

        private void _displayLevelsColorBandComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            DisplayColorBandValues(_displayLevelsColorBandComboBox.Text);
            ManageApplyButtonEnabled();
        }

        private void _displayLevelsBlackSnTrackBar_ValueChanged(object sender, EventArgs e) {
            var currentValues = GetColorBandValues(_displayLevelsColorBandComboBox.Text);
            if (currentValues != null) {
                // Each slider step is two percent. Slider value 5 gives 5*2/100 = 0.10, and the
                // 0..50 range covers 0.0 to 1.0.
                currentValues.CurrentColorLevels.BlackLevel = (Convert.ToSingle(_displayLevelsBlackSnTrackBar.Value * 2)) / 100.0f;
                // The Use Default box mirrors whether the slider sits exactly on the default.
                // Checking it is handled in _displayLevelsDefaultCheckEdit_CheckedChanged.
                _displayLevelsDefaultCheckEdit.Checked = currentValues.CurrentColorLevels.BlackLevel == IncuCyteUserPreferences.DefaultBlackLevel;
                ManageApplyButtonEnabled();
            }
        }

        private void _displayLevelsWhiteLabelNumericUpDown_ValueChanged(object sender, EventArgs e) {
            var currentValues = GetColorBandValues(_displayLevelsColorBandComboBox.Text);
            if (currentValues != null) {
                currentValues.CurrentColorLevels.WhiteLevel = (Convert.ToSingle(_displayLevelsWhiteNumericUpDown.Value)) / 100.0f;
                ManageApplyButtonEnabled();
            }
        }


        /// <summary>
        /// Saves only the selected band and leaves InitialColorLevels untouched. Afterwards
        /// ManageApplyButtonEnabled finds the saved values equal to the preferences and disables
        /// the button.
        /// </summary>
        private void _displayLevelsApplyButton_Click(object sender, EventArgs e) {
            var currentValues = GetColorBandValues(_displayLevelsColorBandComboBox.Text);
            if (currentValues != null) {
                SaveColorBandValues(currentValues.ColorBand, currentValues.CurrentColorLevels);
                ManageApplyButtonEnabled();
            }
        }

        /// <summary>
        /// Shows the level as a percentage. Slider value 5 is shown as "10".
        /// </summary>
        private string DisplayLevelsBlackSnTrackBarToolTipValue() {
            var displayValue = _displayLevelsBlackSnTrackBar.Value * 2;
            return displayValue.ToString();
        }

        private void UpdateContext() {

            _currentValuesList = new List<ColorBandValues>();

            // With no cube colors the control is disabled and shows "None". Selecting it leads
            // DisplayColorBandValues into its else branch, which shows the default levels.
            if (_cubeColors == null || !_cubeColors.Any()) {
                Enabled = false;
                _displayLevelsColorBandComboBox.Properties.Items.Add(_noneText);
                _displayLevelsColorBandComboBox.SelectedIndex = 0;
                return;
            }

            Enabled = true;
            // Several cube colors can share an OriginalName, so Distinct keeps one combo entry per
            // band.
            var colorBands = _cubeColors.Select(cubeColor => cubeColor.OriginalName).Distinct().ToArray();
            _displayLevelsColorBandComboBox.ClearItemsSetSelectedNull();

            foreach (var colorBand in colorBands) {
                _displayLevelsColorBandComboBox.Properties.Items.Add(colorBand);
            }

            // When this changes the index, SelectedIndexChanged fires and DisplayColorBandValues
            // creates the first band's entry.
            _displayLevelsColorBandComboBox.SelectedIndex = 0;
        }

        private void DisplayColorBandValues(string colorBand) {
            if (!string.IsNullOrEmpty(colorBand) && colorBand != _noneText) {
                var currentValues = GetColorBandValues(colorBand);
                if (currentValues == null) {
                    currentValues = new ColorBandValues();
                    currentValues.ColorBand = colorBand;
                    // Initial and current levels both start from the stored preference, so a band
                    // that has only been viewed does not count as changed.
                    currentValues.InitialColorLevels.BlackLevel = currentValues.CurrentColorLevels.BlackLevel = _userPrefs.GetColorBandDisplayBlackLevel(colorBand);
                    currentValues.InitialColorLevels.WhiteLevel = currentValues.CurrentColorLevels.WhiteLevel = _userPrefs.GetColorBandDisplayWhiteLevel(colorBand);
                    _currentValuesList.Add(currentValues);
                }

                _displayLevelsBlackSnTrackBar.Enabled = true;
                // This reverses the slider mapping: 0.10*100/2 = 5. Setting Value can raise
                // ValueChanged, which stores value*2/100 back, so the level is held in steps of
                // 0.02. Convert.ToInt32 rounds halves to even, so 0.15 becomes 8, which is stored
                // as 0.16.
                _displayLevelsBlackSnTrackBar.Value = Convert.ToInt32((currentValues.CurrentColorLevels.BlackLevel * 100.0f) / 2.0f);
                _displayLevelsWhiteNumericUpDown.Value = Convert.ToDecimal(currentValues.CurrentColorLevels.WhiteLevel * 100.0f);
            }
            else {
                // DefaultBlackLevel*50 is the same mapping as *100/2.
                _displayLevelsBlackSnTrackBar.Value = Convert.ToInt32(IncuCyteUserPreferences.DefaultBlackLevel * 50.0f);
                _displayLevelsBlackSnTrackBar.Enabled = false;
                _displayLevelsWhiteNumericUpDown.Value = Convert.ToDecimal(IncuCyteUserPreferences.DefaultWhiteLevel * 100.0f);
                _displayLevelsWhiteNumericUpDown.Enabled = false;
            }

            ManageApplyButtonEnabled();
        }


        private void SaveColorBandValues(string colorBand, ColorLevels values) {
            if (values != null) {
                _userPrefs.SetColorBandDisplayBlackLevel(colorBand, values.BlackLevel);
                _userPrefs.SetColorBandDisplayWhiteLevel(colorBand, values.WhiteLevel);
            }
        }

        /// <summary>
        /// Compares against the stored preferences rather than against InitialColorLevels, so the
        /// button is enabled only while the selected band differs from what is saved.
        /// </summary>
        private void ManageApplyButtonEnabled() {
            _displayLevelsApplyButton.Enabled = false;
            var currentValues = GetColorBandValues(_displayLevelsColorBandComboBox.Text);
            if (currentValues != null) {

                if (currentValues.CurrentColorLevels.BlackLevel != _userPrefs.GetColorBandDisplayBlackLevel(currentValues.ColorBand) ||
                    currentValues.CurrentColorLevels.WhiteLevel != _userPrefs.GetColorBandDisplayWhiteLevel(currentValues.ColorBand)) {

                    _displayLevelsApplyButton.Enabled = true;
                }


            }
        }

        private ColorBandValues GetColorBandValues(string colorBand) {
            try {
                // When no entry matches, FirstOrDefault yields null and reading ColorBand throws.
                // The catch then returns null, so every caller treats an unknown band, "None" or
                // an empty name as no entry.
                var values = _currentValuesList.Where(currentValues => currentValues.ColorBand == colorBand).FirstOrDefault();
                if (string.IsNullOrEmpty(values.ColorBand)) {
                    return null;
                }
                else {
                    return values;
                }
            }
            catch {
                return null;
            }
        }

        private void _displayLevelsDefaultCheckEdit_CheckedChanged(object sender, EventArgs e) {
            // Unchecking does nothing. Checking moves the slider to the default, and the slider's
            // ValueChanged handler then records the new level.
            if (_displayLevelsDefaultCheckEdit.Checked) {
                _displayLevelsBlackSnTrackBar.Value = Convert.ToInt32(IncuCyteUserPreferences.DefaultBlackLevel * 50.0f);
                _displayLevelsWhiteNumericUpDown.Value = Convert.ToDecimal(IncuCyteUserPreferences.DefaultWhiteLevel * 100.0f);
            }
        }

        /// <summary>
        /// Tooltip text for the band combo box, set in the constructor.
        /// </summary>
        Messaging.InfoBubbleExplanation DisplayLevelsExplanation {
            get {
                StringBuilder text = new StringBuilder();
                text.AppendLine("On typical computer monitors, low intensities near black are indistinguishable from black.");
                text.AppendLine("To improve the visibility of dim objects, the Min fluorescent intensity can be mapped to a display level above zero (black).");
                text.AppendLine("This level can be set independently for different colors.");
                text.AppendLine("If the black level is set too high, it will appear as a false background level.");
                text.AppendLine("     • Black Level: The Min value for scaling color images is mapped to this percentage of the full display range.");
                return new Messaging.InfoBubbleExplanation("Display Levels", text.ToString());
            }
        }
    }
}
