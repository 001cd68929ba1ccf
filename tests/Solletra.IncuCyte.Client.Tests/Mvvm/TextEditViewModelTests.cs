/*
 * Tests the text edit dialog's save and close behavior against a mocked windowing service and
 * message service. Each test starts with the original and edited values equal, so the dialog
 * begins unchanged. Save must leave Result at Cancel and keep the window open for blank, unchanged
 * or refused text. Closing asks for confirmation only after an edit.
 */
using System;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using Moq;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.Mvvm.Services;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Mvvm
{
    public class TextEditViewModelTests
    {
        private readonly Mock<IWindowingService> _windowing = new Mock<IWindowingService>();
        private readonly Mock<IGeneralMessageService> _messages = new Mock<IGeneralMessageService>();
        private readonly TextEditViewModel _vm = ViewModelSource.Create<TextEditViewModel>();

        public TextEditViewModelTests()
        {
            var services = ((ISupportServices)_vm).ServiceContainer;
            services.RegisterService(_windowing.Object);
            services.RegisterService(_messages.Object);
            services.RegisterService(new Mock<IViewService>().Object);
            _vm.OriginalValue = "Old name";
            _vm.EditValue = "Old name";
        }

        [Fact]
        public void Save_closes_with_OK_only_for_a_changed_value_the_validation_allows()
        {
            Func<string, bool> allowed = v => v != "Taken";
            // The validation delegate sees each candidate; here it refuses only Taken.
            _vm.DataValidation = allowed;

            // Whitespace-only text, the unchanged value and the refused value each leave Result at
            // Cancel.
            foreach (var refused in new[] { "   ", "Old name", "Taken" })
            {
                _vm.EditValue = refused;
                _vm.Save();
                Assert.Equal(MessageResult.Cancel, _vm.Result);
            }
            _windowing.Verify(w => w.Close(It.IsAny<Guid>()), Times.Never);

            _vm.EditValue = "New name";
            _vm.Save();

            Assert.Equal(MessageResult.OK, _vm.Result);
            // A good save sets ForceClose and closes the dialog's own window by its UniqueId.
            Assert.True(_vm.ForceClose);
            _windowing.Verify(w => w.Close(_vm.UniqueId), Times.Once);
        }

        [Fact]
        public void Closing_asks_only_when_the_value_was_changed()
        {
            // An unchanged value closes without asking.
            Assert.True(_vm.ConfirmClose());
            _messages.Verify(m => m.AreYouSure(It.IsAny<object>(), It.IsAny<string>(), It.IsAny<string>()), Times.Never);

            _vm.EditValue = "Edited";
            // The user declines, so ConfirmClose returns false and the dialog stays open.
            _messages.Setup(m => m.AreYouSure(It.IsAny<object>(), It.IsAny<string>(), It.IsAny<string>())).Returns(false);

            Assert.False(_vm.ConfirmClose());
        }
    }
}
