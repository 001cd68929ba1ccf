using System;
using System.IO;
using Solletra.IncuCyte.AutomationApi;
using Solletra.IncuCyte.AutomationApi.Exceptions;

namespace AutomationApiExample
{
    /// <summary>
    /// Plays a user of the automation API: AutomationApiExample DEVICE USER PASSWORD logs in to the
    /// device (e.g. localhost:8080 for the device web site on this machine) and reads its state.
    /// Given SOURCE_VESSEL_ID DEFINITION_ID as well, it then switches automation mode on, copies that
    /// scanned vessel and analysis definition onto a new vessel, reads and updates the new vessel's
    /// documentation and begins its scan.
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 3 && args.Length != 5)
            {
                Console.Error.WriteLine("usage: AutomationApiExample DEVICE USER PASSWORD [SOURCE_VESSEL_ID DEFINITION_ID]");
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
                if (args.Length == 3) return 0;

                client.EnableAutomationMode();
                int vesselID = client.CreateVessel("Automation example " + DateTime.Now.ToString("HHmmss"), int.Parse(args[3]), int.Parse(args[4]));
                Console.WriteLine("created vessel: " + vesselID);
                var doc = client.GetVesselDocumentation(vesselID);
                Console.WriteLine("documentation: " + doc.Name + ", cell type '" + doc.CellType + "', passage " + doc.Passage);
                doc.CellType = "HeLa";
                doc.Passage = doc.Passage + 1;
                client.UpdateVesselDocumentation(doc, "Updated by the automation example.");
                doc = client.GetVesselDocumentation(vesselID);
                Console.WriteLine("updated: " + doc.Name + ", cell type '" + doc.CellType + "', passage " + doc.Passage + ", notes '" + doc.Notes + "'");
                Console.WriteLine("scan begun, scan index: " + client.BeginScan(vesselID));
                return 0;
            }
            catch (Exception ex) when (ex is AutomationException || ex is OpticsMismatchException || ex is AutomationApplyScheduleException || ex is ArgumentException)
            {
                Console.Error.WriteLine(ex.GetType().FullName + ": " + ex.Message);
                return 1;
            }
        }
    }
}
