/*
 * A preferences dialog that copies values from an IncuCyteUserPreferences object, plus one static
 * Graphing.AutoAlign flag, into editors when the form loads, and writes them back when OK is
 * clicked. Four auto-scale threshold spin editors show stored fractions as percentages:
 * ConvertToAutoScaleDisplayValue multiplies by 100 on the way in and ConvertToAutoScaleSaveValue
 * divides by 100 on the way out. Each threshold spin is watched by a SpinEditSlackNotifier that
 * shares one Muteable with LoadFromUserPrefs, which does its loading inside a Mute scope. A user
 * edit goes through the min or max helper and then recomputes the matching Use Defaults box. On
 * closing, HasUnsavedChanges compares the editors with the preference object, and a confirmation
 * service decides whether the close goes ahead unless IgnoreUnsavedChangesOnClose is set.
 */
using System;

using System.Text;
using System.Windows.Forms;

using DevExpress.Mvvm;
using DevExpress.XtraLayout;

using Solletra.Eventing.EventArguments;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Win.Forms;
using Solletra.IncuCyte.Win.Mvvm.Services.Common;
using Solletra.Win.Controls;
using Solletra.Win.Forms.SlackNotifiers;
using Solletra.Statistics;
using Solletra.DomainModel;
using Solletra.Messaging;
using Solletra.FlowControl;
using Solletra.Win.Forms;

namespace Solletra.IncuCyte.Win.MainViews.Preferences
{
    /// <summary>
    /// Registered with FormWindowService&lt;PreferencesForm&gt; from OnLoad until OnFormClosed. The
    /// designer layout and all control event wiring live in the InitializeComponent override at the
    /// end of the class.
    /// </summary>
    public class PreferencesForm : IcFormBase
    {
        /// <summary>
        /// May be null. Both AllCubeColors calls use ?., so in that case the color band control
        /// receives null colors.
        /// </summary>
        private IPreferencesFormApi _api;
        /// <summary>
        /// Every editor except the Graphing.AutoAlign check box reads from and writes to this
        /// object. The constructor asserts that it is non-null.
        /// </summary>
        private IncuCyteUserPreferences _userPrefs;
        /// <summary>
        /// The same instance is handed to all four threshold notifiers and to the Mute scope in
        /// LoadFromUserPrefs.
        /// </summary>
        private Muteable _mute;

        /// <summary>
        /// Notifiers for the Original threshold pair. Their handlers pass the lower and upper
        /// Original spins to the helper, then refresh the Original Use Defaults box.
        /// </summary>
        private SpinEditSlackNotifier _minNotifierOriginal;
        private SpinEditSlackNotifier _maxNotifierOriginal;

        /// <summary>
        /// Notifiers for the Background Subtracted pair. They are wired the same way as the
        /// Original pair, but only ever touch the BackSub spins and their check box.
        /// </summary>
        private SpinEditSlackNotifier _minNotifierBackSub;
        private SpinEditSlackNotifier _maxNotifierBackSub;

        /// <summary>
        /// When true, FormClosing skips ConfirmClose entirely, so the form closes without asking
        /// even if edits are unsaved.
        /// </summary>
        public bool IgnoreUnsavedChangesOnClose { get; set; }

        public PreferencesForm(IncuCyteUserPreferences userPrefs, IPreferencesFormApi api)
        {
            // Only userPrefs is asserted here; api is allowed to be null.
            SnAssert.NotNull(userPrefs);

            _userPrefs = userPrefs;
            _api = api;

            // Created before the notifiers so that all four can be given this one instance.
            _mute = new Muteable();

            InitializeStyles();

            //Outlier Determination Method Handler
            foreach (OutlierRemovalMethod e in Enum.GetValues(typeof(OutlierRemovalMethod)))
            {
                // The items are the enum values themselves, in the order Enum.GetValues returns
                // them. This is why SelectedItem can be cast straight back to OutlierRemovalMethod
                // in the OK handler and in HasUnsavedChanges.
                _outlierRemovalComboBox.Properties.Items.Add(e);
            }

            // Each SetSuperTip call reads Text and Title from the property separately. Each of
            // those reads builds a fresh InfoBubbleExplanation.
            _outlierRemovalComboBox.SetSuperTip(OutlierRemovalExplanation.Text, OutlierRemovalExplanation.Title, DevExpress.Utils.ToolTipIconType.None, null);

            //Color Image Display : Auto Scale Thresholds
            _minNotifierOriginal = new SpinEditSlackNotifier(_colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown, _mute, false);
            // A change to the lower Original spin reaches _minNotifierOriginal_SlackValueChanged.
            // The upper spin, and the BackSub pair below, are wired the same way to their own
            // handlers.
            _minNotifierOriginal.SlackValueChanged += _minNotifierOriginal_SlackValueChanged;

            _maxNotifierOriginal = new SpinEditSlackNotifier(_colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown, _mute, false);
            _maxNotifierOriginal.SlackValueChanged += _maxNotifierOriginal_SlackValueChanged;

            _minNotifierBackSub = new SpinEditSlackNotifier(_colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown, _mute, false);
            _minNotifierBackSub.SlackValueChanged += _minNotifierBackSub_SlackValueChanged;

            _maxNotifierBackSub = new SpinEditSlackNotifier(_colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown, _mute, false);
            _maxNotifierBackSub.SlackValueChanged += _maxNotifierBackSub_SlackValueChanged;

            _colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown.SetSuperTip(ColorImageDisplayAutoScaleThresholdsOriginalMinExplanation.Text, ColorImageDisplayAutoScaleThresholdsOriginalMinExplanation.Title, DevExpress.Utils.ToolTipIconType.None, null);
            _colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown.SetSuperTip(ColorImageDisplayAutoScaleThresholdsOriginalMaxExplanation.Text, ColorImageDisplayAutoScaleThresholdsOriginalMaxExplanation.Title, DevExpress.Utils.ToolTipIconType.None, null);

            _colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown.SetSuperTip(ColorImageDispalyAutoScaleThresholdsBackSubMinExplanation.Text, ColorImageDispalyAutoScaleThresholdsBackSubMinExplanation.Title, DevExpress.Utils.ToolTipIconType.None, null);
            _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown.SetSuperTip(ColorImageDispalyAutoScaleThresholdsBackSubMaxExplanation.Text, ColorImageDispalyAutoScaleThresholdsBackSubMaxExplanation.Title, DevExpress.Utils.ToolTipIconType.None, null);

            // LoadContext is called again from LoadFromUserPrefs when the form loads.
            _colorBandDisplayLevelsControl.LoadContext(_userPrefs, _api?.AllCubeColors());
        }

        private void InitializeStyles()
        {
            // Each layout group gets the group look and its header label the menu look. Editors
            // and the two buttons get the standard look.
            AutoScaleLayout.ApplyGroupLookAndFeel();
            AutoScaleHeaderLabel.ApplyMenuLookAndFeel();

            _colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck.ApplyStandardLookAndFeel();
            _colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown.ApplyStandardLookAndFeel();
            _colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown.ApplyStandardLookAndFeel();

            _colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck.ApplyStandardLookAndFeel();
            _colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown.ApplyStandardLookAndFeel();
            _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown.ApplyStandardLookAndFeel();

            slideShowLayout.ApplyGroupLookAndFeel();
            slideShowHeaderLabel.ApplyMenuLookAndFeel();
            _vesselViewSlideShowAdvanceIntervalNumericUpDown.ApplyStandardLookAndFeel();

            outlierLayout.ApplyGroupLookAndFeel();
            outlierHeaderLabel.ApplyMenuLookAndFeel();
            _outlierRemovalComboBox.ApplyStandardLookAndFeel();

            _okButton.ApplyStandardLookAndFeel(null, true);
            _resetButton.ApplyStandardLookAndFeel(null, true);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Registration happens after base.OnLoad and is paired with the Unregister call in
            // OnFormClosed.
            FormWindowService<PreferencesForm>.Register(this);

            // Editors are filled when the form loads rather than in the constructor. They
            // therefore show _userPrefs as it stands when the form is first shown.
            LoadFromUserPrefs();
        }

