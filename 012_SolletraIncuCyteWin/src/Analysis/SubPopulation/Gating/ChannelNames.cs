/*
 * Holds display names for the phase channel and three color channels, with each color paired with
 * its units string.
 */
namespace Solletra.IncuCyte.Win.Analysis.SubPopulation.Gating
{
    public struct ChannelNames
    {
        public string Phase { get; set; }
        public string Color1 { get; set; }
        public string ColorUnits1 { get; set; }
        public string Color2 { get; set; }
        public string ColorUnits2 { get; set; }
        public string Color3 { get; set; }
        public string ColorUnits3 { get; set; }
    }
}
