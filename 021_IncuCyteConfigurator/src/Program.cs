using System;
using System.Windows.Forms;
using Solletra;
using Solletra.Win;
using Solletra.IncuCyte;
using Solletra.IncuCyte.Win;
using Solletra.IncuCyte.Win.Manufacturing;
using DevExpress.XtraEditors;
using DevExpress.Mvvm;
using Solletra.Win.Mvvm.Services;
using Solletra.IncuCyte.Win.Mvvm.Services.Messaging;

namespace IncuCyteConfigurator
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Library initialization runs before any control is created.
            SolletraWinInitializer.Initialize3rdParty();
            IncuCyteInitializer.Initialize3rdParty();
            IncuCyteWinInitializer.Initialize3rdParty();
            ScrollBarBase.UIMode = ScrollUIMode.Touch;

            // register and hook up software-wide services:
            // any Dev Express controls will access services
            // registered in ServiceContainer.Default
            ServiceContainer.Default.RegisterService(new SnMessageService());
            // Services are registered before any form exists, so controls can resolve them from
            // ServiceContainer.Default.
            ServiceContainer.Default.RegisterService(ZoomMessageBox.Instance);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // MFG style:
            if (!Sn.DoesCurrentUserHaveAdminRole())
            {
                // The check runs before any form is created, so a user without the admin role only
                // sees this message and the process exits.
                MessageBox.Show("You must run the Configurator as Administrator");
                return;
            }

            var context = new ApplicationContext();
            var mainForm = new ConfigurationMainForm();

            // plugging in an external startup form and setting MainForm to it will
            // make the application open and close with that form
            if (SnDev.DoDeveloperBehavior(null))
            {
                // The configuration form is the application's main form here, so closing it ends
                // Application.Run and the process.
                context.MainForm = mainForm;
            }
            else
            {
                // The logon form becomes the main form and receives the context and the
                // configuration form; the shown code does not switch MainForm itself.
                context.MainForm = new LogonForm
                {
                    Context = context,
                    MainForm = mainForm
                };
            }

            Application.Run(context);
        }

    }
}
