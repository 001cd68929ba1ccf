/*
 * Offers a button that runs a filter-module check through a DetectFilterModuleController.
 * LoadContext must run before a click does anything, because it builds the controller that the
 * click handler awaits. It gets the "Main" wait service from the default service container and
 * keeps it across later calls. It passes the controller a device-status hub client only outside
 * archive and demo sessions, along with the value 1000 * 90 and the session type. The session type
 * is read on each use from the main form's current session, so LoadContext reflects whichever
 * session is active when it is called.
 */
using System;
using System.Windows.Forms;
using Solletra.IncuCyte.Win.Controls;
using Solletra.Win;
using Solletra.Win.Controls;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using Solletra.Mvvm.Services;
using Solletra.IncuCyte.Client.Models.Main;
using Solletra.IncuCyte.Apis;
using Solletra.IncuCyte.Client.Models;
using Solletra.IncuCyte.Win.Forms;
using DevExpress.Mvvm;
using Solletra.IncuCyte.Client.Hubs.Clients;

namespace Solletra.IncuCyte.Win.MainViews.Admin
{
    public partial class DetectFilterModule : IcControlBase
    {
        /// <summary>
        /// Null until the first LoadContext, which resolves it; later calls reuse the same
        /// instance.
        /// </summary>
        private IWaitService _waitService;   // An owned [IWaitService] instance.
        /// <summary>
        /// Null until LoadContext runs; each LoadContext call replaces it with a new controller.
        /// </summary>
        private DetectFilterModuleController _controller;

        //
        // Construction

        public DetectFilterModule()
        {
            this.InitializeStyles();
            // Replaces the "Set by code" placeholder text set in the generated layout.
            this.detectLayoutControlItem.Text = "Detect the installed Optical Module";
        }

        //
        // Initialization

        private void InitializeStyles()
        {
            this.detectLayoutControl.ApplyStandardLookAndFeel();

            this.detectButton.ApplyStandardLookAndFeel();
        }

        //
        // Load the Context

        private SessionType SessionType { get { return MainForm.Current.CurrentSession.SessionType; } }

        public void LoadContext(IFilterModuleApi api)   // Load the context.
        {
            //
            this._waitService = this._waitService ?? ServiceContainer.Default.GetRequiredService<IWaitService>("Main");

            var messengerService = new DetectFilterModuleMessengerService();
            // Archive and demo sessions pass null here, so the controller is built without a hub
            // client.
            var deviceStatusHubClient = SessionType.IsArchiveOrDemo ? null : HubClientManager.Instance.Clients.DeviceStatusHubClient;
            // A fresh messenger service and controller are created on every call; the previous
            // controller is dropped, not disposed here.
            this._controller = new DetectFilterModuleController(messengerService, api, this._waitService, deviceStatusHubClient, 1000 * 90, SessionType);
        }

        //
        // Screen Event Handlers

        private async void detectButton_Click(object sender, EventArgs e)
        {
            // A click before LoadContext has no controller and is ignored.
            if (this._controller == null)
            {
                return;
            }

            // The handler returns to the message loop at the first incomplete await and resumes on
            // the UI thread's synchronization context afterwards.
            await this._controller.CheckFilterModuleAndPromptUserForAnyActions();
        }

        //
        // IDisposable

        protected override void Dispose(bool disposing)   // Override to dispose "managed" resources when disposing is true.
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
