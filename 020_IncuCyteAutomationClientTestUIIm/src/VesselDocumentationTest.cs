/*
 * Plain settable implementation of IVesselDocumentation, which the test client creates, copies and
 * caches per vessel ID.
 */
using Solletra.IncuCyte.AutomationApi;

namespace IncuCyteAutomationClientTestUI.Implementations.ReferenceTest
{
    public class VesselDocumentationTest : IVesselDocumentation
    {
        #region Implementation of IVesselDocumentation
        public int VesselID { get; set; }
        public string Name { get; set; }
        public string CellType { get; set; }
        public int Passage { get; set; }
        public string Notes { get; set; }
        #endregion
    }
}
