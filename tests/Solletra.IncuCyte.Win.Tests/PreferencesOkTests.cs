using System.IO;
using System.Windows.Forms;
using DevExpress.Mvvm;
using DevExpress.XtraEditors;
using Moq;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Win.MainViews.Preferences;
using Xunit;

namespace Solletra.IncuCyte.Win.Tests
{
    /// <summary>
    /// D9: Preferences' OK after a typed change saves it and closes without asking to abandon it.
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
    }
}
