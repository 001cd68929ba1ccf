using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Moq;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Models.Devices.Optics;
using Solletra.IncuCyte.Models.Domain.Images.ColorImages.ChannelTypes;
using Solletra.IncuCyte.Win.MainViews.Preferences;
using Solletra.Win.Controls;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// Preferences' OK after a typed change saves it and closes without asking to abandon it.
    /// </summary>
    public class PreferencesOkTests
    {
        [Fact]
        public void OkSavesTheChangeBeforeTheDialogCloses()
        {
            var messages = new Mock<IGeneralMessageService>();
            messages.Setup(m => m.AreYouSure(It.IsAny<object>(), It.IsAny<string>(), It.IsAny<string>())).Returns(true);
            ServiceContainer.Default.RegisterService(messages.Object);
            var prefs = new IncuCyteUserPreferences(Path.GetTempFileName(), skipLoad: true) { VesselViewSlideShowAdvanceIntervalSeconds = 1.5f };
            try
            {
                using (var form = new PreferencesForm(prefs, null))
                {
                    form.Shown += (s, e) =>
                    {
                        ((SpinEdit)form.Controls.Find("_vesselViewSlideShowAdvanceIntervalNumericUpDown", true)[0]).Value = 2.5m;
                        ((SimpleButton)form.Controls.Find("_okButton", true)[0]).PerformClick();
                    };
                    Assert.Equal(DialogResult.OK, form.ShowDialog());
                }
                messages.Verify(m => m.AreYouSure(It.IsAny<object>(), It.IsAny<string>(), It.IsAny<string>()), Times.Never());
                Assert.Equal(2.5f, prefs.VesselViewSlideShowAdvanceIntervalSeconds);
            }
            finally
            {
                ServiceContainer.Default.UnregisterService(messages.Object);
            }
        }

        /// <summary>
        /// The colour band combo, filled again when the page loads, leaves the Black Level
        /// slider usable, and OK stores the level set on it for that band.
        /// </summary>
        [Fact]
        public void OkStoresTheBlackLevelOfTheColourBand()
        {
            var api = new Mock<IPreferencesFormApi>();
            var cube = new Cube(1, new CubeColorSet(null, null, null, null), "Cube");
            api.Setup(a => a.AllCubeColors()).Returns(new[] { new CubeColor(1, "Green", "GCU", 525, 0, 1, 1000, 300, ColorChannelTypeCode.C1.ToColorChannelType(), cube, null) });
            var prefs = new IncuCyteUserPreferences(Path.GetTempFileName(), skipLoad: true);
            bool enabled = false;
            using (var form = new PreferencesForm(prefs, api.Object))
            {
                form.Shown += (s, e) =>
                {
                    var slider = (SnSimpleTrackBarControl)form.Controls.Find("_displayLevelsBlackSnTrackBar", true)[0];
                    enabled = slider.Enabled;
                    slider.Value = 10;
                    ((SimpleButton)form.Controls.Find("_okButton", true)[0]).PerformClick();
                };
                Assert.Equal(DialogResult.OK, form.ShowDialog());
            }
            Assert.True(enabled);
            Assert.Equal(0.2f, prefs.GetColorBandDisplayBlackLevel("Green"));
        }

        /// <summary>
        /// Loaded first with no cube colours ("None"), then with a colour band, the Black
        /// Level slider is usable again.
        /// </summary>
        [Fact]
        public void TheBlackLevelSliderIsUsableOnceColourBandsFollowNone()
        {
            var cube = new Cube(1, new CubeColorSet(null, null, null, null), "Cube");
            var colours = new[] { new CubeColor(1, "Green", "GCU", 525, 0, 1, 1000, 300, ColorChannelTypeCode.C1.ToColorChannelType(), cube, null) };
            var prefs = new IncuCyteUserPreferences(Path.GetTempFileName(), skipLoad: true);
            using (var control = new ColorBandDisplayLevelsControl())
            {
                control.LoadContext(prefs, null);
                control.LoadContext(prefs, colours);
                Assert.True(control.Controls.Find("_displayLevelsBlackSnTrackBar", true)[0].Enabled);
            }
        }

        /// <summary>
        /// The Color Band caption shows whole where Mono's font is wider than the designer's
        /// stored text size (56): the combo moves right of it.
        /// </summary>
        [Fact]
        public void TheColourBandCaptionIsNotCutOff()
        {
            using (var form = new Form { ClientSize = new System.Drawing.Size(320, 200) })
            {
                form.Controls.Add(new ColorBandDisplayLevelsControl { Dock = DockStyle.Fill });
                form.Show();
                Application.DoEvents();
                var combo = form.Controls.Find("_displayLevelsColorBandComboBox", true)[0];
                var item = ((LayoutControl)combo.Parent).GetItemByControl(combo);
                Assert.Equal(TextRenderer.MeasureText(item.Text, item.Parent.AppearanceItemCaption.Font).Width, item.TextBounds.Width);
                Assert.True(combo.Left >= item.TextBounds.Right);
            }
        }

        /// <summary>
        /// The Black Level slider and its "Bright" caption sit at the right of their items (ControlAlignment TopRight),
        /// so "Dark" and "Bright" lie under the slider's two ends.
        /// </summary>
        [Fact]
        public void DarkAndBrightLieUnderTheSlidersEnds()
        {
            using (var form = new Form { ClientSize = new System.Drawing.Size(327, 220) })
            {
                form.Controls.Add(new ColorBandDisplayLevelsControl { Dock = DockStyle.Fill });
                form.Show();
                Application.DoEvents();
                Control slider = form.Controls.Find("_displayLevelsBlackSnTrackBar", true)[0], dark = form.Controls.Find("_displayLevelsDarkLabel", true)[0];
                Control bright = form.Controls.Find("_displayLevelsBrightLabel", true)[0];
                Assert.InRange(dark.Left + dark.Padding.Left, slider.Left, slider.Left + slider.Width / 4);
                Assert.InRange(bright.Right, slider.Right - slider.Width / 4, slider.Right);
            }
        }

        /// <summary>The Auto Scale "Use Defaults" boxes (SnCheckEdit, Style14, 14 high) draw their check box, not an empty picture button.</summary>
        [Fact]
        public void TheAutoScaleUseDefaultsBoxesShowACheckBox()
        {
            using (var form = new PreferencesForm(new IncuCyteUserPreferences(Path.GetTempFileName(), skipLoad: true), null))
            {
                form.Show();
                Application.DoEvents();
                var box = (CheckBox)form.Controls.Find("_colorImageDisplayAutoScaleThresholdsOriginalDefaultCheck", true)[0].Controls[0];
                Assert.Equal(Appearance.Normal, box.Appearance);
            }
        }

        /// <summary>
        /// The connect dialog's captions take the 10 pt bold font of the root group around their group,
        /// not the view's 20 pt one, so the Connect button stays inside the view.
        /// </summary>
        [Fact]
        public void TheConnectButtonIsInsideTheConnectView()
        {
            using (var view = new Solletra.IncuCyte.Win.Mvvm.Views.Main.ConnectView { Dock = DockStyle.Fill })
            using (var form = new Form { ClientSize = view.Size })
            {
                form.Controls.Add(view);
                form.Show();
                Application.DoEvents();
                var connect = view.Controls.Find("_btnConnect", true)[0];
                Assert.InRange(connect.Bottom, 0, connect.Parent.ClientSize.Height);
            }
        }

        /// <summary>The connect dialog's two choices show SnRadioButton's round pictures of their state.</summary>
        [Fact]
        public void TheConnectChoicesShowTheirRoundPictures()
        {
            using (var view = new Solletra.IncuCyte.Win.Mvvm.Views.Main.ConnectView())
            using (var form = new Form { ClientSize = view.Size })
            {
                form.Controls.Add(view);
                form.Show();
                var device = (SnRadioButton)view.Controls.Find("_radDevice", true)[0];
                var archive = (SnRadioButton)view.Controls.Find("_radArchive", true)[0];
                archive.Checked = true;
                Application.DoEvents();
                Assert.NotNull(device.Properties.PictureUnchecked);
                Assert.Same(device.Properties.PictureUnchecked, ((CheckBox)device.Controls[0]).Image);
                Assert.Same(archive.Properties.PictureChecked, ((CheckBox)archive.Controls[0]).Image);
            }
        }

        /// <summary>In "Open an Archive" mode the disabled server box loses its white like User Name and Password.</summary>
        [Fact]
        public void TheServerBoxLooksDisabledInArchiveMode()
        {
            using (var view = new Solletra.IncuCyte.Win.Mvvm.Views.Main.ConnectView())
            using (var form = new Form { ClientSize = view.Size })
            {
                form.Controls.Add(view);
                form.Show();
                var server = view.Controls.Find("_cboServerNames", true)[0];
                ((CheckEdit)view.Controls.Find("_radArchive", true)[0]).Checked = true;
                Application.DoEvents();
                Assert.False(server.Enabled);
                Assert.NotEqual(Color.White.ToArgb(), server.Controls[0].BackColor.ToArgb());
                ((CheckEdit)view.Controls.Find("_radDevice", true)[0]).Checked = true;
                Application.DoEvents();
                Assert.Equal(Color.White.ToArgb(), server.Controls[0].BackColor.ToArgb());
            }
        }

        /// <summary>The connect dialog's User Name and Password edits are as high as their boxes, so no border is cut.</summary>
        [Fact]
        public void TheConnectViewsTextBoxesAreWhole()
        {
            using (var view = new Solletra.IncuCyte.Win.Mvvm.Views.Main.ConnectView())
            using (var form = new Form { ClientSize = view.Size })
            {
                form.Controls.Add(view);
                form.Show();
                Application.DoEvents();
                foreach (string name in new[] { "_txtUserName", "_txtPassword" })
                {
                    var edit = view.Controls.Find(name, true)[0];
                    Assert.Equal(edit.Controls[0].Height, edit.Height);
                }
            }
        }
    }
}
