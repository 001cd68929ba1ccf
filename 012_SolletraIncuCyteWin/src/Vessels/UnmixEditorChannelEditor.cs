/*
 * Edits one spectral-unmixing percentage, the share of a contributor color channel attributed to a
 * recipient channel, and shows the two channels' initials around a spin box. LoadContext must be
 * called first: it stores the VesselUnmixPair, sets the spin box without raising events, and
 * labels the channels. Later user edits arrive through a SpinEditSlackNotifier, are written back
 * into that same pair object and raised as Color1UnmixValueChanged. ClearContext resets the box to
 * zero, blanks the labels and disables the control.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Acquisition;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.Unmixing;
using Solletra.IncuCyte.Win.Controls;
using Solletra.FlowControl;
using Solletra.Win.Forms.Collections;
using Solletra.Win.Controls;
using DevExpress.Utils;
using Solletra.Win.Forms;
using Solletra.IncuCyte.Models.Domain.Images;
using Solletra;
using Solletra.Eventing.EventArguments;
using Solletra.Win.Forms.SlackNotifiers;
using System.Text;


namespace Solletra.IncuCyte.Win.Vessels
{
    public partial class UnmixEditorChannelEditor : IcControlBase
    {
        /// <summary>
        /// Shared with the slack notifier; wrapping a change in a Mute on this object stops
        /// programmatic value changes from being reported as user edits.
        /// </summary>
        private Muteable ValueChangedMuteable;
        private SpinEditSlackNotifier C1SlackNotifier;
        private ControlSet DisableControlSet;
        public event Action<VesselUnmixPair> Color1UnmixValueChanged = delegate { };
        private VesselUnmixPair _unmixPair;
        private const int _spaceBuffer = 5;

        public UnmixEditorChannelEditor()
        {
            ValueChangedMuteable = new Muteable();
            _c1UnmixPercent.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            // Reports committed spin box changes as SlackValueChanged unless ValueChangedMuteable
            // is muted.
            C1SlackNotifier = new SpinEditSlackNotifier(_c1UnmixPercent, ValueChangedMuteable, true);
            C1SlackNotifier.SlackValueChanged += C1SlackNotifier_SlackValueChanged;
            _c1UnmixPercent.SetSuperTip(SpectralUnmixingInfoDetail, SpectralUnmixingInfoTitle, DevExpress.Utils.ToolTipIconType.Information);
        }

        public void ApplyLightModeTheme()
        {
            _c2PercentLabel.ApplyTextLookAndFeel();
            _c2RemovedFromLabel.ApplyTextLookAndFeel();
            _c1UnmixPercent.ApplyStandardLookAndFeel();
            _c2RemoveColorLabel.ApplyTextLookAndFeel();
            _c2ColorLabel.ApplyTextLookAndFeel();
        }
        /// <summary>
        /// Multi-line tooltip body, rebuilt on each read; the constructor uses it once for the spin
        /// box's super tip.
        /// </summary>
        private String SpectralUnmixingInfoDetail
        {
            get
            {
                StringBuilder toolTiptext = new StringBuilder();
                toolTiptext.AppendLine("Some fluorophores produce signal in both color channels, which can be unmixed to produce two image channels that better represent the");
                toolTiptext.AppendLine("distribution of the two fluorophores.");
                toolTiptext.AppendLine("     - Many green fluorophores require no spectral unmixing.");
                toolTiptext.AppendLine("     - Red fluorophores often require a small amount (2%-8%) of the red channel to be removed from the green channel.");
                toolTiptext.AppendLine("These parameters can be saved as a property of the vessel for future display, analysis, export, etc.");
                return toolTiptext.ToString();
            }
        }

        private String SpectralUnmixingInfoTitle
        {
            get { return "Spectral Unmixing"; }
        }

        /// <summary>
        /// Registers this control in a shared set so it can be disabled with its siblings while a
        /// change is handled; passing null leaves no set and later edits use a no-op disabler.
        /// </summary>
        public  void SetDisableControlSet(ControlSet set)
        {
            DisableControlSet = set;
            if( DisableControlSet != null )
            {
                DisableControlSet.Add(this);
            }
        }
        
        /// <summary>
        /// Loads an unmix pair into the editor.
        /// </summary>
        /// <param name="cube">The cube whose colors are shown.</param>
        public void LoadContext(Cube cube, AcquisitionType at, VesselUnmixPair pair, bool displayColorText)
        {
            _unmixPair = pair;
            // Muted so that loading a stored value is not echoed back as an edit; refreshing the
            // reference value inside the mute makes the loaded value the baseline for the next
            // change.
            using ( new Mute(ValueChangedMuteable) )
            {
                _c1UnmixPercent.SetFloat(pair.ValuePercent);
                RefreshMinMaxNotifierReferenceValues();
            }
            ApplyCube(cube.Colors, at, pair, displayColorText);
            Enabled = true;
        }

        private void RefreshMinMaxNotifierReferenceValues()
        {
            C1SlackNotifier.RefreshReferenceValue();
        }

        private void ApplyCube(CubeColorSet colors, AcquisitionType at, VesselUnmixPair pair, bool displayColorText)
        {
            // With no color set or fewer than two colors, the labels are blanked; ClearContext
            // relies on this early return, since it passes null for every argument.
            if( colors == null || colors.All.Count() < 2 )
            {
                _c2RemoveColorLabel.Text = string.Empty;
                _c2ColorLabel.Text = string.Empty;
                return;
            }
            var color1 = at.GetCubeColorDisplayName(colors[pair.Contributor]);
            var color2 = at.GetCubeColorDisplayName(colors[pair.Recipient]);
            var color1Color = at.GetCubeColorDisplayColor(colors[pair.Contributor]);
            var color2Color = at.GetCubeColorDisplayColor(colors[pair.Recipient]);
            // Only the first character of each display name is shown, so a name such as "Red"
            // becomes "R".
            var color1Letter = color1.Substring(0,1);
            var color2Letter = color2.Substring(0, 1);
            _c2RemoveColorLabel.Text = color1Letter;
            _c2ColorLabel.Text = color2Letter;
            // When false, the labels keep their current fore color and only the text changes.
            if (displayColorText)
            {
                _c2RemoveColorLabel.ForeColor = color1Color;
                _c2ColorLabel.ForeColor = color2Color;
            }
        }
        
        /// <summary>
        /// Clears the context.
        /// </summary>
        public void ClearContext()
        {
            using( new Mute(ValueChangedMuteable) )
            {
                // Muted for the same reason as in LoadContext: resetting to zero is not a user
                // edit.
                _c1UnmixPercent.Value = 0;
            }
            ApplyCube(null, null, null, true);
            Enabled = false;
        }

        private void C1SlackNotifier_SlackValueChanged(object sender, ChangeArgs<decimal> e)
        {
            // Disables the registered control set while the pair is updated and listeners run,
            // then re-enables it and returns focus to the spin box.
            using( MakeControlDisableEnabler(_c1UnmixPercent) )
            {
                // Mutates the pair passed to LoadContext in place, so the caller's object sees the
                // new percent before the event fires.
                _unmixPair.ValuePercent = _c1UnmixPercent.GetFloat();
                Color1UnmixValueChanged(_unmixPair);
            }
        }
        
        /// <summary>
        /// Gives callers one disposable either way, so the using block in the change handler needs
        /// no null check.
        /// </summary>
        private IDisposable MakeControlDisableEnabler(Control focusOnReenable)
        {
            if( DisableControlSet != null )
            {
                return new ControlSetDisableEnabler(DisableControlSet, focusOnReenable);
            }
            return new NoOpDisposable();
        }

        /// <summary>
        /// Gets the unmix value of the channel as a percent.
        /// </summary>
        public float Color1UnmixAsPercent
        {
            get
            {
                return _c1UnmixPercent.GetFloat();
            }
        }

        /// <summary>
        /// Converts the current percent into a coefficient through FromPercent; the spin box allows
        /// at most 99, changed in steps of 0.1.
        /// </summary>
        public Color1SpectralUnmixingCoefficient Color1Unmix
        {
            get
            {
                return Color1SpectralUnmixingCoefficient.FromPercent(Color1UnmixAsPercent);    
            }
        }

        public bool HasNoSpectralUnmixing
        {
            // Compared through IcMath.FloatEquals rather than ==, since the value is read back
            // from the spin box as a float.
            get { return IcMath.FloatEquals(Color1UnmixAsPercent, 0f); }
        }
    }
}