        private void LoadFromUserPrefs()
        {
            // The shared _mute covers only the four threshold spins whose notifiers hold it. The
            // Use Defaults CheckedChanged handlers are not tied to it, so setting Checked to true
            // below still runs ResetDefaults. That call rewrites the default values the spins
            // already hold.
            using (new Mute(_mute))
            {
                _outlierRemovalComboBox.SelectedItem = _userPrefs.OutlierRemovalStyle;
                // This flag is stored under the key Graphing.AutoAlign in StaticUserPreferences,
                // not in _userPrefs. The call passes false as its second argument.
                _graphDragDropAutoAlignCheckBox.Checked = StaticUserPreferences.GetPref("Graphing.AutoAlign", false);

                // The float seconds value becomes a decimal. Convert.ToDecimal(Single) keeps at
                // most seven significant digits, so 2.5f shows as 2.5.
                _vesselViewSlideShowAdvanceIntervalNumericUpDown.Value = Convert.ToDecimal(_userPrefs.VesselViewSlideShowAdvanceIntervalSeconds);

                _vesselViewZoomedNavigationOverlapNumericUpDown.Value = _userPrefs.VesselNavigationOverlap;
                _vesselViewZoomedNavigationImageDurationNumericUpDown.Value = _userPrefs.VesselNavigationDuration;

                // Stored fractions are shown as percentages; for example, 0.35f becomes 35.
                _colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown.Value = ConvertToAutoScaleDisplayValue(_userPrefs.AutoScaleLowerThreshold);
                _colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown.Value = ConvertToAutoScaleDisplayValue(_userPrefs.AutoScaleUpperThreshold);
                // This must come after both spins are set, because it reads their current values.
                _colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck.Checked = IsDefaultColorImageOriginalAutoScaleThreshold();

                _colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown.Value = ConvertToAutoScaleDisplayValue(_userPrefs.AutoScaleLowerThresholdImproved);
                _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown.Value = ConvertToAutoScaleDisplayValue(_userPrefs.AutoScaleUpperThresholdImproved);
                _colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck.Checked = IsDefaultColorImageBackSubAutoScaleThreshold();

                // Reloading here means a Reset All also refreshes the color band control.
                _colorBandDisplayLevelsControl.LoadContext(_userPrefs, _api?.AllCubeColors());
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Unregister runs before base.OnFormClosed, the reverse of OnLoad's
            // register-after-base order.
            FormWindowService<PreferencesForm>.Unregister(this);

            base.OnFormClosed(e);
        }

        /// <summary>
        /// Writes each editor back into _userPrefs in the same order LoadFromUserPrefs reads them.
        /// The button's DialogResult is OK, and it is the form's AcceptButton.
        /// </summary>
        private void _okButton_Click(object sender, EventArgs e)
        {
            _userPrefs.OutlierRemovalStyle = (OutlierRemovalMethod)_outlierRemovalComboBox.SelectedItem;
            StaticUserPreferences.SetPref("Graphing.AutoAlign", _graphDragDropAutoAlignCheckBox.Checked);
            // The decimal goes back to float; for example, 1.5M becomes 1.5f.
            _userPrefs.VesselViewSlideShowAdvanceIntervalSeconds = Convert.ToSingle(_vesselViewSlideShowAdvanceIntervalNumericUpDown.Value);
            _userPrefs.VesselNavigationOverlap = _vesselViewZoomedNavigationOverlapNumericUpDown.Value;
            _userPrefs.VesselNavigationDuration = _vesselViewZoomedNavigationImageDurationNumericUpDown.Value;

            // Each threshold pair is saved through its own setter on _userPrefs, converted back to
            // fractions.
            AutoScaleThresholdsOriginal_Save();
            AutoScaleThresholdsBackSub_Save();

            // The color band control commits its own edits. HasUnsavedChanges asks the same
            // control whether it has any.
            _colorBandDisplayLevelsControl.OnOK();
        }

        private void _resetButton_Click(object sender, EventArgs e)
        {
            ResetUserPrefsWithConfirm();
        }

        /// <summary>
        /// Body text for the outlier combo's super tip. A new object is built on every get.
        /// </summary>
        private InfoBubbleExplanation OutlierRemovalExplanation
        {
            get
            {
                var message = new StringBuilder();

                message.AppendLine("This facilitates the increasingly stringent removal of outlying Metric data.");
                message.AppendLine("Selecting Outlier Removal will reduce the standard deviation of the data.");
                message.AppendLine("Increasing the stringency of Outlier Removal will not necessarily improve the appearance of a ");
                message.AppendLine("Metric time plot, but it might help by discarding Metrics associated with outlying poor image data.");

                return new InfoBubbleExplanation("Outlier Removal", message.ToString());
            }
        }

        #region AutoScale

        /// <summary>
        /// Each of the four threshold explanations builds its title and body on demand. They differ
        /// only in the threshold named and the final NOTE line.
        /// </summary>
        private InfoBubbleExplanation ColorImageDisplayAutoScaleThresholdsOriginalMinExplanation
        {
            get
            {
                var message = new StringBuilder();

                message.AppendLine("When auto scale is used for color-image display, the Min and Max values are determined from a histogram of the pixel values.");
                message.AppendLine("The Color Image Auto Scale Min Threshold controls the percentage that is used to determine the Min.");
                message.AppendLine();
                message.AppendLine("EXAMPLE: A Min (%) threshold of 35 means the color-display Min value is selected so that 35% of the pixels in the color channel fall below it.");
                message.AppendLine();
                message.AppendLine("NOTE:  This threshold is used to auto scale the original, acquired color images.");

                return new InfoBubbleExplanation("Color Image Auto Scale Min Threshold", message.ToString());
            }
        }

        private InfoBubbleExplanation ColorImageDisplayAutoScaleThresholdsOriginalMaxExplanation
        {
            get
            {
                var message = new StringBuilder();

                message.AppendLine("When auto scale is used for color-image display, the Min and Max values are determined from a histogram of the pixel values.");
                message.AppendLine("The Color Image Auto Scale Max Threshold controls the percentage that is used to determine the Max.");
                message.AppendLine();
                message.AppendLine("EXAMPLE: A Max (%) threshold of 99.7 means the color-display Max value is selected so that 99.7% of the pixels in the color channel fall below it.");
                message.AppendLine();
                message.AppendLine("NOTE:  This threshold is used to auto scale the original, acquired color images.");

                return new InfoBubbleExplanation("Color Image Auto Scale Max Threshold", message.ToString());
            }
        }

        private InfoBubbleExplanation ColorImageDispalyAutoScaleThresholdsBackSubMinExplanation
        {
            get
            {
                var message = new StringBuilder();

                message.AppendLine("When auto scale is used for color-image display, the Min and Max values are determined from a histogram of the pixel values.");
                message.AppendLine("The Background Subtracted Auto Scale Min Threshold controls the percentage that is used to determine the Min.");
                message.AppendLine();
                message.AppendLine("Example: A Min (%) threshold of 35 means the color-display Min value is selected so that 35% of the pixels in the color channel fall below it.");
                message.AppendLine();
                message.AppendLine("NOTE:  This threshold is used to auto scale the background-subtracted color images that are generated when background subtraction is used in an Analysis.");

                return new InfoBubbleExplanation("Background Subtracted Auto Scale Min Threshold", message.ToString());
            }
        }

        private InfoBubbleExplanation ColorImageDispalyAutoScaleThresholdsBackSubMaxExplanation
        {
            get
            {
                var message = new StringBuilder();

                message.AppendLine("When auto scale is used for color-image display, the Min and Max values are determined from a histogram of the pixel values.");
                message.AppendLine("The Background Subtracted Auto Scale Max Threshold controls the percentage that is used to determine the Max.");
                message.AppendLine();
                message.AppendLine("Example: A Max (%) threshold of 99.7 means the color-display Max value is selected so that 99.7% of the pixels in the color channel fall below it.");
                message.AppendLine();
                message.AppendLine("NOTE:  This threshold is used to auto scale the background-subtracted color images that are generated when background subtraction is used in an Analysis.");

                return new InfoBubbleExplanation("Background Subtracted Auto Scale Max Threshold", message.ToString());
            }
        }

        /// <summary>
        /// These values must match IsDefaultColorImageOriginalAutoScaleThreshold (35 and 99.7),
        /// or ticking Use Defaults would leave the box unticked again.
        /// </summary>
        private void AutoScaleThresholdsOriginal_ResetDefaults()
        {
            // Both defaults go through ConvertToAutoScaleDisplayValue. The spins then hold
            // percentages in exactly the form IsDefaultColorImageOriginalAutoScaleThreshold
            // compares against.
            _colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown.Value = ConvertToAutoScaleDisplayValue(IncuCyteConstants.ColorImageAutoScaleLowerThreshold);
            _colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown.Value = ConvertToAutoScaleDisplayValue(IncuCyteConstants.ColorImageAutoScaleUpperThreshold);
        }

        /// <summary>
        /// The BackSub lower spin changed. The helper receives this pair's lower and upper spins,
        /// then the Use Defaults box is recomputed from whatever values result.
        /// </summary>
        private void _minNotifierBackSub_SlackValueChanged(object sender, ChangeArgs<decimal> e)
        {
            IncuCyteWinHelper.HandleMinSet(_colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown, _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown);
            // When the values move off the defaults, the box is unticked here automatically. When
            // it is set true, its CheckedChanged handler rewrites the default values.
            _colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck.Checked = IsDefaultColorImageBackSubAutoScaleThreshold();
            // The Apply button state is recomputed against all four spins, not only this pair.
            AutoScaleThresholds_ManageApplyButtonEnabled();
        }

        private void _maxNotifierBackSub_SlackValueChanged(object sender, ChangeArgs<decimal> e)
        {
            // Same sequence as the lower spin, but it runs HandleMaxSet.
            IncuCyteWinHelper.HandleMaxSet(_colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown, _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown);
            _colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck.Checked = IsDefaultColorImageBackSubAutoScaleThreshold();
            AutoScaleThresholds_ManageApplyButtonEnabled();
        }

        /// <summary>
        /// These values must match IsDefaultColorImageBackSubAutoScaleThreshold (0 and 99.7).
        /// This pair differs from the original pair only in the lower value.
        /// </summary>
        private void AutoScaleThresholdsBackSub_ResetDefaults()
        {
            // Uses the *Improved constants, which are the pair
            // IsDefaultColorImageBackSubAutoScaleThreshold compares against.
            _colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown.Value = ConvertToAutoScaleDisplayValue(IncuCyteConstants.ColorImageAutoScaleLowerThresholdImproved);
            _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown.Value = ConvertToAutoScaleDisplayValue(IncuCyteConstants.ColorImageAutoScaleUpperThresholdImproved);
        }

        private void _minNotifierOriginal_SlackValueChanged(object sender, ChangeArgs<decimal> e)
        {
            // The Original lower spin changed. HandleMinSet gets the Original pair, then the
            // Original Use Defaults box and the Apply button are refreshed.
            IncuCyteWinHelper.HandleMinSet(_colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown, _colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown);
            _colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck.Checked = IsDefaultColorImageOriginalAutoScaleThreshold();
            AutoScaleThresholds_ManageApplyButtonEnabled();
        }

        private void _maxNotifierOriginal_SlackValueChanged(object sender, ChangeArgs<decimal> e)
        {
            // Same as the lower Original handler, but it runs HandleMaxSet.
            IncuCyteWinHelper.HandleMaxSet(_colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown, _colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown);
            _colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck.Checked = IsDefaultColorImageOriginalAutoScaleThreshold();
            AutoScaleThresholds_ManageApplyButtonEnabled();
        }

        private void AutoScaleThresholds_ManageApplyButtonEnabled()
        {
            // Enabled follows whether any threshold spin differs from _userPrefs. The designer
            // hides this button (Visible false) and its layout item (Visibility Never).
            _colorImageDisplayAutoScaleThresholdsApplyButton.Enabled = AutoScaleThresholds_HasUnsavedChanges();
        }

        /// <summary>
        /// Compares all four spins with _userPrefs after the same ×100 conversion, so a stored
        /// 0.997f compares as 99.7. All four comparisons always run, and any one mismatch makes the
        /// result true.
        /// </summary>
        private bool AutoScaleThresholds_HasUnsavedChanges()
        {
            bool hasUnsavedChanges = false;

            if (_colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown.Value != ConvertToAutoScaleDisplayValue(_userPrefs.AutoScaleLowerThreshold))
            {
                hasUnsavedChanges = true;
            }

            if (_colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown.Value != ConvertToAutoScaleDisplayValue(_userPrefs.AutoScaleUpperThreshold))
            {
                hasUnsavedChanges = true;
            }

            if (_colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown.Value != ConvertToAutoScaleDisplayValue(_userPrefs.AutoScaleLowerThresholdImproved))
            {
                hasUnsavedChanges = true;
            }

            if (_colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown.Value != ConvertToAutoScaleDisplayValue(_userPrefs.AutoScaleUpperThresholdImproved))
            {
                hasUnsavedChanges = true;
            }

            return hasUnsavedChanges;
        }

        private void AutoScaleThresholdsOriginal_Save()
        {
            // Percentages go back to fractions; for example, 99.7 becomes 0.997. Both values of
            // the pair are saved in one call.
            var autoScaleLowerThreshold = ConvertToAutoScaleSaveValue(_colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown.Value);
            var autoScaleUpperThreshold = ConvertToAutoScaleSaveValue(_colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown.Value);
            _userPrefs.SetAutoScaleThresholdPrefs(autoScaleLowerThreshold, autoScaleUpperThreshold);
        }

        private void AutoScaleThresholdsBackSub_Save()
        {
            // Same conversion as the Original save, but it writes through the back-subtracted
            // setter.
            var autoScaleLowerThreshold = ConvertToAutoScaleSaveValue(_colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown.Value);
            var autoScaleUpperThreshold = ConvertToAutoScaleSaveValue(_colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown.Value);
            _userPrefs.SetAutoScaleThresholdBackSubPrefs(autoScaleLowerThreshold, autoScaleUpperThreshold);
        }

        private bool IsDefaultColorImageBackSubAutoScaleThreshold()
        {
            // Both defaults are converted exactly as LoadFromUserPrefs converts stored values, so
            // the equality test compares like with like.
            decimal defaultColorImageAutoScaleLowerThreshold = ConvertToAutoScaleDisplayValue(IncuCyteConstants.ColorImageAutoScaleLowerThresholdImproved);
            decimal defaultColorImageAutoScaleUpperThreshold = ConvertToAutoScaleDisplayValue(IncuCyteConstants.ColorImageAutoScaleUpperThresholdImproved);

            // This is exact decimal equality on both spins. If the lower default converts to 35, a
            // spin at 35.1 makes the result false.
            if ((_colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown.Value == defaultColorImageAutoScaleLowerThreshold) &&
                (_colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown.Value == defaultColorImageAutoScaleUpperThreshold))
            {
                return true;
            }

            return false;
        }

        private bool IsDefaultColorImageOriginalAutoScaleThreshold()
        {
            // The same test as the back-subtracted one, but against the non-Improved constants.
            decimal defaultColorImageAutoScaleLowerThreshold = ConvertToAutoScaleDisplayValue(IncuCyteConstants.ColorImageAutoScaleLowerThreshold);
            decimal defaultColorImageAutoScaleUpperThreshold = ConvertToAutoScaleDisplayValue(IncuCyteConstants.ColorImageAutoScaleUpperThreshold);

            if ((_colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown.Value == defaultColorImageAutoScaleLowerThreshold) &&
                (_colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown.Value == defaultColorImageAutoScaleUpperThreshold))
            {
                return true;
            }

            return false;
        }

        private void _colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Only a tick acts; unticking leaves the current values as they are.
            if (_colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck.Checked)
                AutoScaleThresholdsOriginal_ResetDefaults();
        }

