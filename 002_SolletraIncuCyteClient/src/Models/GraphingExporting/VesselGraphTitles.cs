
/*
 * Holds up to four title strings and the single font size they share.
 */
namespace Solletra.IncuCyte.Client.Models.GraphingExporting
{
    public class VesselGraphTitles
    {
        public float FontSize { get; set; }
        public string Title1 { get; set; }
        public string Title2 { get; set; }
        public string Title3 { get; set; }
        public string Title4 { get; set; }
    }
}
