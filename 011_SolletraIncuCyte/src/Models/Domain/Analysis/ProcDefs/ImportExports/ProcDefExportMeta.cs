/*
 * Read-only record of a proc def export: the source proc def ID and user, the controller's machine
 * name, serial number and system identifier, the export time, and software info. The constructor's
 * aSoftwareVersion fills SoftwareAssemblyInfo and aMachineName fills ControllerMachineName. Values
 * are stored exactly as given.
 */
namespace Solletra.IncuCyte.Models.Domain.Analysis.ProcDefs.ImportExports
{
    public class ProcDefExportMeta
    {
        public ProcDefExportMeta(int aOriginalProcDefID, string aOriginalProcDefUserName, string aMachineName, string aControllerSerialNumber, string aSystemIdentifier, DateTimeState aExportedAt, string aSoftwareVersion)
        {
            OriginalProcDefID = aOriginalProcDefID;
            ControllerMachineName = aMachineName;
            ControllerSerialNumber = aControllerSerialNumber;
            SystemIdentifier = aSystemIdentifier;
            OriginalUserName = aOriginalProcDefUserName;
            ExportedAt = aExportedAt;
            SoftwareAssemblyInfo = aSoftwareVersion;
        }
        public string ControllerSerialNumber { get; private set; }
        public DateTimeState ExportedAt { get; private set; }
        public string ControllerMachineName { get; private set; }
        public int OriginalProcDefID { get; private set; }
        public string OriginalUserName { get; private set; }
        public string SoftwareAssemblyInfo { get; private set; }
        public string SystemIdentifier { get; private set; }
    }
}
