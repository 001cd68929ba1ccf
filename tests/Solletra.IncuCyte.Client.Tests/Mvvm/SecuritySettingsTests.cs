/*
 * Exercises two security screens. The first test wires the settings view model to a real device
 * client talking to a fake device that answers canned API routes. The settings arrive through a
 * messenger broadcast, are edited and saved, and the request body captured by the fake device is
 * inspected. The second test wires the domain-user edit view model to mocked user data. There the
 * same Save is refused or allowed depending on how many active Windows administrators the user
 * list holds at that moment.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DevExpress.Mvvm;
using DevExpress.Mvvm.POCO;
using Moq;
using Solletra.IncuCyte.AutomationApi.Tests;
using Solletra.IncuCyte.Client.Mvvm.DataService.Security;
using Solletra.IncuCyte.Client.Mvvm.Services.Messaging;
using Solletra.IncuCyte.Client.Mvvm.Services.Security;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Common;
using Solletra.IncuCyte.Client.Mvvm.ViewModels.Security;
using Solletra.IncuCyte.Models.Devices;
using Solletra.IncuCyte.Models.Domain.Users;
using Solletra.Mvvm.Services;
using Xunit;

namespace Solletra.IncuCyte.Client.Tests.Mvvm
{
    public class SecuritySettingsTests
    {
        /// <summary>
        /// The security settings screen shows the device's stored settings and saves the edited
        /// ones back to the device in one request.
        /// </summary>
        [Fact]
        public void Security_settings_load_from_the_device_and_save_back_to_it()
        {
            // The fake device is disposed when the using block ends, so every route registered
            // below lasts only for this test.
            using (var device = new FakeDevice())
            {
                // A stored timer of 0 is what the screen must show as Never.
                device.Api("SecuritySettings/GetInactivityTimer", 0);
                device.Api("SecuritySettings/GetAutoLogOffTimer", 0);
                device.Api("SecuritySettings/GetAllowWinAuth", true);
                device.Api("SecuritySettings/GetRequireWinAuth", false);
                // The site answers the save with a plain WebResponse that names its type (SnJson).
                var typed = new Newtonsoft.Json.JsonSerializerSettings();
                Solletra.RootNamespaceTypes.SnJson.SetSerializerSettingsDefaultsForWebApiResponse(typed);
                // The route answers 200 with an empty response serialized through those typed
                // settings; the body it received is read back from Requests below.
                device.Route("api/SecuritySettings/SaveSettings", body => Tuple.Create(200, Newtonsoft.Json.JsonConvert.SerializeObject(new Solletra.IncuCyte.Models.Services.WebResponse(), typed)));
                var prefs = new IncuCyteUserPreferences(Path.Combine(Path.GetTempPath(), "SecuritySettingsTests.prefs"), skipLoad: true);
                var session = new IncuCyteDeviceClient(new IncuCyteDeviceUri(device.Descriptor), new User(new UserState { ID = 3, UserName = "ann" }), TimeSpan.Zero, prefs, null);

                var settings = ViewModelSource.Create<SettingsViewModel>();
                var messages = new Mock<IManagementMessageService>();
                var services = ((ISupportServices)settings).ServiceContainer;
                // Services are registered before the broadcast because the view model reads the
                // device through the data service when the broadcast arrives.
                services.RegisterService(new SettingDataService(session));
                services.RegisterService(messages.Object);
                services.RegisterService(new Mock<IViewService>().Object);
                services.RegisterService(new Mock<IGeneralMessageService>().Object);
                // The assertions right after Send show that loading finishes within the broadcast
                // call itself.
                Messenger.Default.Send(SecurityMessage.Default, MessageIdentifiers.Security.InitializeSetting);
                Assert.True(settings.AllowWinAuth_Selected);
                Assert.Equal("Never", settings.InactivityTimer_Selected.Description);

                // The option is picked from the offered list rather than built, so the saved value
                // comes from a real option.
                settings.InactivityTimer_Selected = settings.InactivityTimerOptions.Single(o => o.Value == 10);
                settings.Save(SecurityMessage.Default);

                // One UpdatedSecuritySettings message confirms that the save completed.
                messages.Verify(m => m.UpdatedSecuritySettings(It.IsAny<object>()), Times.Once);
                // Single also proves that the save went out in exactly one request.
                var saved = device.Requests.Single(r => r.Item1 == "api/SecuritySettings/SaveSettings").Item2;
                Assert.Contains("\"InactivityTimer\":10", saved);
                // The device reported 0 for the auto log-off timer, yet the saved body holds 5, so
                // this value comes from the view model's own selection.
                Assert.Contains("\"AutoLogOffTimer\":5", saved);
                Assert.Contains("\"AllowWinAuth\":true", saved);
                settings.Dispose();
            }
        }

        /// <summary>
        /// A Windows administrator is demoted only while another active Windows administrator
        /// remains, so the device never loses its last one.
        /// </summary>
        [Fact]
        public void The_last_active_Windows_administrator_keeps_the_administrator_level()
        {
            // UserType holds the Windows login type's friendly name, the same text the grid rows
            // carry.
            var windows = UserLoginTypeCode.Windows.ToUserLoginType().FriendlyName;
            var bob = new UserGridItem { UserID = 2, UserName = @"LAB\bob", PermissionLevel = "Admin", UserType = windows, Active = true };
            var users = new List<UserGridItem> { bob };
            var data = new Mock<IUserDataService>();
            // Returning a lambda makes each RetrieveUsers call see the list as it stands then, so
            // adding a user later changes the outcome of the next Save.
            data.Setup(d => d.RetrieveUsers()).Returns(() => users);
            var messages = new Mock<IManagementMessageService>();
            var edit = ViewModelSource.Create<EditDomainUserViewModel>();
            var services = ((ISupportServices)edit).ServiceContainer;
            services.RegisterService(data.Object);
            services.RegisterService(messages.Object);
            services.RegisterService(new Mock<IViewService>().Object);
            services.RegisterService(new Mock<IGeneralMessageService>().Object);
            services.RegisterService(new Mock<IDemoMessageService>().Object);
            edit.SelectedUser = bob;

            edit.SelectedPermissionLevel = "Standard User";
            edit.Save();
            // With the selected user as the only active Windows administrator, Save shows the
            // domain-user permission error and never calls UpdateUser.
            messages.Verify(m => m.ModifyUserPermissionLevelDomainUserError(It.IsAny<object>()), Times.Once);
            data.Verify(d => d.UpdateUser(It.IsAny<int>(), It.IsAny<string>(), It.IsAny<bool>()), Times.Never);

            // A second active Windows administrator makes the same demotion allowed on the next
            // Save.
            users.Add(new UserGridItem { UserID = 4, UserName = @"LAB\ann", PermissionLevel = "Admin", UserType = windows, Active = true });
            edit.Save();
            // UpdateUser receives the user's ID, the new level text and true.
            data.Verify(d => d.UpdateUser(2, "Standard User", true), Times.Once);
            edit.Dispose();
        }
    }
}
