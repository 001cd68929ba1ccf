/*
 * Builds a cell type's description as a ladder of formatters, from name only up to name, passage,
 * seeding density and units, and hands it to VariableWellItemDescription, which starts with the
 * first formatter and steps to the next whenever shorter text is needed. Each formatter reads its
 * values from the WellCellType only when Format is called.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public class WellCellTypeDescription : VariableWellItemDescription
    {
        public WellCellTypeDescription(WellCellType wct) : base(CreateFormatters(wct))
        { }

        private static List<IWellItemDescriptionFormatter> CreateFormatters(WellCellType wct)
        {
            SnAssert.NotNull(wct);
            List<IWellItemDescriptionFormatter> formatters = new List<IWellItemDescriptionFormatter>();
            formatters.Add(new NameWellCellTypeDescriptionFormatter(wct));
            // Each level needs the one before it: density appears only with a passage above zero,
            // and units only with a density above zero. Example: passage 5 and density 0 give only
            // the name-with-passage and name formatters.
            if (wct.Passage > 0)
            {
                formatters.Add(new NamePassageWellCellTypeDescriptionFormatter(wct));
                if (wct.SeedingDensity > 0)
                {
                    formatters.Add(new NamePassageSeedingWellCellTypeDescriptionFormatter(wct));
                    if (!String.IsNullOrEmpty(wct.SeedingDensityUnits))
                        formatters.Add(new NamePassageSeedingWithUnitsWellCellTypeDescriptionFormatter(wct));
                }
            }
            // Reversed so the most detailed text comes first and each UseFewerCharacters call
            // drops one detail.
            formatters.Reverse();
            return formatters;
        }

        public override Int32 Priority
        {
            get { return 1; }
        }
    }

    /// <summary>
    /// Shared base for the four cell type formatters; holds the non-null cell type they format.
    /// </summary>
    public class WellCellTypeDescriptionFormatter
    {
        protected WellCellType DataSource { get; private set; }

        public WellCellTypeDescriptionFormatter(WellCellType wct)
        {
            SnAssert.NotNull(wct);
            DataSource = wct;
        }
    }

    public class NamePassageSeedingWithUnitsWellCellTypeDescriptionFormatter : WellCellTypeDescriptionFormatter, IWellItemDescriptionFormatter
    {
        public NamePassageSeedingWithUnitsWellCellTypeDescriptionFormatter(WellCellType wct) : base(wct)
        { }

        /// <summary>
        /// Example: display name N, passage 5, density 25000 and units 'cells per well' give 'N (5)
        /// 25K per well', since every 'cells ' is removed from the units.
        /// </summary>
        public String Format()
        {
            return String.Format(
                "{0} ({1}) {2} {3}",
                DataSource.ReferenceItem.DisplayName,
                DataSource.Passage,
                DataSource.FormattedSeedingDensity,
                DataSource.SeedingDensityUnits.Replace("cells ", ""));
        }

    }

    public class NamePassageSeedingWellCellTypeDescriptionFormatter : WellCellTypeDescriptionFormatter, IWellItemDescriptionFormatter
    {
        public NamePassageSeedingWellCellTypeDescriptionFormatter(WellCellType wct) : base(wct)
        { }

        public String Format()
        {
            return String.Format(
                "{0} ({1}) {2}",
                DataSource.ReferenceItem.DisplayName,
                DataSource.Passage,
                DataSource.FormattedSeedingDensity);
        }

    }

    public class NamePassageWellCellTypeDescriptionFormatter : WellCellTypeDescriptionFormatter, IWellItemDescriptionFormatter
    {
        public NamePassageWellCellTypeDescriptionFormatter(WellCellType wct) : base(wct)
        { }

        public String Format()
        {
            return String.Format("{0} ({1})", DataSource.ReferenceItem.DisplayName, DataSource.Passage);
        }

    }

    public class NameWellCellTypeDescriptionFormatter : WellCellTypeDescriptionFormatter, IWellItemDescriptionFormatter
    {
        public NameWellCellTypeDescriptionFormatter(WellCellType wct) : base(wct)
        { }

        public String Format()
        {
            return String.Format("{0}", DataSource.ReferenceItem.DisplayName);
        }
    }
}