        private void _colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck_CheckedChanged(object sender, EventArgs e)
        {
            // Only a tick resets this pair; the Original pair is left unchanged.
            if (_colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck.Checked)
                AutoScaleThresholdsBackSub_ResetDefaults();
        }

        private void _colorImageDisplayAutoScaleThresholdsApplyButton_Click(object sender, EventArgs e)
        {
            // Saves both pairs at once, even if only one of them was edited.
            AutoScaleThresholdsOriginal_Save();
            AutoScaleThresholdsBackSub_Save();

            // Recomputed against the values just saved.
            AutoScaleThresholds_ManageApplyButtonEnabled();
        }
        #endregion

        /// <summary>
        /// Returns at the first difference it finds, checking outlier style, the four thresholds,
        /// the slide-show interval and the color band control in that order. The Graphing.AutoAlign
        /// flag and the two zoomed-navigation spins are not compared.
        /// </summary>
        public bool HasUnsavedChanges()
        {
            if ((OutlierRemovalMethod)_outlierRemovalComboBox.SelectedItem != _userPrefs.OutlierRemovalStyle)
            {
                return true;
            }

            if (AutoScaleThresholds_HasUnsavedChanges())
            {
                return true;
            }

            // The stored float goes through the same Convert.ToDecimal used when loading, so a
            // spin the user never touched compares equal.
            if (_vesselViewSlideShowAdvanceIntervalNumericUpDown.Value != Convert.ToDecimal(_userPrefs.VesselViewSlideShowAdvanceIntervalSeconds))
            {
                return true;
            }

            if (_colorBandDisplayLevelsControl.HasUnsavedChanges())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Convert.ToDecimal(float) rounds to seven significant digits before the ×100. So 0.997f
        /// gives 99.7, not a long binary expansion.
        /// </summary>
        private decimal ConvertToAutoScaleDisplayValue(float value)
        {
            return Convert.ToDecimal(value) * 100.0M;
        }

        /// <summary>
        /// The inverse of the display conversion: 35 becomes 0.35, and 99.7 becomes 0.997. No range
        /// check is made here.
        /// </summary>
        private decimal ConvertToAutoScaleSaveValue(decimal value)
        {
            return value / 100.0M;
        }

        /// <summary>
        /// Attached in InitializeComponent. Setting e.Cancel keeps the form open.
        /// </summary>
        private void PreferencesForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!IgnoreUnsavedChangesOnClose)
            {
                if (!ConfirmClose())
                {
                    e.Cancel = true;
                }
            }
        }

