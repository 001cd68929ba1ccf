/*
 * A well item pairing a cell type with a passage number, a seeding density and optional density
 * units. It compares, hashes and serializes all four, refuses to sit beside an exactly equal entry
 * in a well, and can rebuild itself or take a new seeding density as its dilutable value.
 */
using System;
using System.Xml.Linq;
using Solletra.Xml.Linq;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public class WellCellType : WellItem
    {
        private const string PassageXName = "passage";
        private const string SeedingDensityXName = "seedingDensity";
        private const string SeedingDensityUnitsXName = "seedingDensityUnits";

        public WellCellType(CellType ct, int aPassage, int aSeedingDensity, String aSeedingDensityUnits) : base(ct)
        {
            Passage = aPassage;
            SeedingDensity = aSeedingDensity;
            SeedingDensityUnits = aSeedingDensityUnits;
        }

        public WellCellType(XElement xe, ReferenceItemManager mgr) : base(xe, mgr)
        {
            Passage = xe.Int32AttributeVal(PassageXName);
            SeedingDensity = xe.Int32AttributeVal(SeedingDensityXName);
            SeedingDensityUnits = xe.StringOptionalAttributeVal(SeedingDensityUnitsXName);
        }
        public WellCellType(WellCellType source, ReferenceItemManager mgr) 
            : base(source.ReferenceItem, mgr)
        {
            Passage = source.Passage;
            SeedingDensity = source.SeedingDensity;
            SeedingDensityUnits = source.SeedingDensityUnits;
        }

        public CellType CellType
        {
            get { return (CellType)this.ReferenceItem; }
        }

        public Int32 Passage { get; private set; }

        public Int32 SeedingDensity { get; private set; }

        public String SeedingDensityUnits { get; private set; }

        /// <summary>
        /// Equal only to another WellCellType with equal base values, passage, density and units;
        /// units use string ==, so null and an empty string differ.
        /// </summary>
        public override bool Equals(WellItem item)
        {
            WellCellType wct = item as WellCellType;

            return
                (wct != null) &&
                base.Equals(wct) &&
                this.Passage == wct.Passage &&
                this.SeedingDensity == wct.SeedingDensity &&
                this.SeedingDensityUnits == wct.SeedingDensityUnits;
        }

        public String FormattedSeedingDensity
        {
            get
            {
                // Picks the shortest exact form. Examples: 2000000 gives 2M, 1500000 gives 1.5M,
                // 1550000 fails both M tests and gives 1550K, 25000 gives 25K, 2500 gives 2.5K,
                // while 2550 and 999 print in full; the decimal separator follows the current
                // culture.
                if (this.SeedingDensity >= 1000000 && this.SeedingDensity % 1000000 == 0)
                    return string.Format("{0:0}M", this.SeedingDensity / 1000000);
                else if (this.SeedingDensity >= 1000000 && this.SeedingDensity % 100000 == 0)
                    return string.Format("{0:0.0}M", this.SeedingDensity / 1000000.0f);
                else if (this.SeedingDensity >= 1000 && this.SeedingDensity % 1000 == 0)
                    return string.Format("{0:0}K", this.SeedingDensity / 1000);
                else if (this.SeedingDensity >= 1000 && this.SeedingDensity % 100 == 0)
                    return string.Format("{0:0.0}K", this.SeedingDensity / 1000.0f);
                else return string.Format("{0:0}", this.SeedingDensity);
            }
        }

        public override Int32 GetHashCode()
        {
            // XORs the same fields Equals compares, skipping null units, so equal items hash alike
            // provided the base hash follows base equality.
            int hash = base.GetHashCode() ^ Passage.GetHashCode() ^ SeedingDensity.GetHashCode();
            if (SeedingDensityUnits != null)
                hash ^= SeedingDensityUnits.GetHashCode();
            return hash;
        }

        protected override WellItemDescription CreateDescription()
        {
            return new WellCellTypeDescription(this);
        }

        protected override void AddContent(XElement xe)
        {
            base.AddContent(xe);
            xe.Add(new XAttribute(PassageXName, Passage));
            xe.Add(new XAttribute(SeedingDensityXName, SeedingDensity));
            // Units are written only when non-empty, so the attribute is absent for both null and
            // empty units.
            if (!String.IsNullOrEmpty(SeedingDensityUnits))
            {
                xe.Add(new XAttribute(SeedingDensityUnitsXName, SeedingDensityUnits));
            }
        }
        public override AddWellItemActionCode CantCoexistAddAction
        {
            // Used by Well.Add when an existing item reports a conflict: the new cell type is
            // refused and the well is left as it was.
            get { return AddWellItemActionCode.RefuseDuplicate; }
        }

        public override bool CanCoexist(WellItem wi)
        {
            // Conflicts only with an exactly equal cell type entry, so the same cell type at
            // another passage or density can share a well.
            return !Equals(wi);
        }

        public override WellItem CreateWellItem(WellItem item)
        {
            // Builds from the argument's values, not this instance's; the argument must be a
            // WellCellType.
            WellCellType wc = item as WellCellType;
            SnAssert.NotNull(wc);
            return new WellCellType(wc.CellType, wc.Passage, wc.SeedingDensity, wc.SeedingDensityUnits);
        }


        public override Double GetDilutableValue
        {
            get { return this.SeedingDensity; }
        }

        public override WellItem CreateWellItem(WellItem item, double val)
        {
            WellCellType wc = item as WellCellType;
            SnAssert.NotNull(wc);
            // Convert.ToInt32 rounds to the nearest integer with ties to even, so 2.5 becomes 2
            // and 3.5 becomes 4; values outside the Int32 range throw OverflowException.
            return new WellCellType(wc.CellType, wc.Passage, Convert.ToInt32(val), wc.SeedingDensityUnits);
        }
    }
}
