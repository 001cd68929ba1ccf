/*
 * Extends the shared metric description set with ATP column titles built from two colour channel
 * names and CU units. The Color1 name goes into the FRET titles and the Color2 name into the
 * acceptor titles, while the ratio title is fixed text.
 */
using Solletra.IncuCyte.Models.Analysis.Metrics.Descriptions.Metrics;
using System;

namespace Solletra.IncuCyte.Models.Domain.Analysis.ATP.Metrics.Descriptions {
    public class AtpMetricDescriptionSet:MetricDescriptionSet {
        public string Color1Description { get; private set; }
        public string Color2Description { get; private set; }
        private const string _AvgChannelIntegratedIntensityFormat = "Avg {0}Integrated Intensity ({1} x µm²)";

        public AtpMetricDescriptionSet(bool usePerWell, string color1Description, string color2Description) : base(usePerWell) {
            // Trimming and then appending one space puts the name directly before the next word of
            // each format: "Green  " becomes "Green ", so the average format reads "Avg Green
            // Integrated Intensity (CU x µm²)". A null description throws on TrimEnd.
            Color1Description = color1Description.TrimEnd()+" ";
            Color2Description = color2Description.TrimEnd()+" ";
            // Units is set after the base constructor has run, so every title built from this set
            // uses CU.
            Units = "CU";
        }
        public string AtpRatio {
            get { return "ATP Ratio"; }
        }
        public string TotalFretIntegratedIntensity {
            get { return StringExtensions.FormatSafe(_TotalIntegratedIntensity, Color1Description, Mode.ImageOrWellTerm, Units); }
        }
        public string TotalAcceptorIntegratedIntensity {
            get { return StringExtensions.FormatSafe(_TotalIntegratedIntensity, Color2Description, Mode.ImageOrWellTerm, Units); }
        }
        public string AvgFretMeanIntensity {
            get { return StringExtensions.FormatSafe(_AvgMeanIntensity, Color1Description, Units); }
        }
        public string AvgAcceptorMeanIntensity {
            get { return StringExtensions.FormatSafe(_AvgMeanIntensity, Color2Description, Units); }
        }
        public string AvgFretIntegratedIntensity {
            get { return StringExtensions.FormatSafe(_AvgChannelIntegratedIntensityFormat, Color1Description, Units); }
        }
        public string AvgAcceptorIntegratedIntensity {
            get { return StringExtensions.FormatSafe(_AvgChannelIntegratedIntensityFormat, Color2Description, Units); }
        }
    }
}
