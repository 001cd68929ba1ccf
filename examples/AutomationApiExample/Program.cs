using System;
using System.IO;
using Solletra.IncuCyte.AutomationApi;
using Solletra.IncuCyte.AutomationApi.Exceptions;

namespace AutomationApiExample
{
    /// <summary>
    /// Plays a user of the automation API: AutomationApiExample DEVICE USER PASSWORD logs in to the
    /// device (e.g. localhost:8080 for the device web site on this machine) and reads its state.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: AutomationApiExample DEVICE USER PASSWORD");
                return 2;
            }
            try
            {
                var client = new AutomationClient(args[0], args[1], args[2], new DirectoryInfo(Path.GetTempPath()));
                Console.WriteLine(client.Description);
                Console.WriteLine("automation mode: " + client.GetIsAutomationModeEnabled());
                Console.WriteLine("drawer: " + client.GetDrawerState());
                var status = client.GetDeviceStatus();
                Console.WriteLine("activity: " + status.Activity + " " + status.ActivityPercentComplete + "%");
                return 0;
            }
            catch (Exception ex) when (ex is AutomationException || ex is ArgumentException)
            {
                Console.Error.WriteLine(ex.GetType().FullName + ": " + ex.Message);
                return 1;
            }
        }
    }
}
