/*
 * A well item pairing a compound with a concentration and optional units. Equality allows a tiny
 * tolerance on concentration, while coexistence looks only at the compound itself, so through
 * Well.Add a well keeps one entry per compound and a newly added one replaces the old. It also
 * serializes itself and can be rebuilt with a new concentration as its dilutable value.
 */
using System;
using System.Xml.Linq;
using Solletra.Xml.Linq;

namespace Solletra.IncuCyte.Models.Domain.PlateMaps
{
    public class WellCompound : WellItem
    {
        private const string ConcentrationXName = "concentration";
        private const string ConcentrationUnitsXName = "concentrationUnits";

        /// <summary>
        /// This is a very small difference but done so often and piled atop itself that 
        /// great care must be taken with the matches. We ended up trimming this down to the 
        /// bare minimum we could get away with even though the chance that 15 decimal place match 
        /// could occur is astronomical.
        /// </summary>
        private Double DoubleDelta = .00000000000001;

        public WellCompound(Compound c, double aConcentration, String aConcentrationUnits) : base(c)
        {
            Concentration = aConcentration;
            ConcentrationUnits = aConcentrationUnits;
        }

        public WellCompound(XElement xe, ReferenceItemManager mgr) : base(xe, mgr)
        {
            Concentration = xe.DoubleAttributeVal(ConcentrationXName);
            ConcentrationUnits = xe.StringOptionalAttributeVal(ConcentrationUnitsXName);
        }

        public WellCompound(WellCompound source, ReferenceItemManager mgr) 
            : base(source.ReferenceItem, mgr)
        {
            Concentration = source.Concentration;
            ConcentrationUnits = source.ConcentrationUnits;
        }

        public Compound Compound
        {
            get { return (Compound)this.ReferenceItem; }
        }

        public Double Concentration { get; private set; }

        public String ConcentrationUnits { get; private set; }

        /// <summary>
        /// Concentrations are compared through SnMath.DoubleEquals with DoubleDelta instead of ==,
        /// and units with string ==, so null and empty units differ.
        /// </summary>
        public override bool Equals(WellItem item)
        {
            var c = item as WellCompound;
            return item != null
                && base.Equals(item) 
                && SnMath.DoubleEquals(this.Concentration, c.Concentration, DoubleDelta)
                && this.ConcentrationUnits == c.ConcentrationUnits;
        }

        public override Int32 GetHashCode()
        {
            return base.GetHashCode() 
                ^ Concentration.GetHashCode() 
                ^ (ConcentrationUnits != null ? ConcentrationUnits.GetHashCode() : 0);
        }

        protected override WellItemDescription CreateDescription()
        {
            return new WellCompoundDescription(this);
        }

        protected override void AddContent(XElement xe)
        {
            base.AddContent(xe);
            // The concentration is always written; units only when non-empty.
            xe.Add(new XAttribute(ConcentrationXName, this.Concentration));
            if (!string.IsNullOrEmpty(ConcentrationUnits))
            {
                xe.Add(new XAttribute(ConcentrationUnitsXName, this.ConcentrationUnits));
            }
        }
        public override AddWellItemActionCode CantCoexistAddAction
        {
            // A conflicting compound is replaced, so the entry added last sets the compound's
            // concentration in the well.
            get { return AddWellItemActionCode.ReplaceDuplicate; }
        }

        public override Boolean CanCoexist(WellItem wi)
        {
            // Ignores concentration: compound X at 1 and X at 10 cannot coexist, while X and Y
            // can; a null item never conflicts.
            return (wi == null) || (!this.ReferenceItem.Equals(wi.ReferenceItem));
        }


        public override WellItem CreateWellItem(WellItem item)
        {
            WellCompound wc = item as WellCompound;
            SnAssert.NotNull(wc);
            // Builds from the argument's compound, concentration and units; the argument must be a
            // WellCompound.
            return new WellCompound(wc.Compound, wc.Concentration, wc.ConcentrationUnits);
        }

        public override Double GetDilutableValue
        {
            get { return this.Concentration; }
        }

        public override WellItem CreateWellItem(WellItem item, double val)
        {
            WellCompound wc = item as WellCompound;
            SnAssert.NotNull(wc);
            // Keeps the compound and units and uses val unchanged as the new concentration.
            return new WellCompound(wc.Compound, val, wc.ConcentrationUnits);
        }
    }
}