        private bool ConfirmClose()
        {
            var okayToClose = false;

            // The user is asked only when something differs; otherwise no dialog appears.
            var hasUnsavedChanges = HasUnsavedChanges();
            if (hasUnsavedChanges)
            {
                okayToClose = ServiceContainer.Default.GetRequiredService<IGeneralMessageService>().AreYouSure(this,
                    "Continue without saving changes?", "Abandon Changes");
            }

            // True when nothing changed or the user agreed. For example, with changes present and
            // the user declining, this returns false and FormClosing cancels the close.
            return !hasUnsavedChanges || okayToClose;
        }

        /// <summary>
        /// None of the reset steps run unless the confirmation service returns true.
        /// </summary>
        private void ResetUserPrefsWithConfirm()
        {
            //Have service confirm
            if (!ServiceContainer.Default.GetRequiredService<IUserPrefsMessageService>().ConfirmResetUserPrefs(this))
                return;

            // The reset must happen first so that LoadFromUserPrefs reads the reset values into
            // the editors. The main form then gets its own ResetUserPrefs call.
            _userPrefs.Reset();
            LoadFromUserPrefs();
            MainForm.Current.ResetUserPrefs();
        }

        protected override void Dispose(bool disposing)
        {
            // components is disposed only when disposing is true and it is non-null.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private Solletra.Win.Controls.SnSimpleButton _okButton;
        private Solletra.Win.Controls.SnComboBoxEdit _outlierRemovalComboBox;
        private DevExpress.XtraEditors.GroupControl _graphDragDropSnGroupBox;
        private Solletra.Win.Controls.SnCheckEdit _graphDragDropAutoAlignCheckBox;
        /// <summary>
        /// Slide-show interval in seconds: 0.1 to 20 in steps of 0.1, with a one-decimal G1 mask.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit _vesselViewSlideShowAdvanceIntervalNumericUpDown;
        private DevExpress.XtraEditors.LabelControl _vesselViewZoomedNavigationImageDurationLabel;
        private DevExpress.XtraEditors.LabelControl _vesselViewZoomedNavigationOverlapLabel;
        private DevExpress.XtraEditors.SpinEdit _vesselViewZoomedNavigationImageDurationNumericUpDown;
        /// <summary>
        /// This spin sits inside _vesselViewZoomedNavigationSnGroupBox, which is inside
        /// _graphDragDropSnGroupBox. Both group boxes are set invisible, yet these values are still
        /// loaded and saved.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit _vesselViewZoomedNavigationOverlapNumericUpDown;
        private DevExpress.XtraEditors.GroupControl _vesselViewZoomedNavigationSnGroupBox;
        /// <summary>
        /// All four threshold spins allow values up to 100 in steps of 0.1, with a G1 mask.
        /// </summary>
        private DevExpress.XtraEditors.SpinEdit _colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown;
        private DevExpress.XtraEditors.SpinEdit _colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown;
        private DevExpress.XtraEditors.SpinEdit _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown;
        private DevExpress.XtraEditors.SpinEdit _colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown;
        /// <summary>
        /// Receives _userPrefs and the cube colors through LoadContext. It commits in OnOK and
        /// reports its own HasUnsavedChanges.
        /// </summary>
        private ColorBandDisplayLevelsControl _colorBandDisplayLevelsControl;
        private DevExpress.XtraLayout.LayoutControl AutoScaleLayout;
        private Solletra.Win.Controls.SnCheckEdit _colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck;
        private Solletra.Win.Controls.SnCheckEdit _colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck;
        private DevExpress.XtraEditors.LabelControl AutoScaleHeaderLabel;
        private DevExpress.XtraLayout.LayoutControlGroup AutoScaleLayoutGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControl slideShowLayout;
        private DevExpress.XtraEditors.LabelControl slideShowHeaderLabel;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControl outlierLayout;
        private DevExpress.XtraEditors.LabelControl outlierHeaderLabel;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        /// <summary>
        /// Hidden in the designer. Its DialogResult is set to OK like the main OK button.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton _colorImageDisplayAutoScaleThresholdsApplyButton;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private Solletra.Win.Controls.SnSimpleButton _resetButton;

        /// <summary>
        /// Besides layout, this method makes the event wiring for OK, Reset All, Apply, both Use
        /// Defaults boxes and FormClosing. The notifier subscriptions are made in the constructor
        /// instead.
        /// </summary>
        protected override void InitializeComponent()
        {
            _okButton = new Solletra.Win.Controls.SnSimpleButton();
            slideShowLayout = new DevExpress.XtraLayout.LayoutControl();
            slideShowHeaderLabel = new DevExpress.XtraEditors.LabelControl();
            _vesselViewSlideShowAdvanceIntervalNumericUpDown = new DevExpress.XtraEditors.SpinEdit();
            layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            outlierLayout = new DevExpress.XtraLayout.LayoutControl();
            _outlierRemovalComboBox = new Solletra.Win.Controls.SnComboBoxEdit();
            outlierHeaderLabel = new DevExpress.XtraEditors.LabelControl();
            layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            AutoScaleLayout = new DevExpress.XtraLayout.LayoutControl();
            _colorImageDisplayAutoScaleThresholdsApplyButton = new DevExpress.XtraEditors.SimpleButton();
            _colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck = new Solletra.Win.Controls.SnCheckEdit();
            _colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck = new Solletra.Win.Controls.SnCheckEdit();
            _colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown = new DevExpress.XtraEditors.SpinEdit();
            _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown = new DevExpress.XtraEditors.SpinEdit();
            _colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown = new DevExpress.XtraEditors.SpinEdit();
            AutoScaleHeaderLabel = new DevExpress.XtraEditors.LabelControl();
            _colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown = new DevExpress.XtraEditors.SpinEdit();
            AutoScaleLayoutGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            _vesselViewZoomedNavigationSnGroupBox = new DevExpress.XtraEditors.GroupControl();
            _vesselViewZoomedNavigationOverlapLabel = new DevExpress.XtraEditors.LabelControl();
            _vesselViewZoomedNavigationImageDurationLabel = new DevExpress.XtraEditors.LabelControl();
            _vesselViewZoomedNavigationOverlapNumericUpDown = new DevExpress.XtraEditors.SpinEdit();
            _vesselViewZoomedNavigationImageDurationNumericUpDown = new DevExpress.XtraEditors.SpinEdit();
            _graphDragDropSnGroupBox = new DevExpress.XtraEditors.GroupControl();
            _graphDragDropAutoAlignCheckBox = new Solletra.Win.Controls.SnCheckEdit();
            _colorBandDisplayLevelsControl = new ColorBandDisplayLevelsControl();
            _resetButton = new Solletra.Win.Controls.SnSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(slideShowLayout)).BeginInit();
            slideShowLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_vesselViewSlideShowAdvanceIntervalNumericUpDown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(outlierLayout)).BeginInit();
            outlierLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_outlierRemovalComboBox.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(AutoScaleLayout)).BeginInit();
            AutoScaleLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(AutoScaleLayoutGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(simpleLabelItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_vesselViewZoomedNavigationSnGroupBox)).BeginInit();
            _vesselViewZoomedNavigationSnGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_vesselViewZoomedNavigationOverlapNumericUpDown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_vesselViewZoomedNavigationImageDurationNumericUpDown.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_graphDragDropSnGroupBox)).BeginInit();
            _graphDragDropSnGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_graphDragDropAutoAlignCheckBox.Properties)).BeginInit();
            SuspendLayout();
            // 
            // _okButton
            // 
            _okButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            _okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            _okButton.Location = new System.Drawing.Point(623, 445);
            _okButton.Name = "_okButton";
            _okButton.Size = new System.Drawing.Size(75, 23);
            _okButton.TabIndex = 9;
            _okButton.Text = "OK";
            _okButton.Click += new System.EventHandler(_okButton_Click);
            // 
            // slideShowLayout
            // 
            slideShowLayout.Controls.Add(slideShowHeaderLabel);
            slideShowLayout.Controls.Add(_vesselViewSlideShowAdvanceIntervalNumericUpDown);
            slideShowLayout.Location = new System.Drawing.Point(369, 27);
            slideShowLayout.Name = "slideShowLayout";
            slideShowLayout.Root = layoutControlGroup2;
            slideShowLayout.Size = new System.Drawing.Size(326, 95);
            slideShowLayout.TabIndex = 13;
            slideShowLayout.Text = "layoutControl1";
            // 
            // slideShowHeaderLabel
            // 
            slideShowHeaderLabel.Location = new System.Drawing.Point(0, 0);
            slideShowHeaderLabel.Name = "slideShowHeaderLabel";
            slideShowHeaderLabel.Size = new System.Drawing.Size(109, 13);
            slideShowHeaderLabel.StyleController = slideShowLayout;
            slideShowHeaderLabel.TabIndex = 12;
            slideShowHeaderLabel.Text = "Vessel View Slide Show";
            // 
            // _vesselViewSlideShowAdvanceIntervalNumericUpDown
            // 
            _vesselViewSlideShowAdvanceIntervalNumericUpDown.EditValue = new decimal(new int[] { 1, 0, 0, 65536 });
            _vesselViewSlideShowAdvanceIntervalNumericUpDown.Location = new System.Drawing.Point(206, 28);
            _vesselViewSlideShowAdvanceIntervalNumericUpDown.MaximumSize = new System.Drawing.Size(100, 0);
            _vesselViewSlideShowAdvanceIntervalNumericUpDown.MinimumSize = new System.Drawing.Size(50, 0);
            _vesselViewSlideShowAdvanceIntervalNumericUpDown.Name = "_vesselViewSlideShowAdvanceIntervalNumericUpDown";
            _vesselViewSlideShowAdvanceIntervalNumericUpDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            _vesselViewSlideShowAdvanceIntervalNumericUpDown.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            _vesselViewSlideShowAdvanceIntervalNumericUpDown.Properties.Mask.EditMask = "G1";
            _vesselViewSlideShowAdvanceIntervalNumericUpDown.Properties.Mask.UseMaskAsDisplayFormat = true;
            _vesselViewSlideShowAdvanceIntervalNumericUpDown.Properties.MaxValue = new decimal(new int[] { 20, 0, 0, 0 });
            _vesselViewSlideShowAdvanceIntervalNumericUpDown.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 65536 });
            _vesselViewSlideShowAdvanceIntervalNumericUpDown.Size = new System.Drawing.Size(100, 20);
            _vesselViewSlideShowAdvanceIntervalNumericUpDown.StyleController = slideShowLayout;
            _vesselViewSlideShowAdvanceIntervalNumericUpDown.TabIndex = 7;
            // 
            // layoutControlGroup2
            // 
            layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup2.GroupBordersVisible = false;
            layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem10,
                layoutControlItem11});
            layoutControlGroup2.Name = "layoutControlGroup2";
            layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup2.Size = new System.Drawing.Size(326, 95);
            layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = slideShowHeaderLabel;
            layoutControlItem10.Location = new System.Drawing.Point(0, 0);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem10.Size = new System.Drawing.Size(326, 13);
            layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            layoutControlItem11.Control = _vesselViewSlideShowAdvanceIntervalNumericUpDown;
            layoutControlItem11.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            layoutControlItem11.Location = new System.Drawing.Point(0, 13);
            layoutControlItem11.Name = "layoutControlItem11";
            layoutControlItem11.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 20, 15, 20);
            layoutControlItem11.Size = new System.Drawing.Size(326, 82);
            layoutControlItem11.Text = "Transition Time (seconds)";
            layoutControlItem11.TextSize = new System.Drawing.Size(122, 13);
            // 
            // outlierLayout
            // 
            outlierLayout.Controls.Add(_outlierRemovalComboBox);
            outlierLayout.Controls.Add(outlierHeaderLabel);
            outlierLayout.Location = new System.Drawing.Point(24, 27);
            outlierLayout.Margin = new System.Windows.Forms.Padding(0);
            outlierLayout.Name = "outlierLayout";
            outlierLayout.Root = layoutControlGroup1;
            outlierLayout.Size = new System.Drawing.Size(320, 95);
            outlierLayout.TabIndex = 11;
            outlierLayout.Text = "layoutControl1";
            // 
            // _outlierRemovalComboBox
            // 
            _outlierRemovalComboBox.Location = new System.Drawing.Point(200, 28);
            _outlierRemovalComboBox.MaximumSize = new System.Drawing.Size(100, 0);
            _outlierRemovalComboBox.MinimumSize = new System.Drawing.Size(100, 0);
            _outlierRemovalComboBox.Name = "_outlierRemovalComboBox";
            _outlierRemovalComboBox.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            _outlierRemovalComboBox.Properties.DropDownRows = 1;
            _outlierRemovalComboBox.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            _outlierRemovalComboBox.Size = new System.Drawing.Size(100, 20);
            _outlierRemovalComboBox.StyleController = outlierLayout;
            _outlierRemovalComboBox.TabIndex = 0;
            // 
            // outlierHeaderLabel
            // 
            outlierHeaderLabel.Location = new System.Drawing.Point(0, 0);
            outlierHeaderLabel.Name = "outlierHeaderLabel";
            outlierHeaderLabel.Size = new System.Drawing.Size(76, 13);
            outlierHeaderLabel.StyleController = outlierLayout;
            outlierHeaderLabel.TabIndex = 4;
            outlierHeaderLabel.Text = "Outlier Removal";
            // 
            // layoutControlGroup1
            // 
            layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            layoutControlGroup1.GroupBordersVisible = false;
            layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem8,
                layoutControlItem9});
            layoutControlGroup1.Name = "layoutControlGroup1";
            layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup1.Size = new System.Drawing.Size(320, 95);
            layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = outlierHeaderLabel;
            layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem8.Size = new System.Drawing.Size(320, 13);
            layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = _outlierRemovalComboBox;
            layoutControlItem9.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            layoutControlItem9.Location = new System.Drawing.Point(0, 13);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 20, 15, 20);
            layoutControlItem9.Size = new System.Drawing.Size(320, 82);
            layoutControlItem9.Text = "Type";
            layoutControlItem9.TextSize = new System.Drawing.Size(24, 13);
            // 
            // AutoScaleLayout
            // 
            AutoScaleLayout.Controls.Add(_colorImageDisplayAutoScaleThresholdsApplyButton);
            AutoScaleLayout.Controls.Add(_colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck);
            AutoScaleLayout.Controls.Add(_colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck);
            AutoScaleLayout.Controls.Add(_colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown);
            AutoScaleLayout.Controls.Add(_colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown);
            AutoScaleLayout.Controls.Add(_colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown);
            AutoScaleLayout.Controls.Add(AutoScaleHeaderLabel);
            AutoScaleLayout.Controls.Add(_colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown);
            AutoScaleLayout.Location = new System.Drawing.Point(24, 151);
            AutoScaleLayout.Margin = new System.Windows.Forms.Padding(0);
            AutoScaleLayout.Name = "AutoScaleLayout";
            AutoScaleLayout.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(419, 97, 250, 350);
            AutoScaleLayout.Root = AutoScaleLayoutGroup;
            AutoScaleLayout.Size = new System.Drawing.Size(320, 317);
            AutoScaleLayout.TabIndex = 10;
            AutoScaleLayout.Text = "layoutControl1";
            // 
            // _colorImageDisplayAutoScaleThresholdsApplyButton
            // 
            _colorImageDisplayAutoScaleThresholdsApplyButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            _colorImageDisplayAutoScaleThresholdsApplyButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            _colorImageDisplayAutoScaleThresholdsApplyButton.Location = new System.Drawing.Point(224, 290);
            _colorImageDisplayAutoScaleThresholdsApplyButton.MaximumSize = new System.Drawing.Size(75, 23);
            _colorImageDisplayAutoScaleThresholdsApplyButton.MinimumSize = new System.Drawing.Size(75, 23);
            _colorImageDisplayAutoScaleThresholdsApplyButton.Name = "_colorImageDisplayAutoScaleThresholdsApplyButton";
            _colorImageDisplayAutoScaleThresholdsApplyButton.Size = new System.Drawing.Size(75, 23);
            _colorImageDisplayAutoScaleThresholdsApplyButton.StyleController = AutoScaleLayout;
            _colorImageDisplayAutoScaleThresholdsApplyButton.TabIndex = 14;
            _colorImageDisplayAutoScaleThresholdsApplyButton.Text = "Apply";
            _colorImageDisplayAutoScaleThresholdsApplyButton.Visible = false;
            _colorImageDisplayAutoScaleThresholdsApplyButton.Click += new System.EventHandler(_colorImageDisplayAutoScaleThresholdsApplyButton_Click);
            // 
            // _colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck
            // 
            _colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck.Location = new System.Drawing.Point(283, 200);
            _colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck.MaximumSize = new System.Drawing.Size(20, 20);
            _colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck.Name = "_colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck";
            _colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck.Properties.Caption = "";
            _colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style14;
            _colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck.Size = new System.Drawing.Size(20, 14);
            _colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck.StyleController = AutoScaleLayout;
            _colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck.TabIndex = 4;
            _colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck.CheckedChanged += new System.EventHandler(_colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck_CheckedChanged);
            // 
            // _colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck
            // 
            _colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck.Location = new System.Drawing.Point(283, 75);
            _colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck.MaximumSize = new System.Drawing.Size(20, 20);
            _colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck.Name = "_colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck";
            _colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck.Properties.Caption = "";
            _colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style14;
            _colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck.Size = new System.Drawing.Size(20, 14);
            _colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck.StyleController = AutoScaleLayout;
            _colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck.TabIndex = 1;
            _colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck.CheckedChanged += new System.EventHandler(_colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck_CheckedChanged);
            // 
            // _colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown
            // 
            _colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            _colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown.Location = new System.Drawing.Point(199, 135);
            _colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown.MaximumSize = new System.Drawing.Size(100, 0);
            _colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown.Name = "_colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown";
            _colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            _colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            _colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown.Properties.Mask.EditMask = "G1";
            _colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown.Properties.Mask.UseMaskAsDisplayFormat = true;
            _colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            _colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown.Size = new System.Drawing.Size(100, 20);
            _colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown.StyleController = AutoScaleLayout;
            _colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown.TabIndex = 3;
            // 
            // _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown
            // 
            _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown.Location = new System.Drawing.Point(199, 260);
            _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown.MaximumSize = new System.Drawing.Size(100, 0);
            _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown.MinimumSize = new System.Drawing.Size(50, 0);
            _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown.Name = "_colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown";
            _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown.Properties.Mask.EditMask = "G1";
            _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown.Properties.Mask.UseMaskAsDisplayFormat = true;
            _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown.Size = new System.Drawing.Size(100, 20);
            _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown.StyleController = AutoScaleLayout;
            _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown.TabIndex = 6;
            // 
            // _colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown
            // 
            _colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            _colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown.Location = new System.Drawing.Point(199, 105);
            _colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown.MaximumSize = new System.Drawing.Size(100, 0);
            _colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown.MinimumSize = new System.Drawing.Size(50, 0);
            _colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown.Name = "_colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown";
            _colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            _colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            _colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown.Properties.Mask.EditMask = "G1";
            _colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown.Properties.Mask.UseMaskAsDisplayFormat = true;
            _colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            _colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown.Size = new System.Drawing.Size(100, 20);
            _colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown.StyleController = AutoScaleLayout;
            _colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown.TabIndex = 2;
            // 
            // AutoScaleHeaderLabel
            // 
            AutoScaleHeaderLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            AutoScaleHeaderLabel.Location = new System.Drawing.Point(1, 1);
            AutoScaleHeaderLabel.MaximumSize = new System.Drawing.Size(0, 36);
            AutoScaleHeaderLabel.MinimumSize = new System.Drawing.Size(0, 36);
            AutoScaleHeaderLabel.Name = "AutoScaleHeaderLabel";
            AutoScaleHeaderLabel.Size = new System.Drawing.Size(318, 36);
            AutoScaleHeaderLabel.StyleController = AutoScaleLayout;
            AutoScaleHeaderLabel.TabIndex = 4;
            AutoScaleHeaderLabel.Text = "Color Image Auto Scale";
            // 
            // _colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown
            // 
            _colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            _colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown.Location = new System.Drawing.Point(199, 230);
            _colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown.MaximumSize = new System.Drawing.Size(100, 0);
            _colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown.MinimumSize = new System.Drawing.Size(50, 0);
            _colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown.Name = "_colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown";
            _colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            _colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown.Properties.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            _colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown.Properties.Mask.EditMask = "G1";
            _colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown.Properties.Mask.UseMaskAsDisplayFormat = true;
            _colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            _colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown.Size = new System.Drawing.Size(100, 20);
            _colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown.StyleController = AutoScaleLayout;
            _colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown.TabIndex = 5;
            // 
            // AutoScaleLayoutGroup
            // 
            AutoScaleLayoutGroup.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            AutoScaleLayoutGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem1,
                simpleLabelItem1,
                simpleLabelItem2,
                layoutControlItem2,
                layoutControlItem3,
                layoutControlItem4,
                layoutControlItem5,
                layoutControlItem6,
                layoutControlItem7,
                layoutControlItem12});
            AutoScaleLayoutGroup.Name = "Root";
            AutoScaleLayoutGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            AutoScaleLayoutGroup.Size = new System.Drawing.Size(320, 317);
            AutoScaleLayoutGroup.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = AutoScaleHeaderLabel;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem1.Size = new System.Drawing.Size(318, 36);
            layoutControlItem1.Text = "Color Image Display : Auto Scale Thresholds";
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // simpleLabelItem1
            // 
            simpleLabelItem1.AllowHotTrack = false;
            simpleLabelItem1.Location = new System.Drawing.Point(0, 36);
            simpleLabelItem1.Name = "simpleLabelItem1";
            simpleLabelItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 20, 15, 2);
            simpleLabelItem1.Size = new System.Drawing.Size(318, 30);
            simpleLabelItem1.Text = "Original";
            simpleLabelItem1.TextSize = new System.Drawing.Size(112, 13);
            // 
            // simpleLabelItem2
            // 
            simpleLabelItem2.AllowHotTrack = false;
            simpleLabelItem2.Location = new System.Drawing.Point(0, 156);
            simpleLabelItem2.Name = "simpleLabelItem2";
            simpleLabelItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(20, 20, 20, 2);
            simpleLabelItem2.Size = new System.Drawing.Size(318, 35);
            simpleLabelItem2.Text = "Background Subtracted";
            simpleLabelItem2.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = _colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck;
            layoutControlItem2.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            layoutControlItem2.Location = new System.Drawing.Point(0, 66);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(50, 16, 8, 2);
            layoutControlItem2.Size = new System.Drawing.Size(318, 30);
            layoutControlItem2.Text = "Use Defaults";
            layoutControlItem2.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = _colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown;
            layoutControlItem3.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            layoutControlItem3.Location = new System.Drawing.Point(0, 221);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(50, 20, 8, 2);
            layoutControlItem3.Size = new System.Drawing.Size(318, 30);
            layoutControlItem3.Text = "Min (%)";
            layoutControlItem3.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = _colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown;
            layoutControlItem4.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            layoutControlItem4.Location = new System.Drawing.Point(0, 251);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(50, 20, 8, 2);
            layoutControlItem4.Size = new System.Drawing.Size(318, 30);
            layoutControlItem4.Text = "Max (%)";
            layoutControlItem4.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = _colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck;
            layoutControlItem5.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            layoutControlItem5.Location = new System.Drawing.Point(0, 191);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(50, 16, 8, 2);
            layoutControlItem5.Size = new System.Drawing.Size(318, 30);
            layoutControlItem5.Text = "Use Defaults";
            layoutControlItem5.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = _colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown;
            layoutControlItem6.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            layoutControlItem6.Location = new System.Drawing.Point(0, 96);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(50, 20, 8, 2);
            layoutControlItem6.Size = new System.Drawing.Size(318, 30);
            layoutControlItem6.Text = "Min (%)";
            layoutControlItem6.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = _colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown;
            layoutControlItem7.ControlAlignment = System.Drawing.ContentAlignment.TopRight;
            layoutControlItem7.Location = new System.Drawing.Point(0, 126);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(50, 20, 8, 2);
            layoutControlItem7.Size = new System.Drawing.Size(318, 30);
            layoutControlItem7.Text = "Max (%)";
            layoutControlItem7.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layoutControlItem12
            // 
            layoutControlItem12.Control = _colorImageDisplayAutoScaleThresholdsApplyButton;
            layoutControlItem12.ControlAlignment = System.Drawing.ContentAlignment.BottomRight;
            layoutControlItem12.Location = new System.Drawing.Point(0, 281);
            layoutControlItem12.Name = "layoutControlItem12";
            layoutControlItem12.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 20, 8, 2);
            layoutControlItem12.Size = new System.Drawing.Size(318, 34);
            layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem12.TextVisible = false;
            layoutControlItem12.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // _vesselViewZoomedNavigationSnGroupBox
            // 
            _vesselViewZoomedNavigationSnGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            _vesselViewZoomedNavigationSnGroupBox.Controls.Add(_vesselViewZoomedNavigationOverlapLabel);
            _vesselViewZoomedNavigationSnGroupBox.Controls.Add(_vesselViewZoomedNavigationImageDurationLabel);
            _vesselViewZoomedNavigationSnGroupBox.Controls.Add(_vesselViewZoomedNavigationOverlapNumericUpDown);
            _vesselViewZoomedNavigationSnGroupBox.Controls.Add(_vesselViewZoomedNavigationImageDurationNumericUpDown);
            _vesselViewZoomedNavigationSnGroupBox.Location = new System.Drawing.Point(0, 5);
            _vesselViewZoomedNavigationSnGroupBox.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            _vesselViewZoomedNavigationSnGroupBox.LookAndFeel.UseDefaultLookAndFeel = false;
            _vesselViewZoomedNavigationSnGroupBox.LookAndFeel.UseWindowsXPTheme = true;
            _vesselViewZoomedNavigationSnGroupBox.Margin = new System.Windows.Forms.Padding(0);
            _vesselViewZoomedNavigationSnGroupBox.Name = "_vesselViewZoomedNavigationSnGroupBox";
            _vesselViewZoomedNavigationSnGroupBox.Padding = new System.Windows.Forms.Padding(2);
            _vesselViewZoomedNavigationSnGroupBox.Size = new System.Drawing.Size(329, 57);
            _vesselViewZoomedNavigationSnGroupBox.TabIndex = 4;
            _vesselViewZoomedNavigationSnGroupBox.Text = "Vessel View : Zoomed Navigation";
            _vesselViewZoomedNavigationSnGroupBox.UseDisabledStatePainter = false;
            _vesselViewZoomedNavigationSnGroupBox.Visible = false;
            // 
            // _vesselViewZoomedNavigationOverlapLabel
            // 
            _vesselViewZoomedNavigationOverlapLabel.Location = new System.Drawing.Point(10, 27);
            _vesselViewZoomedNavigationOverlapLabel.Name = "_vesselViewZoomedNavigationOverlapLabel";
            _vesselViewZoomedNavigationOverlapLabel.Size = new System.Drawing.Size(89, 13);
            _vesselViewZoomedNavigationOverlapLabel.TabIndex = 0;
            _vesselViewZoomedNavigationOverlapLabel.Text = "Step Overlap (%):";
            // 
            // _vesselViewZoomedNavigationImageDurationLabel
            // 
            _vesselViewZoomedNavigationImageDurationLabel.Location = new System.Drawing.Point(156, 27);
            _vesselViewZoomedNavigationImageDurationLabel.Name = "_vesselViewZoomedNavigationImageDurationLabel";
            _vesselViewZoomedNavigationImageDurationLabel.Size = new System.Drawing.Size(84, 13);
            _vesselViewZoomedNavigationImageDurationLabel.TabIndex = 2;
            _vesselViewZoomedNavigationImageDurationLabel.Text = "Play Speed (sec):";
            // 
            // _vesselViewZoomedNavigationOverlapNumericUpDown
            // 
            _vesselViewZoomedNavigationOverlapNumericUpDown.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            _vesselViewZoomedNavigationOverlapNumericUpDown.Location = new System.Drawing.Point(105, 25);
            _vesselViewZoomedNavigationOverlapNumericUpDown.Name = "_vesselViewZoomedNavigationOverlapNumericUpDown";
            _vesselViewZoomedNavigationOverlapNumericUpDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            _vesselViewZoomedNavigationOverlapNumericUpDown.Properties.Increment = new decimal(new int[] { 5, 0, 0, 0 });
            _vesselViewZoomedNavigationOverlapNumericUpDown.Properties.Mask.EditMask = "N0";
            _vesselViewZoomedNavigationOverlapNumericUpDown.Properties.Mask.UseMaskAsDisplayFormat = true;
            _vesselViewZoomedNavigationOverlapNumericUpDown.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            _vesselViewZoomedNavigationOverlapNumericUpDown.Size = new System.Drawing.Size(39, 20);
            _vesselViewZoomedNavigationOverlapNumericUpDown.TabIndex = 1;
            // 
            // _vesselViewZoomedNavigationImageDurationNumericUpDown
            // 
            _vesselViewZoomedNavigationImageDurationNumericUpDown.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
            _vesselViewZoomedNavigationImageDurationNumericUpDown.Location = new System.Drawing.Point(252, 25);
            _vesselViewZoomedNavigationImageDurationNumericUpDown.Name = "_vesselViewZoomedNavigationImageDurationNumericUpDown";
            _vesselViewZoomedNavigationImageDurationNumericUpDown.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            _vesselViewZoomedNavigationImageDurationNumericUpDown.Properties.Mask.EditMask = "N0";
            _vesselViewZoomedNavigationImageDurationNumericUpDown.Properties.Mask.UseMaskAsDisplayFormat = true;
            _vesselViewZoomedNavigationImageDurationNumericUpDown.Properties.MaxValue = new decimal(new int[] { 100, 0, 0, 0 });
            _vesselViewZoomedNavigationImageDurationNumericUpDown.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            _vesselViewZoomedNavigationImageDurationNumericUpDown.Size = new System.Drawing.Size(39, 20);
            _vesselViewZoomedNavigationImageDurationNumericUpDown.TabIndex = 3;
            // 
            // _graphDragDropSnGroupBox
            // 
            _graphDragDropSnGroupBox.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
            _graphDragDropSnGroupBox.Controls.Add(_graphDragDropAutoAlignCheckBox);
            _graphDragDropSnGroupBox.Controls.Add(_vesselViewZoomedNavigationSnGroupBox);
            _graphDragDropSnGroupBox.Location = new System.Drawing.Point(369, 369);
            _graphDragDropSnGroupBox.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            _graphDragDropSnGroupBox.LookAndFeel.UseDefaultLookAndFeel = false;
            _graphDragDropSnGroupBox.LookAndFeel.UseWindowsXPTheme = true;
            _graphDragDropSnGroupBox.Margin = new System.Windows.Forms.Padding(0);
            _graphDragDropSnGroupBox.Name = "_graphDragDropSnGroupBox";
            _graphDragDropSnGroupBox.Padding = new System.Windows.Forms.Padding(2);
            _graphDragDropSnGroupBox.Size = new System.Drawing.Size(320, 62);
            _graphDragDropSnGroupBox.TabIndex = 1;
            _graphDragDropSnGroupBox.Text = "Graph Drag and Drop";
            _graphDragDropSnGroupBox.UseDisabledStatePainter = false;
            _graphDragDropSnGroupBox.Visible = false;
            // 
            // _graphDragDropAutoAlignCheckBox
            // 
            _graphDragDropAutoAlignCheckBox.Location = new System.Drawing.Point(13, 25);
            _graphDragDropAutoAlignCheckBox.Name = "_graphDragDropAutoAlignCheckBox";
            _graphDragDropAutoAlignCheckBox.Properties.Appearance.ForeColor = System.Drawing.Color.Black;
            _graphDragDropAutoAlignCheckBox.Properties.Appearance.Options.UseForeColor = true;
            _graphDragDropAutoAlignCheckBox.Properties.AutoWidth = true;
            _graphDragDropAutoAlignCheckBox.Properties.Caption = "Auto Align at Y-Value when Drag and Drop occurs.";
            _graphDragDropAutoAlignCheckBox.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style14;
            _graphDragDropAutoAlignCheckBox.Size = new System.Drawing.Size(245, 17);
            _graphDragDropAutoAlignCheckBox.TabIndex = 0;
            // 
            // _colorBandDisplayLevelsControl
            // 
            _colorBandDisplayLevelsControl.Location = new System.Drawing.Point(371, 151);
            _colorBandDisplayLevelsControl.Name = "_colorBandDisplayLevelsControl";
            _colorBandDisplayLevelsControl.Size = new System.Drawing.Size(327, 220);
            _colorBandDisplayLevelsControl.TabIndex = 8;
            // 
            // _resetButton
            // 
            _resetButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
            _resetButton.Location = new System.Drawing.Point(372, 445);
            _resetButton.Name = "_resetButton";
            _resetButton.Size = new System.Drawing.Size(75, 23);
            _resetButton.TabIndex = 14;
            _resetButton.Text = "Reset All";
            _resetButton.Click += new System.EventHandler(_resetButton_Click);
            // 
            // PreferencesForm
            // 
            AcceptButton = _okButton;
            ClientSize = new System.Drawing.Size(724, 487);
            Controls.Add(_resetButton);
            Controls.Add(slideShowLayout);
            Controls.Add(_colorBandDisplayLevelsControl);
            Controls.Add(outlierLayout);
            Controls.Add(AutoScaleLayout);
            Controls.Add(_graphDragDropSnGroupBox);
            Controls.Add(_okButton);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PreferencesForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Preferences";
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(PreferencesForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(slideShowLayout)).EndInit();
            slideShowLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_vesselViewSlideShowAdvanceIntervalNumericUpDown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(outlierLayout)).EndInit();
            outlierLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_outlierRemovalComboBox.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(AutoScaleLayout)).EndInit();
            AutoScaleLayout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(_colorImageDisplayAutoScaleThresholdsBackSubDefaultCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_colorImageDisplayAutoScaleThresholdsOriginalUpperNumericUpDown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_colorImageDisplayAutoScaleThresholdsBackSubUpperNumericUpDown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_colorImageDisplayAutoScaleThresholdsOriginalLowerNumericUpDown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_colorImageDisplayAutoScaleThresholdsBackSubLowerNumericUpDown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(AutoScaleLayoutGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(simpleLabelItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_vesselViewZoomedNavigationSnGroupBox)).EndInit();
            _vesselViewZoomedNavigationSnGroupBox.ResumeLayout(false);
            _vesselViewZoomedNavigationSnGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_vesselViewZoomedNavigationOverlapNumericUpDown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_vesselViewZoomedNavigationImageDurationNumericUpDown.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_graphDragDropSnGroupBox)).EndInit();
            _graphDragDropSnGroupBox.ResumeLayout(false);
            _graphDragDropSnGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_graphDragDropAutoAlignCheckBox.Properties)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
