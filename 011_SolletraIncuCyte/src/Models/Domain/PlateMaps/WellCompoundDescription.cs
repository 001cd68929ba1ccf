/*
 * Builds a compound's description as up to three formatters, from name only to name, concentration
 * and units, and hands them to VariableWellItemDescription, which shows the fullest text first and
 * drops one formatter per UseFewerCharacters call. Concentrations are printed through
 * ToReadableString with an argument of 2.
 */
using System;

using System.Collections.Generic;
using System.Linq;
using Solletra.SystemNamespaceExtensions;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public class WellCompoundDescription : VariableWellItemDescription
    {
        public WellCompoundDescription(WellCompound wc) 
            : base(WellCompoundDescription.CreateFormatters(wc))
        { }

        private static List<IWellItemDescriptionFormatter> CreateFormatters(WellCompound wc)
        {
            SnAssert.NotNull(wc);
            List<IWellItemDescriptionFormatter> formatters = new List<IWellItemDescriptionFormatter>();
            formatters.Add(new NameWellCompoundDescriptionFormatter(wc));
            // Concentration appears only when above zero, and units only together with it, so a
            // zero concentration leaves only the name formatter.
            if (wc.Concentration > 0)
            {
                formatters.Add(new NameConcentrationWellCompoundDescriptionFormatter(wc));
                if (!String.IsNullOrEmpty(wc.ConcentrationUnits))
                    formatters.Add(new NameConcentrationUnitsWellCompoundDescriptionFormatter(wc));
            }
            // Reversed so the fullest text comes first and shorter forms follow.
            formatters.Reverse();
            return formatters;
        }

        public override Int32 Priority
        {
            get { return 2; }
        }

    }

    public class WellCompoundDescriptionFormatter
    {
        protected WellCompound DataSource { get; private set; }

        public WellCompoundDescriptionFormatter(WellCompound wc)
        {
            SnAssert.NotNull(wc);
            DataSource = wc;
        }
    }

    public class NameWellCompoundDescriptionFormatter : WellCompoundDescriptionFormatter, IWellItemDescriptionFormatter
    {
        public NameWellCompoundDescriptionFormatter(WellCompound wc) : base(wc)
        { }

        public String Format()
        {
            return String.Format("{0}", DataSource.ReferenceItem.DisplayName);
        }
    }

    public class NameConcentrationWellCompoundDescriptionFormatter : WellCompoundDescriptionFormatter, IWellItemDescriptionFormatter
    {
        public NameConcentrationWellCompoundDescriptionFormatter(WellCompound wc) : base(wc)
        { }

        public String Format()
        {
            return String.Format(
                "{0} {1}", 
                DataSource.ReferenceItem.DisplayName, 
                DataSource.Concentration.ToReadableString(2));
        }
    }

    public class NameConcentrationUnitsWellCompoundDescriptionFormatter : WellCompoundDescriptionFormatter, IWellItemDescriptionFormatter
    {
        public NameConcentrationUnitsWellCompoundDescriptionFormatter(WellCompound wc) : base(wc)
        { }

        public String Format()
        {
            // Units follow the number after a space, except '%', which is attached directly: 'uM'
            // gives '<name> <conc> uM', while '%' gives '<name> <conc>%'.
            var fmtUnits = String.Format(" {0}",DataSource.ConcentrationUnits);
            if (fmtUnits == " %")
                fmtUnits = "%";

            return String.Format(
                "{0} {1}{2}",
                DataSource.ReferenceItem.DisplayName,
                DataSource.Concentration.ToReadableString(2),
                fmtUnits);
        }
    }
}
